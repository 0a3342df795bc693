/*
 * One improvement (recommendation) row of the rating: whether it is recommended (Include), was
 * cancelled by the assessor or superseded by another measure, its PCDF table 13.1 figures (in-use
 * factor, minimum SAP change, category) and the changes it makes to the SAP rating, CO2, cost and
 * energy, with the ratings after it (Energy, Environ) and its Green Deal figures.
 */
namespace RSAP.Calculation.Other_Classes
{
    public class Measure
    {
        public string recCode { get; set; }
        public string Description { get; set; }
        public int RecNumber { get; set; }
        public int Catagory { get; set; }

        public bool Include { get; set; }
        public bool Cancelled { get; set; }
        public bool Superseded { get; set; }
        public bool Already { get; set; }
        public bool NotApplicable { get; set; }
        public bool TooSmallEffect { get; set; }

        public double InUse { get; set; }
        public double InUseOA { get; set; }
        public double MinSAP { get; set; }

        public double SAPChange { get; set; }
        public double CO2Change { get; set; }
        public double CostChange { get; set; }
        public double EnergyChange { get; set; }
        public string Energy { get; set; }
        public string Environ { get; set; }

        public GreenDeal GreenDeal { get; set; } = new GreenDeal();
    }
}
