/*
 * Worksheet section 10a. Fuel costs - individual heating systems including micro-CHP of the SAP 2012 calculation (part 2 of Calc2012 fills it).
 */
namespace RSAP.Calculation.SAP2012Classes
{
    public class Fuel_costs_10a2012
    {
        public override string ToString()
        {
            return ("10a. Fuel costs - individual heating systems including micro-CHP");
        }
    }
}
