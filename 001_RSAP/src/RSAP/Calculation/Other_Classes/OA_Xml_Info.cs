/*
 * Carries two plain integer settings with no checks on their range.
 */
namespace RSAP.Calculation.Other_Classes
{
    public class OA_XML_Info
    {
        public int WallType { get; set; }
        public int WallInsulationLocation { get; set;}

    }
}
