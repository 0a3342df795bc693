/*
 * Holds extra figures from one calculation: area, yearly carbon and cost, an Rhi value, and a
 * split across heating, hot water and other. All are plain settable properties with no checks.
 */
namespace RSAP.Calculation.Other_Classes
{
    public class OtherResults
    {
        public double Area { get; set; }
        public Calculation.RdSAP_Calculation.RHI Rhi { get; set; }
        public double AnnualCo2 { get; set; }
        public double AnnualCost { get; set; }
        public double PenergyUseV { get; set; }

        public double HotWater { get; set; }
        public double Heating { get; set; }
        public double Other { get; set; }

       

    }
}
