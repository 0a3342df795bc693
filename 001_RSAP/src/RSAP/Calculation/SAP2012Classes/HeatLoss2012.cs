/*
 * The boxes of worksheet section 3. Heat losses and heat loss parameter of the SAP 2012 calculation, as Calc2012
 * fills them: scalars as doubles, monthly values (the _m boxes) as Months created with the object.
 */
namespace RSAP.Calculation.SAP2012Classes
{
    public class HeatLoss2012
    {
        public override string ToString()
        {
            return ("3. Heat losses and heat loss parameter");
        }

        public double Box26HL { get; set; }
        public double Box27HL { get; set; }
        public double Box27aHL { get; set; }
        public double Box28HC { get; set; }
        public double Box28HL { get; set; }
        public double Box28aHC { get; set; }
        public double Box28aHL { get; set; }
        public double Box28bHC { get; set; }
        public double Box28bHL { get; set; }
        public double Box29HC { get; set; }
        public double Box29HL { get; set; }
        public double Box29aHC { get; set; }
        public double Box29aHL { get; set; }
        public double Box30HC { get; set; }
        public double Box30HL { get; set; }
        public double Box31 { get; set; }
        public double Box32HC { get; set; }
        public double Box32HL { get; set; }
        public double Box32aHC { get; set; }
        public double Box32bHC { get; set; }
        public double Box32cHC { get; set; }
        public double Box32dHC { get; set; }
        public double Box32eHC { get; set; }
        public double Box33 { get; set; }
        public double Box34 { get; set; }
        public double Box35 { get; set; }
        public double Box36 { get; set; }
        public double Box37 { get; set; }
        public Months Box38_m { get; set; } = new Months();
        public double Box39 { get; set; }
        public Months Box39_m { get; set; } = new Months();
        public double Box40 { get; set; }
        public Months Box40_m { get; set; } = new Months();
        public Months Box41_m { get; set; } = new Months();
        public HPCalc2012 HPCalc { get; set; } = new HPCalc2012();
    }
}
