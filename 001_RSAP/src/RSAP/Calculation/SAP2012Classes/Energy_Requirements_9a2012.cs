/*
 * Worksheet section 9a. Energy requirements - individual heating systems including micro-CHP of the SAP 2012 calculation (part 2 of Calc2012 fills it).
 */
namespace RSAP.Calculation.SAP2012Classes
{
    public class Energy_Requirements_9a2012
    {
        public override string ToString()
        {
            return ("9a. Energy requirements - individual heating systems including micro-CHP");
        }
    }
}
