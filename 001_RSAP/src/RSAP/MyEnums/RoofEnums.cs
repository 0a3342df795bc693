namespace RSAP.MyEnums
{
    /// <summary>
    /// The roof codes under the names the roof pickers use; the values are those of RoofsEnums.
    /// </summary>
    public class RoofEnums
    {
        public RoofEnums() { }

        public enum RoofConstructionTypes
        {
            None = 1,
            Flat = 2,
            AnotherDwellingAbove = 3,
            PitchedTiledWithAccess = 4,
            PitchedTiledWithNoAccess = 5,
            PitchedThatched = 6,
            SameDwellingAbove = 7,
            PitchedSlopingCeiling = 8,
            ParkHome = 9
        }

        public enum RoofLocationTypes
        {
            NoInsulation = 1,
            Unknown = 2,
            Rafters = 3,
            Joists = 4,
            FlatRoofThickness = 5,
            SlopingCeilings = 6,
            NoRoof = 7
        }

        public enum InsulationThicknessTypes
        {
            None = 1,
            Unknown = 2,
            Mm12 = 3,
            Mm25 = 4,
            Mm50 = 5,
            Mm75 = 6,
            Mm100 = 7,
            Mm150 = 8,
            Mm200 = 9,
            Mm250 = 10,
            Mm270 = 13,
            Mm300 = 11,
            Mm350 = 14,
            Mm400 = 15,
            NotApplicable = 12,
            AsBuilt = 16
        }

        public enum RoofRoomLocationTypes
        {
            Unknown = 0,
            NoInsulation = 1,
            FlatCeilingOnly = 2,
            AllElements = 3,
            AsBuilt = 4
        }

        public enum RoofRoomSlopingThicknessTypes
        {
            Unknown = 1,
            Mm50 = 2,
            Mm100 = 3,
            Mm150 = 4,
            AsBuilt = 5
        }
    }
}
