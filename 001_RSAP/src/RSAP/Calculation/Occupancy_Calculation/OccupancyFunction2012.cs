/*
 * Applies heating improvement measures to working copies of a dwelling survey before each
 * measure's result is computed. Each lettered entry method (H, I, J, K, L, L2) stores its
 * recommendation in currentRec and sets the measure's code and description. It then runs its
 * Upgrade_ method on improveSurvey and typicalImproveSurvey (and, for all but H, on
 * originalSurvey) and finally calls ApplyImprovement. The Upgrade_ methods mainly edit the first
 * main heating entry and the water heating, and most pass the second entry to
 * SetupGDIP_BothSystems. The SetupGDIP_ helpers read or create named options on currentRec, so the
 * first survey upgraded records a choice and later surveys reuse it; currentRec must be set before
 * any of them runs. SwapToDual copies high-rate factors into the active factors of the improved
 * occupancy data.
 */
using RSAP.MyEnums;
using RSAP.RdSAP;
using System;
using System.Linq;

namespace RSAP.Calculation.Occupancy_Calculation
{
    public partial class OccupancyFunction2012
    {
        #region Heating Upgrades
        /// <summary>
        /// Walks every main heating entry and raises its controls code when the current code is in
        /// the set accepted for upgrade. Boilers and entries with SecondaryType 1 follow the boiler
        /// rules, and non-warm-air heat pumps follow the heat-pump rule; anything else is left as
        /// is. Example: a boiler with code 2101 is flagged and gets 2106, unless the stored
        /// Controls choice is 2.
        /// </summary>
        private void Upgrade_G(ref Survey_Class survey)
        {
            // Set once a heat pump entry has been upgraded, and stays true for the rest of the
            // loop.
            bool hpDone = false;
            foreach (Heating_Class heating in survey.MainHeating)
            {
                bool doUpgrade = false;
                // Target for every flagged boiler case except warm air and codes 2105/2106, which
                // switch it to zone control 2110.
                HeatingEnums.HeatingControlsCode controls = HeatingEnums.HeatingControlsCode.Programmer_room_thermostat_and_TRVs_2106;

                // if boiler with no or basic controls or hp with no or basic controls
                if (SurveyFunctions.IsBoiler(heating) || heating.SecondaryType == 1)
                {
                    // Once a heat pump earlier in the list has been upgraded, the method returns
                    // here, so this entry and all later entries keep their controls.
                    if (hpDone)
                        return;

                    // pumped warm air always gets upgraded
                    if (heating.EmitterType == 2)
                    {
                        // Any warm-air emitter code other than 2110 is moved straight to 2110.
                        if (heating.ControlsCode != 2110)
                        {
                            doUpgrade = true;
                            controls = HeatingEnums.HeatingControlsCode.Time_and_temperature_zone_control_2110;
                        }
                    }
                    else
                    {
                        // Codes not listed here are left unchanged because doUpgrade stays false.
                        switch (heating.ControlsCode)
                        {
                            // programmer TRVs and bypass
                            case 2100: doUpgrade = true; break;
                            // programmer, room thermostat and TRVs
                            case 2101: doUpgrade = true; break;
                            // programmer, and TRVs
                            case 2102: doUpgrade = true; break;
                            // programmer and bypass
                            case 2103: doUpgrade = true; break;
                            // room thermostat only
                            case 2104: doUpgrade = true; break;
                            // programmer and room stat, no TRV
                            case 2107: doUpgrade = true; break;
                            // unknown
                            case 2111: doUpgrade = true; break;
                            
                            // programmer and TRVs
                            case 2105:
                            // Entries already at 2105 or 2106 go one step further, to zone
                            // control.
                            case 2106:
                                doUpgrade = true;
                                controls = HeatingEnums.HeatingControlsCode.Time_and_temperature_zone_control_2110;
                                break;
                            // all the rest are assumed to be the correct type.
                        }
                    }
                }
                else if(!SurveyFunctions.IsWarmAir(heating) && SurveyFunctions.IsHeatPump(heating))
                {
                    // A heat pump already at 2207 is left alone; any other code is targeted at
                    // 2207.
                    if (heating.ControlsCode != 2207)
                    {
                        doUpgrade = true;
                        hpDone = true;
                        controls = HeatingEnums.HeatingControlsCode.Time_and_temperature_zone_control_2207;
                    }
                }

                // The target may be replaced by the recommendation's stored Controls choice, so
                // every survey upgraded under one recommendation ends with the same code.
                if (doUpgrade)
                    controls = SetupGDIP_G(controls, hpDone);

                if (doUpgrade)
                {
                    heating.ControlsCode = (int)controls;
                }
            }
        }

