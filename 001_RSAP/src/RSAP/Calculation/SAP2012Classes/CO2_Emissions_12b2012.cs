/*
 * Worksheet section 12b. CO2 Emissions - community heating scheme of the SAP 2012 calculation (part 2 of Calc2012 fills it).
 */
namespace RSAP.Calculation.SAP2012Classes
{
    public class CO2_Emissions_12b2012
    {
        public override string ToString()
        {
            return ("12b. CO2 Emissions - community heating scheme");
        }
    }
}
