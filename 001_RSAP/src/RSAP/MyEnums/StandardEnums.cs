/*
 * Shared answer codes for survey questions, plus a code naming numeric types.
 */
using System;

namespace RSAP.MyEnums
{
    public class StandardEnums
    {
        /// <summary>
        /// Every answer enum here uses Yes = 1 and No = 2, so those two answers keep their meaning
        /// when cast from one enum to another; only value 3 differs, and the default 0 is not a
        /// member of any of them.
        /// </summary>
        public enum YesNo
        {
            Yes = 1,
            No = 2,
        }
        public enum YesNoNA
        {
            Yes = 1,
            No = 2,
            Not_Applicable = 3,
        }
        public enum YesNoNoAccess
        {
            Yes = 1,
            No = 2,
            No_Access = 3,
        }
        public enum YesNoSome
        {
            Yes = 1,
            No = 2,
            Some = 3,
        }
        public enum YesNoTennantNotPresent
        {
            Yes = 1,
            No = 2,
            Tennant_not_present= 3,
        }
        public enum YesNoUnknown
        {
            Yes = 1,
            No = 2,
            Unknown =3,
        }
        public enum NumberFormats
        {
            Int = 0,
            Single = 1,
            Double = 2,
            Decimal = 3,
        }
    }
}
