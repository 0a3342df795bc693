/*
 * The boxes of worksheet section 7. Mean internal temperature (heating season) of the SAP 2012 calculation, as Calc2012
 * fills them: scalars as doubles, monthly values (the _m boxes) as Months created with the object.
 */
namespace RSAP.Calculation.SAP2012Classes
{
    public class Mean_Int_Temp2012
    {
        public override string ToString()
        {
            return ("7. Mean internal temperature (heating season)");
        }

        public double Box85 { get; set; }
        public Months Box86_m { get; set; } = new Months();
        public Months Box87_m { get; set; } = new Months();
        public Months Box88_m { get; set; } = new Months();
        public Months Box89_m { get; set; } = new Months();
        public Months Box90_m { get; set; } = new Months();
        public double Box91 { get; set; }
        public Months Box92_m { get; set; } = new Months();
        public Months Box93_m { get; set; } = new Months();
        public Months Box93a_m { get; set; } = new Months();
        public double Box93b { get; set; }
        public Months Box93c_m { get; set; } = new Months();
    }
}