        /// <summary>
        /// Maps a requested controls code to a choice number (2 for either zone-control code, 1
        /// otherwise) and keeps that choice in the Controls option of currentRec. On the first call
        /// the option is created from the requested code; on later calls the stored value overrides
        /// the request. Choice 1 gives 2106 when hp is false, and choice 2 gives 2207 or 2110
        /// depending on hp. Any other case returns the requested code unchanged.
        /// </summary>
        private MyEnums.HeatingEnums.HeatingControlsCode SetupGDIP_G(HeatingEnums.HeatingControlsCode controls, bool hp)
        {
            HeatingEnums.HeatingControlsCode retValCon = controls;
            int conChoice = 1;
            if (retValCon == HeatingEnums.HeatingControlsCode.Time_and_temperature_zone_control_2110)
                conChoice = 2;
            if (retValCon == HeatingEnums.HeatingControlsCode.Time_and_temperature_zone_control_2207)
                conChoice = 2;

            var optionsValue = currentRec.RecommendationOptions.Where(optionsList => optionsList.OptionName == "Controls").FirstOrDefault();
            if (optionsValue == null)
            {
                optionsValue = new Occupancy_Assessment.OccupancyClass.MeasureOption(Occupancy_Assessment.OccupancyClass.MeasureOptionType._integer, "Controls", conChoice);
                currentRec.RecommendationOptions.Add(optionsValue);
            }
            else
            {
                // The stored value wins over the derived one, even when it differs from the code
                // requested on this call.
                conChoice = Convert.ToInt32(optionsValue.OptionValue);
            }

            // Example: hp true with stored choice 1 matches neither branch, so the requested 2207
            // comes back as passed.
            if (conChoice == 1 && !hp)
            {
                retValCon = HeatingEnums.HeatingControlsCode.Programmer_room_thermostat_and_TRVs_2106;
            }
            else if (conChoice == 2)
            {
                if (hp)
                {
                    retValCon = HeatingEnums.HeatingControlsCode.Time_and_temperature_zone_control_2207;
                }
                else
                {
                    retValCon = HeatingEnums.HeatingControlsCode.Time_and_temperature_zone_control_2110;
                }
            }

            return retValCon;
        }

        /// <summary>
        /// Applies the warm-air controls measure to the two improved surveys only; originalSurvey
        /// is not changed by this measure.
        /// </summary>
        private void H(Occupancy_Assessment.OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;
            Improve.H.recCode = "H";
            Improve.H.Description = "Heating controls for a warm air system";

            // Improve this warm air heating system
            Upgrade_H(ref improveSurvey);
            Upgrade_H(ref typicalImproveSurvey);
            ApplyImprovement(Improve.H);
        }

        private void Upgrade_H(ref Survey_Class survey)
        {
            
            // Only the first main heating entry is examined.
            Heating_Class heating = survey.MainHeating[0];
            // Both 2501 and 2502 become 2504; every other warm-air code, and every system that is
            // not warm air, is left unchanged.
            if (SurveyFunctions.IsWarmAir(heating))
            {
                //change controls lower
                if (heating.ControlsCode == 2501)
                {
                    heating.ControlsCode = 2504;
                }
                //change controls upper
                else if (heating.ControlsCode == 2502)
                {
                    heating.ControlsCode = 2504;
                }
            }
        }

        /// <summary>
        /// Same-fuel boiler measure, applied to all three surveys before ApplyImprovement computes
        /// the result.
        /// </summary>
        private void I(Occupancy_Assessment.OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;
            Improve.I.recCode = "I";
            Improve.I.Description = "Upgrade boiler, same fuel";

            Upgrade_I(ref improveSurvey);    // Improve this survey
            Upgrade_I(ref typicalImproveSurvey);
            Upgrade_I(ref originalSurvey);
            
            ApplyImprovement(Improve.I);
        }

