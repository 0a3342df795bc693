/*
 * Builds the micro-CHP (Z3) and ground source heat pump (Z4) improvement measures. Each rewrites
 * the first main heating system on the improved, typical improved and original surveys, adjusts
 * the occupancy factors, applies the improvement, then sets up feed-in-tariff or RHI values. Z3
 * and Z4 store the recommendation in currentRec, which the option helpers read and extend, so
 * currentRec must be set before any Upgrade or SetupGDIP call. Fuel_StandingCharge_Cost turns a
 * fuel description into a standing charge. Get_High_Tariff and Get_Summer_Low derive tariff
 * fractions from the typical improved SAP dwelling, and Get_Summer_Low also reads the
 * HeatPumpImproved flag that Z4 sets.
 */
using RSAP.MyEnums;
using static RSAP.MyEnums.HeatingEnums;
using static RSAP.MyEnums.WaterEnums;
using RSAP.PCDFData;
using System;
using System.Linq;
using OccupancyClass = RSAP.Occupancy_Assessment.OccupancyClass;

namespace RSAP.Calculation.Occupancy_Calculation
{
    public partial class OccupancyFunction2012
    {
        /// <summary>
        /// Returns the flow temperature chosen in the current recommendation's "Flow Temperature"
        /// option, mapped through GetFlowTemp. It gives Unknown when the recommendation has no such
        /// option.
        /// </summary>
        private FlowTemperature SetupGDIP_Z1()
        {
            FlowTemperature Result = FlowTemperature.Unknown;
            // Only the first option with this exact name is used; the option value is cast to int
            // before mapping.
            OccupancyClass.MeasureOption OptionValues = currentRec.RecommendationOptions.Where(optionsList => optionsList.OptionName == "Flow Temperature").FirstOrDefault();
            if (OptionValues != null)
            {
                Result = GetFlowTemp((int)OptionValues.OptionValue);
            }
            return Result;
        }

        #region Micro CHP
        /// <summary>
        /// Entry point for the micro-CHP measure. The order of steps matters: fuel flags are read
        /// before the upgrades overwrite Fuel, and the FIT inputs are read only after
        /// ApplyImprovement.
        /// </summary>
        private void Z3(OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;
            Improve.Z3.recCode = "Z3";
            Improve.Z3.Description = "Micro-CHP";
            // The improved dwelling keeps the electricity tariff of the original dwelling's main
            // heating.
            GetDwelling.overrideTariff = OriginalSAPDwelling.MainHeating.ElectricityTariff;

            // Both flags are taken from improveSurvey before Upgrade_Z3 runs, because the upgrade
            // sets the main heating Fuel to 1 and would make the first flag false.
            bool MainHeatingGas = (improveSurvey.MainHeating[0].Fuel != 1);
            bool WaterHeatingGas = (improveSurvey.WaterHeating.Fuel != 1);
            // The original survey is upgraded as well, so all three surveys describe the same
            // micro-CHP system.
            Upgrade_Z3(ref improveSurvey);
            Upgrade_Z3(ref typicalImproveSurvey);
            Upgrade_Z3(ref originalSurvey);

            // Water factors are matched on both the improved and the typical improved occupancy
            // data, whatever the previous fuel was.
            MatchWaterFactor(OccupancyImproveCalc.OccupancyData);
            MatchWaterFactor(TypicalOccupancyImproveCalc.OccupancyData);

            // The factors are reset only when the pre-upgrade main heating fuel code was not 1.
            // WaterHeatingGas tells ResetFactors about the previous water heating fuel.
            if (MainHeatingGas)
            {
                ResetFactors(OccupancyImproveCalc.OccupancyData, WaterHeatingGas);
                ResetFactors(TypicalOccupancyImproveCalc.OccupancyData, WaterHeatingGas);
            }

            // applying up the improvement
            ApplyImprovement(Improve.Z3);

            //FIT
            string Result = (EPCCalc.Calculation.SAP_rating_11a.SAPBand);
            // Band 11a is preferred; band 11b is the fallback when 11a is null, empty or
            // whitespace.
            if (String.IsNullOrWhiteSpace(Result))
                Result = (EPCCalc.Calculation.SAP_rating_11b.SAPBand);

            // The CHP record is looked up by the boiler code now on improveSurvey. That is 692001
            // when Upgrade_Z3 replaced the system, otherwise the existing PCDF boiler.
            PCDF.CHP GetCHP = Calculation_2012.Calc2012.SEDBUK_CHP(improveSurvey.MainHeating[0].BoilerCode.ToString());
            double ElecEfficiency = 1;

            // ElecEfficiency stays 1 when no CHP record is found. Otherwise it is parsed from the
            // record's NetElecConsumedSch2 text, and Double.Parse throws on non-numeric text.
            if (GetCHP != null)
                ElecEfficiency = Double.Parse((GetCHP).NetElecConsumedSch2);

            // Box235_OA is negated and rounded to a whole number, so a value of -1234.6 gives an
            // AnnualPower of 1235.
            int AnnualPower = (int)Math.Round(0 - TypicalOccupancyImproveCalc.Calculation.Energy_Requirements_9a.Box235_OA);

            // This makes sure a "Flow Temperature" option exists before the FIT setup runs.
            SetupGDIP_Z3();

            // Setup FIT values
            SetupFIT(3, Result, ElecEfficiency, AnnualPower);
        }

