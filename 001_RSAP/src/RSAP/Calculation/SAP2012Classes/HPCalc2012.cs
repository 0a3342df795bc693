/*
 * The heat pump figures of SAP 2012 Appendix N that hang on the heat loss: the design heat loss
 * (box 39 times 24.2) and the fraction of space heat that secondary heating then provides.
 */
namespace RSAP.Calculation.SAP2012Classes
{
    public class HPCalc2012
    {
        public override string ToString()
        {
            return ("Appendix N: heat pump");
        }

        public double DesignHeatLoss { get; set; }
        public double SecFraction { get; set; }
    }
}