        /// <summary>
        /// For a boiler or CPSU in the first main heating entry, picks a new boiler code from the
        /// fuel and cylinder size, makes the boiler condensing, sets its flow temperature and ties
        /// the water heating to it. Fuel codes without a case keep their existing boiler code. The
        /// Both Systems step at the end runs whatever the first entry is.
        /// </summary>
        private void Upgrade_I(ref Survey_Class survey)
        {
            Heating_Class heating = survey.MainHeating[0];

            if (SurveyFunctions.IsBoiler(heating) || SurveyFunctions.IsCPSU(heating))
            {
                // Define new BoilerCode:
                // Conventional + Regular, Conventional + CPSU, Conventional + Combi, CombiStore, PBStore, SystemStore
                if (SurveyFunctions.IsCPSU(heating))
                {
                    // Example: a CPSU on fuel 1 gets 690003; on fuel 4 no case matches and its
                    // code stays.
                    switch (heating.Fuel)
                    {
                        //- Gas CPSU 
                        case 1: heating.BoilerCode = 690003; break;
                        
                        //wood                        
                        case 2:
                        //Wood
                        case 3:
                        //Peat
                        case 9:
                        //oil                        
                            heating.BoilerCode = 690005; break;
                        // else, keep the same type
                    }
                }
                else
                {
                    // A cylinder size of 1 selects the first code set and any other size selects
                    // the second, so gas gives 690002 in the first set and 690001 in the second.
                    if (survey.WaterHeating.CylinderSize == 1)
                    {
                        switch (heating.Fuel)
                        {
                            //LPG                         
                            case 4: heating.BoilerCode = 690007; break;
                            
                            //wood                        
                            case 2:
                            //Wood
                            case 3:
                            //Peat
                            case 9:
                            //oil                        
                                heating.BoilerCode = 690005; break;
                            // for gas:
                            case 1: heating.BoilerCode = 690002; break;
                        }
                    }
                    else
                    {
                        switch (heating.Fuel)
                        {
                            //Gas,                          
                            case 1: heating.BoilerCode = 690001; break;
                            //LPG                          
                            case 4: heating.BoilerCode = 690006; break;
                            //wood                        
                            case 2:
                            //Wood
                            case 3:
                            //Peat
                            case 9:
                            //oil                        
                                heating.BoilerCode = 690004; break;
                        }
                    }

                }

                // condensing boiler, no delayed start
                UpdateHeating(heating, false, true);
                // The first survey upgraded stores Unknown as the Flow Temperature option; later
                // surveys take the stored value through GetFlowTemp.
                heating.FlowTemp = (int)SetupGDIP_I(HeatingEnums.FlowTemperature.Unknown);
                // Outside a GDIP calculation the stored choice is ignored and the fixed value
                // applies.
                if(!GDIPCalc)
                    heating.FlowTemp = 1; // 50 Degrees

                // Records the boiler's fuel code as an enum option; the true flag is passed
                // through to AddXMLOption.
                Occupancy_Assessment.OccupancyClass.MeasureOption optionValue = new Occupancy_Assessment.OccupancyClass.MeasureOption(Occupancy_Assessment.OccupancyClass.MeasureOptionType._enum, "Boiler Fuel", heating.Fuel);
                AddXMLOption(optionValue, true);

                // update water
                survey.Age.MHeatHabRooms = survey.Age.MHabRooms;
                // All habitable rooms are now counted as heated, and water heating becomes code
                // 901 on the boiler's own fuel, with separate timing and a cylinder thermostat.
                survey.WaterHeating.Code = 901;
                survey.WaterHeating.Fuel = heating.Fuel;
                survey.WaterHeating.TimedSeparately = true;
                survey.WaterHeating.CylinderThermostat = true;
            }
            // The test reads originalSurvey whichever survey is being upgraded, so the outcome is
            // the same for all three calls and the option is added at most once per
            // recommendation. The stored value is GDIPCalc, which is false whenever this branch
            // runs.
            if (originalSurvey.MainHeating[1].Present && !GDIPCalc && !currentRec.RecommendationOptions.Any(optionsList => optionsList.OptionName == "Both Systems"))
            {
                Occupancy_Assessment.OccupancyClass.MeasureOption optionValue = new Occupancy_Assessment.OccupancyClass.MeasureOption(Occupancy_Assessment.OccupancyClass.MeasureOptionType._boolean, "Both Systems", GDIPCalc);
                currentRec.RecommendationOptions.Add(optionValue);
            }
            // Runs for every survey, whether or not the first entry was upgraded.
            SetupGDIP_BothSystems(survey.MainHeating[1]);
        }

