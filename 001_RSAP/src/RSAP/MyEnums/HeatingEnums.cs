namespace RSAP.MyEnums
{
    public class HeatingEnums
    {
        public HeatingEnums() { }

        /// <summary>
        /// Fuel codes held in Heating_Class.Fuel, WaterHeating.Fuel and SecondaryHeating.Fuel (SAP 2012 Table 12 numbering;
        /// electricity = 99 stands for any tariff, the tariff itself comes from the meter type).
        /// </summary>
        public enum HeatingFuelType
        {
            Empty = 0,
            Mains_Gas = 1,
            LNG = 8,
            Bulk_LPG = 2,
            Bottle_LPG = 3,
            LPG_special_condition = 9,
            Biogas_anaerobic = 7,
            Heating_Oil = 4,
            biodiesel_from_any_biomass_source = 71,
            Biodiesel_from_used_cooking_oil_only = 72,
            Biodiesel_from_vegetable_oil_only_not_community = 73,
            Appliances_able_to_use_mineral_oil_or_liquid_biofuel = 74,
            B30K__not_community = 75,
            Bioethanol = 76,
            House_Coal = 11,
            Anthracite = 15,
            Smokeless_Coal = 12,
            Wood_Logs = 20,
            wood_pellets_in_bags_for_secondary_heating = 22,
            wood_pellets_in_bags_for_secondary_heating2 = 222,
            Bulk_Wood_Pellets = 23,
            Wood_Chips = 21,
            Dual_Fuel_Mineral_Wood = 10,
            Dual_Fuel_Mineral_Wood2 = 100,
            _7_hour_tariff_high_rate = 32,
            Standard_tarrif = 30,
            _7_hour_tariff_low_rate = 31,
            _10_hour_tariff_high_rate = 34,
            _10_hour_tariff_low_rate = 33,
            _24_hour_heating_tariff = 35,
            electricity_sold_to_grid = 36,
            electricity_displaced_from_grid = 37,
            electricity_unspecified = 39,
            electricity = 99,
            // the electricity codes (30 to 39) that fold into other_electricity
            immersion = 30,
            solar_heating = 39,
            other_electricity = 99,
            Mains_Gas_Community = 51,
            LPG_Community = 52,
            Heating_Oil_Community = 53,
            B30D_Community_ = 55,
            Coal_Community_ = 54,
            Electricity_Community = 41,
            Waste_Combustion_Community = 42,
            Biomass_Community = 43,
            Biogas_Community = 44,
            WasteHeat = 45,
            CHP_Community = 48,
            electricity_generated_by_CHP = 49,
            electricity_for_pumping_in_distribution_network = 50,
            heat_from_boilers_using_biodiesel_from_any_biomass_source = 57,
            biodiesel_from_vegetable_oil_only = 58,
            from_heat_network_data = 50
        }

        /// <summary>
        /// Fuel groups of the SAP heating table; the pickers list the fuels of a system's group.
        /// </summary>
        public enum FuelType
        {
            Gas = 1,
            Oil = 2,
            Solid = 3,
            SolidSecondary = 4,
            Electric = 5,
            Community = 6
        }

        /// <summary>
        /// SAP Table 4e control groups (codes 21xx are group 1, 22xx group 2 ...).
        /// </summary>
        public enum ControlGroup
        {
            BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING = 1,
            HEAT_PUMPS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING = 2,
            COMMUNITY_HEATING_SCHEMES = 3,
            ELECTRIC_STORAGE_SYSTEMS = 4,
            WARM_AIR_SYSTEMS = 5,
            ROOM_HEATER_SYSTEMS = 6,
            OTHER_SYSTEMS = 7
        }

        public enum HeatingControlsCode
        {
            Programmer_room_thermostat_and_TRVs_2106 = 2106,
            Time_and_temperature_zone_control_2110 = 2110,
            Time_and_temperature_zone_control_2207 = 2207
        }

        /// <summary>
        /// Boiler controls that need a PCDF compensator record.
        /// </summary>
        public enum ControlType
        {
            weather_and_load_temperature_compensator = 2112,
            room_thermostat_load_temperture_compensator = 2113
        }

        public enum FlowTemperature
        {
            Unknown = 0,
            over45 = 1,
            between35_45 = 2,
            less35 = 3,
            Low = 3
        }

        public enum PumpAge
        {
            Unknown = 0,
            Later_2013 = 1,
            Earlier_2012 = 2
        }

        public enum HeatingEmitterType
        {
            Radiators = 1,
            Underfloor = 2,
            Fan_Coil_Units = 3,
            Warm_Air = 4,
            Open_Fire = 5
        }

        /// <summary>
        /// Emitter type of a PCDF heat pump.
        /// </summary>
        public enum Emitter
        {
            WET = 1,
            UF_41 = 2,
            Unknown = 3,
            WARM_AIR = 4
        }

        public enum EmitterType
        {
            Wet = 1,
            Warmair = 4
        }

        /// <summary>
        /// Service provision of a PCDF heat pump.
        /// </summary>
        public enum ServiceProvision
        {
            SpaceAndWaterAllYear = 1,
            SpaceAndWaterHeatingSeason = 2,
            SpaceOnly = 3,
            HotWaterOnly = 4
        }

        /// <summary>
        /// PCDF product type of a heating system (Heating_Class.SecondaryType).
        /// </summary>
        public enum secondaryType
        {
            system_boiler = 0,
            community_chp = 1,
            solid_fuel_boiler = 2,
            heat_pump = 4,
            warm_air = 9,
            dual_heat_pumps = 13
        }

        // The same codes under the names the occupancy assessment's improvements use.
        public enum Pump_Age
        {
            Year2012Plus = PumpAge.Later_2013,
            Year2012Minus = PumpAge.Earlier_2012
        }

        /// <summary>
        /// Heating_Class.DataSource: a product from the PCDF, or a system from the SAP tables.
        /// </summary>
        public enum BoilerDataSource
        {
            PCDFOption = SurveyEnums.DataSource.PCDF,
            CompleteBoilerRecord = SurveyEnums.DataSource.SAP
        }

        public enum Secondary_Types
        {
            Chp = secondaryType.community_chp,
            HeatPump = secondaryType.heat_pump
        }

        /// <summary>
        /// SAP heating codes that open a PCDF selection.
        /// </summary>
        public enum sapCodes
        {
            community_scheme = 310,
            storage_heaters = 409
        }

        /// <summary>
        /// The fuel code the PCDF records use for a fuel: the LPG fuels are one LPG, the electricity tariffs one electricity,
        /// and the second codes of a fuel fold into the first.
        /// </summary>
        public static int FuelCombined(int fuelCode)
        {
            switch (fuelCode)
            {
                case (int)HeatingFuelType.Bottle_LPG:
                case (int)HeatingFuelType.LPG_special_condition:
                    return (int)HeatingFuelType.Bulk_LPG;
                case (int)HeatingFuelType.electricity:
                    return (int)HeatingFuelType.electricity_unspecified;
                case (int)HeatingFuelType.Dual_Fuel_Mineral_Wood2:
                    return (int)HeatingFuelType.Dual_Fuel_Mineral_Wood;
                case (int)HeatingFuelType.wood_pellets_in_bags_for_secondary_heating2:
                    return (int)HeatingFuelType.wood_pellets_in_bags_for_secondary_heating;
            }
            if (fuelCode >= (int)HeatingFuelType.Standard_tarrif && fuelCode <= (int)HeatingFuelType.electricity_unspecified)
                return (int)HeatingFuelType.electricity_unspecified;
            return fuelCode;
        }

        /// <summary>
        /// Turns an RdSAP schema fuel code (Main-Fuel-Type, Water-Heating-Fuel, Secondary-Fuel-Type) into a HeatingFuelType.
        /// </summary>
        public static HeatingFuelType GetFuelFromSchema(int schemaCode)
        {
            switch (schemaCode)
            {
                case 1:
                case 26: return HeatingFuelType.Mains_Gas;
                case 2:
                case 27: return HeatingFuelType.Bulk_LPG;
                case 3: return HeatingFuelType.Bottle_LPG;
                case 4:
                case 28: return HeatingFuelType.Heating_Oil;
                case 5: return HeatingFuelType.Anthracite;
                case 6: return HeatingFuelType.Wood_Logs;
                case 7: return HeatingFuelType.Bulk_Wood_Pellets;
                case 8: return HeatingFuelType.Wood_Chips;
                case 9: return HeatingFuelType.Dual_Fuel_Mineral_Wood;
                case 10:
                case 29: return HeatingFuelType.electricity;
                case 11:
                case 30: return HeatingFuelType.Waste_Combustion_Community;
                case 12:
                case 31: return HeatingFuelType.Biomass_Community;
                case 13:
                case 32: return HeatingFuelType.Biogas_Community;
                case 14:
                case 33: return HeatingFuelType.House_Coal;
                case 15: return HeatingFuelType.Smokeless_Coal;
                case 16: return HeatingFuelType.wood_pellets_in_bags_for_secondary_heating;
                case 17: return HeatingFuelType.LPG_special_condition;
                case 18: return HeatingFuelType.B30K__not_community;
                case 19: return HeatingFuelType.Bioethanol;
                case 20: return HeatingFuelType.Mains_Gas_Community;
                case 21: return HeatingFuelType.LPG_Community;
                case 22: return HeatingFuelType.Heating_Oil_Community;
                case 23: return HeatingFuelType.B30D_Community_;
                case 24: return HeatingFuelType.Coal_Community_;
                case 25: return HeatingFuelType.Electricity_Community;
                case 34: return HeatingFuelType.biodiesel_from_any_biomass_source;
                case 35: return HeatingFuelType.Biodiesel_from_used_cooking_oil_only;
                case 36: return HeatingFuelType.Biodiesel_from_vegetable_oil_only_not_community;
                case 37: return HeatingFuelType.Appliances_able_to_use_mineral_oil_or_liquid_biofuel;
                case 51: return HeatingFuelType.Biogas_anaerobic;
                case 53: return HeatingFuelType.LNG;
                case 57: return HeatingFuelType.heat_from_boilers_using_biodiesel_from_any_biomass_source;
                case 58: return HeatingFuelType.biodiesel_from_vegetable_oil_only;
                case 99: return HeatingFuelType.electricity_for_pumping_in_distribution_network;
            }
            return HeatingFuelType.Empty;
        }
    }
}
