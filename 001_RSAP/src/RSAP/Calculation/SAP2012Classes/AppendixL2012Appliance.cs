/*
 * Holds the appliance results: two scalars and the monthly series EAm. EAm is created with each
 * object, so no instance shares monthly storage.
 */
namespace RSAP.Calculation.SAP2012Classes
{
    public class AppendixL2012Appliance
    {
        public override string ToString()
        {
            return ("Appendix L: Electrical Appliances");
        }

        //2012 Specific
        public double EA { get; set; }
        public double EA_Final { get; set; }
        public Months EAm { get; set; } = new Months();
    }
}