        /// <summary>
        /// When no Flow Temperature option exists, records flowTemp and returns it. Otherwise
        /// flowTemp is ignored and the stored integer is converted through GetFlowTemp.
        /// </summary>
        private MyEnums.HeatingEnums.FlowTemperature SetupGDIP_I(HeatingEnums.FlowTemperature flowTemp)
        {
            HeatingEnums.FlowTemperature retValTemp = flowTemp;
            var optionsValue = currentRec.RecommendationOptions.Where(optionsList => optionsList.OptionName == "Flow Temperature").FirstOrDefault();
            if (optionsValue == null)
            {
                optionsValue = new Occupancy_Assessment.OccupancyClass.MeasureOption(Occupancy_Assessment.OccupancyClass.MeasureOptionType._enum, "Flow Temperature", (int)retValTemp);
                currentRec.RecommendationOptions.Add(optionsValue);
            }
            else
            {
                retValTemp = GetFlowTemp((int)optionsValue.OptionValue);
            }

            return retValTemp;
        }
        

        /// <summary>
        /// Wood-log boiler measure. The tariff override is set before the surveys change. After the
        /// three upgrades, CheckOther is given both improved occupancy data sets with the wood-log
        /// fuel type before ApplyImprovement. SetupRHI_Biomass runs only after the improvement has
        /// been applied.
        /// </summary>
        private void J(Occupancy_Assessment.OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;
            Improve.J.recCode = "J";
            Improve.J.Description = "Wood logs boiler";

            // make sure the logs boiler uses main electric tariff
            GetDwelling.overrideTariff = OriginalSAPDwelling.MainHeating.ElectricityTariff;

            // Improve this survey!
            Upgrade_J(improveSurvey);
            Upgrade_J(typicalImproveSurvey);
            Upgrade_J(originalSurvey);


            CheckOther(OccupancyImproveCalc.OccupancyData, MyEnums.HeatingEnums.HeatingFuelType.Wood_Logs);
            CheckOther(TypicalOccupancyImproveCalc.OccupancyData, MyEnums.HeatingEnums.HeatingFuelType.Wood_Logs);

            ApplyImprovement(Improve.J);

            SetupRHI_Biomass();
        }

        /// <summary>
        /// Registers a -1 Flow Temperature placeholder, then replaces a first main system that is
        /// neither community nor biomass with the wood-log boiler; existing community or biomass
        /// systems are kept. The Both Systems handling matches Upgrade_I.
        /// </summary>
        private void Upgrade_J(Survey_Class survey)
        {
            SetupGDIP_J();
            Heating_Class heating = survey.MainHeating[0];

            // if no biomass
            if (!SurveyFunctions.IsCommunity(heating) && !SurveyFunctions.IsBiomass(heating))
            {
                UpdateHeating(heating, true, false);
                heating.ControlsCode = 2106; //programmer and room thermostat, no TRVs
                heating.Fuel = 20;
                heating.SecondaryType = 2;
                heating.BoilerFlueType = 0;
                heating.BoilerCode = 691001;
                survey.Age.MHeatHabRooms = survey.Age.MHabRooms;
                // All heating fields are set before UpdateWater1, so it receives the new boiler
                // together with the water record.
                UpdateWater1(heating, survey.WaterHeating);
            }
            if (originalSurvey.MainHeating[1].Present && !GDIPCalc && !currentRec.RecommendationOptions.Any(optionsList => optionsList.OptionName == "Both Systems"))
            {
                Occupancy_Assessment.OccupancyClass.MeasureOption optionValue = new Occupancy_Assessment.OccupancyClass.MeasureOption(Occupancy_Assessment.OccupancyClass.MeasureOptionType._boolean, "Both Systems", GDIPCalc);
                currentRec.RecommendationOptions.Add(optionValue);
            }
            SetupGDIP_BothSystems(survey.MainHeating[1]);
        }

