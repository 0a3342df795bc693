/*
 * Worksheet section 10b. Actual fuel costs - community heating scheme of the SAP 2012 calculation (part 2 of Calc2012 fills it).
 */
namespace RSAP.Calculation.SAP2012Classes
{
    public class Actual_costs_10b2012 : Fuel_costs_10b2012
    {
        public override string ToString()
        {
            return ("10b. Actual fuel costs - community heating scheme");
        }
    }
}
