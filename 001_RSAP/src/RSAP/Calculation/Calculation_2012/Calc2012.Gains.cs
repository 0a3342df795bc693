/*
 * SAP 2012 worksheet sections 5 and 6: internal and solar gains.
 */
using RSAP.Calculation.SAP2012Classes;

namespace RSAP.Calculation.Calculation_2012
{
    public partial class Calc2012
    {
        private void Internal_gains_Calc()
        {
        }

        private void Solar_gains_Calc()
        {
        }

    }
}
