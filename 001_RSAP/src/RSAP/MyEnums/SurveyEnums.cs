/*
 * Holds the survey's codes as enums and constants nested in SurveyEnums. The upper enums are the
 * survey's own codes for building, country, report, tenure, transaction and similar answers. The
 * lower ones rename codes for the rating's and the occupancy assessment's improvements, most by
 * taking each number from an enum in FloorsEnums, WallsEnums, RoofsEnums or the heating, water,
 * window and PV enums, so a renamed value casts to the same int as the survey's code. Many enums
 * and URNCodeExtension constants give one number two names; such names compare equal and cannot be
 * told apart once set.
 */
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

        /// <summary>
        /// UNDEF is 0 though declared last, so an unset CountryCode reads as UNDEF and
        /// Enum.GetValues lists it first.
        /// </summary>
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
            /// <summary>
            /// The year names reuse 1 to 7, so Before_1900 equals A and _1983_1990 equals G;
            /// (PropertyAge)3 is both C and _1930_1949, bands H to L have no year name, and
            /// ToString on 3 returns only one of the two names.
            /// </summary>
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
            /// <summary>
            /// UNDEF, 0, is the value of an unset ReportType, as in CountryCode.
            /// </summary>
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
            Other = 99,
            /// <summary>
            /// MicroChp is 1 like IntegralCHP, so the two names are one value; numbers 5 to 8 have
            /// no name.
            /// </summary>
            MicroChp = 1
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
            /// <summary>
            /// No member holds 6, so (TransactionType)6 is an unnamed value.
            /// </summary>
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
            SAP = 2,
            // the names the rating's improvements use: a product entered from the PCDF, a boiler
            // from the SAP tables
            Manual = 1,
            Boiler = 2
        }

        // The codes below are those the survey stores, under the names the rating's improvements
        // (Function2012, RHICalc2012) use; most take their numbers from the picker enums.

        /// <summary>
        /// Heating_Class.Fuel codes (SAP 2012 Table 12, HeatingEnums.HeatingFuelType).
        /// </summary>
        public enum FuelType
        {
            /// <summary>
            /// Each name that takes its number from HeatingEnums.HeatingFuelType follows that enum,
            /// so renumbering a fuel there renumbers it here; WoodchipsBagged alone is a literal.
            /// </summary>
            MainGas = HeatingEnums.HeatingFuelType.Mains_Gas,
            BulkLPG = HeatingEnums.HeatingFuelType.Bulk_LPG,
            BottledLPG = HeatingEnums.HeatingFuelType.Bottle_LPG,
            LPGspecialcondition18 = HeatingEnums.HeatingFuelType.LPG_special_condition,
            HeatingOil = HeatingEnums.HeatingFuelType.Heating_Oil,
            DualFuel = HeatingEnums.HeatingFuelType.Dual_Fuel_Mineral_Wood,
            WoodLogs = HeatingEnums.HeatingFuelType.Wood_Logs,
            WoodchipsBulk = HeatingEnums.HeatingFuelType.Wood_Chips,
            // SAP 2012 has no fuel of bagged wood chips: no survey holds this code
            WoodchipsBagged = 210,
            WoodPellets = HeatingEnums.HeatingFuelType.wood_pellets_in_bags_for_secondary_heating2,
            WoodPelletsInBags = HeatingEnums.HeatingFuelType.wood_pellets_in_bags_for_secondary_heating,
            WoodPelletsBulk = HeatingEnums.HeatingFuelType.Bulk_Wood_Pellets,
            Electricity = HeatingEnums.HeatingFuelType.electricity
        }

        /// <summary>
        /// Heating_Class.ControlsCode values: SAP 2012 Table 4e heating control codes (group 1
        /// boilers with radiators or underfloor heating, 2 heat pumps, 5 warm air).
        /// </summary>
        public enum Temperature
        {
            /// <summary>
            /// The second digit gives the Table 4e group: 2106 is group 1, 2206 group 2, 2501 group
            /// 5.
            /// </summary>
            CentralStoreBoilerThermostatNoAppSwitch = 2101,
            CentralStoreBoilerThermostatAppSwitch = 2102,
            CentralStoreThermPerRoomController = 2103,
            CentralStoreRoomThermPrg = 2104,
            CentralStoreRoomThermChronoBoilerRoomTemp1 = 2105,
            /// <summary>
            /// 2106 is also URNCodeExtension.HeatingControl.RadiatorsBoilerInterlock, so the two
            /// compare equal once cast to int.
            /// </summary>
            ThermostaticPerRoomRadiators = 2106,
            CentralStoreBoilerThermostatAutocontrolProgRoomTemp = 2107,
            UFHNoTimeControls = 2109,
            CentralStoreBoilerThermStoreThermRoomController = 2111,
            CentralStoreRoomSchedTempNoPrgdOrCounterWeightComp = 2112,
            MainAsAdd2TempCtrls = 2206,
            MainAsAddTempCtrls = 2207,
            /// <summary>
            /// Shares 2207 with MainAsAddTempCtrls, so the two are one value and a switch cannot
            /// list both as cases.
            /// </summary>
            ElectronicTempControlProgPerRoom = 2207,
            NoCtrls = 2501,
            Prg = 2502
        }

        /// <summary>
        /// The systems the improvements fit: PCDF index numbers of products (rows of the shipped
        /// PCDF data) and SAP 2012 Table 4a/4e codes.
        /// </summary>
        public static class URNCodeExtension
        {
            /// <summary>
            /// Constants grouped by system in nested static classes, read as
            /// URNCodeExtension.Boiler.GasStoringCombiHigh; being const int, they compare with int
            /// codes without the cast the enums above need.
            /// </summary>
            public static class Boiler
            {
                public const int GasRegHighCondNoP = 10001;
                /// <summary>
                /// NoP and WithP share 10001, as the LPG pair shares 10006 and the oil pair 10004,
                /// so each pair selects the same product, and a switch listing both reports a
                /// duplicate case label.
                /// </summary>
                public const int GasRegHighCondWithP = 10001;
                public const int GasStoringCombiHigh = 10005;
                public const int LPGRegHighCondNoP = 10006;
                public const int LPGRegHighCondWithP = 10006;
                public const int OilRegHighCondNoP = 10004;
                public const int OilRegHighCondWithP = 10004;
                public const int WoodLogRegularNoFan = 20001;
                public const int WoodPelletRegularHighCond = 20003;
            }

            public static class MicroChp
            {
                public const int MGsGCH = 110001;
            }

            public static class WarmAir
            {
                public const int BalancedFlue = 120001;
                /// <summary>
                /// Shares 120001 with BalancedFlue; in Add_ons the two flue gas names share 600001
                /// and the two cylinder names 700001.
                /// </summary>
                public const int GasMainFlueless = 120001;
            }

            public static class StorageHeater
            {
                public const int ConvectorTenNormalNoNorm = 130001;
            }

            public static class Add_ons
            {
                public const int FlueGasGas = 600001;
                public const int FlueGasLPG = 600001;
                public const int CylindricalOneShower = 700001;
                public const int CylindricalNPlusOneShowers = 700001;
            }

            /// <summary>
            /// WaterHeating.Code (SAP 2012 Table 4a).
            /// </summary>
            public static class HotWater
            {
                /// <summary>
                /// Each WaterCode member is cast to int so these compare directly with an int
                /// WaterHeating.Code, and they follow WaterEnums.WaterCode if it is renumbered.
                /// </summary>
                public const int Interlocked = (int)WaterEnums.WaterCode.From_main_heating_system;
                public const int DifferentFromMain = (int)WaterEnums.WaterCode.From_second_main_system;
                public const int Separate = (int)WaterEnums.WaterCode.Electric_immersion;
            }

            /// <summary>
            /// SecondaryHeating.Code (SAP 2012 Table 4a).
            /// </summary>
            public static class SecondaryHeating
            {
                /// <summary>
                /// Plain literals, unlike HotWater, so they follow no enum.
                /// </summary>
                public const int GasFireFlush = 605;
                public const int ElectricFire = 691;
            }

            /// <summary>
            /// Heating_Class.ControlsCode (SAP 2012 Table 4e).
            /// </summary>
            public static class HeatingControl
            {
                public const int RadiatorsBoilerInterlock = 2106;
                /// <summary>
                /// RadiatorsNoBoilerInterlock, UFHNoBoilerInterlock and BoilerRoomStatZone are all
                /// 2110, so choosing any of them fits the same control code.
                /// </summary>
                public const int RadiatorsNoBoilerInterlock = 2110;
                public const int UFHNoBoilerInterlock = 2110;
                public const int BoilerRoomStatZone = 2110;
                public const int StorageHeatersInDwelling = 2404;
                public const int BoilerWarmAir20 = 2504;
            }
        }

        public enum RoofingMaterialType
        {
            /// <summary>
            /// Takes 4, 3 and 5 from RoofInsulationCode, where Joists shares 4 with
            /// Insulating_Material.
            /// </summary>
            InsulationBetweenJoists = RoofsEnums.RoofInsulationCode.Joists,
            Rafters = RoofsEnums.RoofInsulationCode.Rafters,
            Insulated = RoofsEnums.RoofInsulationCode.Flat_roof_insulation
        }

        public enum RoofType
        {
            /// <summary>
            /// NoRoof is RoofConstructionCode.None, 1.
            /// </summary>
            NoRoof = RoofsEnums.RoofConstructionCode.None
        }

        /// <summary>
        /// Age band of a roof (PropertyAge): band J starts in 2003.
        /// </summary>
        public enum RoofAgeBand
        {
            /// <summary>
            /// From2003 is 10, band J's number, so (RoofAgeBand)PropertyAge.J is From2003.
            /// </summary>
            From2003 = PropertyAge.J
        }

        public enum ConstructionAges
        {
            /// <summary>
            /// Takes 1, 2, 3, 4 and 8 from WallConstructionCode, leaving timber frame, system built
            /// and cob wall (5 to 7) without a name here.
            /// </summary>
            SolidGraniteWhinstone = WallsEnums.WallConstructionCode.Granite_or_whinstone,
            SolidSandstone = WallsEnums.WallConstructionCode.Sandstone,
            SolidBrick = WallsEnums.WallConstructionCode.Solid_brick,
            CavityWall = WallsEnums.WallConstructionCode.Cavity,
            ParkHomeWall = WallsEnums.WallConstructionCode.Park_Home
        }

        public enum CavityWallType
        {
            /// <summary>
            /// Unfilled is As_built (4), the same number as InternalInsulation.As and
            /// WallInsulationSQ.UFilled.
            /// </summary>
            Unfilled = WallsEnums.WallInsulationCode.As_built
        }

        public enum InternalInsulation
        {
            As = WallsEnums.WallInsulationCode.As_built,
            Internal = WallsEnums.WallInsulationCode.Internal
        }

        public enum PartyWallType
        {
            /// <summary>
            /// FilledCavity is 2 and Cavity 3, the same numbers as PartyWallConstructionSQ's two
            /// names.
            /// </summary>
            FilledCavity = WallsEnums.PartyWallConstructionCode.Masonry_Filled,
            Cavity = WallsEnums.PartyWallConstructionCode.Masonry_Unfilled
        }

        /// <summary>
        /// Extension_Class.AltShelteredWall: 1 when the alternative wall is a sheltered wall.
        /// </summary>
        public enum AlternativeWallsDatum
        {
            SheltedWall = 1
        }

        /// <summary>
        /// Where a window is: the main building or an extension (WindowsEnums.WindowsLocation).
        /// </summary>
        public enum WallKey
        {
            Main = WindowsEnums.WindowsLocation.Main_Building,
            Extension1 = WindowsEnums.WindowsLocation.Extension1,
            Extension2 = WindowsEnums.WindowsLocation.Extension2,
            Extension3 = WindowsEnums.WindowsLocation.Extension3,
            Extension4 = WindowsEnums.WindowsLocation.Extension4
        }

        public enum FloorConstructionTypes
        {
            /// <summary>
            /// Solid 2, suspended timber 3 and suspended not timber 4; Unknown (1) and
            /// Not_applicable (99) have no name here.
            /// </summary>
            SolidFloor = FloorsEnums.FloorConstructionCode.Solid,
            SuspendedTimber = FloorsEnums.FloorConstructionCode.Suspended_timber,
            SuspendedNotTimber = FloorsEnums.FloorConstructionCode.Suspended_not_timber
        }

        public enum FloorInsulationTypes
        {
            /// <summary>
            /// None takes As_built (2), not Unknown (1) or Not_applicable (99); KnownMM takes
            /// Retro_fitted (3).
            /// </summary>
            None = FloorsEnums.FloorInsulationCode.As_built,
            KnownMM = FloorsEnums.FloorInsulationCode.Retro_fitted
        }

        public enum LowestFloorType
        {
            /// <summary>
            /// Takes 4, 5 and 6 from FloorsEnums.FloorCode; inside SurveyEnums the simple name
            /// LowestFloorType means this enum, so FloorsEnums.LowestFloorType needs its class
            /// prefix.
            /// </summary>
            UnHeatedSemiBasement = FloorsEnums.FloorCode.UnHeated_semi_basement,
            GroundFloor = FloorsEnums.FloorCode.Ground_floor,
            UnheatedCellar = FloorsEnums.FloorCode.UnHeated_basement
        }

        public enum CorridorToDwelling
        {
            NoCorridorUnheated = FlatsEnums.HeatLossCorridorType.No_corridor
        }

        /// <summary>
        /// Openings.GlazedArea: typical, or much more or less than typical, when the windows are
        /// measured one by one.
        /// </summary>
        public enum OpeningsAndGlazedArea
        {
            Regular = WindowsEnums.WindowsArea.Normal,
            AsKnown = WindowsEnums.WindowsArea.Much_More_Than_Typical
        }

        public enum WindowType
        {
            Window = WindowsEnums.WindowType.Window
        }

        /// <summary>
        /// WindowMultipleGlazedType codes (WindowsEnums.GlazedType): double glazing before and after
        /// 2002, secondary and triple glazing.
        /// </summary>
        public enum WindowsGlazingType
        {
            DoubleGlazedLooseFilledAir = WindowsEnums.GlazedType.Double_glazing_installed_before_2002,
            TripleGlazedSealedGlass = WindowsEnums.GlazedType.Double_glazing_installed_during_or_after_2002,
            SecondaryGlazing = WindowsEnums.GlazedType.Secondary_glazing,
            TripleGlazedProtectedLowEKryptonAr = WindowsEnums.GlazedType.Triple_glazing
        }

        public enum WindowGlazingRetro
        {
            /// <summary>
            /// Repeats two WindowsGlazingType members with the same numbers, so a value cast
            /// between the two enums keeps its name.
            /// </summary>
            DoubleGlazedLooseFilledAir = WindowsEnums.GlazedType.Double_glazing_installed_before_2002,
            SecondaryGlazing = WindowsEnums.GlazedType.Secondary_glazing
        }

        public enum GlazingGap
        {
            Unknown = WindowsEnums.GlazingGap.NotApplicable,
            Between16and20 = WindowsEnums.GlazingGap._16mm
        }

        /// <summary>
        /// Window orientation (PVEnums.Orientation); NoNorth is an orientation not given.
        /// </summary>
        public enum OrientationCode
        {
            /// <summary>
            /// NoNorth is 0, the default, so an unset orientation reads as NoNorth.
            /// </summary>
            NoNorth = 0,
            North = PVEnums.Orientation.North,
            NorthEast = PVEnums.Orientation.North_East,
            East = PVEnums.Orientation.East,
            SouthEast = PVEnums.Orientation.South_East,
            South = PVEnums.Orientation.South,
            SouthWest = PVEnums.Orientation.South_West,
            West = PVEnums.Orientation.West,
            NorthWest = PVEnums.Orientation.North_West
        }

        public enum Angle
        {
            Between30and45 = PVEnums.PitchType._30_Degrees
        }

        public enum PVOvershading
        {
            NoMore = PVEnums.OvershadingType.None_or_very_little
        }

        public enum WindTurbine
        {
            /// <summary>
            /// Suburban takes 2 from this class's own TerrainType, Low_rise_urban_suburban.
            /// </summary>
            Suburban = TerrainType.Low_rise_urban_suburban
        }

        /// <summary>
        /// WaterHeating.Code of the water system: from the main system or from the second main
        /// system (WaterEnums.WaterCode).
        /// </summary>
        public enum TypeOfWaterSystem
        {
            /// <summary>
            /// The same numbers as URNCodeExtension.HotWater.Interlocked and DifferentFromMain.
            /// </summary>
            WithMain = WaterEnums.WaterCode.From_main_heating_system,
            DifferentFromMain = WaterEnums.WaterCode.From_second_main_system
        }

        public enum CylinderSize
        {
            No = WaterEnums.WaterCylinderSize.No_Cylinder,
            Inaccessible = WaterEnums.WaterCylinderSize.No_Access,
            Normal = WaterEnums.WaterCylinderSize.Normal,
            Medium = WaterEnums.WaterCylinderSize.Medium,
            Large = WaterEnums.WaterCylinderSize.Large,
            Indirect = WaterEnums.WaterCylinderSize.Specified
        }

        /// <summary>
        /// Cylinder insulation (WaterEnums.WaterInsulationType); Measured is factory foam of a
        /// measured thickness.
        /// </summary>
        public enum CylinderOrTankType
        {
            /// <summary>
            /// NotApplicable is 0, the default, and a literal rather than a WaterInsulationType
            /// member.
            /// </summary>
            NotApplicable = 0,
            NoInsulation = WaterEnums.WaterInsulationType.None,
            Measured = WaterEnums.WaterInsulationType.Foam,
            Jacket = WaterEnums.WaterInsulationType.Jacket
        }

        /// <summary>
        /// Cylinder insulation thickness (WaterEnums.WaterThickness): 0, 12, 25, 38, 50, 80, 120 mm.
        /// </summary>
        public enum CylinderOrTankThickness
        {
            None = WaterEnums.WaterThickness.Empty,
            One = WaterEnums.WaterThickness._12mm,
            Two = WaterEnums.WaterThickness._25mm,
            Three = WaterEnums.WaterThickness._38mm,
            Four = WaterEnums.WaterThickness._50mm,
            Five = WaterEnums.WaterThickness._80mm,
            Six = WaterEnums.WaterThickness._120mm
        }

        public enum WaterImmersionHeater
        {
            NoImmersion = WaterEnums.WaterImmersionHeatingType.Empty,
            Single = WaterEnums.WaterImmersionHeatingType._Single
        }

        /// <summary>
        /// WWHRS.Present: 1 when a waste water heat recovery system is present.
        /// </summary>
        public enum NoOrYes
        {
            /// <summary>
            /// No is 0, so an unset WWHRS.Present reads as No.
            /// </summary>
            No = 0,
            Yes = 1
        }

        public enum TypeOfWwhrs
        {
            OneShower = WaterEnums.WWHRSType.Instantaneous
        }

        // The codes the survey stores for walls, roofs and the pump age, under the names the
        // occupancy assessment's improvements use.
        public enum WallConstructionSQ
        {
            /// <summary>
            /// Cavity is 4, as in AltWallConstructionSQ and ConstructionAges.CavityWall.
            /// </summary>
            Cavity = WallsEnums.WallConstructionCode.Cavity
        }

        public enum AltWallConstructionSQ
        {
            Cavity = WallsEnums.WallConstructionCode.Cavity
        }

        public enum WallInsulationSQ
        {
            /// <summary>
            /// Filled 2, UFilled 4, InsulationUnknown 5; AltWallInsulationSQ repeats them number
            /// for number.
            /// </summary>
            Filled = WallsEnums.WallInsulationCode.Filled_cavity,
            UFilled = WallsEnums.WallInsulationCode.As_built,
            InsulationUnknown = WallsEnums.WallInsulationCode.Unknown
        }

        public enum AltWallInsulationSQ
        {
            Filled = WallsEnums.WallInsulationCode.Filled_cavity,
            UFilled = WallsEnums.WallInsulationCode.As_built,
            InsulationUnknown = WallsEnums.WallInsulationCode.Unknown
        }

        public enum PartyWallConstructionSQ
        {
            FilledCavityPartyWall = WallsEnums.PartyWallConstructionCode.Masonry_Filled,
            CavityPartyWall = WallsEnums.PartyWallConstructionCode.Masonry_Unfilled
        }

        public enum RoofConstructionSQ
        {
            /// <summary>
            /// Flat is RoofConstructionCode.Flat, 2.
            /// </summary>
            Flat = RoofsEnums.RoofConstructionCode.Flat
        }

        /// <summary>
        /// Extension_Class.RoofInsulation and RoofInsulationThickness: none, or not known.
        /// </summary>
        public enum RoofInsulationSQ
        {
            None = RoofsEnums.RoofInsulationCode.None,
            unknown = RoofsEnums.RoofInsulationCode.Unknown
        }

        /// <summary>
        /// Extension_Class.RoofRoom_Insulation: none.
        /// </summary>
        public enum CeilingInsulation
        {
            /// <summary>
            /// None is 1, not RoofRoomInsulationCode.Unknown, which is 0.
            /// </summary>
            None = RoofsEnums.RoofRoomInsulationCode.None
        }

        public enum PumpAgeSQ
        {
            /// <summary>
            /// Refers to PumpData declared further down, which C# allows whatever the declaration
            /// order; Only_3_3_later_pump is 1, the same as From2013.
            /// </summary>
            Only_3_3_later_pump = PumpData.From2013
        }

        /// <summary>
        /// OtherDetails.MeterType codes (SurveyPickers.Meters).
        /// </summary>
        public enum MeterType
        {
            Economy7andOrEconomy10 = 1,
            Standard = 2
        }

        /// <summary>
        /// Heating_Class.PumpAge codes (HeatingPickers.PumpAges).
        /// </summary>
        public enum PumpData
        {
            From2013 = 1,
            Before2013 = 2
        }

        /// <summary>
        /// Heating_Class.BoilerFlueType codes (HeatingPickers.HeatingBoilerFlueTypes).
        /// </summary>
        public enum FlueType
        {
            NaturalDraught = 1
        }
    }
}