        /// <summary>
        /// Adds an integer Flow Temperature option of -1 through AddXMLOption when the
        /// recommendation has none; an existing option of that name is left as it is.
        /// </summary>
        private void SetupGDIP_J()
        {
            var optionsValue = currentRec.RecommendationOptions.Where(optionsList => optionsList.OptionName == "Flow Temperature").FirstOrDefault();
            if (optionsValue == null)
            {
                optionsValue = new Occupancy_Assessment.OccupancyClass.MeasureOption(Occupancy_Assessment.OccupancyClass.MeasureOptionType._integer, "Flow Temperature", -1);
                AddXMLOption(optionsValue, false);
            }
        }

        /// <summary>
        /// Wood-pellet boiler measure, in the same order as J. Before the surveys change, it also
        /// fixes the immersion heater to the occupancy dwelling's cylinder immersion.
        /// </summary>
        private void K(Occupancy_Assessment.OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;
            Improve.K.recCode = "K";
            Improve.K.Description = "Wood pellets boiler";

            // the immersion heater for this option should be the same as the original
            GetDwelling.overrideImmersion = OccupancySAPDwelling.Water.Cylinder.Immersion;

            // make sure the pellets boiler uses main electric tariff
            GetDwelling.overrideTariff = OriginalSAPDwelling.MainHeating.ElectricityTariff;

            // Improve this survey!
            Upgrade_K(ref improveSurvey);
            Upgrade_K(ref typicalImproveSurvey);
            Upgrade_K(ref originalSurvey);

            CheckOther(OccupancyImproveCalc.OccupancyData, MyEnums.HeatingEnums.HeatingFuelType.Bulk_Wood_Pellets);
            CheckOther(TypicalOccupancyImproveCalc.OccupancyData, MyEnums.HeatingEnums.HeatingFuelType.Bulk_Wood_Pellets);

            ApplyImprovement(Improve.K);

            SetupRHI_Biomass();
        }

        /// <summary>
        /// Same replacement as Upgrade_J, but with fuel 23 and boiler code 691002, and the boiler
        /// flue type is not touched.
        /// </summary>
        private void Upgrade_K(ref Survey_Class survey)
        {
            SetupGDIP_K();
            Heating_Class heating = survey.MainHeating[0];

            // if no biomass
            if (!SurveyFunctions.IsCommunity(heating) && !SurveyFunctions.IsBiomass(heating))
            {
                UpdateHeating(heating, true, false);
                heating.ControlsCode = 2106; //programmer and room thermostat, no TRVs
                heating.Fuel = 23;
                heating.SecondaryType = 2;                
                heating.BoilerCode = 691002;
                survey.Age.MHeatHabRooms = survey.Age.MHabRooms;
                UpdateWater1(heating, survey.WaterHeating);
            }
            if (originalSurvey.MainHeating[1].Present && !GDIPCalc && !currentRec.RecommendationOptions.Any(optionsList => optionsList.OptionName == "Both Systems"))
            {
                Occupancy_Assessment.OccupancyClass.MeasureOption optionValue = new Occupancy_Assessment.OccupancyClass.MeasureOption(Occupancy_Assessment.OccupancyClass.MeasureOptionType._boolean, "Both Systems", GDIPCalc);
                currentRec.RecommendationOptions.Add(optionValue);
            }
            SetupGDIP_BothSystems(survey.MainHeating[1]);
        }

        /// <summary>
        /// Identical to SetupGDIP_J: creates the -1 placeholder only when the option is absent.
        /// </summary>
        private void SetupGDIP_K()
        {
            var optionsValue = currentRec.RecommendationOptions.Where(optionsList => optionsList.OptionName == "Flow Temperature").FirstOrDefault();
            if (optionsValue == null)
            {
                optionsValue = new Occupancy_Assessment.OccupancyClass.MeasureOption(Occupancy_Assessment.OccupancyClass.MeasureOptionType._integer, "Flow Temperature", -1);
                AddXMLOption(optionsValue, false);
            }
        }

