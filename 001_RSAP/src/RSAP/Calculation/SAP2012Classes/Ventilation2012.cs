/*
 * The boxes of worksheet section 2. Ventilation rate of the SAP 2012 calculation, as Calc2012
 * fills them: scalars as doubles, monthly values (the _m boxes) as Months created with the object.
 */
namespace RSAP.Calculation.SAP2012Classes
{
    public class Ventilation2012
    {
        public override string ToString()
        {
            return ("2. Ventilation rate");
        }

        public double Box6a { get; set; }
        public double Box6b { get; set; }
        public double Box7a { get; set; }
        public double Box7b { get; set; }
        public double Box7c { get; set; }
        public double Box8 { get; set; }
        public double Box9 { get; set; }
        public double Box10 { get; set; }
        public double Box11 { get; set; }
        public double Box12 { get; set; }
        public double Box13 { get; set; }
        public double Box14 { get; set; }
        public double Box15 { get; set; }
        public double Box16 { get; set; }
        public double Box17 { get; set; }
        public double Box18 { get; set; }
        public double Box19 { get; set; }
        public double Box20 { get; set; }
        public double Box21 { get; set; }
        public double Box22 { get; set; }
        public Months Box22_m { get; set; } = new Months();
        public double Box22a { get; set; }
        public Months Box22a_m { get; set; } = new Months();
        public double Box22b { get; set; }
        public Months Box22b_m { get; set; } = new Months();
        public double Box23a { get; set; }
        public double Box23b { get; set; }
        public double Box23c { get; set; }
        public Months Box24a_m { get; set; } = new Months();
        public Months Box24b_m { get; set; } = new Months();
        public Months Box24c_m { get; set; } = new Months();
        public Months Box24d_m { get; set; } = new Months();
        public Months Box25_m { get; set; } = new Months();
    }
}
