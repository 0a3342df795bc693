/*
 * The occupancy assessment's household: the survey with the fuels it actually uses and what is
 * known of their bills, how it heats its rooms (which system heats each room, heating patterns,
 * living room temperature), its hot water and appliance use, and the recommendations chosen for
 * it with their options. A plain contract: public get/set members only, so the calculation
 * service and the deep copies (DataContractSerializer) carry it as it is.
 */
using System.Collections.Generic;
using RSAP.Calculation.GDIP;
using RSAP.MyEnums;
using RSAP.RdSAP;

namespace RSAP.Occupancy_Assessment
{
    public class OccupancyClass
    {
        public Survey_Class Survey { get; set; }
        public GDIPClass.Info Information { get; set; } = new GDIPClass.Info();
        /// <summary>
        /// True when the household is the standard (SAP) occupancy rather than the one surveyed.
        /// </summary>
        public bool IsStandardOccupancy { get; set; }
        public List<Recommendation> Recommends { get; set; } = new List<Recommendation>();

        public HeatingEnums.HeatingFuelType MainFuel { get; set; }
        public HeatingEnums.HeatingFuelType MainFuel2 { get; set; }
        public HeatingEnums.HeatingFuelType SecFuel { get; set; }
        public CookingFuel RangeFuel { get; set; }
        public CookerType Cooker { get; set; }

        /// <summary>
        /// How the household uses each heating system; with RoomHeat the SAP 2012 Table 4a code of
        /// the room heater it uses instead.
        /// </summary>
        public HeatingOveride MainHeating1 { get; set; }
        public HeatingOveride MainHeating2 { get; set; }
        public HeatingOveride SecondaryHeating { get; set; }
        public int MainRoomHeater { get; set; }
        public int Main2RoomHeater { get; set; }
        public int SecondaryHeater { get; set; }
        /// <summary>
        /// The habitable rooms, living room first, and what heats each.
        /// </summary>
        public List<RoomHeating> HeatingByRooms { get; set; } = new List<RoomHeating>();

        public double NoOfOccupants { get; set; }
        public double LivingTemp { get; set; } = 21;
        public bool LivingTempKnown { get; set; }
        public HeatingPattern NormalPattern1 { get; set; } = new HeatingPattern();
        public HeatingPattern NormalPattern2 { get; set; } = new HeatingPattern();
        public HeatingPattern NormalPattern3 { get; set; } = new HeatingPattern();
        public HeatingPattern NormalPattern4 { get; set; } = new HeatingPattern();
        public int NoofAlternativeDays { get; set; }
        public HeatingPattern AltPattern1 { get; set; } = new HeatingPattern();
        public HeatingPattern AltPattern2 { get; set; } = new HeatingPattern();
        public HeatingPattern AltPattern3 { get; set; } = new HeatingPattern();
        public HeatingPattern AltPattern4 { get; set; } = new HeatingPattern();

        public ShowerTypeCode ShowerType { get; set; }
        public double ShowersPerDay { get; set; }
        public bool ShowersPerDayKnown { get; set; }
        public double BathsPerDay { get; set; }
        public bool BathsPerDayKnown { get; set; }
        public double TumblePercent { get; set; }
        public double TumbleFraction { get { return TumblePercent / 100; } }
        public int NoOfFreezers { get; set; }
        public int NoOfRefrigerators { get; set; }
        public int NoOfFridgeFreezers { get; set; }
        public UnusualEnergyUse UnusualEnergy { get; set; }

        public FuelBill Electricity { get; set; } = new FuelBill();
        public FuelBill Electricity_High { get; set; } = new FuelBill();
        public FuelBill Electricity_Low { get; set; } = new FuelBill();
        public FuelBill Gas { get; set; } = new FuelBill();
        public FuelBill CommunityHeating { get; set; } = new FuelBill();
        public List<OtherFuel> OtherFuels { get; set; } = new List<OtherFuel>();

        /// <summary>
        /// What is known of a fuel's bill; NotPresent until the fuel is found in use.
        /// </summary>
        public enum FuelBillInformation
        {
            NotPresent,
            NotAvailable,
            KnownStandingCharge_AmountUnpecified,
            Known
        }

        /// <summary>
        /// How the household uses a heating system: as the survey has it, not at all, or heated
        /// by a room heater instead.
        /// </summary>
        public enum HeatingOveride
        {
            AsRdSAP,
            None,
            RoomHeat
        }

        public enum CookingFuel
        {
            Gas,
            Electric,
            Gas_Electric,
            Always_Gas,
            Always_Electric,
            Always_Oil,
            Always_Solid
        }

        public enum CookerType
        {
            Normal,
            Large,
            Range_All_Year,
            Range_Winter
        }

        public enum ShowerTypeCode
        {
            Unknown,
            None,
            Electric,
            Mixer,
            Mixer_and_Electric,
            Pumped,
            Pumped_and_Electric
        }

        /// <summary>
        /// What a standing charge is quoted per: pence a day, pounds a month, quarter or year.
        /// </summary>
        public enum PeriodCode
        {
            p_Day,
            Po_Month,
            Po_Quarter,
            Po_Year
        }

