/*
 * Codes describing a PV installation's connection, orientation, overshading and panel pitch.
 */
namespace RSAP.MyEnums
{
    public class PVEnums
    {
        public enum ConnectionType {Unknown = 1, Landlord = 2, Dwelling = 3, }

        /// <summary>
        /// Values 1 to 8 run clockwise in 45-degree steps, so bearing is (value - 1) * 45, with
        /// South = 5 giving 180; Horizontal has no bearing.
        /// </summary>
        public enum Orientation
        {
            North = 1,
            North_East = 2,
            East = 3,
            South_East = 4,
            South = 5,
            South_West = 6,
            West = 7,
            North_West = 8,
            Horizontal = 9
        }

        public enum OvershadingType { None_or_very_little=1 , Modest=2 , Significant=3, Heavy=4 }

        public enum PitchType { Horizontal =1 , _30_Degrees =2 , _45_Degrees = 3 , _60_Degrees = 4 , Vertical = 5 }


    }
}
