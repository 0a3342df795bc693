/*
 * Worksheet section 11b: energy cost factor (356), SAP value (357), SAP rating (358) and its band.
 */
using System;

namespace RSAP.Calculation.SAP2012Classes
{
    public class SAP_rating_11b2012
    {
        public override string ToString()
        {
            return ("11b. SAP rating - community heating scheme");
        }

        public double Box356 { get; set; }
        public double Box357 { get; set; }
        public double Box358 { get; set; }
        public string SAPBand { get; set; }
        public int SAPRating { get; set; }

    }
}