        // Micro CHP
        private void Upgrade_Z3(ref RdSAP.Survey_Class survey)
        {
            // Only the first main heating entry is replaced. It is changed in place, so the
            // caller's survey object sees the changes.
            RdSAP.Heating_Class DwellingHeating = survey.MainHeating[0];

            bool ToBeChanged = true;
            // The system is left unchanged when it is already a PCDF-option entry with
            // SecondaryType 1, or when it is community heating.
            bool ExistingConsistantBoiler = DwellingHeating.DataSource == (int)BoilerDataSource.PCDFOption && DwellingHeating.SecondaryType == 1;
            if (ExistingConsistantBoiler || SurveyFunctions.IsCommunity(DwellingHeating))
            {
                ToBeChanged = false;
            }

            if (ToBeChanged)
            {
                DwellingHeating.SAPCode = 0;
                DwellingHeating.DataSource = (int)BoilerDataSource.PCDFOption;
                // The replacement system: PCDF boiler 692001 on fuel 1 with controls 2106. SAPCode
                // is cleared so the PCDF record describes the system.
                DwellingHeating.BoilerCode = 692001;
                DwellingHeating.Fuel = 1;
                DwellingHeating.SecondaryType = (int)Secondary_Types.Chp;
                DwellingHeating.ControlsCode = 2106;
                // After the upgrade, every habitable room counts as heated by the main system.
                survey.Age.MHeatHabRooms = survey.Age.MHabRooms;

                // Water heating is updated only when the space heating was replaced.
                UpdateWater4(survey.WaterHeating);
            }

            // should be consider Dual Systems?
            if (originalSurvey.MainHeating[1].Present && !GDIPCalc && !currentRec.RecommendationOptions.Any(optionsList => optionsList.OptionName == "Both Systems"))
            {
                // This is added only when the original survey has a second main system, this is
                // not a GDIP calculation and no "Both Systems" option exists yet. The Any check
                // keeps it to one option across the three Upgrade_Z3 calls. The value passed is
                // GDIPCalc, which the condition makes false.
                OccupancyClass.MeasureOption BothSystems = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._boolean, "Both Systems", GDIPCalc);
                currentRec.RecommendationOptions.Add(BothSystems);
            }
            // Runs for every survey, including when the first system was left unchanged, and works
            // on that survey's second main heating entry.
            SetupGDIP_BothSystems(survey.MainHeating[1]);
        }

