/*
 * Worksheet section 12b: emissions (kg/year) of the community scheme's heat sources, CHP credit,
 * distribution and the electricity used within the dwelling. En boxes hold energy (kWh), E boxes
 * the factor, plain boxes energy times factor; W boxes a separate community water scheme. The
 * same class holds section 13b, primary energy, with primary energy factors.
 */
using System;

namespace RSAP.Calculation.SAP2012Classes
{
    public class CO2_Emissions_12b2012
    {
        public override string ToString()
        {
            return ("12b. CO2 Emissions - community heating scheme");
        }

        public double Box361 { get; set; }
        public double Box361W { get; set; }
        public double Box362 { get; set; }
        public double Box362W { get; set; }
        public double Box363 { get; set; }
        public double Box363E { get; set; }
        public double Box363EW { get; set; }
        public double Box363En { get; set; }
        public double Box363EnW { get; set; }
        public double Box363W { get; set; }
        public double Box364 { get; set; }
        public double Box364E { get; set; }
        public double Box364EW { get; set; }
        public double Box364En { get; set; }
        public double Box364EnW { get; set; }
        public double Box364W { get; set; }
        public double Box365 { get; set; }
        public double Box365E { get; set; }
        public double Box365EW { get; set; }
        public double Box365En { get; set; }
        public double Box365EnW { get; set; }
        public double Box365W { get; set; }
        public double Box366 { get; set; }
        public double Box366E { get; set; }
        public double Box366EW { get; set; }
        public double Box366En { get; set; }
        public double Box366EnW { get; set; }
        public double Box366W { get; set; }
        public double Box367 { get; set; }
        public double Box367W { get; set; }
        public double Box367_E { get; set; }
        public double Box367_EW { get; set; }
        public double Box367a { get; set; }
        public double Box367aW { get; set; }
        public double Box367b { get; set; }
        public double Box367bW { get; set; }
        public double Box367c { get; set; }
        public double Box367cW { get; set; }
        public double Box367d { get; set; }
        public double Box367dW { get; set; }
        public double Box367e { get; set; }
        public double Box367eW { get; set; }
        public double Box368 { get; set; }
        public double Box368E { get; set; }
        public double Box368EW { get; set; }
        public double Box368W { get; set; }
        public double Box369 { get; set; }
        public double Box369E { get; set; }
        public double Box369EW { get; set; }
        public double Box369W { get; set; }
        public double Box370 { get; set; }
        public double Box370E { get; set; }
        public double Box370EW { get; set; }
        public double Box370W { get; set; }
        public double Box371 { get; set; }
        public double Box371E { get; set; }
        public double Box371EW { get; set; }
        public double Box371W { get; set; }
        public double Box372 { get; set; }
        public double Box372E { get; set; }
        public double Box372EW { get; set; }
        public double Box372W { get; set; }
        public double Box373 { get; set; }
        public double Box374 { get; set; }
        public double Box374E { get; set; }
        public double Box375 { get; set; }
        public double Box375E { get; set; }
        public double Box376 { get; set; }
        public double Box377 { get; set; }
        public double Box377E { get; set; }
        public double Box378 { get; set; }
        public double Box378E { get; set; }
        public double Box379 { get; set; }
        public double Box379E { get; set; }
        public double Box383 { get; set; }
        public double Box384 { get; set; }
        public double Box385 { get; set; }
        public double CF { get; set; }
        public double EI { get; set; }
        public string EIBand { get; set; }
        public int EIRating { get; set; }

    }
}
