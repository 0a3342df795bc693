/*
 * Twelve monthly values of one worksheet quantity, January in M01 through December in M12, as the
 * SAP 2012 worksheet holds its monthly rows. Functions.MonthsToList and ListToMonth convert it to
 * and from a twelve-item list.
 */
namespace RSAP.Calculation.SAP2012Classes
{
    public class Months
    {
        public double M01 { get; set; }
        public double M02 { get; set; }
        public double M03 { get; set; }
        public double M04 { get; set; }
        public double M05 { get; set; }
        public double M06 { get; set; }
        public double M07 { get; set; }
        public double M08 { get; set; }
        public double M09 { get; set; }
        public double M10 { get; set; }
        public double M11 { get; set; }
        public double M12 { get; set; }
    }
}
