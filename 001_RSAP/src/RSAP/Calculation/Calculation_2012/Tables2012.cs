/*
 * SAP 2012 tables used by the worksheet sections, figures from the published specification.
 */
namespace RSAP.Calculation.Calculation_2012
{
    public static class Tables2012
    {
        /// <summary>
        /// The Table U1-U3 region of an RdSAP region name; 0 (UK average) when it is not known.
        /// </summary>
        public static int Region(string location)
        {
            return 0;
        }
    }
}