        /// <summary>
        /// The months between the readings of a bill.
        /// </summary>
        public enum Periods
        {
            _11,
            _11_5,
            _12,
            _12_5,
            _13
        }

        public enum RelatedPartyDisclosureCode
        {
            No_Related_party,
            Relative_of_homeowner,
            Residing_at_the_property,
            Financial_interest_in_the_property,
            Owner_or_Director_of_the_organisation_dealing_with_the_property_transaction,
            Employed_by_the_professional_dealing_with_the_property_transaction,
            Relative_of_the_professional_dealing_with_the_property_transaction
        }

        public enum MeasureOptionType
        {
            _integer,
            _double,
            _boolean,
            _enum
        }

        /// <summary>
        /// Where an insulation measure goes (the "Insulation Location" option).
        /// </summary>
        public enum MeasureInsulationLocations
        {
            loft,
            @internal,
            external,
            cavity,
            floor
        }

        public class FuelBill
        {
            public FuelBillInformation FuelBillInfo { get; set; }
            /// <summary>
            /// True when the bill's amounts include VAT (5% is added otherwise).
            /// </summary>
            public bool VAT { get; set; }
            public Periods Period { get; set; }
            public Charge StandardCharge { get; set; } = new Charge();
            public UnitCharge UnitPrice { get; set; } = new UnitCharge();
            public bool Unusual_Energy { get; set; }
        }

        public class Charge
        {
            public double Amount { get; set; }
            public PeriodCode Period { get; set; }
        }

        /// <summary>
        /// A two-rate unit price: the first Units at UnitPrice, the rest at FollowOnUnitPrice
        /// (pence/kWh), which stands in for a standing charge.
        /// </summary>
        public class UnitCharge
        {
            public double Units { get; set; }
            public double UnitPrice { get; set; }
            public double FollowOnUnitPrice { get; set; }
        }

        public class OtherFuel
        {
            public FuelType Fuel { get; set; }
            public FuelBillInformation FuelBillInfo { get; set; }
            public bool VAT { get; set; }
            /// <summary>
            /// Yearly fixed cost (£) of the fuel.
            /// </summary>
            public double FixedCost { get; set; }

            /// <summary>
            /// The numbers Functions.MainFuelToOaFuel gives for the heating fuels.
            /// </summary>
            public enum FuelType
            {
                Bottled_LPG = 0,
                Bulk_LPG = 1,
                LPG_Special_Condition_18 = 2,
                Heating_Oil = 3,
                Coal = 4,
                Anthracite = 5,
                Smokeless_Fuel = 6,
                Wood_Logs = 7,
                Wood_Chips = 8,
                Wood_Pellets = 9,
                Bioethanol = 10,
                Biodiesel_From_Biomass = 11,
                Biodiesel_From_Cooking_Oil = 12,
                Rapeseed_Oil = 13,
                Mineral_Oil_Or_Liquid_Biofuel = 14,
                B30K = 15
            }
        }

        public class UnusualEnergyUse
        {
            public bool Include { get; set; }
            public HeatingEnums.HeatingFuelType Fuel { get; set; }
        }

        public class RoomHeating
        {
            public bool HeatingByMain { get; set; }
            public bool HeatingByMain2 { get; set; }
            public bool HeatingBySecondary { get; set; }
            public bool NotHeated { get; set; }
            public bool PartiallyHeated { get; set; }
        }

        /// <summary>
        /// One heating period of a day, in quarter hours from midnight (28 = 07:00).
        /// </summary>
        public class HeatingPattern
        {
            public bool Include { get; set; }
            public int TimeOn { get; set; }
            public int TimeOff { get; set; }
        }

        public class Recommendation
        {
            public string RecommendationCode { get; set; }
            public bool Cancelled { get; set; }
            public List<MeasureOption> RecommendationOptions { get; set; } = new List<MeasureOption>();
            public List<MeasureOption> RecommendationXMLOptions { get; set; } = new List<MeasureOption>();
        }

        /// <summary>
        /// An option of a measure (a U-value, a flow temperature...), with the choices of an enum
        /// option.
        /// </summary>
        public class MeasureOption
        {
            public MeasureOptionType OptionType { get; set; }
            public string OptionName { get; set; }
            public object OptionValue { get; set; }
            public List<EnumDescriptor> EnumValues { get; set; }

            public MeasureOption(MeasureOptionType optionType, string optionName, object optionValue)
            {
                OptionType = optionType;
                OptionName = optionName;
                OptionValue = optionValue;
            }

            public MeasureOption(MeasureOptionType optionType, string optionName, object optionValue, List<EnumDescriptor> enumValues)
                : this(optionType, optionName, optionValue)
            {
                EnumValues = enumValues;
            }
        }

        public class EnumDescriptor
        {
            public string Name { get; set; }
            public int Value { get; set; }

            public EnumDescriptor(string name, int value)
            {
                Name = name;
                Value = value;
            }
        }
    }
}
