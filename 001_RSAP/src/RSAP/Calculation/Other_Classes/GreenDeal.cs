/*
 * The Green Deal figures of one measure: its cost range and lifetime from PCDF table 13.1, the
 * yearly repayment R of capital C at interest ir over n years with the tick it earns, and the
 * yearly savings on each use (main, second main, secondary, water, cooling, fans) with the fuels
 * used after the measure.
 */
namespace RSAP.Calculation.Other_Classes
{
    public class GreenDeal
    {
        public double Lower { get; set; }
        public double Higher { get; set; }
        public double GreenDealCost { get; set; }
        public double IndicativeCost { get; set; }

        public double C { get; set; }
        public double ir { get; set; }
        public double n { get; set; }
        public double R { get; set; }
        public TickType TickType { get; set; }

        public string MainFuel { get; set; }
        public string AddFuel { get; set; }
        public string SecFuel { get; set; }
        public string WaterFuel { get; set; }
        public bool IsElectricBeforeSwitch { get; set; }
        public double MainBeforeSwitch { get; set; }

        public double Main { get; set; }
        public double Add { get; set; }
        public double Sec { get; set; }
        public double Water { get; set; }
        public double WaterImm { get; set; }
        public double Cooling { get; set; }
        public double Fans { get; set; }
    }
}
