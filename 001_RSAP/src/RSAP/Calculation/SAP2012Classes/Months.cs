/*
 * One value for each month of the year, M01 (January) to M12 (December), as the SAP 2012
 * worksheet holds its monthly boxes. The indexer reads and writes them by month number 1 to 12,
 * and Sum adds the twelve, which is how the worksheet totals a monthly box.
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

        public double this[int month]
        {
            get
            {
                switch (month)
                {
                    case 1: return M01;
                    case 2: return M02;
                    case 3: return M03;
                    case 4: return M04;
                    case 5: return M05;
                    case 6: return M06;
                    case 7: return M07;
                    case 8: return M08;
                    case 9: return M09;
                    case 10: return M10;
                    case 11: return M11;
                    default: return M12;
                }
            }
            set
            {
                switch (month)
                {
                    case 1: M01 = value; break;
                    case 2: M02 = value; break;
                    case 3: M03 = value; break;
                    case 4: M04 = value; break;
                    case 5: M05 = value; break;
                    case 6: M06 = value; break;
                    case 7: M07 = value; break;
                    case 8: M08 = value; break;
                    case 9: M09 = value; break;
                    case 10: M10 = value; break;
                    case 11: M11 = value; break;
                    default: M12 = value; break;
                }
            }
        }

        public double Sum()
        {
            return M01 + M02 + M03 + M04 + M05 + M06 + M07 + M08 + M09 + M10 + M11 + M12;
        }
    }
}