        /// <summary>
        /// Ensures the recommendation carries a "Flow Temperature" enum option. When none exists,
        /// one is created with value -1 and passed to AddXMLOption with false. An existing option
        /// is left untouched.
        /// </summary>
        private void SetupGDIP_Z3()
        {
            OccupancyClass.MeasureOption CoolingSizing = currentRec.RecommendationOptions.Where(optionsList => optionsList.OptionName == "Flow Temperature").FirstOrDefault();
            if (CoolingSizing == null)
            {
                CoolingSizing = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._enum, "Flow Temperature", -1);
                AddXMLOption(CoolingSizing, false);
            }
        }
        #endregion

        #region GSHP
        /// <summary>
        /// Entry point for the ground source heat pump measure, following the same survey, factor
        /// and apply sequence as Z3 and ending with RHI setup.
        /// </summary>
        private void Z4(OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;
            Improve.Z4.recCode = "Z4";
            Improve.Z4.Description = "Ground source heat pump";
            GetDwelling.overrideTariff = OriginalSAPDwelling.MainHeating.ElectricityTariff;

            // This flag is set before the upgrade and calculation; Get_Summer_Low reads it to
            // choose 0.7 rather than 0.17 for heat pump codes.
            OccupancyImproveCalc.OccupancyData.HeatPumpImproved = true;
            TypicalOccupancyImproveCalc.OccupancyData.HeatPumpImproved = true;
            // Read before Upgrade_Z4 sets Fuel to 99. It is true for any previous fuel code other
            // than 99.
            bool SubjectSolid = (improveSurvey.MainHeating[0].Fuel != 99);

            // All three surveys get the same heat pump, and the original survey is changed in
            // place too.
            Upgrade_Z4(ref improveSurvey);
            Upgrade_Z4(ref typicalImproveSurvey);
            Upgrade_Z4(ref originalSurvey);

            if (SubjectSolid)
            {
                // ResetFactors is always told true here, unlike Z3, which passes the previous
                // water heating state.
                ResetFactors(OccupancyImproveCalc.OccupancyData, true);
                ResetFactors(TypicalOccupancyImproveCalc.OccupancyData, true);
            }

            // applying up the improvement
            ApplyImprovement(Improve.Z4);
            // Called after ApplyImprovement, with true.
            SetupRHI_HeatPump(true);
        }

        // GRound source heat pumps
        private void Upgrade_Z4(ref RdSAP.Survey_Class survey)
        {
            // Replaces the first main heating entry in place unless it is already a heat pump or
            // community heating. The "Both Systems" handling afterwards runs either way.
            RdSAP.Heating_Class DwellingHeating = survey.MainHeating[0];

            // If it is currently a heat pump, or community heating, Leave It.
            // Else,
            bool NotHeatPumps = !(SurveyFunctions.IsHeatPump(DwellingHeating) || SurveyFunctions.IsCommunity(DwellingHeating));
            // Pump age: a boiler, or a heat pump with a separate store, is set to pre-2012 unless
            // it is already 2012-plus. Every other system, and any system already 2012-plus, ends
            // up 2012-plus.
            if (NotHeatPumps)// Now: Add a heat pump boiler
            {
                // Changed from the default pump age (maintaining efficiency if already set at 2012+)
                if ((SurveyFunctions.IsBoiler(DwellingHeating) || SurveyFunctions.IsHPWithSeperateStore(DwellingHeating)) && DwellingHeating.PumpAge != (int)Pump_Age.Year2012Plus)
                    DwellingHeating.PumpAge = (int)Pump_Age.Year2012Minus;
                else
                    DwellingHeating.PumpAge = (int)Pump_Age.Year2012Plus;

                // The new heat pump is marked MCS-installed and described by a complete boiler
                // record rather than a PCDF entry.
                DwellingHeating.MCSInstalled = true;
                DwellingHeating.DataSource = (int)BoilerDataSource.CompleteBoilerRecord;
                // In a GDIP calculation the flow temperature comes from the recommendation's
                // option. When that option is absent it is Unknown, which is not Low, so SAPCode
                // becomes 221.
                if(GDIPCalc)
                {
                    DwellingHeating.FlowTemp = (int)SetupGDIP_Z4();
                    // Only a Low flow temperature selects SAPCode 211; every other value,
                    // including Unknown, gives 221.
                    if(DwellingHeating.FlowTemp == (int)FlowTemperature.Low)
                        DwellingHeating.SAPCode = 211;
                    else
                        DwellingHeating.SAPCode = 221;
                }
                else
                    DwellingHeating.SAPCode = 221;
                // Fuel 99 is the value that Z4 checks before the upgrade to decide whether factors
                // need resetting.
                DwellingHeating.Fuel = 99;
                DwellingHeating.SecondaryType = (int)Secondary_Types.HeatPump;
                DwellingHeating.ControlsCode = 2204;
                // After the upgrade, every habitable room counts as heated by the main system.
                survey.Age.MHeatHabRooms = survey.Age.MHabRooms;

                UpdateWater4(survey.WaterHeating);
            }
            // should be consider Dual Systems?
            if (originalSurvey.MainHeating[1].Present && !GDIPCalc && !currentRec.RecommendationOptions.Any(optionsList => optionsList.OptionName == "Both Systems"))
            {
                // Same rule as in Upgrade_Z3: a single false "Both Systems" option is added for a
                // dual-system original survey outside GDIP calculations.
                OccupancyClass.MeasureOption BothSystems = new OccupancyClass.MeasureOption(OccupancyClass.MeasureOptionType._boolean, "Both Systems", GDIPCalc);
                currentRec.RecommendationOptions.Add(BothSystems);
            }
            SetupGDIP_BothSystems(survey.MainHeating[1]);
        }

        /// <summary>
        /// Reads the "Flow Temperature" option in the same way as SetupGDIP_Z1. Upgrade_Z4 calls it
        /// only in GDIP calculations.
        /// </summary>
        private FlowTemperature SetupGDIP_Z4()
        {
            FlowTemperature Result = FlowTemperature.Unknown;
            OccupancyClass.MeasureOption OptionValues = currentRec.RecommendationOptions.Where(optionsList => optionsList.OptionName == "Flow Temperature").FirstOrDefault();
            if (OptionValues != null)
            {
                Result = GetFlowTemp((int)OptionValues.OptionValue);
            }
            return Result;
        }
        #endregion

        #region Occupancy Cost

        /// <summary>
        /// Maps a fuel description to a numeric fuel code, and for some fuels to an OtherFuel type.
        /// It returns the bill's fixed cost when the typical occupancy data holds usable bill data
        /// for that fuel type; otherwise it returns the Table12aSEDBUKs standing charge for the
        /// fuel code.
        /// </summary>
        private double Fuel_StandingCharge_Cost(string FuelText)
        {
            double StandCharge = 0;
            int FuelType = 0;
            OccupancyClass.OtherFuel.FuelType? OccFueltype = null;

            // Matching ignores case only. Several fuels are listed in both hyphen and en dash
            // spellings, or with alternative wordings. Any other text leaves FuelType at 0 and
            // OccFueltype null.
            switch (FuelText.ToUpper())
            {
                case "STANDARD TARIFF":
                    FuelType = 30;
                    break;
                case "7-HOUR TARIFF (ON-PEAK)":
                    FuelType = 32;
                    break;
                case "7-HOUR TARIFF (OFF-PEAK)":
                    FuelType = 31;
                    break;
                case "10-HOUR TARIFF (ON-PEAK)":
                    FuelType = 34;
                    break;
                case "10-HOUR TARIFF (OFF-PEAK)":
                    FuelType = 33;
                    break;
                case "24-HOUR TARIFF":
                    FuelType = 35;
                    break;
                case "ELECTRICITY SOLD TO GRID":
                    FuelType = 36;
                    break;
                case "ELECTRICITY DISPLACED FROM GRID":
                    FuelType = 37;
                    break;
                case "MAINS GAS":
                    FuelType = 1;
                    break;
                case "LNG":
                    FuelType = 8;
                    break;
                case "BULK LPG":
                    FuelType = 2;
                    OccFueltype = OccupancyClass.OtherFuel.FuelType.Bulk_LPG;
                    break;
                case "BOTTLED LPG":
                    FuelType = 3;
                    OccFueltype = OccupancyClass.OtherFuel.FuelType.Bottled_LPG;
                    break;
                case "LPG SUBJECT TO SPECIAL CONDITION 18":
                    FuelType = 9;
                    OccFueltype = OccupancyClass.OtherFuel.FuelType.LPG_Special_Condition_18;
                    break;
                case "HEATING OIL":
                    FuelType = 4;
                    OccFueltype = OccupancyClass.OtherFuel.FuelType.Heating_Oil;
                    break;
                case "BIODIESEL FROM ANY BIOMASS SOURCE":
                    FuelType = 71;
                    OccFueltype = OccupancyClass.OtherFuel.FuelType.Biodiesel_From_Biomass;
                    break;
                case "BIODIESEL FROM USED COOKING OIL ONLY":
                    FuelType = 72;
                    OccFueltype = OccupancyClass.OtherFuel.FuelType.Biodiesel_From_Cooking_Oil;
                    break;
                case "RAPESEED OIL":
                    FuelType = 73;
                    OccFueltype = OccupancyClass.OtherFuel.FuelType.Rapeseed_Oil;
                    break;
                case "APPLIANCES ABLE TO USE MINERAL OIL OR LIQUID BIOFUEL":
                case "APPLIANCES ABLE TO USED MINERAL OIL OR LIQUID BIOFUEL":
                    FuelType = 74;
                    OccFueltype = OccupancyClass.OtherFuel.FuelType.Mineral_Oil_Or_Liquid_Biofuel;
                    break;
                case "B30K":
                    FuelType = 75;
                    OccFueltype = OccupancyClass.OtherFuel.FuelType.B30K;
                    break;
                case "BIOETHANOL FROM ANY BIOMASS SOURCE":
                    FuelType = 76;
                    OccFueltype = OccupancyClass.OtherFuel.FuelType.Bioethanol;
                    break;
                case "HOUSE COAL":
                    FuelType = 11;
                    OccFueltype = OccupancyClass.OtherFuel.FuelType.Coal;
                    break;
                case "ANTHRACITE":
                    FuelType = 15;
                    OccFueltype = OccupancyClass.OtherFuel.FuelType.Anthracite;
                    break;
                case "MANUFACTURED SMOKELESS FUEL":
                    FuelType = 12;
                    OccFueltype = OccupancyClass.OtherFuel.FuelType.Smokeless_Fuel;
                    break;
                case "WOOD LOGS":
                    FuelType = 20;
                    OccFueltype = OccupancyClass.OtherFuel.FuelType.Wood_Logs;
                    break;
                case "WOOD PELLETS (IN BAGS, FOR SECONDARY HEATING)":
                case "WOOD PELLETS (IN BAGS FOR SECONDARY HEATING)":
                    FuelType = 22;
                    OccFueltype = OccupancyClass.OtherFuel.FuelType.Wood_Pellets;
                    break;
                case "WOOD PELLETS (BULK SUPPLY IN BAGS, FOR MAIN HEATING)":
                case "WOOD PELLETS (BULK SUPPLY FOR MAIN HEATING)":
                    FuelType = 23;
                    OccFueltype = OccupancyClass.OtherFuel.FuelType.Wood_Pellets;
                    break;
                case "WOOD CHIPS":
                    FuelType = 21;
                    OccFueltype = OccupancyClass.OtherFuel.FuelType.Wood_Chips;
                    break;
                case "DUAL FUEL APPLIANCE (MINERAL AND WOOD)":
                    FuelType = 10;
                    OccFueltype = OccupancyClass.OtherFuel.FuelType.Wood_Logs;
                    break;
                case "HEAT FROM BOILERS - MAINS GAS":
                case "HEAT FROM BOILERS – MAINS GAS":
                case "HEAT FROM BOILERS - MAIN GAS":
                case "HEAT FROM BOILERS – MAIN GAS":
                    FuelType = 51;
                    break;
                case "HEAT FROM BOILERS – LPG":
                case "HEAT FROM BOILERS - LPG":
                    FuelType = 52;
                    break;
                case "HEAT FROM BOILERS – OIL":
                case "HEAT FROM BOILERS - OIL":
                    FuelType = 53;
                    break;
                case "HEAT FROM BOILERS – B30D":
                case "HEAT FROM BOILERS - B30D":
                    FuelType = 55;
                    break;
                case "HEAT FROM BOILERS – COAL":
                case "HEAT FROM BOILERS - COAL":
                    FuelType = 54;
                    break;
                case "HEAT FROM ELECTRIC HEAT PUMP":
                case "HEAT FROM ELETRIC HEAT PUMP":
                    FuelType = 41;
                    break;
                case "HEAT FROM BOILERS - WASTE COMBUSTION":
                    FuelType = 42;
                    break;
                case "HEAT FROM BOILERS – BIOMASS":
                    FuelType = 43;
                    break;
                case "HEAT FROM BOILERS – BIOGAS":
                    FuelType = 44;
                    break;
                case "WASTE HEAT FROM POWER STATIONS":
                    FuelType = 45;
                    break;
                case "GEOTHERMAL HEAT SOURCE":
                    FuelType = 46;
                    break;
                case "HEAT FROM CHP":
                    FuelType = 48;
                    break;
                case "HEAT FROM BOILERS USING BIODIESEL FROM ANY BIOMASS SOURCE":
                    FuelType = 57;
                    break;
                case "FROM HEAT NETWORK DATA":
                    FuelType = 99;
                    break;
            }

            // FuelFound records whether any other-fuel entry matched. Fuels with no OtherFuel type
            // can only use the table value.
            bool FuelFound = false;
            // The loop does not stop at the first match, so when several entries share the fuel
            // type, the last one sets StandCharge.
            foreach (OccupancyClass.OtherFuel CurrOtherFuel in TypicalOccupancyImproveCalc.OccupancyData.OtherFuels)
            {
                if (OccFueltype == CurrOtherFuel.Fuel)
                {
                    FuelFound = true;
                    if (CurrOtherFuel.FuelBillInfo != OccupancyClass.FuelBillInformation.NotAvailable)
                    {
                        // A fixed cost entered without VAT has 5% added. For example, a FixedCost
                        // of 100 with VAT false gives 105, rounded to 0 decimal places.
                        double VatMultiplier = 0;
                        if (!CurrOtherFuel.VAT)
                            VatMultiplier = 1.05;
                        else
                            VatMultiplier = 1;

                        // Rounded to a whole number through Functions.TrueRound.
                        StandCharge = Functions.TrueRound(CurrOtherFuel.FixedCost * VatMultiplier, 0);
                    }
                    else
                        StandCharge = PCDF.Instance.Table12aSEDBUKs.Where(b => b.Fuel == FuelType).FirstOrDefault().SCharge;
                }
            }

            // The first table row whose Fuel equals the mapped code supplies the charge.
            if (!FuelFound)
                StandCharge = PCDF.Instance.Table12aSEDBUKs.Where(b => b.Fuel == FuelType).FirstOrDefault().SCharge;

            // A table charge of -1 (within TOLERANCE) is returned as 0.
            if (Math.Abs(StandCharge - -1) < TOLERANCE)
                StandCharge = 0;

            return StandCharge;
        }

        #endregion

        #region Functions that will be removed
        /// <summary>
        /// Returns a high-rate fraction for a SAP heating code under the typical improved
        /// dwelling's electricity tariff. Tariff strings must match exactly in lower case, and
        /// unlisted codes give 0.
        /// </summary>
        private double Get_High_Tariff(int SAPCode)
        {
            string CurrentTariff = TypicalSAPImprove.MainHeating.ElectricityTariff;
            // Cases that return from their inner switch end here. Cases that break fall through to
            // the checks after the switch.
            switch (SAPCode)
            {
                case 191:
                    switch (CurrentTariff)
                    {
                        case "7-hour tariff":
                            return 0.9;
                        case "10-hour tariff":
                            return 0.5;
                        case "standard tariff":
                            return 0;
                    }
                    break;
                case 201:
                    switch (CurrentTariff)
                    {
                        case "7-hour tariff":
                            return 0.7;
                        case "10-hour tariff":
                            return 0.6;
                    }
                    break;
                case 202:
                    switch (CurrentTariff)
                    {
                        case "7-hour tariff":
                            return 0.8;
                        case "10-hour tariff":
                            return 0.6;
                    }
                    break;
                case 203:
                    switch (CurrentTariff)
                    {
                        case "7-hour tariff":
                            return 0.7;
                        case "10-hour tariff":
                            return 0.6;
                    }
                    break;
                case 204:
                    switch (CurrentTariff)
                    {
                        case "7-hour tariff":
                            return 0.9;
                        case "10-hour tariff":
                            return 0.6;
                    }
                    break;
                case 423:
                    switch (CurrentTariff)
                    {
                        case "7-hour tariff":
                            return 0.2;
                        case "10-hour tariff":
                            return 0.6;
                    }
                    break;
                case 408:
                case 422:
                    switch (CurrentTariff)
                    {
                        case "7-hour tariff":
                            return 0.2;
                    }
                    break;
                case 424:
                    switch (CurrentTariff)
                    {
                        case "7-hour tariff":
                            return 0.9;
                        case "10-hour tariff":
                            return 0.5;
                        default:
                            return 0;
                    }
                case 701:
                    switch (CurrentTariff)
                    {
                        case "10-hour tariff":
                            return 0.5;
                        default:
                            return 0;
                    }
                case 694:
                    switch (CurrentTariff)
                    {
                        case "10-hour tariff":
                            return 0.5;
                        default:
                            return 0;
                    }
                case 211:
                case 213:
                case 215:
                case 216:
                case 221:
                case 223:
                case 225:
                case 226:
                case 521:
                case 523:
                    switch (CurrentTariff)
                    {
                        case "7-hour tariff":
                            return 0.7;
                        case "10-hour tariff":
                            return 0.6;
                    }
                    break;
                case 214:
                case 217:
                case 224:
                case 227:
                case 524:
                    switch (CurrentTariff)
                    {
                        case "7-hour tariff":
                            return 0.9;
                        case "10-hour tariff":
                            return 0.6;
                    }
                    break;
                case 691:
                case 692:
                case 693:
                case 699:
                    switch (CurrentTariff)
                    {
                        case "7-hour tariff":
                            return 1;
                        case "10-hour tariff":
                            return 0.5;
                        default:
                            return 0;
                    }
                default:
                    return 0;
            }
            // Reached only after a break, when the inner switch did not match the tariff. Standard
            // tariff then gives 0.
            if (CurrentTariff == "standard tariff")
            {
                return 0;
            }
            // A 7-hour or 10-hour tariff reaching this point gives 0.8. For example, code 408 with
            // "10-hour tariff" has no inner match, breaks, and returns 0.8. Any other tariff gives
            // 0.
            switch (CurrentTariff)
            {
                case "7-hour tariff":
                    return 0.8;
                case "10-hour tariff":
                    return 0.8;
                case "standard tariff":
                    return 0;
            }
            return 0;
        }

        /// <summary>
        /// Returns a low-rate fraction for water heating, taken from the typical improved SAP
        /// dwelling and its occupancy calculation's Box42. Community water (909) gives 0.9, and any
        /// other case on a standard tariff gives 0.
        /// </summary>
        private double Get_Summer_Low()
        {
            int Low_Tariff = 0;
            double SolarVolume = 0;
            // SolarVolume counts the solar store volume only when solar is included and not
            // separate.
            switch (TypicalSAPImprove.Water.Solar.Inlcude) // If a solar panel is included
            { // ... and not not seperate, we need to add it on to the calculation
                case true:
                    switch (TypicalSAPImprove.Water.Solar.SolarSeperate)
                    {
                        case false:
                            SolarVolume = TypicalSAPImprove.Water.Solar.SolarVolume;
                            break;
                        case true:
                            SolarVolume = 0;
                            break;
                    }
                    break;
                case false:
                    SolarVolume = 0;
                    break;
            }
            // With WWHRS included, the dedicated storage of both systems 0 and 1 is added too. The
            // total is later subtracted from the cylinder volume.
            if (TypicalSAPImprove.Water.WWHRS.Include)
            {
                for (int cnt = 0; cnt <= 1; cnt++)
                {
                    SolarVolume += TypicalSAPImprove.Water.WWHRS.Systems[cnt].DedicatedStorage;
                }
            }
            // Chooses the SAP table code that decides the water-heating case.
            switch (TypicalSAPImprove.Water.SystemRef)
            { // Get the SAP table code relating to the water heating includes if the water table of electricity - including the secondary system
                case 901:
                    // The main system's code is used only if its fuel text is "electricity" (any
                    // case); otherwise the code is 0.
                    Low_Tariff = (TypicalSAPImprove.MainHeating.Fuel.ToLower() == "electricity" ? TypicalSAPImprove.MainHeating.SAPTableCode : 0);
                    break;
                case 914:
                    Low_Tariff = (TypicalSAPImprove.MainHeating2.Fuel.ToLower() == "electricity" ? TypicalSAPImprove.MainHeating2.SAPTableCode : 0);
                    break;
                case 902:
                case 903:
                case 999:
                    Low_Tariff = 0;
                    break;
                case 909:
                    // Returned before the tariff check, so community water heating gives 0.9 even
                    // on a standard tariff.
                    return 0.9; // Community Water Heating
                default:
                    // Any other water system is treated as immersion, code 192.
                    Low_Tariff = 192; // Otherwise anything else will be Immersion
                    break;
            }
            // Every result below applies only to a non-standard tariff.
            if (TypicalSAPImprove.MainHeating.ElectricityTariff != "standard tariff")
            {
                // Code 192 gives 0. The listed heat pump codes give 0.7 when the typical occupancy
                // data has HeatPumpImproved set, or 0.17 otherwise.
                switch (Low_Tariff)
                {
                    case 192: // All above are not affected by electricity off peak
                        return 0;
                    case 201:
                    case 202:
                    case 203:
                    case 204:
                    case 211:
                    case 213:
                    case 214:
                    case 221:
                    case 223:
                    case 224:
                    case 521:
                    case 522:
                    case 523:
                    case 524:
                        // Heat pumps
                        if (TypicalOccupancyImproveCalc.OccupancyData != null && TypicalOccupancyImproveCalc.OccupancyData.HeatPumpImproved)
                        {
                            return 0.7;
                        }
                        else
                        {
                            return 0.17;
                        }
                    // Codes not listed, including the code 0 set for 902, 903, 999 or non-electric
                    // systems, are worked out from the cylinder volume minus SolarVolume (V) and
                    // Box42.
                    default:
                        switch (TypicalSAPImprove.MainHeating.ElectricityTariff)
                        {
                            case "10-hour tariff":
                                // A 10-hour tariff with dual immersion uses ((6.8 - 0.036V)·Box42
                                // + 14 - 0.105V)/100.
                                if (TypicalSAPImprove.Water.Cylinder.Immersion == "Dual")
                                {
                                    return ((6.8 - 0.036 * (TypicalSAPImprove.Water.Cylinder.Volume - SolarVolume)) * TypicalOccupancyImproveCalc.Calculation.Water_heating.Box42 + 14 - 0.105 * (TypicalSAPImprove.Water.Cylinder.Volume - SolarVolume)) / 100;
                                }

                                // A 10-hour tariff with single immersion uses ((14530 -
                                // 762·Box42)/(1.5V) - 80 + 10·Box42)/100, which is the 7-hour
                                // formula with V scaled by 1.5.
                                return ((14530 - 762 * TypicalOccupancyImproveCalc.Calculation.Water_heating.Box42) / (1.5 * (TypicalSAPImprove.Water.Cylinder.Volume - SolarVolume)) - 80 + 10 * TypicalOccupancyImproveCalc.Calculation.Water_heating.Box42) / 100;
                            case "7-hour tariff":
                                if (TypicalSAPImprove.Water.Cylinder.Immersion == "Dual")
                                {
                                    // For example, with V = 110 and Box42 = 2.5: (6.8 - 2.64)·2.5
                                    // = 10.4, then 14 - 7.7 = 6.3, so the result is 16.7/100 =
                                    // 0.167.
                                    return ((6.8 - 0.024 * (TypicalSAPImprove.Water.Cylinder.Volume - SolarVolume)) * TypicalOccupancyImproveCalc.Calculation.Water_heating.Box42 + 14 - 0.07 * (TypicalSAPImprove.Water.Cylinder.Volume - SolarVolume)) / 100;
                                }
                                // For example, with V = 110 and Box42 = 2.5: (14530 - 1905)/110 =
                                // 114.77, minus 80 plus 25 gives 59.77, so the result is 0.5977.
                                return ((14530 - 762 * TypicalOccupancyImproveCalc.Calculation.Water_heating.Box42) / (TypicalSAPImprove.Water.Cylinder.Volume - SolarVolume) - 80 + 10 * TypicalOccupancyImproveCalc.Calculation.Water_heating.Box42) / 100;
                            case "24-hour tariff":
                                return 0;
                        }
                        break;
                }
                // Other non-standard tariffs, such as 24-hour or tariffs not listed here, give 0.
                return 0;
            }
            return 0;
        }
        #endregion
    }
}
