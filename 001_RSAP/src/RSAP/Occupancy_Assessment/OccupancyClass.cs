/*
 * The occupancy assessment's household (the survey with the fuels it actually uses and what is
 * known of their bills). Here only the members Functions.SetupStandardFuels reads and fills: the
 * survey, the main, second main and secondary fuels, the cooking fuel, a bill entry for
 * electricity (single, high and low rate), gas and community heating, and the other fuels.
 */
using System.Collections.Generic;
using RSAP.MyEnums;
using RSAP.RdSAP;

namespace RSAP.Occupancy_Assessment
{
    public class OccupancyClass
    {
        public Survey_Class Survey { get; set; }
        public HeatingEnums.HeatingFuelType MainFuel { get; set; }
        public HeatingEnums.HeatingFuelType MainFuel2 { get; set; }
        public HeatingEnums.HeatingFuelType SecFuel { get; set; }
        public CookingFuel RangeFuel { get; set; }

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
            KnownStandingCharge_AmountUnpecified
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

        public class FuelBill
        {
            public FuelBillInformation FuelBillInfo { get; set; }
        }

        public class OtherFuel
        {
            public FuelType Fuel { get; set; }
            public FuelBillInformation FuelBillInfo { get; set; }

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
    }
}
