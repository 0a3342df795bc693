/*
 * Worksheet section 11a. SAP rating - individual heating systems including micro-CHP of the SAP 2012 calculation (part 2 of Calc2012 fills it).
 */
namespace RSAP.Calculation.SAP2012Classes
{
    public class SAP_rating_11a2012
    {
        public override string ToString()
        {
            return ("11a. SAP rating - individual heating systems including micro-CHP");
        }
    }
}
