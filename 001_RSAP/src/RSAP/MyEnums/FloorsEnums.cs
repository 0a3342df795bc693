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
            Not_applicable = 99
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
