/*
 * Worksheet section 9b. Energy requirements - community heating scheme of the SAP 2012 calculation (part 2 of Calc2012 fills it).
 */
namespace RSAP.Calculation.SAP2012Classes
{
    public class Energy_Requirements_9b2012
    {
        public override string ToString()
        {
            return ("9b. Energy requirements - community heating scheme");
        }
    }
}
