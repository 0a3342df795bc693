/*
 * Holds the codes of a legionella risk assessment as enums nested in LegionellaEnums.
 * LegionellaDefectType names the areas checked, and most areas have a defect-or-risk enum paired
 * with a recommendation enum below, with type enums for showers, outlets, spa baths and the water
 * systems. Every enum starts at 1, so default(T), which is 0, matches no member and Enum.IsDefined
 * returns false for it. Many carry a None member, but its number is set per enum rather than
 * shared: None is 15 in CisternDefectOrRisk and 4 in ShowerDefects.
 */
namespace RSAP.MyEnums
{
    public class LegionellaEnums
    {
        public LegionellaEnums() { }

        public enum CisternDefectOrRisk
        {
            /// <summary>
            /// Identifiers cannot hold ':' or '/', so these names spell them as _COLON_ and
            /// _FORWARDSLASH_, and ToString returns the identifier with those words in it; the part
            /// before _COLON_ groups the risks.
            /// </summary>
            Cistern_COLON__Innaccessible = 1,
            Cistern_COLON__Inappropriate_size = 2,
            Cistern_COLON__Redundant = 3,
            Cistern_COLON__Non_compliance_material = 4,
            Cistern_COLON__Incorrect_inlet_FORWARDSLASH_outlet_configuration = 5,
            Cistern_COLON__Ingress_point_overflow = 6,
            Cistern_COLON__Ingress_point_vent_pipe = 7,
            Cistern_COLON__Ingress_point_inlet_pipe = 8,
            Cistern_COLON__Ingress_point_air_inlet = 9,
            Cistern_COLON__Debris_FORWARDSLASH_Organic_matter_present = 10,
            Cistern_COLON__Poorly_fitting_lid = 11,
            Pipe_work_COLON__Not_insulated = 12,
            Duel_cistern_COLON__Outlet_pipe_missing = 13,
            Duel_cistern_COLON__Second_outlet_not_present = 14,
            /// <summary>
            /// None is 15, the highest value here, so Enum.GetValues lists it last.
            /// </summary>
            None = 15
        }

        public enum CisternDefectRecommendations
        {
            Provide_access_FORWARDSLASH_review_assessment = 1,
            Replace_FORWARDSLASH_modify_cistern = 2,
            Remove_cistern = 3,
            Replace_cistern = 4,
            Insulate_cistern = 5,
            Insulate_pipework = 6,
            Re_HYPHEN_route_inlet_FORWARDSLASH_outlet_pipes = 7,
            Ceiling_rest_point = 8,
            Drain_and_clean_cistern = 9,
            Replace_lid = 10,
            Secure_lid = 11,
            Upgrade_or_fit_insulation = 12,
            Install_interconnecting_pipe = 13,
            Install_second_outlet = 14,
            /// <summary>
            /// Install_mesh_to_overflow_pipe is 16 though declared above None (15); declaration
            /// order is ignored, so Enum.GetValues returns None before it, and 15 stays the
            /// no-recommendation code.
            /// </summary>
            Install_mesh_to_overflow_pipe = 16,
            None = 15
        }

        public enum CisternMaterial
        {
            Plastic = 1,
            Galvanised_steel = 2,
            Fibreglass = 3,
            Timber__OPENBRACKET_lead_lined_CLOSEBRACKET_ = 4,
            Asbestos_cement = 5,
            Other = 6,
            /// <summary>
            /// Not_applicable is a real member with code 7, unlike the unset value 0.
            /// </summary>
            Not_applicable = 7
        }

        public enum ColdWaterSystem
        {
            Storage_cistern__OPENBRACKET_Tank_fed_CLOSEBRACKET_ = 1,
            Mains_fed__OPENBRACKET_direct_CLOSEBRACKET_ = 2
        }

        public enum DeadLegRedudantRecommendation
        {
            Remove = 1,
            Further_investigation_by_a_competant_person = 2,
            Relocate_expansion_valve = 3,
            None = 4
        }

        /// <summary>
        /// A defect enum and its recommendation enum are numbered separately, so Dead_leg (1) and
        /// DeadLegRedudantRecommendation.Remove (1) match only by position; casting one to the
        /// other does not carry meaning, and None is 6 here but 4 there.
        /// </summary>
        public enum DeadLegRedundantType
        {
            Dead_leg = 1,
            Suspected_dead_leg = 2,
            Redundant_pipework = 3,
            Suspected_redudant_pipework = 4,
            incorrectly_fitted_expansion_pipework_vessel = 5,
            None = 6
        }

        public enum HotOrCold
        {
            Hot = 1,
            Cold = 2
        }

        public enum HotWaterDefectOrRisk
        {
            Water_temperature_below_60_DEGREESC_ = 1,
            Water_temperature_above_60_DEGREESC_ = 2,
            Uninsulated_cylinder = 3,
            Hot_water_turned_off = 4,
            None = 5
        }

