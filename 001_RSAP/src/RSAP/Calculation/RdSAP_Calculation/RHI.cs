/*
 * The Renewable Heat Incentive figures of a dwelling (kWh a year): the existing space heating
 * demand, the demand saved by loft, cavity and solid wall insulation, and the water heating demand.
 */
namespace RSAP.Calculation.RdSAP_Calculation
{
    public class RHI
    {
        public double SpaceHeatingExisting { get; set; }
        public double LoftInsulation { get; set; }
        public double CavityInsulation { get; set; }
        public double SolidInsulation { get; set; }
        public double WaterHeating { get; set; }
    }
}
