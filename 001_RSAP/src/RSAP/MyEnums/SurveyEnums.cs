namespace RSAP.MyEnums
{
    public class SurveyEnums
    {
        public SurveyEnums()
        {
        }

        public enum BuildingType
        {
            House = 1,
            Bungalow = 2,
            Flat = 3,
            Maisonette = 4,
            ParkHome = 5
        }

        public enum CloneType
        {
            Clone = 1,
            Visited = 2
        }

        public enum CountryCode
        {
            England = 1,
            Wales = 2,
            Scotland = 3,
            Northern_Ireland = 4,
            UNDEF = 0
        }

        public enum EPCLanguageType
        {
            English = 1,
            Wales = 2
        }

        public enum PropertyAge
        {
            NotSelected = 0,
            A = 1,
            B = 2,
            C = 3,
            D = 4,
            E = 5,
            F = 6,
            G = 7,
            H = 8,
            I = 9,
            J = 10,
            K = 11,
            L = 12,
            Before_1900 = 1,
            _1900_1929 = 2,
            _1930_1949 = 3,
            _1950_1966 = 4,
            _1967_1975 = 5,
            _1976_1982 = 6,
            _1983_1990 = 7
        }

        public enum PropertyType
        {
            Detached = 1,
            Semi_Detached = 2,
            End_Terrace = 3,
            Mid_Terrace = 4,
            Enclosed_End_Terrace = 5,
            Enclosed_Mid_Terrace = 6
        }

        public enum RelatedPartyDisclosureCode
        {
            No_Related_party = 1,
            Relative_of_homeowner = 2,
            Residing_at_the_property = 3,
            Financial_interest_in_the_property = 4,
            Owner_or_Director_of_the_organisation_dealing_with_the_property_transaction = 5,
            Employed_by_the_professional_dealing_with_the_property_transaction = 6,
            Relative_of_the_professional_dealing_with_the_property_transaction = 7
        }

        public enum ReportType
        {
            EPC = 1,
            OA = 2,
            GDIP = 3,
            RCR = 4,
            RAR = 5,
            LRA = 6,
            UNDEF = 0
        }

        /// <summary>
        /// Heating_Class.SecondaryType codes (the PCDF product types).
        /// </summary>
        public enum SecondaryHeatingType
        {
            Boiler = 0,
            IntegralCHP = 1,
            Solid = 2,
            Community = 3,
            HeatPump = 4,
            WarmAir = 9,
            WarmAirGas = 10,
            Other = 99
        }

        /// <summary>
        /// Emitter type of a PCDF heat pump.
        /// </summary>
        public enum EmitterType
        {
            Radiator = 1,
            UnderFloorHeating = 2,
            Airheating = 4
        }

        /// <summary>
        /// Hot water vessel of a PCDF heat pump.
        /// </summary>
        public enum HeatPumpType
        {
            Integral = 1,
            Separate = 2
        }

        /// <summary>
        /// The wood fuels among the heating fuel codes (HeatingEnums.HeatingFuelType).
        /// </summary>
        public enum HeatingHWFuelType
        {
            Wood_LogsPrepped = 20,
            WoodChips = 21,
            F_WoodChips = 22,
            WoodPellets = 23,
            Wood_LogsWaste = 222
        }

        public enum TenureType
        {
            Owner_occupied = 1,
            Rental_social = 2,
            Rental_private = 3,
            Unknown = 4
        }

        public enum TerrainType
        {
            Dense_Urban = 1,
            Low_rise_urban_suburban = 2,
            Rural = 3
        }

        public enum TransactionType
        {
            Marketed_sale = 1,
            non_marketed_sale = 2,
            Rental_social = 3,
            Rental_private = 4,
            None_of_the_above = 5,
            Not_recorded_Backward_Compability_Only = 7,
            Rental = 8,
            Assessment_for_Green_Deal = 9,
            Following_Green_Deal = 10,
            FiT_application = 11,
            RHI_application = 12,
            ECO_assessment = 13,
            StockCondition = 14
        }

        /// <summary>
        /// Heating_Class.DataSource codes (HeatingPickers.HeatingDataSources): the system comes from
        /// the PCDF product database or from the SAP tables.
        /// </summary>
        public enum DataSource
        {
            PCDF = 1,
            SAP = 2
        }
    }
}