        /// <summary>
        /// Fan-assisted storage heater measure. After the three surveys are upgraded, if
        /// electricity bill info is anything but NotAvailable, both improved occupancy data sets
        /// mark the main electricity bill NotPresent and the low- and high-rate bills NotAvailable.
        /// Both sets are then passed to ResetFactors.
        /// </summary>
        private void L(Occupancy_Assessment.OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;
            Improve.L.recCode = "L";
            Improve.L.Description = "Fan-assisted storage heaters";

            // Improve this survey!
            Upgrade_L(ref improveSurvey);
            Upgrade_L(ref typicalImproveSurvey);
            Upgrade_L(ref originalSurvey);
            // Only the improved occupancy data is tested, but both the improved and the typical
            // data are changed.
            if (OccupancyImproveCalc.OccupancyData.Electricity.FuelBillInfo != Occupancy_Assessment.OccupancyClass.FuelBillInformation.NotAvailable)
            {
                OccupancyImproveCalc.OccupancyData.Electricity.FuelBillInfo = Occupancy_Assessment.OccupancyClass.FuelBillInformation.NotPresent;
                OccupancyImproveCalc.OccupancyData.Electricity_Low.FuelBillInfo = Occupancy_Assessment.OccupancyClass.FuelBillInformation.NotAvailable;
                OccupancyImproveCalc.OccupancyData.Electricity_High.FuelBillInfo = Occupancy_Assessment.OccupancyClass.FuelBillInformation.NotAvailable;

                TypicalOccupancyImproveCalc.OccupancyData.Electricity.FuelBillInfo = Occupancy_Assessment.OccupancyClass.FuelBillInformation.NotPresent;
                TypicalOccupancyImproveCalc.OccupancyData.Electricity_Low.FuelBillInfo = Occupancy_Assessment.OccupancyClass.FuelBillInformation.NotAvailable;
                TypicalOccupancyImproveCalc.OccupancyData.Electricity_High.FuelBillInfo = Occupancy_Assessment.OccupancyClass.FuelBillInformation.NotAvailable;

                // True when the improved survey's water heating is code 903, which Upgrade_L sets
                // when it was 901; the same flag goes to both ResetFactors calls.
                dynamic unvTariff = (improveSurvey.WaterHeating.Code == 903);
                ResetFactors(OccupancyImproveCalc.OccupancyData, unvTariff);
                ResetFactors(TypicalOccupancyImproveCalc.OccupancyData, unvTariff);
            }

            ApplyImprovement(Improve.L);
        }

        /// <summary>
        /// Replaces any first main system that is neither storage heating nor community with
        /// storage heaters (SAP code 404, controls 2402, fuel 99), and counts every habitable room
        /// as heated.
        /// </summary>
        private void Upgrade_L(ref Survey_Class survey)
        {
            SetupGDIP_L();
            Heating_Class heating = survey.MainHeating[0];

            // don't upgrade a storage heater to a storage heater
            if (!SurveyFunctions.IsStorageHeating(heating) && !SurveyFunctions.IsCommunity(heating)){

                survey.Age.MHeatHabRooms = survey.Age.MHabRooms;
                heating.SAPCode = 404;
                heating.ControlsCode = 2402;
                heating.Fuel = 99;
                if (survey.OtherDetails.MeterType == 2) // if dual tariff count as multi-tariff
                    survey.OtherDetails.MeterType = 1;
               
                // Only water code 901 is switched to 903 and passed to UpdateWater3; other water
                // systems keep their code.
                if (survey.WaterHeating.Code == 901)
                {
                    survey.WaterHeating.Code = 903;
                    UpdateWater3(survey.WaterHeating);
                }

                // An existing secondary system is kept; only a missing one is created, with code
                // 691 on fuel 99.
                if (!survey.SecondaryHeating.Present)
                {
                    survey.SecondaryHeating.Present = true;
                    survey.SecondaryHeating.Code = 691;
                    survey.SecondaryHeating.Fuel = 99;
                }
            }
            // Same Both Systems rule as Upgrade_I, keyed on originalSurvey.
            if(originalSurvey.MainHeating[1].Present && !GDIPCalc && !currentRec.RecommendationOptions.Any(optionsList => optionsList.OptionName == "Both Systems"))
            {
                Occupancy_Assessment.OccupancyClass.MeasureOption optionValue = new Occupancy_Assessment.OccupancyClass.MeasureOption(Occupancy_Assessment.OccupancyClass.MeasureOptionType._boolean, "Both Systems", GDIPCalc);
                currentRec.RecommendationOptions.Add(optionValue);
            }
            SetupGDIP_BothSystems(survey.MainHeating[1]);
        }

