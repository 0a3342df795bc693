/*
 * The occupancy assessment's inputs to a run: its data (fuel use, scaling factors and the
 * overrides of the standard SAP assumptions) and how it treats each heating system. OccupancyData
 * is a field: the assessment hands it on by reference (CorrectTariff).
 */
using RSAP.Calculation.Occupancy_Calculation;
using RSAP.Occupancy_Assessment;

namespace RSAP.Calculation.Calculation_2012
{
    public partial class Calc2012
    {
        public OccupancyAssessmentClasses OccupancyData;
        public OccupancyClass.HeatingOveride MainHeating1 { get; set; }
        public OccupancyClass.HeatingOveride MainHeating2 { get; set; }
        public OccupancyClass.HeatingOveride SecondaryHeating { get; set; }
    }
}
