/*
 * Numeric codes for two separate lists of addenda, held as nested enums inside a container class
 * that has no members of its own.
 */
namespace RSAP.MyEnums
{
    public class AddendumsEnums
    {
        public enum AddendumCode
        {
            Wall_type_Not_For_RDSAP = 1,
            Room_heater_specified_for_water_heating_instead_of_a_range_cooker = 2,
            Space_heating_from_individual_system_and_water_heating_from_community_system = 3,
            Dwelling_has_a_swimming_pool = 4,
            Dwelling_has_micro_CHP = 5,
            Storage_heater_or_dual_immersion_and_Single_electric_Meter = 6,
            Heating_controlled_by_TRVs_only = 7,
            PVs_or_wind_turbine_present_on_the_property = 8,
            Two_main_heating_systems_and_heating_system_upgrade_is_recommended = 9,
        }
        /// <summary>
        /// Numbered from 1 like AddendumCode, so the same integer names a different addendum in
        /// each list; a stored value needs to record which list it belongs to.
        /// </summary>
        public enum AddendumCode2
        {
            CavityFilledRecommended = 1,
            StonewallsRecommended =2,
            SystemBuildRecommended = 3,
            AccessIssuesRecommended = 4,
            HighExposureRecommended = 5,
            NarrowCavitiesRecommended =6,
        }
    }
}
