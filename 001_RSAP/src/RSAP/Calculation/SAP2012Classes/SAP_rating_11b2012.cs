/*
 * Worksheet section 11b. SAP rating - community heating scheme of the SAP 2012 calculation (part 2 of Calc2012 fills it).
 */
namespace RSAP.Calculation.SAP2012Classes
{
    public class SAP_rating_11b2012
    {
        public override string ToString()
        {
            return ("11b. SAP rating - community heating scheme");
        }
    }
}
