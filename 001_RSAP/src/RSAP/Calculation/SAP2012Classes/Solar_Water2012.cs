/*
 * Solar water heating (SAP 2012 Appendix H) as box 63 of the water heating section takes it:
 * H17 is the annual solar input to the hot water, H17_m its monthly split.
 */
namespace RSAP.Calculation.SAP2012Classes
{
    public class Solar_Water2012
    {
        public override string ToString()
        {
            return ("Appendix H: Solar water heating");
        }

        public double H17 { get; set; }
        public Months H17_m { get; set; } = new Months();
    }
}
