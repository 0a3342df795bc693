/*
 * Worksheet section 11a: energy cost factor (256), SAP value (257), SAP rating (258) and its band.
 */
using System;

namespace RSAP.Calculation.SAP2012Classes
{
    public class SAP_rating_11a2012
    {
        public override string ToString()
        {
            return ("11a. SAP rating - individual heating systems including micro-CHP");
        }

        public double Box256 { get; set; }
        public double Box257 { get; set; }
        public double Box258 { get; set; }
        public string SAPBand { get; set; }
        public int SAPRating { get; set; }

    }
}
