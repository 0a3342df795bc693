/*
 * Holds the wall survey codes nested in WallsEnums: party wall and wall construction, wall
 * insulation and its thickness, each numbered from 1.
 */
namespace RSAP.MyEnums
{
    public class WallsEnums
    {
        public WallsEnums() { }

        public enum PartyWallConstructionCode
        {
            Solid_Timber_System = 1,
            Masonry_Filled = 2,
            Masonry_Unfilled = 3,
            Not_Applicable = 4,
            Unknown = 5
        }

        public enum WallConstructionCode
        {
            Granite_or_whinstone = 1,
            Sandstone = 2,
            Solid_brick = 3,
            Cavity = 4,
            Timber_frame = 5,
            System_built = 6,
            Cob_wall = 7,
            Park_Home = 8
        }

        public enum WallInsulationCode
        {
            External = 1,
            Filled_cavity = 2,
            Internal = 3,
            As_built = 4,
            Unknown = 5,
            /// <summary>
            /// The mixed cavity cases are codes of their own (6 to 9), not sums of flags:
            /// Filled_cavity | External is 2 | 1, which is 3, Internal. None (10) is also separate
            /// from As_built (4) and Unknown (5).
            /// </summary>
            Filled_cavity_external = 6,
            Filled_cavity_internal = 7,
            Unfilled_cavity_external = 8,
            Unfilled_cavity_internal = 9,
            None = 10,
            Full_Fill = 11,
            Filled_Partial = 12,
            Partial_fill = 13
        }

        public enum WallInsulationThicknessCode
        {
            Unknown = 1,
            _50mm = 2,
            _100mm = 3,
            _150mm = 4,
            _200mm = 5,
            None = 6
        }
    }
}
