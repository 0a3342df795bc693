/*
 * SAP 2012 worksheet sections 7 and 8: mean internal temperature and space heating requirement.
 */
using RSAP.Calculation.SAP2012Classes;

namespace RSAP.Calculation.Calculation_2012
{
    public partial class Calc2012
    {
        private void Mean_Int_Temp_Calc()
        {
        }

        private void Space_heating_requirement_Calc()
        {
        }

    }
}
