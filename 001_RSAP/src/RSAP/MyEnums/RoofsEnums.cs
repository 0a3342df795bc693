/*
 * Holds the roof survey codes nested in RoofsEnums. Several enums give two names to one number:
 * Enum.Parse accepts either name, but ToString on such a value returns only one of them, and which
 * one is not defined.
 */
namespace RSAP.MyEnums
{
    public class RoofsEnums
    {
        public RoofsEnums() { }

        public enum RoofConstructionCode
        {
            None = 1,
            Flat = 2,
            Another_dwelling_above = 3,
            Pitched_slates_or_tiles_access_to_loft = 4,
            Pitched_slates_or_tiles_no_access_to_loft = 5,
            Pitched_thatch = 6,
            Same_dwelling_above = 7,
            Pitched_roof_sloping_ceiling = 8,
            Park_home_roof = 9,
            /// <summary>
            /// This name and the four below reuse 4, 5, 6, 3 and 8, so
            /// Slate_or_tiles_sloping_roof_flat_ceiling equals
            /// Pitched_slates_or_tiles_access_to_loft and code cannot tell the two apart.
            /// </summary>
            Slate_or_tiles_sloping_roof_flat_ceiling = 4,
            Sloping_roof_insulated_between_rafters = 5,
            Thatched = 6,
            Another_Dwelling_Above = 3,
            Pitched_Slate_Tiles_Room_In_Roof_Sloping_P5 = 8
        }

        public enum RoofInsulationCode
        {
            None = 1,
            Unknown = 2,
            Rafters = 3,
            Joists = 4,
            Flat_roof_insulation = 5,
            Sloping_ceiling_insulation = 6,
            Insulated_At_Rafters = 3,
            Insulating_Material = 4,
            Flat_Roof_Insulation = 5,
            Sloping_Ceiling_Insulation = 6,
            Not_applicable = 7
        }

        public enum RoofInsulationThicknessCode
        {
            None = 1,
            Unknown = 2,
            _12mm = 3,
            _25mm = 4,
            _50mm = 5,
            _75mm = 6,
            _100mm = 7,
            _150mm = 8,
            _200mm = 9,
            _250mm = 10,
            /// <summary>
            /// _270mm is 13, above _300mm's 11, so codes do not rise with thickness: comparing
            /// codes with &lt; says 270 mm is thicker than 300 mm.
            /// </summary>
            _270mm = 13,
            _300mm = 11,
            _350mm = 14,
            _400mm = 15,
            Not_Applicable = 12,
            As_Built = 16,
            U_Value_not_known = 17
        }

        public enum RoofRoomInsulationCode
        {
            None = 1,
            /// <summary>
            /// Unknown is 0, the default, so an unset field reads as Unknown; Ceiling, Rafters and
            /// Joist share 2, 3 and 4 with the names above.
            /// </summary>
            Unknown = 0,
            Flat_Ceiling_Only = 2,
            All_Elements = 3,
            As_Built = 4,
            Ceiling = 2,
            Rafters = 3,
            Joist = 4
        }

        public enum RoofRoomSlopingThickness
        {
            Unknown = 1,
            _50mm = 2,
            _100mm = 3,
            _150mm = 4,
            AsBuilt = 5,
            Not_Applicable = 12
        }
    }
}
