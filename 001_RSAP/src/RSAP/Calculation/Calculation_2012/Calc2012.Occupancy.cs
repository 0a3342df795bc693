/*
 * The occupancy assessment's inputs to a run: its data (fuel use, scaling factors and the
 * overrides of the standard SAP assumptions) and how it treats each heating system. Kept out of
 * the build until RSAP.Occupancy_Assessment (OccupancyAssessmentClasses, OccupancyClass) is joined.
 */
using RSAP.Occupancy_Assessment;

namespace RSAP.Calculation.Calculation_2012
{
    public partial class Calc2012
    {
        public OccupancyAssessmentClasses OccupancyData { get; set; }
        public OccupancyClass.HeatingOveride MainHeating1 { get; set; }
        public OccupancyClass.HeatingOveride MainHeating2 { get; set; }
        public OccupancyClass.HeatingOveride SecondaryHeating { get; set; }
    }
}
