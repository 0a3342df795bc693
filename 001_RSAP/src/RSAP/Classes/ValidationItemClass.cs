/*
 * Holds one validation message, its severity flag and an optional object name; every new item
 * starts at the Red severity.
 */
using static RSAP.UI.Controls.MenuItem;
using System;

#nullable enable

namespace RSAP.Classes
{
    public class ValidationItemClass
    {
        public String ValidationText;

        public ValidationFlag ValidationSeverity;

        public string? ObjectName;

        public ValidationItemClass()
        {
            this.ValidationSeverity = ValidationFlag.Red;
        }
    }
}
