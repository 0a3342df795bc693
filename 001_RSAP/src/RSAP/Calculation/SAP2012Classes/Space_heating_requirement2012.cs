/*
 * The boxes of worksheet section 8. Space heating requirement of the SAP 2012 calculation, as Calc2012
 * fills them: scalars as doubles, monthly values (the _m boxes) as Months created with the object.
 */
namespace RSAP.Calculation.SAP2012Classes
{
    public class Space_heating_requirement2012
    {
        public override string ToString()
        {
            return ("8. Space heating requirement");
        }

        public Months Box94_m { get; set; } = new Months();
        public Months Box95_m { get; set; } = new Months();
        public Months Box96_m { get; set; } = new Months();
        public Months Box97_m { get; set; } = new Months();
        public double Box98 { get; set; }
        public Months Box98_m { get; set; } = new Months();
        public double Box99 { get; set; }
    }
}