        public enum HotWaterRecommendations
        {
            Increase_temperature_set_point = 1,
            Decrease_temperature_set_point = 2,
            Install_insulating_jacket = 3,
            Further_investigation_by_a_competent_person = 4,
            Turn_on_hot_water_and_review_assessment = 5,
            None = 6
        }

        public enum HotWaterSystem
        {
            Mains_fed_via_combi = 1,
            Gas_fired_instantaneous_water_heater = 2,
            Electric_instantaneous_water_heater = 3,
            Stored_hot_water__OPENBRACKET_cylinder_CLOSEBRACKET_ = 4
        }

        /// <summary>
        /// The nine areas are numbered 1 to 9 with no gaps, so casting any int in that range gives
        /// a named area; OutsideTap has only a recommendation enum, and LittleUsedOutlets a type
        /// and a recommendation.
        /// </summary>
        public enum LegionellaDefectType
        {
            Shower = 1,
            DeadLegs = 2,
            OutletTemperature = 3,
            OutsideTap = 4,
            Whirlpool = 5,
            ColdWaterCistern = 6,
            HotWater = 7,
            OutletDefects = 8,
            LittleUsedOutlets = 9
        }

        public enum LegionellaShowerType
        {
            Electric = 1,
            Mixer = 2,
            Bath_shower_attachment = 3
        }

        public enum LittleUsedOutletRecommendation
        {
            Clean_and_de_HYPHEN_scale = 1,
            Clean_and_sanitise = 2,
            Replace_outlet = 3,
            Run_water_weekly = 4,
            Remove_outlet = 5,
            None = 6
        }

        public enum LittleUsedOutletType
        {
            Shower = 1,
            Tap = 2,
            Mixer_tap = 3,
            Spray_unit = 4,
            Sluice = 5
        }

        public enum OutletTempertureDefectOrRisk
        {
            Low_temperature_outlet__OPENBRACKET_below_50_DEGREESC__CLOSEBRACKET_ = 1,
            High_temperature_outlet__OPENBRACKET_above_20_DEGREESC__CLOSEBRACKET_ = 2,
            Temperature_above_60_DEGREESC_ = 3,
            Corroded_outlet = 4,
            Scaled_outlet = 5,
            Dirty_outlet = 6,
            /// <summary>
            /// Each code names one finding and the values are plain numbers, not bit flags:
            /// Scaled_outlet | Dirty_outlet is 5 | 6, which is 7, None, so an outlet with two
            /// findings needs two separate values.
            /// </summary>
            None = 7
        }

        public enum OutletTempertureRecommendations
        {
            Increase_temperature_set_point = 1,
            Further_investigation_by_a_competant_person = 2,
            Check_cistern_insulation = 3,
            Risk_of_scalding_decreas_set_point = 4,
            Replace_outlet = 5,
            Clean_and_de_HYPHEN_scale = 6,
            Clean_and_sanitise = 7,
            None = 8
        }

        public enum OutletType
        {
            Bath = 1,
            Basin = 2,
            Bidet = 3,
            Sink = 4,
            Sluice = 5,
            Other = 6
        }

        public enum OutsideTapRecommendation
        {
            Replace_tap = 1,
            Install_valve = 2,
            Further_investigation_by_a_competant_person = 3,
            Remove_redundant_tap = 4,
            None = 5
        }

        /// <summary>
        /// Four answers, not a yes/no: a test against Yes alone treats Unoccupied (3) and
        /// Tenant_Not_Present (4) the same as No.
        /// </summary>
        public enum PeopleSusceptible
        {
            Yes = 1,
            No = 2,
            Unoccupied = 3,
            Tenant_Not_Present = 4
        }

        public enum ResponsiblePerson
        {
            Landlord = 1,
            Tenant = 2,
            Managing_agent = 3,
            None = 4
        }

        public enum ShowerDefectRecommendations
        {
            Replace_head = 1,
            De_HYPHEN_scale_head = 2,
            Clean_and_sanitise = 3,
            None = 4
        }

        public enum ShowerDefects
        {
            Corroded_head = 1,
            Scaled_head = 2,
            Unsanitary_head = 3,
            None = 4
        }

        public enum WhirlpoolSpaBathDefectRisk
        {
            Evidence_of_little_used_appliance = 1,
            Dirt_FORWARDSLASH_Grim_on_unit = 2,
            Dirt_FORWARDSLASH_Grim_on_outlets = 3,
            Cleaning_instructions_not_available = 4,
            None = 5
        }

        public enum WhirlpoolSpaBathRecommendation
        {
            Flush_and_clean_system = 1,
            De_HYPHEN_scale_outlets = 2,
            Follow_manufacturers_cleaning_instructions = 3,
            None = 4
        }

        public enum WhirlpoolSpaBathType
        {
            Jacuzzi = 1,
            Spa_bath = 2,
            Hot_tub = 3
        }
    }
}
