/*
 * The survey's codes under the names the occupancy assessment's improvements use (roof, floor,
 * WWHRS, heat pump and renewable codes); most take their numbers from the picker enums, and a
 * code no survey holds is marked so.
 */
using RSAP.MyEnums;

namespace RSAP.Calculation.Other_Classes
{
    public static class HeaderFunctions_Class
    {
        public enum RoofConstruction
        {
            InsulatedAssumed = RoofsEnums.RoofConstructionCode.Another_dwelling_above,
            Pitched_WithLoft = RoofsEnums.RoofConstructionCode.Pitched_slates_or_tiles_access_to_loft,
            Pitched_WithLoft_Insulated_At_Rafters = RoofsEnums.RoofConstructionCode.Sloping_roof_insulated_between_rafters,
            Pitched_ExistingRoomInRoof = RoofsEnums.RoofConstructionCode.Pitched_Slate_Tiles_Room_In_Roof_Sloping_P5,
            // no survey holds these codes
            Pitched_WithLoft_Insulated = 101,
            Pitched_ExistingRoomInRoof_Insulated = 102,
            Pitched_ExistingRoomInRoof_InsulatedAtRafters = 103
        }

        /// <summary>
        /// Extension_Class.LowestFloor (FloorsEnums.LowestFloorType); NotApplicable is the
        /// plain ground floor.
        /// </summary>
        public enum LowestFloor
        {
            NotApplicable = FloorsEnums.LowestFloorType.Ground_floor,
            RoomOverUnheatedSpace = FloorsEnums.LowestFloorType.Semi_exposed_upper_floor_to_unheated_space,
            // no survey holds this code
            Basement = 101
        }

        public enum FloorConstruction
        {
            SuspendedTimberAssumed = FloorsEnums.FloorConstructionCode.Unknown,
            SuspendedTimberFloor = FloorsEnums.FloorConstructionCode.Suspended_timber,
            NotApplicable = FloorsEnums.FloorConstructionCode.Not_applicable
        }

        public enum FloorInsulation
        {
            Unknown = FloorsEnums.FloorInsulationCode.Unknown,
            None = FloorsEnums.FloorInsulationCode.As_built,
            Known = FloorsEnums.FloorInsulationCode.Retro_fitted
        }

        /// <summary>
        /// WWHRS.Present.
        /// </summary>
        public enum YesNo
        {
            NotApplicable = SurveyEnums.NoOrYes.No,
            Yes = SurveyEnums.NoOrYes.Yes
        }

        public enum WWHRSType
        {
            Instantaneous = WaterEnums.WWHRSType.Instantaneous,
            Gravity = WaterEnums.WWHRSType.Storage
        }

        public enum PumpAge
        {
            Heat_Pumps = SurveyEnums.PumpData.From2013
        }

        /// <summary>
        /// Heating_Class.DataSource of a heat pump: from the SAP tables, or Appendix N data.
        /// </summary>
        public enum HeatingDataSource
        {
            AppendixN = SurveyEnums.DataSource.PCDF,
            From10Lookup = SurveyEnums.DataSource.SAP
        }

        public enum HeatingFlowTemp
        {
            High = HeatingEnums.FlowTemperature.over45
        }

        public enum CountryCode
        {
            Wales = SurveyEnums.CountryCode.Wales
        }

        public enum WindTurbinesTerrainType
        {
            Urban = SurveyEnums.TerrainType.Dense_Urban
        }

        /// <summary>
        /// The FIT technologies (PCDF FITTarrifs): photovoltaics and wind turbines.
        /// </summary>
        public static class Optionality
        {
            public enum Allocations
            {
                PV = 1,
                Turbine = 2
            }
        }

        public static class RdSAPArrays
        {
            public enum FuelType
            {
                HeatPumpElec = HeatingEnums.HeatingFuelType.electricity,
                DistrictHeat = HeatingEnums.HeatingFuelType.Electricity_Community
            }

            /// <summary>
            /// PCDF index numbers of the WWHRS products the improvements fit (rows of the
            /// shipped pcdf.dat).
            /// </summary>
            public enum RdSAPArrayAllocations
            {
                InstantWWHRS_ShowerbathNotSys = 700001,
                InstantWWHRS_ShowerbathSys = 700001,
                GravityWWHRS_SeperateStore = 700002,
                GravityWWHRS_NotSeperateStore = 700002
            }
        }
    }
}
