/*
 * The product look-ups of the SAP 2012 calculation: the Product Characteristics Database record of
 * a gas or oil boiler, a solid fuel boiler, a heat pump or a micro-CHP package, found by its
 * six-character index number. Each returns null when the index is not in the database.
 */
using System.Linq;
using RSAP.PCDFData;

namespace RSAP.Calculation.Calculation_2012
{
    public partial class Calc2012
    {
        public static PCDF.SEDBUK SEDBUK(string index)
        {
            return PCDF.Instance.Boilers.FirstOrDefault(b => b.ID == index);
        }

        public static PCDF.SEDBUK_Solid SEDBUK_Solid(string index)
        {
            return PCDF.Instance.Solid_Boilers.FirstOrDefault(b => b.ID == index);
        }

        public static PCDF.HeatPump SEDBUK_HeatPump(string index)
        {
            return PCDF.Instance.HeatPumps.FirstOrDefault(b => b.ID == index);
        }

        public static PCDF.CHP SEDBUK_CHP(string index)
        {
            return PCDF.Instance.CHPs.FirstOrDefault(b => b.ID == index);
        }
    }
}
