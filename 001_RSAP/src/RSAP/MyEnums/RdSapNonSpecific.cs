namespace RSAP.MyEnums
{
    public class RdSapNonSpecific
    {
        /// <summary>
        /// WWHRS system types as WaterPickers.WWHRSTypes codes them (WWHRS_Class.WWHRSType).
        /// </summary>
        public static class WwhrsType
        {
            /// <summary>A storage WWHRS: one system serves the whole dwelling.</summary>
            public const int Individual65 = 1;
        }
    }
}
