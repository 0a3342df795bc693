/*
 * Codes for water heating source, cylinder, immersion, insulation and WWHRS details.
 */
namespace RSAP.MyEnums
{
    public class WaterEnums
    {
        /// <summary>
        /// Declared out of value order; enumerating by value lists Storage (1) before Instantaneous
        /// (2), and Empty is what an unset field holds.
        /// </summary>
        public enum WWHRSType
        {
            Empty = 0,
            Instantaneous = 2,
            Storage = 1,
        }
        public enum WaterCode
        {
            /// <summary>
            /// Codes lie in the 900s with gaps and are declared out of value order, so they cannot
            /// be iterated as a range; casting an unlisted integer gives an undefined value, which
            /// Enum.IsDefined can detect.
            /// </summary>
            No_WaterPresent = 999,
            From_main_heating_system = 901,
            From_second_main_system = 914,
            From_secondary_system = 902,
            Electric_immersion = 903,
            Single_point_gas_water_heater_instantaneous_at_point_of_use = 907,
            Multi_point_gas_water_heater_instantaneous_serving_several_taps = 908,
            Electric_instantaneous_at_point_of_use = 909,
            Gas_boiler_circulator_for_water_heating_only = 911,
            Oil_boiler_circulator_for_water_heating_only = 912,
            Solid_fuel_boiler_circulator_for_water_heating_only = 913,
            Gas_single_burner_with_permanent_pilot = 921,
            Gas_single_burner_with_automatic_ignition = 922,
            Gas_twin_burner_with_automatic_ignition_pre_1998 =924,
            Oil_single_burner = 927,
            Oil_twin_burner_pre_1998 = 928,
            Solid_fuel_integral_oven_and_boiler = 930,
            Solid_fuel_independent_oven_and_boiler = 931,
            Electric_heat_pump_for_water_heating_only = 941,
            Hot_water_only_community_scheme_BOilers = 950,
            Hot_water_only_community_scheme_CHP = 951,
            Hot_water_only_community_scheme_Heatpumps = 952,
            Hot_water_only_community_scheme_Network = 953,
        }
        public enum WaterCylinderSize { No_Cylinder = 1, No_Access = 2, Normal = 3, Medium = 4, Large = 5, Specified = 6 }
        public enum WaterImmersionHeatingType
        {
            Empty = 0,
            Dual = 1,
            _Single = 2,
        }
        public enum WaterInsulationType { None =1, Foam = 2, Jacket = 3}
        /// <summary>
        /// Values are positions in the list, not millimetres: _25mm is 2, and Empty (0) is what an
        /// unset field holds.
        /// </summary>
        public enum WaterThickness { Empty = 0, _12mm = 1, _25mm = 2, _38mm = 3, _50mm = 4, _80mm = 5, _120mm = 6, _160mm = 7 }
    }
}
