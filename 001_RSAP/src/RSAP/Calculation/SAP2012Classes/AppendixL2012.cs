/*
 * Holds the lighting results: five scalars and the monthly series ELm. ELm is created with each
 * object, so every instance has its own monthly storage.
 */
namespace RSAP.Calculation.SAP2012Classes
{
    public class AppendixL2012
    {
        public override string ToString()
        {
            return ("Appendix L: Energy for lighting");
        }

        //2012 Specific

        public double Eb { get; set; }
        public double C1 { get; set; }
        public double C2 { get; set; }
        public double GL { get; set; }
        public double EL { get; set; }
        public double EL_Final { get; set; }
        public Months ELm { get; set; } = new Months();
    }
}
