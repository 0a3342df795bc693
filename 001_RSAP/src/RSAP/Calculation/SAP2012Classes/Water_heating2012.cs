/*
 * The boxes of worksheet section 4. Water heating energy requirement of the SAP 2012 calculation, as Calc2012
 * fills them: scalars as doubles, monthly values (the _m boxes) as Months created with the object.
 */
namespace RSAP.Calculation.SAP2012Classes
{
    public class Water_heating2012
    {
        public override string ToString()
        {
            return ("4. Water heating energy requirement");
        }

        public double Box42 { get; set; }
        public double Box43 { get; set; }
        public double Box44 { get; set; }
        public Months Box44_m { get; set; } = new Months();
        public double Box45 { get; set; }
        public Months Box45_m { get; set; } = new Months();
        public Months Box46_m { get; set; } = new Months();
        public double Box47 { get; set; }
        public double Box48 { get; set; }
        public double Box49 { get; set; }
        public double Box50 { get; set; }
        public double Box51 { get; set; }
        public double Box52 { get; set; }
        public double Box53 { get; set; }
        public double Box54 { get; set; }
        public double Box55 { get; set; }
        public Months Box56_m { get; set; } = new Months();
        public Months Box57_m { get; set; } = new Months();
        public double Box58 { get; set; }
        public Months Box59_m { get; set; } = new Months();
        public double Box60 { get; set; }
        public Months Box61_m { get; set; } = new Months();
        public double Box62 { get; set; }
        public Months Box62_m { get; set; } = new Months();
        public Months Box63_m { get; set; } = new Months();
        public double Box64 { get; set; }
        public double Box64Imm { get; set; }
        public Months Box64_m { get; set; } = new Months();
        public Months Box64_mImm { get; set; } = new Months();
        public Months Box65_m { get; set; } = new Months();
        public Solar_Water2012 Solar { get; set; } = new Solar_Water2012();
    }
}
