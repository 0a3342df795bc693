/*
 * Holds one scalar, Cmax, and four monthly series. Each series starts as its own Months instance,
 * so callers can fill it without creating it first.
 */
namespace RSAP.Calculation.SAP2012Classes
{
    public class AppendixF_Items
    {
        public override string ToString()
        {
            return ("AppendixF Items");
        }

        public double Cmax { get; set; }
        public Months Tmin { get; set; } = new Months();
        public Months Eon_peak { get; set; } = new Months();
        public Months Fhigh { get; set; } = new Months();
        public Months Flow { get; set; } = new Months();
    }
}