        /// <summary>
        /// Identical to SetupGDIP_J.
        /// </summary>
        private void SetupGDIP_L()
        {
            var optionsValue = currentRec.RecommendationOptions.Where(optionsList => optionsList.OptionName == "Flow Temperature").FirstOrDefault();
            if (optionsValue == null)
            {
                optionsValue = new Occupancy_Assessment.OccupancyClass.MeasureOption(Occupancy_Assessment.OccupancyClass.MeasureOptionType._integer, "Flow Temperature", -1);
                AddXMLOption(optionsValue, false);
            }
        }

        /// <summary>
        /// Same sequence as L, including the bill and factor reset, but using the high heat
        /// retention storage upgrade.
        /// </summary>
        private void L2(Occupancy_Assessment.OccupancyClass.Recommendation Rec)
        {
            currentRec = Rec;
            Improve.L2.recCode = "L2";
            Improve.L2.Description = "Fan-assisted storage heaters (high heat retention)";

            // Improve this survey!
            Upgrade_L2(ref improveSurvey);
            Upgrade_L2(ref typicalImproveSurvey);
            Upgrade_L2(ref originalSurvey);

            if (OccupancyImproveCalc.OccupancyData.Electricity.FuelBillInfo != Occupancy_Assessment.OccupancyClass.FuelBillInformation.NotAvailable)
            {
                OccupancyImproveCalc.OccupancyData.Electricity.FuelBillInfo = Occupancy_Assessment.OccupancyClass.FuelBillInformation.NotPresent;
                OccupancyImproveCalc.OccupancyData.Electricity_Low.FuelBillInfo = Occupancy_Assessment.OccupancyClass.FuelBillInformation.NotAvailable;
                OccupancyImproveCalc.OccupancyData.Electricity_High.FuelBillInfo = Occupancy_Assessment.OccupancyClass.FuelBillInformation.NotAvailable;

                TypicalOccupancyImproveCalc.OccupancyData.Electricity.FuelBillInfo = Occupancy_Assessment.OccupancyClass.FuelBillInformation.NotPresent;
                TypicalOccupancyImproveCalc.OccupancyData.Electricity_Low.FuelBillInfo = Occupancy_Assessment.OccupancyClass.FuelBillInformation.NotAvailable;
                TypicalOccupancyImproveCalc.OccupancyData.Electricity_High.FuelBillInfo = Occupancy_Assessment.OccupancyClass.FuelBillInformation.NotAvailable;

                dynamic unvTariff = (improveSurvey.WaterHeating.Code == 903);
                ResetFactors(OccupancyImproveCalc.OccupancyData, unvTariff);
                ResetFactors(TypicalOccupancyImproveCalc.OccupancyData, unvTariff);
            }

            ApplyImprovement(Improve.L2);
        }

