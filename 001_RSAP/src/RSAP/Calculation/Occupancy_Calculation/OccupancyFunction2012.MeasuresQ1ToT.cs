/*
 * Applies the 2012 improvement measures Q1 and Q2 (wall insulation), R, S and T (boiler
 * replacements) and T2 (flue gas heat recovery) to the survey copies held by the class. Each entry
 * method sets currentRec, labels its Improve entry, runs an Upgrade_ method over the improved and
 * typical surveys (and for R, S, T and T2 the original survey too), then calls ApplyImprovement.
 * The SetupGDIP_ helpers keep the user-adjustable settings in currentRec.RecommendationOptions.
 * The first pass through a helper records the default value, and later passes read the stored
 * value back, so every survey copy gets the same setting. currentRec must be set before any
 * Upgrade_ method runs, because the helpers read and write its options.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RSAP.RdSAP;

namespace RSAP.Calculation.Occupancy_Calculation
{
    public partial class OccupancyFunction2012
    {
		#region 2012 specific
		/// <summary>
		/// Upgrades the main and alternative wall of each extension to the target U-value, provided
		/// the construction, insulation and age codes match one of the switch cases. Any other
		/// construction code leaves valid false, so that wall is skipped.
		/// </summary>
		private void Upgrade_Q1(ref Survey_Class survey)
		{
			// The default target is 0.30, or 0.22 when the country code is 3. A stored "U Value"
			// option replaces either default.
			double u = 0.30;
			double pct = 100;
			if (survey.General.Country == 3) u = 0.22;
			// SetupGDIP_Q1UValue must run before SetupGDIP_Percentage, because it also creates the
			// "Improved %" option. The percentage call then finds that option and reads 100 back
			// rather than adding a second one.
			u = SetupGDIP_Q1UValue(u);
			pct = SetupGDIP_Percentage(pct);
			foreach (Extension_Class ext in survey.Extensions)
			{
				bool valid = false;
				switch (ext.WallConstruction)
				{
					case 1:
					case 2:
					case 3:
					case 6:
						// Construction 3 qualifies only for age bands 5 to 6. Constructions 1, 2
						// and 6 qualify for any band up to 6.
						if (ext.WallInsulation == 4 | ext.WallInsulation == 5)
						{
							if (ext.WallConstruction == 3)
							{
								if (ext.PropAge >= 5 & ext.PropAge <= 6)
								{
									valid = true;
								}
							}
							else
							{
								if (ext.PropAge <= 6)
								{
									valid = true;
								}
							}
						}
						break;
					case 4:
						// Construction 4 qualifies only with insulation code 2 and an age band
						// from 7 to 9.
						if (ext.WallInsulation == 2)
						{
							if (ext.PropAge >= 7 & ext.PropAge <= 9)
							{
								valid = true;
							}
						}
						break;
					case 8:
						if (ext.WallInsulation == 4 | ext.WallInsulation == 5)
						{
							valid = true;
						}
						break;
				}
				if (valid)
				{
					// Construction 6 is passed false as the last argument to
					// SetupImprovementIssues_Solid, and the other constructions are passed true.
					bool uv = !(ext.WallConstruction == 6);
					SetupImprovementIssues_Solid(ext, false, uv);
					// Construction 8 records no "Wall Construction" option.
					if (ext.WallConstruction != 8)
					{
						Occupancy_Assessment.OccupancyClass.MeasureOption opt = new Occupancy_Assessment.OccupancyClass.MeasureOption(Occupancy_Assessment.OccupancyClass.MeasureOptionType._enum, "Wall Construction", ext.WallConstruction);
						AddXMLOption(opt);
					}                    
					// When no U-value is known, the Appendix S default for the wall is filled in
					// first, because the GDIP blend below needs an existing value to mix with.
					if (!ext.WallUValueKnown)
					{
						ext.WallUValue = Data.AppendixS.Instance.WallUValue(ext, (MyEnums.SurveyEnums.CountryCode)survey.General.Country, false);
					}
					// In GDIP mode the new U-value is a weighted mix of the target and the
					// existing value. For example, pct 60, u 0.30 and an existing 1.5 give
					// 0.6*0.30 + 0.4*1.5 = 0.78. Outside GDIP mode the target replaces the
					// existing value outright.
					if (GDIPCalc)
					{
						ext.WallUValue = Functions.TrueRound(((pct * 0.01) * u) + ((100 - pct) * 0.01 * ext.WallUValue), 2);
					}
					else
					{
						ext.WallUValue = u;
					}
					// Construction 4 ends with insulation code 1, and every other qualifying
					// construction ends with code 6. The U-value is flagged as known so later
					// steps keep it.
					if (ext.WallConstruction == 4)
					{
						ext.WallInsulation = 1;
					}
					else
					{
						ext.WallInsulation = 6;
					}
					ext.WallUValueKnown = true;
				}


				// The alternative wall goes through the same rules, using the Alt fields and
				// passing true to the helpers. AltPresent is not checked here.
				valid = false;
				switch (ext.AltWallConstruction)
				{
					case 1:
					case 2:
					case 3:
					case 6:
						if (ext.AltWallInsulationType == 4 | ext.AltWallInsulationType == 5)
						{
							if (ext.AltWallConstruction == 3)
							{
								if (ext.PropAge >= 5 & ext.PropAge <= 6)
								{
									valid = true;
								}
							}
							else
							{
								if (ext.PropAge <= 6)
								{
									valid = true;
								}
							}
						}
						break;
					case 4:
						if (ext.AltWallInsulationType == 2)
						{
							if (ext.PropAge >= 7 & ext.PropAge <= 9)
							{
								valid = true;
							}
						}
						break;
					case 8:
						if (ext.AltWallInsulationType == 4 | ext.AltWallInsulationType == 5)
						{
							valid = true;
						}
						break;
				}
				if (valid)
				{
					bool uv = !(ext.AltWallConstruction == 6);
					SetupImprovementIssues_Solid(ext, true, uv);
					if (ext.AltWallConstruction != 8)
					{
						Occupancy_Assessment.OccupancyClass.MeasureOption opt = new Occupancy_Assessment.OccupancyClass.MeasureOption(Occupancy_Assessment.OccupancyClass.MeasureOptionType._enum, "Wall Construction", ext.AltWallConstruction);
						AddXMLOption(opt);
					}
					if (!ext.AltWallUValueKnown)
					{
						ext.AltWallUValue = Data.AppendixS.Instance.WallUValue(ext, (MyEnums.SurveyEnums.CountryCode)survey.General.Country, true);
					}
					if (GDIPCalc)
					{
						// The alternative wall rounds the blended value to 4 places, where the
						// main wall above rounds to 2.
						ext.AltWallUValue = Functions.TrueRound(((pct * 0.01) * u) + ((100 - pct) * 0.01 * ext.AltWallUValue), 4);
					}
					else
					{
						ext.AltWallUValue = u;
					}
					// A sheltered alternative wall adds 0.4 to the thermal resistance. For
					// example, 0.30 becomes 1/(1/0.30 + 0.4) ≈ 0.268.
					if (ext.AltShelteredWall == 1) ext.AltWallUValue = (1 / ((1 / ext.AltWallUValue) + 0.4));
					if (ext.AltWallConstruction == 4)
					{
						ext.AltWallInsulationType = 1;
					}
					else
					{
						ext.AltWallInsulationType = 6;
					}
					ext.AltWallUValueKnown = true;
				}
				valid = false;
			}
		}

		/// <summary>
		/// Returns the stored "U Value" option if there is one. Otherwise it adds "U Value" (the
		/// passed default), "Insulation Location" (1) and "Improved %" (100) to currentRec, then
		/// returns the default.
		/// </summary>
		private double SetupGDIP_Q1UValue(double uValue)
		{
			double u = uValue;
			Occupancy_Assessment.OccupancyClass.MeasureOption mOp = currentRec.RecommendationOptions.Where(optionsList => optionsList.OptionName == "U Value").FirstOrDefault();
			if (mOp == null)
			{
				mOp = new Occupancy_Assessment.OccupancyClass.MeasureOption(Occupancy_Assessment.OccupancyClass.MeasureOptionType._double, "U Value", u);
				currentRec.RecommendationOptions.Add(mOp);
				mOp = new Occupancy_Assessment.OccupancyClass.MeasureOption(Occupancy_Assessment.OccupancyClass.MeasureOptionType._enum, "Insulation Location", 1);
				currentRec.RecommendationOptions.Add(mOp);
				mOp = new Occupancy_Assessment.OccupancyClass.MeasureOption(Occupancy_Assessment.OccupancyClass.MeasureOptionType._double, "Improved %", 100);
				currentRec.RecommendationOptions.Add(mOp);
			}
			else
			{
				u = Convert.ToDouble(mOp.OptionValue);
			}
			return u;
		}
		/// <summary>
		/// Returns the stored "Improved %" option, or adds it with 100 and returns the passed
		/// value. The parameter name aside, the value handled here is a percentage.
		/// </summary>
		private double SetupGDIP_Percentage(double uValue)
		{
			double u = uValue;
			Occupancy_Assessment.OccupancyClass.MeasureOption mOp = currentRec.RecommendationOptions.Where(optionsList => optionsList.OptionName == "Improved %").FirstOrDefault();
			if (mOp == null)
			{
				mOp = new Occupancy_Assessment.OccupancyClass.MeasureOption(Occupancy_Assessment.OccupancyClass.MeasureOptionType._double, "Improved %", 100);
				currentRec.RecommendationOptions.Add(mOp);
			}
			else
			{
				u = Convert.ToDouble(mOp.OptionValue);
			}
			return u;
		}
		/// <summary>
		/// Runs the improved survey first, which creates the options, and the typical survey
		/// second, which reads them back. Both surveys therefore get the same U-value.
		/// </summary>
		private void Q2(Occupancy_Assessment.OccupancyClass.Recommendation Rec)
		{
			currentRec = Rec;
			Improve.Q2.recCode = "Q2";
			Improve.Q2.Description = "External/Internal Insulation with cavity wall";
			Upgrade_Q2(ref improveSurvey);
			Upgrade_Q2(ref typicalImproveSurvey);
			ApplyImprovement(Improve.Q2);
		}
		/// <summary>
		/// Handles cavity walls (construction 4) only. Insulation 4 or 5 qualifies up to age band
		/// 8, and insulation 2 qualifies only up to band 6. The target U-value is applied directly,
		/// with no percentage blend.
		/// </summary>
		private void Upgrade_Q2(ref Survey_Class survey)
		{
			double u = 0.30;
			if (survey.General.Country == 3) u = 0.22;
			u = SetupGDIP_Q2(u);
			foreach (Extension_Class ext in survey.Extensions)
			{
				if (ext.WallConstruction == 4)
				{
					if (ext.WallInsulation == 4 | ext.WallInsulation == 5)
					{
						if (ext.PropAge <= 8)
						{
							ext.WallInsulation = 6;
							ext.WallUValueKnown = true;
							ext.WallUValue = u;
							SetupImprovementIssues_Cavity(ext, false);
						}
					}
					else if (ext.WallInsulation == 2)
					{
						if (ext.PropAge <= 6)
						{
							ext.WallInsulation = 6;
							ext.WallUValueKnown = true;
							ext.WallUValue = u;
							SetupImprovementIssues_Cavity(ext, false);
						}
					}
				}
				// Unlike Q1, the alternative wall is considered here only when AltPresent is set.
				if (ext.AltPresent)
				{
					if (ext.AltWallConstruction == 4)
					{
						if (ext.AltWallInsulationType == 4 | ext.AltWallInsulationType == 5)
						{
							if (ext.PropAge <= 8)
							{
								ext.AltWallInsulationType = 6;
								ext.AltWallUValueKnown = true;
								ext.AltWallUValue = u;
								SetupImprovementIssues_Cavity(ext, true);
							}
						}
						else if (ext.AltWallInsulationType == 2)
						{
							if (ext.PropAge <= 6)
							{
								ext.AltWallInsulationType = 6;
								ext.AltWallUValueKnown = true;
								ext.AltWallUValue = u;
								SetupImprovementIssues_Cavity(ext, true);
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Like SetupGDIP_Q1UValue, but it creates only "U Value" and "Insulation Location", with
		/// no "Improved %" option.
		/// </summary>
		private double SetupGDIP_Q2(double uValue)
		{
			double u = uValue;
			Occupancy_Assessment.OccupancyClass.MeasureOption mOp = currentRec.RecommendationOptions.Where(optionsList => optionsList.OptionName == "U Value").FirstOrDefault();
			if (mOp == null)
			{
				mOp = new Occupancy_Assessment.OccupancyClass.MeasureOption(Occupancy_Assessment.OccupancyClass.MeasureOptionType._double, "U Value", u);
				currentRec.RecommendationOptions.Add(mOp);
				mOp = new Occupancy_Assessment.OccupancyClass.MeasureOption(Occupancy_Assessment.OccupancyClass.MeasureOptionType._enum, "Insulation Location", 1);
				currentRec.RecommendationOptions.Add(mOp);
			}
			else
			{
				u = Convert.ToDouble(mOp.OptionValue);
			}
			return u;
		}

		/// <summary>
		/// The original survey is upgraded as well as the two improvement surveys. CheckOther then
		/// runs on the occupancy data of both improvement calculations for heating oil.
		/// </summary>
		private void R(Occupancy_Assessment.OccupancyClass.Recommendation Rec)
		{
			currentRec = Rec;
			Improve.R.recCode = "R";
			Improve.R.Description = "Condensing oil boiler";
			Upgrade_R(improveSurvey);
			Upgrade_R(typicalImproveSurvey);
			Upgrade_R(originalSurvey);

			CheckOther(OccupancyImproveCalc.OccupancyData, MyEnums.HeatingEnums.HeatingFuelType.Heating_Oil);
			CheckOther(TypicalOccupancyImproveCalc.OccupancyData, MyEnums.HeatingEnums.HeatingFuelType.Heating_Oil);
			ApplyImprovement(Improve.R);
		}

		/// <summary>
		/// Leaves the main system alone when it is already a boiler or CPSU burning fuel 4. Any
		/// other system becomes a condensing oil boiler, combi or regular by cylinder size, and all
		/// habitable rooms are counted as heated.
		/// </summary>
		private void Upgrade_R(Survey_Class survey)
		{
			Heating_Class heating = survey.MainHeating[0];

			if (!((SurveyFunctions.IsBoiler(heating) | SurveyFunctions.IsCPSU(heating)) & heating.Fuel == 4))
			{
				UpdateHeating(heating, true, true);
				// The flow temperature option is recorded from this system's current value on the
				// first call, and later calls apply the stored choice.
				heating.FlowTemp = (int)SetupGDIP_R((MyEnums.HeatingEnums.FlowTemperature)heating.FlowTemp);
				if (survey.WaterHeating.CylinderSize == 1)
				{
					heating.BoilerCode = 690007;//Wet heating user condensing oil combi boiler (up to 70 kW)
				}
				else
				{
					heating.BoilerCode = 690006;//Wet heating user condensing oil regular boiler (up to 70 kW)
				}
				heating.Fuel = 4;
				survey.Age.MHeatHabRooms = survey.Age.MHabRooms;
				UpdateWater2(heating, survey.WaterHeating, true, false);
			}

			// The "Both Systems" option is added once, and only when the original survey has a
			// second main system and GDIP mode is off. Its value is therefore false when created.
			// SetupGDIP_BothSystems runs whether or not the first system was changed.
			if (originalSurvey.MainHeating[1].Present & !GDIPCalc & !currentRec.RecommendationOptions.Any(optionsList => optionsList.OptionName == "Both Systems"))
			{
				Occupancy_Assessment.OccupancyClass.MeasureOption mOp = new Occupancy_Assessment.OccupancyClass.MeasureOption(Occupancy_Assessment.OccupancyClass.MeasureOptionType._boolean, "Both Systems", GDIPCalc);
				currentRec.RecommendationOptions.Add(mOp);
			}
			SetupGDIP_BothSystems(survey.MainHeating[1]);
			
		}
		/// <summary>
		/// Returns the stored "Flow Temperature" choice through GetFlowTemp, or records the passed
		/// value as the option on the first call and returns it.
		/// </summary>
		private MyEnums.HeatingEnums.FlowTemperature SetupGDIP_R(MyEnums.HeatingEnums.FlowTemperature flowTemp)
		{
			MyEnums.HeatingEnums.FlowTemperature f = flowTemp;
			Occupancy_Assessment.OccupancyClass.MeasureOption mOp = currentRec.RecommendationOptions.Where(optionsList => optionsList.OptionName == "Flow Temperature").FirstOrDefault();
			if (mOp == null)
			{
				mOp = new Occupancy_Assessment.OccupancyClass.MeasureOption(Occupancy_Assessment.OccupancyClass.MeasureOptionType._enum, "Flow Temperature", (int)f);
				currentRec.RecommendationOptions.Add(mOp);
			}
			else
			{
				f = GetFlowTemp((int)mOp.OptionValue);
			}
			return f;
		}

		private void S(Occupancy_Assessment.OccupancyClass.Recommendation Rec)
		{
			currentRec = Rec;
			Improve.S.recCode = "S";
			Improve.S.Description = "Condensing gas boiler (no fuel switch)";
			Upgrade_S(ref improveSurvey);
			Upgrade_S(ref typicalImproveSurvey);
			Upgrade_S(ref originalSurvey);
			ApplyImprovement(Improve.S);
		}

		/// <summary>
		/// Replaces only gas (fuel 1) systems that are warm air, a gas fire, or have secondary type
		/// 1. Any other main system is left unchanged.
		/// </summary>
		private void Upgrade_S(ref Survey_Class survey)
		{
			Heating_Class heating = survey.MainHeating[0];
			bool update = false;
			if (heating.Fuel == 1)
			{
				if (SurveyFunctions.IsWarmAir(heating))
				{
					update = true;
				}
				if (SurveyFunctions.IsGasFire(heating))
				{
					update = true;
				}
				if (heating.SecondaryType == 1)
				{
					update = true;
				}
			}
			if (update)
			{
				UpdateHeating(heating, true, true);
				// The option lookup still runs so that "Flow Temperature" is recorded. Outside
				// GDIP mode the result is then overwritten with flow temperature 1.
				heating.FlowTemp = (int)SetupGDIP_S((MyEnums.HeatingEnums.FlowTemperature)heating.FlowTemp);
				if (!GDIPCalc) heating.FlowTemp = 1;
				survey.Age.MHeatHabRooms = survey.Age.MHabRooms;
				if (survey.WaterHeating.CylinderSize == 1)
				{
					heating.BoilerCode = 690002;//Wet central heating gas/LPG combination boiler (No Fuel Switch)
				}
				else
				{
					heating.BoilerCode = 690001;//Wet central heating gas/LPG regular boiler (No Fuel Switch)
				}
				UpdateWater2(heating, survey.WaterHeating, true, false);
			}
			if (originalSurvey.MainHeating[1].Present & !GDIPCalc & !currentRec.RecommendationOptions.Any(optionsList => optionsList.OptionName == "Both Systems"))
			{
				Occupancy_Assessment.OccupancyClass.MeasureOption mOp = new Occupancy_Assessment.OccupancyClass.MeasureOption(Occupancy_Assessment.OccupancyClass.MeasureOptionType._boolean, "Both Systems", GDIPCalc);
				currentRec.RecommendationOptions.Add(mOp);
			}
			SetupGDIP_BothSystems(survey.MainHeating[1]);
		}
		/// <summary>
		/// Works the same way as SetupGDIP_R: it records the current flow temperature the first
		/// time and returns the stored choice afterwards.
		/// </summary>
		private MyEnums.HeatingEnums.FlowTemperature SetupGDIP_S(MyEnums.HeatingEnums.FlowTemperature flowTemp)
		{
			MyEnums.HeatingEnums.FlowTemperature f = flowTemp;
			Occupancy_Assessment.OccupancyClass.MeasureOption mOp = currentRec.RecommendationOptions.Where(optionsList => optionsList.OptionName == "Flow Temperature").FirstOrDefault();
			if (mOp == null)
			{
				mOp = new Occupancy_Assessment.OccupancyClass.MeasureOption(Occupancy_Assessment.OccupancyClass.MeasureOptionType._enum, "Flow Temperature", (int)f);
				currentRec.RecommendationOptions.Add(mOp);
			}
			else
			{
				f = GetFlowTemp((int)mOp.OptionValue);
			}
			return f;
		}

		private void T(Occupancy_Assessment.OccupancyClass.Recommendation Rec)
		{
			currentRec = Rec;
			Improve.T.recCode = "T";
			Improve.T.Description = "Condensing gas boiler (fuel switch)";
            // The tariff override starts as the original dwelling's tariff. Upgrade_T blanks it
            // when a system in the SAP code range 401 to 422 is swapped to a single meter.
            GetDwelling.overrideTariff = OriginalSAPDwelling.MainHeating.ElectricityTariff;
			Upgrade_T(ref improveSurvey, OccupancyImproveCalc.OccupancyData);
			Upgrade_T(ref typicalImproveSurvey, TypicalOccupancyImproveCalc.OccupancyData);
			// The original survey is passed null occupancy data, so SwapToSingle and
			// TidyOtherFuels change only its meter type and heating, not any occupancy data.
			Upgrade_T(ref originalSurvey, null);
			// A gas bill marked NotPresent in the improved data is changed to NotAvailable in both
			// improvement data sets, since the dwelling now uses gas.
			if (OccupancyImproveCalc.OccupancyData.Gas.FuelBillInfo == Occupancy_Assessment.OccupancyClass.FuelBillInformation.NotPresent)
			{
				OccupancyImproveCalc.OccupancyData.Gas.FuelBillInfo = Occupancy_Assessment.OccupancyClass.FuelBillInformation.NotAvailable;
				TypicalOccupancyImproveCalc.OccupancyData.Gas.FuelBillInfo = Occupancy_Assessment.OccupancyClass.FuelBillInformation.NotAvailable;
			}
			// The flag records whether the improved survey's water heating code is 901, and it is
			// passed to both ResetFactors calls.
			dynamic b = (improveSurvey.WaterHeating.Code == 901);
			ResetFactors(OccupancyImproveCalc.OccupancyData, b);
			ResetFactors(TypicalOccupancyImproveCalc.OccupancyData, b);
			ApplyImprovement(Improve.T);
		}

		/// <summary>
		/// Switches the main system to a gas condensing boiler unless it is already a gas boiler,
		/// warm air system, gas fire or secondary type 1 on gas, or is community heating. For
		/// example, an oil boiler is switched, but a gas combi is left alone.
		/// </summary>
		private void Upgrade_T(ref Survey_Class survey, OccupancyAssessmentClasses oaData)//Gas condensing boiler fuel switch
		{
			Heating_Class heating = survey.MainHeating[0];
			bool update = true;
			if (heating.Fuel == 1)
			{
				if (SurveyFunctions.IsBoiler(heating))
				{
					update = false;
				}
				if (SurveyFunctions.IsWarmAir(heating))
				{
					update = false;
				}
				if (SurveyFunctions.IsGasFire(heating))
				{
					update = false;
				}
				if (heating.SecondaryType == 1)
				{
					update = false;
				}
			}
			if (SurveyFunctions.IsCommunity(heating))
			{
				update = false;
			}
			if (update)
			{
				// SAP codes 401 to 422 move the dwelling to a single electricity meter before the
				// fuel change.
				if (heating.SAPCode >= 401 & heating.SAPCode <= 422)
				{
					GetDwelling.overrideTariff = "";
					SwapToSingle(ref survey, oaData);
				}
				// When the dwelling has no mains gas, the change is recorded as needing a gas
				// connection, and the occupancy data marks mains gas as available.
				if (!survey.OtherDetails.MainGas)
				{
					improvementIssues.mainGasNeeded = true;
					if (oaData != null) oaData.MainsGas_Available = true;
				}
				heating.Fuel = 1;
				UpdateHeating(heating, true, true);
				heating.FlowTemp = (int)SetupGDIP_T((MyEnums.HeatingEnums.FlowTemperature)heating.FlowTemp);
				if (!GDIPCalc) heating.FlowTemp = 1;
				survey.Age.MHeatHabRooms = survey.Age.MHabRooms;
				if (survey.WaterHeating.CylinderSize == 1)
				{
					heating.BoilerCode = 690002;
				}
				else
				{
					heating.BoilerCode = 690001;
				}
				UpdateWater2(heating, survey.WaterHeating, true, false);

				// The "Both Systems" option and the second-system setup are handled here only for
				// surveys whose main system was switched.
				if (originalSurvey.MainHeating[1].Present & !GDIPCalc & !currentRec.RecommendationOptions.Any(optionsList => optionsList.OptionName == "Both Systems"))
				{
					Occupancy_Assessment.OccupancyClass.MeasureOption mOp = new Occupancy_Assessment.OccupancyClass.MeasureOption(Occupancy_Assessment.OccupancyClass.MeasureOptionType._boolean, "Both Systems", GDIPCalc);
					currentRec.RecommendationOptions.Add(mOp);
				}

				SetupGDIP_BothSystems(survey.MainHeating[1]);
				TidyOtherFuels(ref survey, oaData);
			}
		}



		/// <summary>
		/// Removes bulk, bottled or Special Condition 18 LPG entries from the occupancy data's
		/// other fuels. An entry goes only when no main, second main or secondary system in the
		/// survey uses that fuel code (2, 3 or 9) and no occupancy fuel description names it.
		/// </summary>
		private void TidyOtherFuels(ref Survey_Class survey, OccupancyAssessmentClasses oaData)
		{
			if (oaData == null) return;
			List<Occupancy_Assessment.OccupancyClass.OtherFuel> removeFuel = new List<Occupancy_Assessment.OccupancyClass.OtherFuel>();
			foreach (Occupancy_Assessment.OccupancyClass.OtherFuel fuels in oaData.OtherFuels)
			{
				if (fuels.Fuel == Occupancy_Assessment.OccupancyClass.OtherFuel.FuelType.Bulk_LPG)
				{
					if (survey.MainHeating[0].Fuel != 2 && survey.MainHeating[1].Fuel != 2 && survey.SecondaryHeating.Fuel != 2)
					{
						if (oaData.MainHeating_Fuel != "bulk LPG" && oaData.MainHeating2_Fuel != "bulk LPG" && oaData.Secondary_Fuel != "bulk LPG")
						{
							removeFuel.Add(fuels);
						}
					}
				}
				else if (fuels.Fuel == Occupancy_Assessment.OccupancyClass.OtherFuel.FuelType.Bottled_LPG)
				{
					if (survey.MainHeating[0].Fuel != 3 && survey.MainHeating[1].Fuel != 3 && survey.SecondaryHeating.Fuel != 3)
					{
						if (oaData.MainHeating_Fuel != "bottled LPG" && oaData.MainHeating2_Fuel != "bottled LPG" && oaData.Secondary_Fuel != "bottled LPG")
						{
							removeFuel.Add(fuels);
						}
					}
				}
				else if (fuels.Fuel == Occupancy_Assessment.OccupancyClass.OtherFuel.FuelType.LPG_Special_Condition_18)
				{
					if (survey.MainHeating[0].Fuel != 9 && survey.MainHeating[1].Fuel != 9 && survey.SecondaryHeating.Fuel != 9)
					{
						if (oaData.MainHeating_Fuel != "LPG subject to Special Condition 18" && oaData.MainHeating2_Fuel != "LPG subject to Special Condition 18" && oaData.Secondary_Fuel != "LPG subject to Special Condition 18")
						{
							removeFuel.Add(fuels);
						}
					}
				}
			}
			// Entries are collected first and removed after the loop, so the collection is not
			// changed while it is being enumerated.
			foreach(Occupancy_Assessment.OccupancyClass.OtherFuel osf in removeFuel)
			{
				oaData.OtherFuels.Remove(osf);
			}
		}

		/// <summary>
		/// The meter type is set even when no occupancy data is passed. The bill and factor changes
		/// apply only when occupancy data is present.
		/// </summary>
		private void SwapToSingle(ref Survey_Class survey, OccupancyAssessmentClasses oaData)
		{
			survey.OtherDetails.MeterType = 2;	//single meter
			if (oaData == null) return;
			if (oaData.Electricity.FuelBillInfo == Occupancy_Assessment.OccupancyClass.FuelBillInformation.NotPresent)
			{
				oaData.Electricity.FuelBillInfo = Occupancy_Assessment.OccupancyClass.FuelBillInformation.NotAvailable;
			}
			//make sure off peak information is cleared - this will ensure any fuel factors used are the single values aswell.
			oaData.Electricity_High.FuelBillInfo = Occupancy_Assessment.OccupancyClass.FuelBillInformation.NotPresent;
			oaData.Electricity_Low.FuelBillInfo = Occupancy_Assessment.OccupancyClass.FuelBillInformation.NotPresent;

			// A zero Box232 high-rate factor is taken to mean there are no high-rate factors to
			// copy, so the single-rate factors stay as they are.
			if (oaData.Box232_High_factor == 0) return;

			// Heating and water factors take the high-rate value only for systems using fuel 39 or
			// 99. The remaining factors below always take their high-rate value.
			if (survey.MainHeating[0].Fuel == 39 | survey.MainHeating[0].Fuel == 99)
			{
				oaData.Box211_factor = oaData.Box211_High_factor;
			}
			if (survey.MainHeating[1].Fuel == 39 | survey.MainHeating[1].Fuel == 99)
			{
				oaData.Box213_factor = oaData.Box213_High_factor;
			}
			if (survey.SecondaryHeating.Fuel == 39 | survey.SecondaryHeating.Fuel == 99)
			{
				oaData.Box215_factor = oaData.Box215_High_factor;
			}
			if (survey.WaterHeating.Fuel == 39 | survey.WaterHeating.Fuel == 99)
			{
				oaData.Box219_factor = oaData.Box219_High_factor;
			}
			oaData.Box219Imm_factor = oaData.Box219Imm_High_factor;
			oaData.Box219a_factor = oaData.Box219a_High_factor;
			oaData.Box231_factor = oaData.Box231_High_factor;
			oaData.Box232_factor = oaData.Box232_High_factor;
			oaData.Box232a_factor = oaData.Box232a_High_factor;
			oaData.Box232b_factor = oaData.Box232b_High_factor;
			
		}

		/// <summary>
		/// Works the same way as SetupGDIP_R and SetupGDIP_S for the "Flow Temperature" option of
		/// measure T.
		/// </summary>
		private MyEnums.HeatingEnums.FlowTemperature SetupGDIP_T(MyEnums.HeatingEnums.FlowTemperature flowTemp)
		{
			MyEnums.HeatingEnums.FlowTemperature f = flowTemp;
			Occupancy_Assessment.OccupancyClass.MeasureOption mOp = currentRec.RecommendationOptions.Where(optionsList => optionsList.OptionName == "Flow Temperature").FirstOrDefault();
			if (mOp == null)
			{
				mOp = new Occupancy_Assessment.OccupancyClass.MeasureOption(Occupancy_Assessment.OccupancyClass.MeasureOptionType._enum, "Flow Temperature", (int)f);
				currentRec.RecommendationOptions.Add(mOp);
			}
			else
			{
				f = GetFlowTemp((int)mOp.OptionValue);
			}
			return f;
		}

		/// <summary>
		/// Applies the flue gas heat recovery measure to the improved, typical and original
		/// surveys, then applies Improve.T2.
		/// </summary>
		private void T2(Occupancy_Assessment.OccupancyClass.Recommendation Rec)
		{
			currentRec = Rec;
			Improve.T2.recCode = "T2";
			Improve.T2.Description = "Flue gas heat recovery";
			Upgrade_T2(ref improveSurvey);
			Upgrade_T2(ref typicalImproveSurvey);
			Upgrade_T2(ref originalSurvey);
			ApplyImprovement(Improve.T2);
		}
		#endregion
    }
}
