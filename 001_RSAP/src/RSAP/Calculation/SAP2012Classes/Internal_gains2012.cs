/*
 * The boxes of worksheet section 5. Internal gains of the SAP 2012 calculation, as Calc2012
 * fills them: scalars as doubles, monthly values (the _m boxes) as Months created with the object.
 */
namespace RSAP.Calculation.SAP2012Classes
{
    public class Internal_gains2012
    {
        public override string ToString()
        {
            return ("5. Internal gains");
        }

        public Months Box66_m { get; set; } = new Months();
        public Months Box67_m { get; set; } = new Months();
        public Months Box68_m { get; set; } = new Months();
        public Months Box69_m { get; set; } = new Months();
        public Months Box70_m { get; set; } = new Months();
        public Months Box71_m { get; set; } = new Months();
        public Months Box72_m { get; set; } = new Months();
        public Months Box72a_m { get; set; } = new Months();
        public Months Box73_m { get; set; } = new Months();
        public AppendixL2012 AppendixL { get; set; } = new AppendixL2012();
        public AppendixL2012Appliance AppendixL_Appliance { get; set; } = new AppendixL2012Appliance();
    }
}