        /// <summary>
        /// Like Upgrade_L, but writes a storage heater record and uses SAP code 409 and controls
        /// 2404.
        /// </summary>
        private void Upgrade_L2(ref Survey_Class survey)
        {
            SetupGDIP_L2();
            Heating_Class heating = survey.MainHeating[0];

            // don't upgrade a storage heater to a storage heater
            if (!SurveyFunctions.IsStorageHeating(heating) && !SurveyFunctions.IsCommunity(heating))
            {
                survey.Age.MHeatHabRooms = survey.Age.MHabRooms;
                // Overwrites slot 0 with a new record whose heater count equals the habitable room
                // count; for example, 5 rooms give 5 heaters. The StorageHeaters collection must
                // already have a slot 0.
                heating.StorageHeaters[0] = new Heating_Class.StorageHeater();
                heating.StorageHeaters[0].Number_Of_Heaters = survey.Age.MHabRooms;
                heating.StorageHeaters[0].Index_Number = "697101";
                heating.SAPCode = 409;
                heating.ControlsCode = 2404;
                heating.Fuel = 99;
                if (survey.OtherDetails.MeterType == 2) // if dual tariff count as multi-tariff
                    survey.OtherDetails.MeterType = 1;

                if (survey.WaterHeating.Code == 901)
                {
                    survey.WaterHeating.Code = 903;
                    UpdateWater3(survey.WaterHeating);
                }

                if (!survey.SecondaryHeating.Present)
                {
                    survey.SecondaryHeating.Present = true;
                    survey.SecondaryHeating.Code = 691;
                    survey.SecondaryHeating.Fuel = 99;
                }
            }
            SetupGDIP_BothSystems(survey.MainHeating[1]);
        }

        /// <summary>
        /// Copies high-rate factors into the active factors of OccupancyImproveCalc's data only;
        /// the typical data is untouched and the survey is only read. Returns at once when
        /// Box232_High_factor is exactly zero, leaving every factor as it was.
        /// </summary>
        private void SwapToDual(ref Survey_Class survey)
        {
            if (OccupancyImproveCalc.OccupancyData.Box232_High_factor == 0.0d)
                return;

            // For the two main systems, the secondary and the water heating, the matching factor
            // is swapped only when that system's fuel code is 39 or 99.
            if (survey.MainHeating[0].Fuel == 39 || survey.MainHeating[0].Fuel == 99)
            {
                OccupancyImproveCalc.OccupancyData.Box211_factor = OccupancyImproveCalc.OccupancyData.Box211_High_factor;
            }
            if (survey.MainHeating[1].Fuel == 39 || survey.MainHeating[1].Fuel == 99)
            {
                OccupancyImproveCalc.OccupancyData.Box213_factor = OccupancyImproveCalc.OccupancyData.Box213_High_factor;
            }
            if (survey.SecondaryHeating.Fuel == 39 || survey.SecondaryHeating.Fuel == 99)
            {
                OccupancyImproveCalc.OccupancyData.Box215_factor = OccupancyImproveCalc.OccupancyData.Box215_High_factor;
            }
            if (survey.WaterHeating.Fuel == 39 || survey.WaterHeating.Fuel == 99)
            {
                OccupancyImproveCalc.OccupancyData.Box219_factor = OccupancyImproveCalc.OccupancyData.Box219_High_factor;
            }

            // These factors are swapped whatever the fuels are.
            OccupancyImproveCalc.OccupancyData.Box219Imm_factor = OccupancyImproveCalc.OccupancyData.Box219Imm_High_factor;
            OccupancyImproveCalc.OccupancyData.Box219a_factor = OccupancyImproveCalc.OccupancyData.Box219a_High_factor;

            OccupancyImproveCalc.OccupancyData.Box231_factor = OccupancyImproveCalc.OccupancyData.Box231_High_factor;
            
            OccupancyImproveCalc.OccupancyData.Box232_factor = OccupancyImproveCalc.OccupancyData.Box232_High_factor;
            OccupancyImproveCalc.OccupancyData.Box232a_factor = OccupancyImproveCalc.OccupancyData.Box232a_High_factor;
            OccupancyImproveCalc.OccupancyData.Box232b_factor = OccupancyImproveCalc.OccupancyData.Box232b_High_factor;
        }

        /// <summary>
        /// Identical to SetupGDIP_J.
        /// </summary>
        private void SetupGDIP_L2()
        {
            var optionsValue = currentRec.RecommendationOptions.Where(optionsList => optionsList.OptionName == "Flow Temperature").FirstOrDefault();
            if (optionsValue == null)
            {
                optionsValue = new Occupancy_Assessment.OccupancyClass.MeasureOption(Occupancy_Assessment.OccupancyClass.MeasureOptionType._integer, "Flow Temperature", -1);
                AddXMLOption(optionsValue, false);
            }
        }

        #endregion
    }
}
