/*
 * What an occupancy assessment hands one SAP 2012 run (Calc2012.OccupancyData): the household
 * taken from its OccupancyClass (occupants, showers and baths, heating patterns and overrides,
 * what is known of each fuel's bill), the energy of its own uses worked out from it (cooking Ec,
 * range cooker Er, appliances, showers, and the gains G of each, kWh or W by month), and the
 * scaling factor of each fuel use box (<box>_factor, <box>_High_factor for the high rate,
 * <box>_Dual_factor), which the run applies once Scaling_Factors_Set.
 */
using System.Collections.Generic;
using RSAP.Calculation.SAP2012Classes;
using RSAP.Occupancy_Assessment;

namespace RSAP.Calculation.Occupancy_Calculation
{
    public class OccupancyAssessmentClasses
    {
        public bool IsStandard { get; set; }
        public string MainHeating_Fuel { get; set; }
        public string MainHeating2_Fuel { get; set; }
        public string Secondary_Fuel { get; set; }
        public bool MainsGas_Available { get; set; }

        public double NoOfOccupants { get; set; }
        public OccupancyClass.ShowerTypeCode ShowerType { get; set; }
        public double ShowersPerDay { get; set; }
        public bool ShowersPerDayKnown { get; set; }
        public double BathsPerDay { get; set; }
        public bool BathsPerDayKnown { get; set; }
        public OccupancyClass.CookerType CookerType { get; set; }
        public OccupancyClass.CookingFuel CookingFuel { get; set; }
        public OccupancyClass.UnusualEnergyUse UnusualEnergy { get; set; }

        public OccupancyClass.HeatingOveride MainHeating1 { get; set; }
        public OccupancyClass.HeatingOveride MainHeating2 { get; set; }
        public OccupancyClass.HeatingOveride SecondaryHeating { get; set; }
        public List<OccupancyClass.RoomHeating> HeatingByRooms { get; set; }
        public int TotalHabitableRooms { get; set; }
        public bool SecondaryHeatingLivingRoom { get; set; }
        /// <summary>
        /// Fraction of the heat the secondary system gives, from the rooms it alone heats.
        /// </summary>
        public double SecondaryHeatingFraction { get; set; }
        public double LivingTemp { get; set; }
        public bool LivingTempKnown { get; set; }
        public OccupancyClass.HeatingPattern NormalPattern1 { get; set; }
        public OccupancyClass.HeatingPattern NormalPattern2 { get; set; }
        public OccupancyClass.HeatingPattern NormalPattern3 { get; set; }
        public OccupancyClass.HeatingPattern NormalPattern4 { get; set; }
        public int NoofAlternativeDays { get; set; }
        public OccupancyClass.HeatingPattern AltPattern1 { get; set; }
        public OccupancyClass.HeatingPattern AltPattern2 { get; set; }
        public OccupancyClass.HeatingPattern AltPattern3 { get; set; }
        public OccupancyClass.HeatingPattern AltPattern4 { get; set; }

        public OccupancyClass.FuelBill Electricity { get; set; } = new OccupancyClass.FuelBill();
        public OccupancyClass.FuelBill Electricity_High { get; set; } = new OccupancyClass.FuelBill();
        public OccupancyClass.FuelBill Electricity_Low { get; set; } = new OccupancyClass.FuelBill();
        public OccupancyClass.FuelBill Gas { get; set; } = new OccupancyClass.FuelBill();
        public OccupancyClass.FuelBill CommunityHeating { get; set; } = new OccupancyClass.FuelBill();
        public List<OccupancyClass.OtherFuel> OtherFuels { get; set; } = new List<OccupancyClass.OtherFuel>();

        /// <summary>Yearly energy (kWh) of cooking, of the second (gas) cooker, tumble drying and cold appliances.</summary>
        public double Ec { get; set; }
        public double Ec2 { get; set; }
        public double Etd { get; set; }
        public double Ecold { get; set; }
        /// <summary>Monthly energy (kWh) of cooking, range cooker and electric showers.</summary>
        public Months Ec_m { get; set; } = new Months();
        public Months Er_m { get; set; } = new Months();
        public Months Eshower_m { get; set; } = new Months();
        /// <summary>Monthly gains (W) of cooking, range cooker and showers.</summary>
        public Months Gc_m { get; set; } = new Months();
        public Months Gr_m { get; set; } = new Months();
        public Months Gshower_m { get; set; } = new Months();

        /// <summary>Lighting energy (kWh) after a low energy lighting measure, 0 when none.</summary>
        public double LowEnergyLightsOverride { get; set; }
        public bool HeatPumpImproved { get; set; }
        public bool U_Included { get; set; }
        public bool V_Included { get; set; }

        public bool Scaling_Factors_Set { get; set; }
        public double Box211_factor { get; set; }
        public double Box211_High_factor { get; set; }
        public double Box211_Dual_factor { get; set; }
        public double Box213_factor { get; set; }
        public double Box213_High_factor { get; set; }
        public double Box213_Dual_factor { get; set; }
        public double Box215_factor { get; set; }
        public double Box215_High_factor { get; set; }
        public double Box215_Dual_factor { get; set; }
        public double Box219_factor { get; set; }
        public double Box219_High_factor { get; set; }
        public double Box219_Dual_factor { get; set; }
        public double Box219Imm_factor { get; set; }
        public double Box219Imm_High_factor { get; set; }
        public double Box219a_factor { get; set; }
        public double Box219a_High_factor { get; set; }
        public double Box231_factor { get; set; }
        public double Box231_High_factor { get; set; }
        public double Box232_factor { get; set; }
        public double Box232_High_factor { get; set; }
        public double Box232a_factor { get; set; }
        public double Box232a_High_factor { get; set; }
        public double Box232b_factor { get; set; }
        public double Box232b_High_factor { get; set; }
        public double Box232c_factor { get; set; }
        public double Box232c_High_factor { get; set; }
        public double Box307_factor { get; set; }
        public double Box309_factor { get; set; }
        public double Box309_High_factor { get; set; }
        public double Box309_Dual_factor { get; set; }
        public double Box310a_factor { get; set; }
        public double Box312a_factor { get; set; }
        public double Box312a_High_factor { get; set; }
        public double Box332b_factor { get; set; }
        public double Box332b_High_factor { get; set; }
        public double Box332c_factor { get; set; }
    }
}
