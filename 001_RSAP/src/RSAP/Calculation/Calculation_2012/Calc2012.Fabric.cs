/*
 * SAP 2012 worksheet sections 1 to 3: dimensions, ventilation and heat losses.
 */
using RSAP.Calculation.SAP2012Classes;

namespace RSAP.Calculation.Calculation_2012
{
    public partial class Calc2012
    {
        private void Dimensions_Calc()
        {
        }

        private void Ventilation_Calc()
        {
        }

        private void HeatLoss_Calc()
        {
        }

    }
}
