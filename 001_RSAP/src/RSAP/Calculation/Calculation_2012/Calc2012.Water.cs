/*
 * SAP 2012 worksheet section 4: water heating energy requirement.
 */
using RSAP.Calculation.SAP2012Classes;

namespace RSAP.Calculation.Calculation_2012
{
    public partial class Calc2012
    {
        private void Water_heating_Calc()
        {
        }

    }
}
