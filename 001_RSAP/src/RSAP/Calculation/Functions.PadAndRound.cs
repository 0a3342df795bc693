/*
 * The part of Functions that needs nothing beyond the framework: padding a product reference to
 * its six-character database index (SEDBUKFull) and rounding with halves always going up
 * (TrueRound, with the place counts of Divisions). The rest of the class is in Functions.cs.
 */
using System;

namespace RSAP.Calculation
{
    partial class Functions
    {
        /// <summary>
        /// Left-pads a reference with zeros to six characters, for example "1234" becomes "001234"
        /// and "12" becomes "000012". Null, empty or whitespace input returns an empty string, and
        /// input of six or more characters is returned unchanged. Length counts every character, so
        /// surrounding spaces are padded as they stand.
        /// </summary>
        public static string SEDBUKFull(string SEDBUKRef)
        {
            if (string.IsNullOrWhiteSpace(SEDBUKRef)) return "";
            string retValue = "";
            switch (SEDBUKRef.Length) {
                case 1:
                    // A single "0" skips the padding and keeps the empty result, so "0" is treated
                    // the same as no reference.
                    if (SEDBUKRef != "0") retValue = "00000" + SEDBUKRef;
                    break;
                case 2:
                    retValue = "0000" + SEDBUKRef;
                    break;
                case 3:
                    retValue = "000" + SEDBUKRef;
                    break;
                case 4:
                    retValue = "00" + SEDBUKRef;
                    break;
                case 5:
                    retValue = "0" + SEDBUKRef;
                    break;
                default:
                    retValue = SEDBUKRef;
                    break;
            }
            return retValue;
        }

        /// <summary>
        /// The numbers of decimal places TrueRound is given.
        /// </summary>
        public static class Divisions
        {
            public static class DecimalPlaces
            {
                public const int NoneZero = 0;
            }
        }

        // Rounds to required places with addition to ensure it always rounds correctly
        public static double TrueRound(double value, int places = 0)
        {
            // Math.Round defaults to rounding halves to even. The value is first rounded to two
            // extra places to clear binary error, then nudged up by 1e-8 so exact halves go
            // upward. For example, 2.5 becomes 2.50000001 and rounds to 3, and 1.00499999999
            // becomes 1.005 then 1.01 at two places. A negative half such as -2.5 gives -2. places
            // must lie between 0 and 13, because Math.Round throws when places + 2 is above 15 or
            // below 0.
            double retValue = Math.Round(value, places + 2);
            retValue = retValue + 0.00000001;
            retValue = Math.Round(retValue, places);
            if (retValue == 0) retValue = 0; // Converts -0 to 0
            return retValue;
        }
    }
}
