/*
 * Worksheet section 13a. Primary Energy - individual heating systems including micro-CHP of the SAP 2012 calculation (part 2 of Calc2012 fills it).
 */
namespace RSAP.Calculation.SAP2012Classes
{
    public class Primary_Energy_13a2012 : CO2_Emissions_12a2012
    {
        public override string ToString()
        {
            return ("13a. Primary Energy - individual heating systems including micro-CHP");
        }
    }
}
