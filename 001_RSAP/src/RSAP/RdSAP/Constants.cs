/*
 * Shared constants of the survey model, imported with using static.
 */
using System;
using System.Collections.ObjectModel;

namespace RSAP.RdSAP
{
    public static class Constants
    {
    }
}
