/*
 * Worksheet section 13b. Primary Energy - community heating scheme of the SAP 2012 calculation (part 2 of Calc2012 fills it).
 */
namespace RSAP.Calculation.SAP2012Classes
{
    public class Primary_Energy_13b2012 : CO2_Emissions_12b2012
    {
        public override string ToString()
        {
            return ("13b. Primary Energy - community heating scheme");
        }
    }
}
