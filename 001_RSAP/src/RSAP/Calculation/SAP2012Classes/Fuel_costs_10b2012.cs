/*
 * Worksheet section 10b. Fuel costs - community heating scheme of the SAP 2012 calculation (part 2 of Calc2012 fills it).
 */
namespace RSAP.Calculation.SAP2012Classes
{
    public class Fuel_costs_10b2012
    {
        public override string ToString()
        {
            return ("10b. Fuel costs - community heating scheme");
        }
    }
}
