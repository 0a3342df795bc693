/*
 * Holds the floor survey codes as enums nested in FloorsEnums, whose empty constructor adds
 * nothing, so members are reached as FloorsEnums.FloorCode.Ground_floor and so on. Every enum here
 * starts at 1, so default(T), which is 0, names no member of any of them.
 */
namespace RSAP.MyEnums
{
    public class FloorsEnums
    {
        public FloorsEnums() { }

        public enum FloorConstructionCode
        {
            Unknown = 1,
            Solid = 2,
            Suspended_timber = 3,
            Suspended_not_timber = 4,
            /// <summary>
            /// Not_applicable sits at 99, so Enum.GetValues, which sorts by value, lists it last,
            /// and values 5 to 98 have no name.
            /// </summary>
            Not_applicable = 99
        }

        /// <summary>
        /// Floor construction codes as Appendix S reads them (same codes as FloorConstructionCode).
        /// </summary>
        public enum FloorConstruction
        {
            Unknown = 1,
            Solid = 2,
            Joists_with_insulated_void = 3,
            Precast_concrete = 4
        }

        /// <summary>
        /// Extension_Class.LowestFloor codes (same codes as LowestFloorType) as Appendix S reads them.
        /// </summary>
        public enum FloorCode
        {
            Basement_unknown_heating = 1,
            Semi__exposed_basement = 2,
            Partially_heated_space_below = 3,
            UnHeated_semi_basement = 4,
            Ground_floor = 5,
            UnHeated_basement = 6,
            Roofed_garage = 7
        }

        public enum FloorInsulationCode
        {
            Unknown = 1,
            As_built = 2,
            Retro_fitted = 3,
            Not_applicable = 99
        }

        public enum FloorInsulationThicknessCode
        {
            Unknown = 1,
            _50mm = 2,
            _100mm = 3,
            _150mm = 4,
            /// <summary>
            /// U_value_known is code 5, not a thickness, so past _150mm the codes no longer rise
            /// with thickness.
            /// </summary>
            U_value_known = 5,
            Not_applicable = 99
        }

        public enum LowestFloorType
        {
            Exposed_floor = 1,
            Semi_exposed_upper_floor_to_unheated_space = 2,
            Semi_exposed_upper_floor_to_partially_heated_space = 3,
            Other_flat_below = 4,
            Ground_floor = 5,
            Same_dwelling_below = 6,
            To_External_Air = 7
        }
    }
}
