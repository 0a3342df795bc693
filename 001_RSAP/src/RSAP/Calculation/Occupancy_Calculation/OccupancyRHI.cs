/*
 * Holds five integer figures, for existing space heating, loft, cavity and solid insulation, and
 * water heating, with no behaviour of its own.
 */
using System.Xml.Serialization;

namespace RSAP.Calculation.Occupancy_Calculation
{
    public class OccupancyRHI
    {
        public int SpaceHeatingExisting { get; set; }
        public int LoftInsulation { get; set; }
        public int CavityInsulation { get; set; }
        public int SolidInsulation { get; set; }
        public int WaterHeating { get; set; }
    }


}
