/*
 * Yearly cost savings of an improvement split by fuel: mains gas, electricity and other fuels.
 */
namespace RSAP.Calculation.Other_Classes
{
    public class FuelDifferences
    {
        public double Gas { get; set; }
        public double Electricity { get; set; }
        public double Other { get; set; }
    }
}
