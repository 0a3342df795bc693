/*
 * The boxes of worksheet section 6. Solar gains of the SAP 2012 calculation, as Calc2012
 * fills them: scalars as doubles, monthly values (the _m boxes) as Months created with the object.
 */
namespace RSAP.Calculation.SAP2012Classes
{
    public class Solar_gains2012
    {
        public override string ToString()
        {
            return ("6. Solar gains");
        }

        public Months Box74_m { get; set; } = new Months();
        public Months Box75_m { get; set; } = new Months();
        public Months Box76_m { get; set; } = new Months();
        public Months Box77_m { get; set; } = new Months();
        public Months Box78_m { get; set; } = new Months();
        public Months Box79_m { get; set; } = new Months();
        public Months Box80_m { get; set; } = new Months();
        public Months Box81_m { get; set; } = new Months();
        public Months Box82_m { get; set; } = new Months();
        public Months Box83_m { get; set; } = new Months();
        public Months Box84_m { get; set; } = new Months();
    }
}
