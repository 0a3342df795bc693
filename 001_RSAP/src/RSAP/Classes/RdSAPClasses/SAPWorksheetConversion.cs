/*
 * Turns one finished 2012 worksheet calculation into the ReportsService result shape. Convert
 * stores the given Calc2012 in calcData, starts a fresh Box2012 and fills it section by section.
 * It calls one private mapper per worksheet section, and each mapper reads only
 * calcData.Calculation and returns a new target object. Monthly series pass through ConvertMonths,
 * scalars are assigned property by property, and some sections receive empty new objects instead
 * of data. Because calcData and completeResults are instance fields, Convert must run before any
 * mapper, and one instance holds one conversion at a time.
 */
using System;
using System.Collections.ObjectModel;
using RSAP.Calculation;
using RSAP.Calculation.Calculation_2012;
using RSAP.Calculation.SAP2012Classes;

namespace RSAP.Classes.RdSAPClasses
{
    /// <summary>
    /// The class does nothing beyond one-to-one property assignment: no value is rounded, scaled,
    /// validated or recomputed, so every number in the result is exactly what the calculation
    /// object held when Convert ran. Adding a worksheet box means adding it on both sides and then
    /// an assignment in the matching section mapper. Any target property left unassigned keeps
    /// whatever its own constructor gives it.
    /// </summary>
    internal class SAPWorksheetConversion
    {
        /// <summary>
        /// This is the result being filled by Convert. Each call reassigns it to a new Box2012, so
        /// nothing from an earlier conversion carries into the next; the initializer here only
        /// matters until the first call.
        /// </summary>
        private ReportsService.Box2012 completeResults = new ReportsService.Box2012();

        /// <summary>
        /// This is the source shared by every section mapper, each of which reads
        /// calcData.Calculation rather than a parameter. Convert overwrites it before any mapper
        /// runs; the default Calc2012 made here is only what a mapper would see if it were called
        /// without Convert first.
        /// </summary>
        private Calc2012 calcData = new Calc2012();

        /// <summary>
        /// Returns a report result for myCalc by running the section mappers and assigning each
        /// return value to the matching Box2012 property. If myCalc is null, the first mapper,
        /// Dimensions, throws NullReferenceException as soon as it reads calcData.Calculation, and
        /// nothing is returned. Calls with different inputs stay independent because both fields
        /// are reset first, but overlapping calls on one instance would share those fields.
        /// </summary>
        public ReportsService.Box2012 Convert(Calc2012 myCalc)
        {
            // This assignment must come first, because every mapper below reads this field. Moving
            // it later would map the previous input or the default instance instead of myCalc.
            calcData = myCalc;
            // Each call gets a fresh target. Without it, a conversion that throws part-way would
            // leave the field holding sections from the previous call mixed with sections from
            // this one.
            completeResults = new ReportsService.Box2012();
            // The catch only rethrows with throw;, which keeps the original stack trace. An
            // exception from any mapper therefore reaches the caller unchanged and the return
            // below is skipped, leaving completeResults with only the sections assigned before the
            // failure.
            try
            {
                //Dimensions
                completeResults.Dimensions = Dimensions();

                //Ventilation
                completeResults.Ventilation = Ventilation();

                //HeatLoss
                completeResults.HeatLoss = HeatLoss();

                //Water-heating
                completeResults.Water_heating = Water_heating();

                //FGHRS
                completeResults.Water_heating.FGHRS = new ReportsService.FGHRS2012();
                // These three child objects are set through completeResults.Water_heating, so they
                // must follow the line that stores Water_heating(). Placed earlier, they would act
                // on whatever the fresh Box2012 held there, or throw if that is null.
                // Water_heating() never sets FGHRS, Solar or WWHRS itself, so all three come out
                // as empty default objects.
                completeResults.Water_heating.Solar = new ReportsService.Solar_Water2012();
                // Like Solar and FGHRS, WWHRS takes no values from calcData; report code reading
                // it sees only what the WWHRS2012 constructor sets.
                completeResults.Water_heating.WWHRS = new ReportsService.WWHRS2012();

                //Internal Gains
                completeResults.Internal_gains = Internal_Gains();

                //Solar gains
                completeResults.Solar_gains = Solar_gains();

                //Mean Internal
                completeResults.Mean_Int_Temp = Mean_Int_Temp();
                // No mapper exists for this section. It receives a new empty
                // Space_cooling_requirement2012, as Fabric_Energy_Efficiency does below, so any
                // values the calculation holds for these two sections do not reach the result.
                completeResults.Space_cooling_requirement = new ReportsService.Space_cooling_requirement2012();

                //Fabric efficiency
                completeResults.Fabric_Energy_Efficiency = new ReportsService.Fabric_Energy_Efficiency2012();

                //Heating requirement
                completeResults.Space_heating_requirement = Space_heating_requirement();
                // Each mapper reads only calcData and writes only the new object it returns, so
                // apart from the water heating children above, the order of these calls does not
                // change the result. Energy_Requirements_9a and Energy_Requirements_9b read
                // separate source sections and can be reordered freely.
                completeResults.Energy_Requirements_9a = Energy_Requirements_9a();
                completeResults.Energy_Requirements_9b = Energy_Requirements_9b();

                //Fuel costs 10a
                completeResults.Fuel_costs_10a = Fuel_costs_10a();

                //Fuel costs 10b
                completeResults.Fuel_costs_10b = Fuel_costs_10b();

                //SAP rating 11a
                completeResults.SAP_rating_11a = SAP_rating_11a();
                // Each rating section gets its own mapper call, so 11a and 11b are filled from
                // their own source sections even though their shapes match.
                completeResults.SAP_rating_11b = SAP_rating_11b();

                //CO2 12a
                completeResults.CO2_Emissions_12a = CO2_Emissions_12a();
                completeResults.CO2_Emissions_12b = CO2_Emissions_12b();

                //Primary Energy 13a
                completeResults.Primary_Energy_13a = Primary_Energy_13a();
                // Primary_Energy_13b repeats the CO2_Emissions_12b box names but reads them from
                // calcData.Calculation.Primary_Energy_13b. The two target objects therefore share
                // names, not values.
                completeResults.Primary_Energy_13b = Primary_Energy_13b();
                // Renewable is not mapped from calcData; it receives a new empty Renewable2012, so
                // the result carries only that type's constructor defaults here.
                completeResults.Renewable = new ReportsService.Renewable2012();

                //Actual
                completeResults.Actual_costs_10a = Actual_costs_10a();
                // The actual-cost sections follow the Fuel_costs_10a and Fuel_costs_10b layouts
                // but read from Actual_costs_10a and Actual_costs_10b. They also carry a few
                // properties the fuel-cost mappers lack, namely Box249Water, HeatingCost and
                // Box349Water.
                completeResults.Actual_costs_10b = Actual_costs_10b();

                // AssessmentLZC2012 is likewise set to a new empty object and not taken from the
                // calculation.
                completeResults.AssessmentLZC2012 = new ReportsService.AssessmentLZC_2012();
            }
            catch
            { throw; }

            // This is reached only if every mapper returned. A later Convert call assigns a new
            // object to the field and does not alter the result already handed to this caller.
            return completeResults;
        }



        #region "2012 Classes"

        /// <summary>
        /// Builds a report-side twelve-value monthly set from a calculation-side one, pairing M01
        /// with M1 through M12 with M12, with no reordering or arithmetic. For example, a source
        /// whose M03 is 41.7 yields a target whose M3 is 41.7. Every _m property in the mappers
        /// below goes through here, so a change in how months move between the two types belongs in
        /// this method. A null source throws NullReferenceException at the first read of M01.
        /// </summary>
        private ReportsService.Months ConvertMonths(RSAP.Calculation.SAP2012Classes.Months myMonths)
        {
            // Every call makes a new target, so two _m properties never end up with one shared
            // target Months, even when they are mapped from the same source.
            ReportsService.Months myNewMonths = new ReportsService.Months();
            // Source names are zero-padded (M01) and target names are not (M1); only the spelling
            // differs, and the month index is the same.
            myNewMonths.M1 = myMonths.M01;
            myNewMonths.M2 = myMonths.M02;
            myNewMonths.M3 = myMonths.M03;
            myNewMonths.M4 = myMonths.M04;
            myNewMonths.M5 = myMonths.M05;
            myNewMonths.M6 = myMonths.M06;
            myNewMonths.M7 = myMonths.M07;
            myNewMonths.M8 = myMonths.M08;
            myNewMonths.M9 = myMonths.M09;
            myNewMonths.M10 = myMonths.M10;
            myNewMonths.M11 = myMonths.M11;
            myNewMonths.M12 = myMonths.M12;
            return myNewMonths;
        }

        /// <summary>
        /// Maps the dimensions section. Box4 and Box5 are assigned directly, and each source floor
        /// entry becomes one new FloorDims with its Area, Height and Volume. The output keeps the
        /// source order and length: a source with floors of area 50 then 45 gives Dims two entries
        /// with Area 50 then 45. Volume is carried over as stored, not recomputed from Area and
        /// Height.
        /// </summary>
        private ReportsService.Dimensions2012 Dimensions()
        {
            ReportsService.Dimensions2012 newDims = new ReportsService.Dimensions2012();

            newDims.Box4 = calcData.Calculation.Dimensions.Box4;
            newDims.Box5 = calcData.Calculation.Dimensions.Box5;


            // The list is always created, even for zero floors, so an empty source gives an empty,
            // non-null Dims that report code can enumerate without a null check.
            newDims.Dims = new ObservableCollection<ReportsService.Dimensions2012.FloorDims>();
            // A null source list makes this foreach throw NullReferenceException, which ends the
            // whole Convert call.
            foreach (RSAP.Calculation.SAP2012Classes.Dimensions2012.FloorDims val in calcData.Calculation.Dimensions.Dimensions)
            {
                // Source and target FloorDims are different nested types, so each floor needs a
                // new target instance; the source entry cannot be added to Dims directly.
                ReportsService.Dimensions2012.FloorDims newDim = new ReportsService.Dimensions2012.FloorDims();
                newDim.Area = val.Area;
                newDim.Height = val.Height;
                newDim.Volume = val.Volume;
                newDims.Dims.Add(newDim);
            }
            return newDims;
        }

        /// <summary>
        /// Maps the ventilation section. Scalar boxes from Box6a to Box23c are assigned directly,
        /// and the monthly series go through ConvertMonths. Where a box has both forms, as Box22,
        /// Box22a and Box22b do, the scalar and the monthly set are assigned separately from their
        /// own source properties. No total is derived here from the twelve months.
        /// </summary>
        private ReportsService.Ventilation2012 Ventilation()
        {
            ReportsService.Ventilation2012 newVent = new ReportsService.Ventilation2012();
            newVent.Box6a = calcData.Calculation.Ventilation.Box6a;
            newVent.Box6b = calcData.Calculation.Ventilation.Box6b;
            newVent.Box7a = calcData.Calculation.Ventilation.Box7a;
            newVent.Box7b = calcData.Calculation.Ventilation.Box7b;
            newVent.Box7c = calcData.Calculation.Ventilation.Box7c;
            newVent.Box8 = calcData.Calculation.Ventilation.Box8;
            newVent.Box9 = calcData.Calculation.Ventilation.Box9;
            newVent.Box10 = calcData.Calculation.Ventilation.Box10;
            newVent.Box11 = calcData.Calculation.Ventilation.Box11;
            newVent.Box12 = calcData.Calculation.Ventilation.Box12;
            newVent.Box13 = calcData.Calculation.Ventilation.Box13;
            newVent.Box14 = calcData.Calculation.Ventilation.Box14;
            newVent.Box15 = calcData.Calculation.Ventilation.Box15;
            newVent.Box16 = calcData.Calculation.Ventilation.Box16;
            newVent.Box17 = calcData.Calculation.Ventilation.Box17;
            newVent.Box18 = calcData.Calculation.Ventilation.Box18;
            newVent.Box19 = calcData.Calculation.Ventilation.Box19;
            newVent.Box20 = calcData.Calculation.Ventilation.Box20;
            newVent.Box21 = calcData.Calculation.Ventilation.Box21;
            newVent.Box22_m = ConvertMonths(calcData.Calculation.Ventilation.Box22_m);
            newVent.Box22 = calcData.Calculation.Ventilation.Box22;
            newVent.Box22a_m = ConvertMonths(calcData.Calculation.Ventilation.Box22a_m);
            newVent.Box22a = calcData.Calculation.Ventilation.Box22a;
            newVent.Box22b_m = ConvertMonths(calcData.Calculation.Ventilation.Box22b_m);
            newVent.Box22b = calcData.Calculation.Ventilation.Box22b;
            newVent.Box23a = calcData.Calculation.Ventilation.Box23a;
            newVent.Box23b = calcData.Calculation.Ventilation.Box23b;
            newVent.Box23c = calcData.Calculation.Ventilation.Box23c;
            // Box24a_m to Box24d_m are four separate monthly sets. Each is mapped whether or not
            // the calculation used it, so an unused one reaches the result with whatever the
            // source held.
            newVent.Box24a_m = ConvertMonths(calcData.Calculation.Ventilation.Box24a_m);
            newVent.Box24b_m = ConvertMonths(calcData.Calculation.Ventilation.Box24b_m);
            newVent.Box24c_m = ConvertMonths(calcData.Calculation.Ventilation.Box24c_m);
            newVent.Box24d_m = ConvertMonths(calcData.Calculation.Ventilation.Box24d_m);
            newVent.Box25_m = ConvertMonths(calcData.Calculation.Ventilation.Box25_m);
            return newVent;
        }

        /// <summary>
        /// Maps the heat loss section. Box28 to Box30 and their lettered forms come as HL and HC
        /// pairs, each half assigned to the same-named target property. Box26 to Box27a carry only
        /// HL, and Box32a to Box32e only HC. Box38 to Box41 follow as monthly sets.
        /// </summary>
        private ReportsService.HeatLoss2012 HeatLoss()
        {
            ReportsService.HeatLoss2012 newHL = new ReportsService.HeatLoss2012();
            newHL.Box26HL = calcData.Calculation.HeatLoss.Box26HL;
            newHL.Box27HL = calcData.Calculation.HeatLoss.Box27HL;
            newHL.Box27aHL = calcData.Calculation.HeatLoss.Box27aHL;
            newHL.Box28HL = calcData.Calculation.HeatLoss.Box28HL;
            newHL.Box28HC = calcData.Calculation.HeatLoss.Box28HC;
            newHL.Box28aHL = calcData.Calculation.HeatLoss.Box28aHL;
            newHL.Box28aHC = calcData.Calculation.HeatLoss.Box28aHC;
            newHL.Box28bHL = calcData.Calculation.HeatLoss.Box28bHL;
            newHL.Box28bHC = calcData.Calculation.HeatLoss.Box28bHC;
            newHL.Box29HL = calcData.Calculation.HeatLoss.Box29HL;
            newHL.Box29HC = calcData.Calculation.HeatLoss.Box29HC;
            newHL.Box29aHL = calcData.Calculation.HeatLoss.Box29aHL;
            newHL.Box29aHC = calcData.Calculation.HeatLoss.Box29aHC;
            newHL.Box30HL = calcData.Calculation.HeatLoss.Box30HL;
            newHL.Box30HC = calcData.Calculation.HeatLoss.Box30HC;

            // Box31 and Box33 to Box37 have no HL or HC suffix and map as single values. Box32
            // splits into one HL value and the HC values Box32HC and Box32aHC to Box32eHC.
            newHL.Box31 = calcData.Calculation.HeatLoss.Box31;
            newHL.Box32HC = calcData.Calculation.HeatLoss.Box32HC;
            newHL.Box32HL = calcData.Calculation.HeatLoss.Box32HL;
            newHL.Box32aHC = calcData.Calculation.HeatLoss.Box32aHC;
            newHL.Box32bHC = calcData.Calculation.HeatLoss.Box32bHC;
            newHL.Box32cHC = calcData.Calculation.HeatLoss.Box32cHC;
            newHL.Box32dHC = calcData.Calculation.HeatLoss.Box32dHC;
            newHL.Box32eHC = calcData.Calculation.HeatLoss.Box32eHC;
            newHL.Box33 = calcData.Calculation.HeatLoss.Box33;
            newHL.Box34 = calcData.Calculation.HeatLoss.Box34;
            newHL.Box35 = calcData.Calculation.HeatLoss.Box35;
            newHL.Box36 = calcData.Calculation.HeatLoss.Box36;
            newHL.Box37 = calcData.Calculation.HeatLoss.Box37;

            // From here the section switches to monthly sets. Box38_m and Box41_m have no scalar
            // partner, while Box39 and Box40 are mapped in both forms, each from its own source
            // property.
            newHL.Box38_m = ConvertMonths(calcData.Calculation.HeatLoss.Box38_m);
            newHL.Box39_m = ConvertMonths(calcData.Calculation.HeatLoss.Box39_m);
            newHL.Box39 = calcData.Calculation.HeatLoss.Box39;
            newHL.Box40_m = ConvertMonths(calcData.Calculation.HeatLoss.Box40_m);
            newHL.Box40 = calcData.Calculation.HeatLoss.Box40;
            newHL.Box41_m = ConvertMonths(calcData.Calculation.HeatLoss.Box41_m);

            return newHL;
        }

        /// <summary>
        /// Maps the water heating section from Box42 to Box65, sending each _m set through
        /// ConvertMonths and assigning the rest directly. It does not set FGHRS, Solar or WWHRS on
        /// the returned object; Convert fills those afterwards. Box64 appears in two forms, the
        /// plain Box64_m/Box64 pair and the Imm pair Box64_mImm/Box64Imm, and the two are mapped
        /// independently.
        /// </summary>
        private ReportsService.Water_heating2012 Water_heating()
        {
            ReportsService.Water_heating2012 newWH = new ReportsService.Water_heating2012();
            newWH.Box42 = calcData.Calculation.Water_heating.Box42;
            newWH.Box43 = calcData.Calculation.Water_heating.Box43;
            newWH.Box44_m = ConvertMonths(calcData.Calculation.Water_heating.Box44_m);
            newWH.Box44 = calcData.Calculation.Water_heating.Box44;
            newWH.Box45_m = ConvertMonths(calcData.Calculation.Water_heating.Box45_m);
            newWH.Box45 = calcData.Calculation.Water_heating.Box45;
            newWH.Box46_m = ConvertMonths(calcData.Calculation.Water_heating.Box46_m);
            newWH.Box47 = calcData.Calculation.Water_heating.Box47;
            newWH.Box48 = calcData.Calculation.Water_heating.Box48;
            newWH.Box49 = calcData.Calculation.Water_heating.Box49;
            newWH.Box50 = calcData.Calculation.Water_heating.Box50;
            newWH.Box51 = calcData.Calculation.Water_heating.Box51;
            newWH.Box52 = calcData.Calculation.Water_heating.Box52;
            newWH.Box53 = calcData.Calculation.Water_heating.Box53;
            newWH.Box54 = calcData.Calculation.Water_heating.Box54;
            newWH.Box55 = calcData.Calculation.Water_heating.Box55;
            newWH.Box56_m = ConvertMonths(calcData.Calculation.Water_heating.Box56_m);
            newWH.Box57_m = ConvertMonths(calcData.Calculation.Water_heating.Box57_m);
            newWH.Box58 = calcData.Calculation.Water_heating.Box58;
            newWH.Box59_m = ConvertMonths(calcData.Calculation.Water_heating.Box59_m);
            newWH.Box60 = calcData.Calculation.Water_heating.Box60;
            newWH.Box61_m = ConvertMonths(calcData.Calculation.Water_heating.Box61_m);
            newWH.Box62_m = ConvertMonths(calcData.Calculation.Water_heating.Box62_m);
            newWH.Box63_m = ConvertMonths(calcData.Calculation.Water_heating.Box63_m);
            newWH.Box64_m = ConvertMonths(calcData.Calculation.Water_heating.Box64_m);
            newWH.Box64 = calcData.Calculation.Water_heating.Box64;
            // The Imm forms are separate source properties and are not derived here from Box64_m.
            // Both pairs reach the result exactly as the calculation stored them.
            newWH.Box64_mImm = ConvertMonths(calcData.Calculation.Water_heating.Box64_mImm);
            newWH.Box64Imm = calcData.Calculation.Water_heating.Box64Imm;
            newWH.Box65_m = ConvertMonths(calcData.Calculation.Water_heating.Box65_m);

            return newWH;
        }

        /// <summary>
        /// Maps the internal gains section, which in this mapping is monthly only: Box66_m to
        /// Box73_m plus Box72a_m, each through ConvertMonths. There is no annual value to assign,
        /// so a report wanting one must sum the twelve target values itself; for example, twelve
        /// months of 300 sum to 3600.
        /// </summary>
        private ReportsService.Internal_gains2012 Internal_Gains()
        {
            ReportsService.Internal_gains2012 newGains = new ReportsService.Internal_gains2012();
            newGains.Box66_m = ConvertMonths(calcData.Calculation.Internal_gains.Box66_m);
            newGains.Box67_m = ConvertMonths(calcData.Calculation.Internal_gains.Box67_m);
            newGains.Box68_m = ConvertMonths(calcData.Calculation.Internal_gains.Box68_m);
            newGains.Box69_m = ConvertMonths(calcData.Calculation.Internal_gains.Box69_m);
            newGains.Box70_m = ConvertMonths(calcData.Calculation.Internal_gains.Box70_m);
            newGains.Box71_m = ConvertMonths(calcData.Calculation.Internal_gains.Box71_m);
            newGains.Box72_m = ConvertMonths(calcData.Calculation.Internal_gains.Box72_m);
            newGains.Box72a_m = ConvertMonths(calcData.Calculation.Internal_gains.Box72a_m);
            newGains.Box73_m = ConvertMonths(calcData.Calculation.Internal_gains.Box73_m);

            return newGains;
        }

        /// <summary>
        /// Maps the solar gains section, again monthly only: eleven sets from Box74_m to Box84_m,
        /// each converted by its own ConvertMonths call and none combined with another.
        /// </summary>
        private ReportsService.Solar_gains2012 Solar_gains()
        {
            ReportsService.Solar_gains2012 newSolar = new ReportsService.Solar_gains2012();
            newSolar.Box74_m = ConvertMonths(calcData.Calculation.Solar_gains.Box74_m);
            newSolar.Box75_m = ConvertMonths(calcData.Calculation.Solar_gains.Box75_m);
            newSolar.Box76_m = ConvertMonths(calcData.Calculation.Solar_gains.Box76_m);
            newSolar.Box77_m = ConvertMonths(calcData.Calculation.Solar_gains.Box77_m);
            newSolar.Box78_m = ConvertMonths(calcData.Calculation.Solar_gains.Box78_m);
            newSolar.Box79_m = ConvertMonths(calcData.Calculation.Solar_gains.Box79_m);
            newSolar.Box80_m = ConvertMonths(calcData.Calculation.Solar_gains.Box80_m);
            newSolar.Box81_m = ConvertMonths(calcData.Calculation.Solar_gains.Box81_m);
            newSolar.Box82_m = ConvertMonths(calcData.Calculation.Solar_gains.Box82_m);
            newSolar.Box83_m = ConvertMonths(calcData.Calculation.Solar_gains.Box83_m);
            newSolar.Box84_m = ConvertMonths(calcData.Calculation.Solar_gains.Box84_m);

            return newSolar;
        }

        /// <summary>
        /// Maps the mean internal temperature section. Box85, Box91 and Box93b are single values,
        /// and the other nine properties (Box86_m to Box90_m, Box92_m, Box93_m, Box93a_m and
        /// Box93c_m) are monthly sets.
        /// </summary>
        private ReportsService.Mean_Int_Temp2012 Mean_Int_Temp()
        {
            ReportsService.Mean_Int_Temp2012 newMIT = new ReportsService.Mean_Int_Temp2012();
            newMIT.Box85 = calcData.Calculation.Mean_Int_Temp.Box85;
            newMIT.Box86_m = ConvertMonths(calcData.Calculation.Mean_Int_Temp.Box86_m);
            newMIT.Box87_m = ConvertMonths(calcData.Calculation.Mean_Int_Temp.Box87_m);
            newMIT.Box88_m = ConvertMonths(calcData.Calculation.Mean_Int_Temp.Box88_m);
            newMIT.Box89_m = ConvertMonths(calcData.Calculation.Mean_Int_Temp.Box89_m);
            newMIT.Box90_m = ConvertMonths(calcData.Calculation.Mean_Int_Temp.Box90_m);
            newMIT.Box91 = calcData.Calculation.Mean_Int_Temp.Box91;
            newMIT.Box92_m = ConvertMonths(calcData.Calculation.Mean_Int_Temp.Box92_m);
            newMIT.Box93_m = ConvertMonths(calcData.Calculation.Mean_Int_Temp.Box93_m);
            newMIT.Box93a_m = ConvertMonths(calcData.Calculation.Mean_Int_Temp.Box93a_m);
            newMIT.Box93b = calcData.Calculation.Mean_Int_Temp.Box93b;
            newMIT.Box93c_m = ConvertMonths(calcData.Calculation.Mean_Int_Temp.Box93c_m);

            return newMIT;
        }

        /// <summary>
        /// Maps the space heating requirement section: five monthly sets from Box94_m to Box98_m,
        /// then Box98 and Box99 as single values. Box98 is assigned from its own source property
        /// rather than summed from the converted Box98_m. If the calculation's total and months
        /// disagree, the result shows both as given.
        /// </summary>
        private ReportsService.Space_heating_requirement2012 Space_heating_requirement()
        {
            ReportsService.Space_heating_requirement2012 newSHRequirement = new ReportsService.Space_heating_requirement2012();
            newSHRequirement.Box94_m = ConvertMonths(calcData.Calculation.Space_heating_requirement.Box94_m);
            newSHRequirement.Box95_m = ConvertMonths(calcData.Calculation.Space_heating_requirement.Box95_m);
            newSHRequirement.Box96_m = ConvertMonths(calcData.Calculation.Space_heating_requirement.Box96_m);
            newSHRequirement.Box97_m = ConvertMonths(calcData.Calculation.Space_heating_requirement.Box97_m);
            newSHRequirement.Box98_m = ConvertMonths(calcData.Calculation.Space_heating_requirement.Box98_m);
            newSHRequirement.Box98 = calcData.Calculation.Space_heating_requirement.Box98;
            newSHRequirement.Box99 = calcData.Calculation.Space_heating_requirement.Box99;

            return newSHRequirement;
        }

        /// <summary>
        /// Maps energy requirements section 9a. Several boxes travel as families that must stay
        /// together. Some have a main value plus _corrected and _factor siblings (Box211, Box213,
        /// Box215, Box219, Box219Imm, Box231, Box232 and its lettered forms). Others have a value
        /// plus an Uncorrected sibling (Box206, Box207, Box216). Each member is assigned from the
        /// same-named source property, so the relation between them is whatever the calculation
        /// left.
        /// </summary>
        private ReportsService.Energy_Requirements_9a2012 Energy_Requirements_9a()
        {
            ReportsService.Energy_Requirements_9a2012 newEnergyReqs = new ReportsService.Energy_Requirements_9a2012();
            newEnergyReqs.Box201 = calcData.Calculation.Energy_Requirements_9a.Box201;
            newEnergyReqs.Box202 = calcData.Calculation.Energy_Requirements_9a.Box202;
            newEnergyReqs.Box203 = calcData.Calculation.Energy_Requirements_9a.Box203;
            newEnergyReqs.Box204 = calcData.Calculation.Energy_Requirements_9a.Box204;
            newEnergyReqs.Box205 = calcData.Calculation.Energy_Requirements_9a.Box205;
            //206
            newEnergyReqs.Box206 = calcData.Calculation.Energy_Requirements_9a.Box206;
            newEnergyReqs.Box206Uncorrected = calcData.Calculation.Energy_Requirements_9a.Box206Uncorrected;
            newEnergyReqs.Box207 = calcData.Calculation.Energy_Requirements_9a.Box207;
            newEnergyReqs.Box207Uncorrected = calcData.Calculation.Energy_Requirements_9a.Box207Uncorrected;
            //208
            newEnergyReqs.Box208 = calcData.Calculation.Energy_Requirements_9a.Box208;
            newEnergyReqs.Box209 = calcData.Calculation.Energy_Requirements_9a.Box209;
            // Box210_m and Box212_m are monthly only. Box211, Box213 and Box215 each have a
            // monthly set, a scalar, and the corrected and factor pair.
            newEnergyReqs.Box210_m = ConvertMonths(calcData.Calculation.Energy_Requirements_9a.Box210_m);
            //211
            newEnergyReqs.Box211_m = ConvertMonths(calcData.Calculation.Energy_Requirements_9a.Box211_m);
            newEnergyReqs.Box211 = calcData.Calculation.Energy_Requirements_9a.Box211;
            newEnergyReqs.Box211_corrected = calcData.Calculation.Energy_Requirements_9a.Box211_corrected;
            newEnergyReqs.Box211_factor = calcData.Calculation.Energy_Requirements_9a.Box211_factor;
            newEnergyReqs.Box212_m = ConvertMonths(calcData.Calculation.Energy_Requirements_9a.Box212_m);
            //213
            newEnergyReqs.Box213_m = ConvertMonths(calcData.Calculation.Energy_Requirements_9a.Box213_m);
            newEnergyReqs.Box213 = calcData.Calculation.Energy_Requirements_9a.Box213;
            newEnergyReqs.Box213_corrected = calcData.Calculation.Energy_Requirements_9a.Box213_corrected;
            newEnergyReqs.Box213_factor = calcData.Calculation.Energy_Requirements_9a.Box213_factor;
            newEnergyReqs.Box214_m = ConvertMonths(calcData.Calculation.Energy_Requirements_9a.Box214_m);
            //215
            newEnergyReqs.Box215_m = ConvertMonths(calcData.Calculation.Energy_Requirements_9a.Box215_m);
            newEnergyReqs.Box215 = calcData.Calculation.Energy_Requirements_9a.Box215;
            newEnergyReqs.Box215_corrected = calcData.Calculation.Energy_Requirements_9a.Box215_corrected;
            newEnergyReqs.Box215_factor = calcData.Calculation.Energy_Requirements_9a.Box215_factor;
            //216
            newEnergyReqs.Box216 = calcData.Calculation.Energy_Requirements_9a.Box216;
            newEnergyReqs.Box216Uncorrected = calcData.Calculation.Energy_Requirements_9a.Box216Uncorrected;
            //217
            newEnergyReqs.Box217_m = ConvertMonths(calcData.Calculation.Energy_Requirements_9a.Box217_m);
            // Box217 appears only as monthly sets, a plain one and an Imm one. Box219 has both
            // forms in plain and Imm variants, eight properties in all.
            newEnergyReqs.Box217_mImm = ConvertMonths(calcData.Calculation.Energy_Requirements_9a.Box217_mImm);
            //218
            newEnergyReqs.Box218_m = ConvertMonths(calcData.Calculation.Energy_Requirements_9a.Box218_m);
            newEnergyReqs.Box219_m = ConvertMonths(calcData.Calculation.Energy_Requirements_9a.Box219_m);
            newEnergyReqs.Box219 = calcData.Calculation.Energy_Requirements_9a.Box219;
            newEnergyReqs.Box219_corrected = calcData.Calculation.Energy_Requirements_9a.Box219_corrected;
            newEnergyReqs.Box219_factor = calcData.Calculation.Energy_Requirements_9a.Box219_factor;
            newEnergyReqs.Box219_mImm = ConvertMonths(calcData.Calculation.Energy_Requirements_9a.Box219_mImm);
            newEnergyReqs.Box219Imm = calcData.Calculation.Energy_Requirements_9a.Box219Imm;
            newEnergyReqs.Box219Imm_corrected = calcData.Calculation.Energy_Requirements_9a.Box219Imm_corrected;
            newEnergyReqs.Box219Imm_factor = calcData.Calculation.Energy_Requirements_9a.Box219Imm_factor;
            newEnergyReqs.Box220_m = ConvertMonths(calcData.Calculation.Energy_Requirements_9a.Box220_m);
            newEnergyReqs.Box221_m = ConvertMonths(calcData.Calculation.Energy_Requirements_9a.Box221_m);
            newEnergyReqs.Box221 = calcData.Calculation.Energy_Requirements_9a.Box221;
            //230
            newEnergyReqs.Box230a = calcData.Calculation.Energy_Requirements_9a.Box230a;
            newEnergyReqs.Box230b = calcData.Calculation.Energy_Requirements_9a.Box230b;
            newEnergyReqs.Box230c = calcData.Calculation.Energy_Requirements_9a.Box230c;
            newEnergyReqs.Box230d = calcData.Calculation.Energy_Requirements_9a.Box230d;
            newEnergyReqs.Box230e = calcData.Calculation.Energy_Requirements_9a.Box230e;
            newEnergyReqs.Box230f = calcData.Calculation.Energy_Requirements_9a.Box230f;
            newEnergyReqs.Box230g = calcData.Calculation.Energy_Requirements_9a.Box230g;
            newEnergyReqs.Box230h = calcData.Calculation.Energy_Requirements_9a.Box230h;
            newEnergyReqs.Box231 = calcData.Calculation.Energy_Requirements_9a.Box231;
            newEnergyReqs.Box231_corrected = calcData.Calculation.Energy_Requirements_9a.Box231_corrected;
            newEnergyReqs.Box231_factor = calcData.Calculation.Energy_Requirements_9a.Box231_factor;
            newEnergyReqs.Box232 = calcData.Calculation.Energy_Requirements_9a.Box232;
            newEnergyReqs.Box232_corrected = calcData.Calculation.Energy_Requirements_9a.Box232_corrected;
            newEnergyReqs.Box232_factor = calcData.Calculation.Energy_Requirements_9a.Box232_factor;
            newEnergyReqs.Box232a = calcData.Calculation.Energy_Requirements_9a.Box232a;
            newEnergyReqs.Box232a_corrected = calcData.Calculation.Energy_Requirements_9a.Box232a_corrected;
            newEnergyReqs.Box232a_factor = calcData.Calculation.Energy_Requirements_9a.Box232a_factor;
            newEnergyReqs.Box232b = calcData.Calculation.Energy_Requirements_9a.Box232b;
            newEnergyReqs.Box232b_corrected = calcData.Calculation.Energy_Requirements_9a.Box232b_corrected;
            newEnergyReqs.Box232b_factor = calcData.Calculation.Energy_Requirements_9a.Box232b_factor;
            newEnergyReqs.Box232c = calcData.Calculation.Energy_Requirements_9a.Box232c;
            newEnergyReqs.Box232c_corrected = calcData.Calculation.Energy_Requirements_9a.Box232c_corrected;
            newEnergyReqs.Box232c_factor = calcData.Calculation.Energy_Requirements_9a.Box232c_factor;
            newEnergyReqs.Box232e = calcData.Calculation.Energy_Requirements_9a.Box232e;
            newEnergyReqs.Box232e_corrected = calcData.Calculation.Energy_Requirements_9a.Box232e_corrected;
            newEnergyReqs.Box232e_factor = calcData.Calculation.Energy_Requirements_9a.Box232e_factor;
            //235
            newEnergyReqs.Box235 = calcData.Calculation.Energy_Requirements_9a.Box235;
            newEnergyReqs.Box235a = calcData.Calculation.Energy_Requirements_9a.Box235a;

            return newEnergyReqs;
        }

        /// <summary>
        /// Maps energy requirements section 9b, which uses 300-range box numbers. Many boxes come
        /// in plain and W-suffixed pairs (Box303a to Box303e, Box306, Box310a to Box310e, Box313),
        /// and both halves are assigned from same-named source properties. Lettered runs such as
        /// Box304a to Box304e and Box307a to Box307e are five separate values each.
        /// </summary>
        private ReportsService.Energy_Requirements_9b2012 Energy_Requirements_9b()
        {
            ReportsService.Energy_Requirements_9b2012 newEnergyReqs = new ReportsService.Energy_Requirements_9b2012();
            //301
            newEnergyReqs.Box301 = calcData.Calculation.Energy_Requirements_9b.Box301;
            //302
            newEnergyReqs.Box302 = calcData.Calculation.Energy_Requirements_9b.Box302;
            //303a
            newEnergyReqs.Box303a = calcData.Calculation.Energy_Requirements_9b.Box303a;
            newEnergyReqs.Box303b = calcData.Calculation.Energy_Requirements_9b.Box303b;
            newEnergyReqs.Box303c = calcData.Calculation.Energy_Requirements_9b.Box303c;
            newEnergyReqs.Box303d = calcData.Calculation.Energy_Requirements_9b.Box303d;
            newEnergyReqs.Box303e = calcData.Calculation.Energy_Requirements_9b.Box303e;
            newEnergyReqs.Box303aW = calcData.Calculation.Energy_Requirements_9b.Box303aW;
            newEnergyReqs.Box303bW = calcData.Calculation.Energy_Requirements_9b.Box303bW;
            newEnergyReqs.Box303cW = calcData.Calculation.Energy_Requirements_9b.Box303cW;
            newEnergyReqs.Box303dW = calcData.Calculation.Energy_Requirements_9b.Box303dW;
            newEnergyReqs.Box303eW = calcData.Calculation.Energy_Requirements_9b.Box303eW;
            //304
            newEnergyReqs.Box304a = calcData.Calculation.Energy_Requirements_9b.Box304a;
            newEnergyReqs.Box304b = calcData.Calculation.Energy_Requirements_9b.Box304b;
            newEnergyReqs.Box304c = calcData.Calculation.Energy_Requirements_9b.Box304c;
            newEnergyReqs.Box304d = calcData.Calculation.Energy_Requirements_9b.Box304d;
            newEnergyReqs.Box304e = calcData.Calculation.Energy_Requirements_9b.Box304e;
            //305
            newEnergyReqs.Box305 = calcData.Calculation.Energy_Requirements_9b.Box305;
            newEnergyReqs.Box305a = calcData.Calculation.Energy_Requirements_9b.Box305a;
            //306
            newEnergyReqs.Box306 = calcData.Calculation.Energy_Requirements_9b.Box306;
            newEnergyReqs.Box306W = calcData.Calculation.Energy_Requirements_9b.Box306W;
            //307
            newEnergyReqs.Box307a = calcData.Calculation.Energy_Requirements_9b.Box307a;
            newEnergyReqs.Box307b = calcData.Calculation.Energy_Requirements_9b.Box307b;
            newEnergyReqs.Box307c = calcData.Calculation.Energy_Requirements_9b.Box307c;
            newEnergyReqs.Box307d = calcData.Calculation.Energy_Requirements_9b.Box307d;
            newEnergyReqs.Box307e = calcData.Calculation.Energy_Requirements_9b.Box307e;
            //308
            newEnergyReqs.Box308 = calcData.Calculation.Energy_Requirements_9b.Box308;
            newEnergyReqs.Box309 = calcData.Calculation.Energy_Requirements_9b.Box309;
            //310a
            newEnergyReqs.Box310a = calcData.Calculation.Energy_Requirements_9b.Box310a;
            newEnergyReqs.Box310b = calcData.Calculation.Energy_Requirements_9b.Box310b;
            newEnergyReqs.Box310c = calcData.Calculation.Energy_Requirements_9b.Box310c;
            newEnergyReqs.Box310d = calcData.Calculation.Energy_Requirements_9b.Box310d;
            newEnergyReqs.Box310e = calcData.Calculation.Energy_Requirements_9b.Box310e;
            newEnergyReqs.Box310aW = calcData.Calculation.Energy_Requirements_9b.Box310aW;
            newEnergyReqs.Box310bW = calcData.Calculation.Energy_Requirements_9b.Box310bW;
            newEnergyReqs.Box310cW = calcData.Calculation.Energy_Requirements_9b.Box310cW;
            newEnergyReqs.Box310dW = calcData.Calculation.Energy_Requirements_9b.Box310dW;
            newEnergyReqs.Box310eW = calcData.Calculation.Energy_Requirements_9b.Box310eW;
            //311
            newEnergyReqs.Box311 = calcData.Calculation.Energy_Requirements_9b.Box311;
            //312
            newEnergyReqs.Box312 = calcData.Calculation.Energy_Requirements_9b.Box312;
            //313
            newEnergyReqs.Box313 = calcData.Calculation.Energy_Requirements_9b.Box313;
            newEnergyReqs.Box313W = calcData.Calculation.Energy_Requirements_9b.Box313W;
            //314
            newEnergyReqs.Box314 = calcData.Calculation.Energy_Requirements_9b.Box314;
            //315
            newEnergyReqs.Box315 = calcData.Calculation.Energy_Requirements_9b.Box315;
            //330a
            newEnergyReqs.Box330a = calcData.Calculation.Energy_Requirements_9b.Box330a;
            newEnergyReqs.Box330b = calcData.Calculation.Energy_Requirements_9b.Box330b;
            newEnergyReqs.Box330g = calcData.Calculation.Energy_Requirements_9b.Box330g;

            //331
            newEnergyReqs.Box331 = calcData.Calculation.Energy_Requirements_9b.Box331;
            //332
            newEnergyReqs.Box332 = calcData.Calculation.Energy_Requirements_9b.Box332;

            return newEnergyReqs;
        }

        /// <summary>
        /// Maps fuel costs section 10a. Most rows come as a P-suffixed value followed by its plain
        /// partner, from Box240P/Box240 through Box250P/Box250. Box243, Box244, Box251 and Box255
        /// are single values. Nothing is multiplied or added here, so any relation between a P
        /// value and its partner is whatever the calculation stored.
        /// </summary>
        private ReportsService.Fuel_costs_10a2012 Fuel_costs_10a()
        {
            ReportsService.Fuel_costs_10a2012 newFC = new ReportsService.Fuel_costs_10a2012();
            //240
            newFC.Box240P = calcData.Calculation.Fuel_costs_10a.Box240P;
            newFC.Box240 = calcData.Calculation.Fuel_costs_10a.Box240;
            //241
            newFC.Box241P = calcData.Calculation.Fuel_costs_10a.Box241P;
            newFC.Box241 = calcData.Calculation.Fuel_costs_10a.Box241;
            //242
            newFC.Box242P = calcData.Calculation.Fuel_costs_10a.Box242P;
            newFC.Box242 = calcData.Calculation.Fuel_costs_10a.Box242;
            newFC.Box243 = calcData.Calculation.Fuel_costs_10a.Box243;
            newFC.Box244 = calcData.Calculation.Fuel_costs_10a.Box244;
            //245
            newFC.Box245P = calcData.Calculation.Fuel_costs_10a.Box245P;
            newFC.Box245 = calcData.Calculation.Fuel_costs_10a.Box245;
            //246
            newFC.Box246P = calcData.Calculation.Fuel_costs_10a.Box246P;
            newFC.Box246 = calcData.Calculation.Fuel_costs_10a.Box246;
            //247
            newFC.Box247P = calcData.Calculation.Fuel_costs_10a.Box247P;
            newFC.Box247 = calcData.Calculation.Fuel_costs_10a.Box247;
            // Box247PImm and Box247Imm form a second pair beside Box247P and Box247, and are
            // assigned independently of it.
            newFC.Box247PImm = calcData.Calculation.Fuel_costs_10a.Box247PImm;
            newFC.Box247Imm = calcData.Calculation.Fuel_costs_10a.Box247Imm;
            //248
            newFC.Box248P = calcData.Calculation.Fuel_costs_10a.Box248P;
            newFC.Box248 = calcData.Calculation.Fuel_costs_10a.Box248;
            //249
            newFC.Box249P = calcData.Calculation.Fuel_costs_10a.Box249P;
            newFC.Box249 = calcData.Calculation.Fuel_costs_10a.Box249;
            //250
            newFC.Box250P = calcData.Calculation.Fuel_costs_10a.Box250P;
            newFC.Box250 = calcData.Calculation.Fuel_costs_10a.Box250;
            newFC.Box250a = calcData.Calculation.Fuel_costs_10a.Box250a;
            newFC.Box250b = calcData.Calculation.Fuel_costs_10a.Box250b;
            newFC.Box250c = calcData.Calculation.Fuel_costs_10a.Box250c;
            newFC.Box250e = calcData.Calculation.Fuel_costs_10a.Box250e;
            //251
            newFC.Box251 = calcData.Calculation.Fuel_costs_10a.Box251;
            //255
            newFC.Box255 = calcData.Calculation.Fuel_costs_10a.Box255;

            return newFC;
        }

        /// <summary>
        /// Maps fuel costs section 10b, laid out like 10a with 300-range boxes. It has lettered
        /// P/plain pairs Box340a to Box340e and Box342a to Box342e, and single P/plain pairs Box341
        /// and Box345 to Box350. Box343, Box344, Box351 and Box355 are single values. Unlike 10a,
        /// this mapping has no Imm pair.
        /// </summary>
        private ReportsService.Fuel_costs_10b2012 Fuel_costs_10b()
        {
            ReportsService.Fuel_costs_10b2012 newFC = new ReportsService.Fuel_costs_10b2012();
            //340a
            newFC.Box340aP = calcData.Calculation.Fuel_costs_10b.Box340aP;
            newFC.Box340a = calcData.Calculation.Fuel_costs_10b.Box340a;
            newFC.Box340bP = calcData.Calculation.Fuel_costs_10b.Box340bP;
            newFC.Box340b = calcData.Calculation.Fuel_costs_10b.Box340b;
            newFC.Box340cP = calcData.Calculation.Fuel_costs_10b.Box340cP;
            newFC.Box340c = calcData.Calculation.Fuel_costs_10b.Box340c;
            newFC.Box340dP = calcData.Calculation.Fuel_costs_10b.Box340dP;
            newFC.Box340d = calcData.Calculation.Fuel_costs_10b.Box340d;
            newFC.Box340eP = calcData.Calculation.Fuel_costs_10b.Box340eP;
            newFC.Box340e = calcData.Calculation.Fuel_costs_10b.Box340e;
            //341
            newFC.Box341P = calcData.Calculation.Fuel_costs_10b.Box341P;
            newFC.Box341 = calcData.Calculation.Fuel_costs_10b.Box341;
            //342
            newFC.Box342aP = calcData.Calculation.Fuel_costs_10b.Box342aP;
            newFC.Box342a = calcData.Calculation.Fuel_costs_10b.Box342a;
            newFC.Box342bP = calcData.Calculation.Fuel_costs_10b.Box342bP;
            newFC.Box342b = calcData.Calculation.Fuel_costs_10b.Box342b;
            newFC.Box342cP = calcData.Calculation.Fuel_costs_10b.Box342cP;
            newFC.Box342c = calcData.Calculation.Fuel_costs_10b.Box342c;
            newFC.Box342dP = calcData.Calculation.Fuel_costs_10b.Box342dP;
            newFC.Box342d = calcData.Calculation.Fuel_costs_10b.Box342d;
            newFC.Box342eP = calcData.Calculation.Fuel_costs_10b.Box342eP;
            newFC.Box342e = calcData.Calculation.Fuel_costs_10b.Box342e;
            newFC.Box343 = calcData.Calculation.Fuel_costs_10b.Box343;
            newFC.Box344 = calcData.Calculation.Fuel_costs_10b.Box344;
            //345
            newFC.Box345P = calcData.Calculation.Fuel_costs_10b.Box345P;
            newFC.Box345 = calcData.Calculation.Fuel_costs_10b.Box345;
            //346
            newFC.Box346P = calcData.Calculation.Fuel_costs_10b.Box346P;
            newFC.Box346 = calcData.Calculation.Fuel_costs_10b.Box346;
            //347
            newFC.Box347P = calcData.Calculation.Fuel_costs_10b.Box347P;
            newFC.Box347 = calcData.Calculation.Fuel_costs_10b.Box347;
            //348
            newFC.Box348P = calcData.Calculation.Fuel_costs_10b.Box348P;
            newFC.Box348 = calcData.Calculation.Fuel_costs_10b.Box348;
            //349
            newFC.Box349P = calcData.Calculation.Fuel_costs_10b.Box349P;
            newFC.Box349 = calcData.Calculation.Fuel_costs_10b.Box349;
            //350
            newFC.Box350P = calcData.Calculation.Fuel_costs_10b.Box350P;
            newFC.Box350 = calcData.Calculation.Fuel_costs_10b.Box350;
            //351
            newFC.Box351 = calcData.Calculation.Fuel_costs_10b.Box351;
            //355
            newFC.Box355 = calcData.Calculation.Fuel_costs_10b.Box355;

            return newFC;
        }

        /// <summary>
        /// Maps rating section 11a as three single values, Box256 to Box258, with no conversion or
        /// rounding. Whatever precision the calculation kept is what the result gets.
        /// </summary>
        private ReportsService.SAP_rating_11a2012 SAP_rating_11a()
        {
            ReportsService.SAP_rating_11a2012 newSAPRating = new ReportsService.SAP_rating_11a2012();
            //256
            newSAPRating.Box256 = calcData.Calculation.SAP_rating_11a.Box256;
            //257
            newSAPRating.Box257 = calcData.Calculation.SAP_rating_11a.Box257;
            //258
            newSAPRating.Box258 = calcData.Calculation.SAP_rating_11a.Box258;

            return newSAPRating;
        }

        /// <summary>
        /// Has the same shape as SAP_rating_11a for the boxes Box356 to Box358, read from
        /// SAP_rating_11b rather than 11a.
        /// </summary>
        private ReportsService.SAP_rating_11b2012 SAP_rating_11b()
        {
            ReportsService.SAP_rating_11b2012 newSAPRating = new ReportsService.SAP_rating_11b2012();
            //356
            newSAPRating.Box356 = calcData.Calculation.SAP_rating_11b.Box356;
            //357
            newSAPRating.Box357 = calcData.Calculation.SAP_rating_11b.Box357;
            //358
            newSAPRating.Box358 = calcData.Calculation.SAP_rating_11b.Box358;

            return newSAPRating;
        }

        /// <summary>
        /// Maps CO2 emissions section 12a. Most boxes from Box261 to Box268 come as an E-suffixed
        /// value and its plain partner; Box264 adds an Imm pair, and Box265 has no E form. CF,
        /// EIValue and EIBand follow and are assigned as given, so EIBand is not worked out here
        /// from EIValue.
        /// </summary>
        private ReportsService.CO2_Emissions_12a2012 CO2_Emissions_12a()
        {
            ReportsService.CO2_Emissions_12a2012 newCO2 = new ReportsService.CO2_Emissions_12a2012();
            //261
            newCO2.Box261E = calcData.Calculation.CO2_Emissions_12a.Box261E;
            newCO2.Box261 = calcData.Calculation.CO2_Emissions_12a.Box261;
            newCO2.Box262E = calcData.Calculation.CO2_Emissions_12a.Box262E;
            newCO2.Box262 = calcData.Calculation.CO2_Emissions_12a.Box262;
            newCO2.Box263E = calcData.Calculation.CO2_Emissions_12a.Box263E;
            newCO2.Box263 = calcData.Calculation.CO2_Emissions_12a.Box263;
            //264
            newCO2.Box264E = calcData.Calculation.CO2_Emissions_12a.Box264E;
            newCO2.Box264 = calcData.Calculation.CO2_Emissions_12a.Box264;
            newCO2.Box264EImm = calcData.Calculation.CO2_Emissions_12a.Box264EImm;
            newCO2.Box264Imm = calcData.Calculation.CO2_Emissions_12a.Box264Imm;
            newCO2.Box265 = calcData.Calculation.CO2_Emissions_12a.Box265;
            newCO2.Box266E = calcData.Calculation.CO2_Emissions_12a.Box266E;
            newCO2.Box266 = calcData.Calculation.CO2_Emissions_12a.Box266;
            newCO2.Box267E = calcData.Calculation.CO2_Emissions_12a.Box267E;
            newCO2.Box267 = calcData.Calculation.CO2_Emissions_12a.Box267;
            //268E
            newCO2.Box268E = calcData.Calculation.CO2_Emissions_12a.Box268E;
            newCO2.Box268 = calcData.Calculation.CO2_Emissions_12a.Box268;
            //272
            newCO2.Box272 = calcData.Calculation.CO2_Emissions_12a.Box272;
            //273
            newCO2.Box273 = calcData.Calculation.CO2_Emissions_12a.Box273;
            //274
            newCO2.Box274 = calcData.Calculation.CO2_Emissions_12a.Box274;
            // CF, EIValue and EIBand sit outside the numbered boxes but come from the same source
            // section and are assigned the same way.
            newCO2.CF = calcData.Calculation.CO2_Emissions_12a.CF;
            newCO2.EIValue = calcData.Calculation.CO2_Emissions_12a.EIValue;
            newCO2.EIBand = calcData.Calculation.CO2_Emissions_12a.EIBand;

            return newCO2;
        }

        /// <summary>
        /// Maps CO2 emissions section 12b in three runs. The first run is the plain boxes Box361 to
        /// Box372, and the second is the same boxes with a W suffix. The third covers the trailing
        /// boxes Box373 to Box385, then CF, EI, EIRating and EIBand. In the first two runs, Box363
        /// to Box366 each come as En, E and plain values, and Box367 adds lettered parts a to e
        /// plus Box367_E.
        /// </summary>
        private ReportsService.CO2_Emissions_12b2012 CO2_Emissions_12b()
        {
            ReportsService.CO2_Emissions_12b2012 newCO2 = new ReportsService.CO2_Emissions_12b2012();
            //361
            newCO2.Box361 = calcData.Calculation.CO2_Emissions_12b.Box361;
            newCO2.Box362 = calcData.Calculation.CO2_Emissions_12b.Box362;
            //363
            newCO2.Box363En = calcData.Calculation.CO2_Emissions_12b.Box363En;
            newCO2.Box363E = calcData.Calculation.CO2_Emissions_12b.Box363E;
            newCO2.Box363 = calcData.Calculation.CO2_Emissions_12b.Box363;
            newCO2.Box364En = calcData.Calculation.CO2_Emissions_12b.Box364En;
            newCO2.Box364E = calcData.Calculation.CO2_Emissions_12b.Box364E;
            newCO2.Box364 = calcData.Calculation.CO2_Emissions_12b.Box364;
            newCO2.Box365En = calcData.Calculation.CO2_Emissions_12b.Box365En;
            newCO2.Box365E = calcData.Calculation.CO2_Emissions_12b.Box365E;
            newCO2.Box365 = calcData.Calculation.CO2_Emissions_12b.Box365;
            newCO2.Box366En = calcData.Calculation.CO2_Emissions_12b.Box366En;
            newCO2.Box366E = calcData.Calculation.CO2_Emissions_12b.Box366E;
            newCO2.Box366 = calcData.Calculation.CO2_Emissions_12b.Box366;
            newCO2.Box367a = calcData.Calculation.CO2_Emissions_12b.Box367a;
            newCO2.Box367b = calcData.Calculation.CO2_Emissions_12b.Box367b;
            newCO2.Box367c = calcData.Calculation.CO2_Emissions_12b.Box367c;
            newCO2.Box367d = calcData.Calculation.CO2_Emissions_12b.Box367d;
            newCO2.Box367e = calcData.Calculation.CO2_Emissions_12b.Box367e;
            newCO2.Box367_E = calcData.Calculation.CO2_Emissions_12b.Box367_E;
            newCO2.Box367 = calcData.Calculation.CO2_Emissions_12b.Box367;
            newCO2.Box368E = calcData.Calculation.CO2_Emissions_12b.Box368E;
            newCO2.Box368 = calcData.Calculation.CO2_Emissions_12b.Box368;
            newCO2.Box369E = calcData.Calculation.CO2_Emissions_12b.Box369E;
            newCO2.Box369 = calcData.Calculation.CO2_Emissions_12b.Box369;
            newCO2.Box370E = calcData.Calculation.CO2_Emissions_12b.Box370E;
            newCO2.Box370 = calcData.Calculation.CO2_Emissions_12b.Box370;
            newCO2.Box371E = calcData.Calculation.CO2_Emissions_12b.Box371E;
            newCO2.Box371 = calcData.Calculation.CO2_Emissions_12b.Box371;
            newCO2.Box372E = calcData.Calculation.CO2_Emissions_12b.Box372E;
            newCO2.Box372 = calcData.Calculation.CO2_Emissions_12b.Box372;

            // This starts the W run, which repeats the names above with W appended in the same
            // order. Adding a box to one run and not the other leaves the result showing it in
            // only one run.
            newCO2.Box361W = calcData.Calculation.CO2_Emissions_12b.Box361W;
            newCO2.Box362W = calcData.Calculation.CO2_Emissions_12b.Box362W;
            //363W
            newCO2.Box363EnW = calcData.Calculation.CO2_Emissions_12b.Box363EnW;
            newCO2.Box363EW = calcData.Calculation.CO2_Emissions_12b.Box363EW;
            newCO2.Box363W = calcData.Calculation.CO2_Emissions_12b.Box363W;
            newCO2.Box364EnW = calcData.Calculation.CO2_Emissions_12b.Box364EnW;
            newCO2.Box364EW = calcData.Calculation.CO2_Emissions_12b.Box364EW;
            newCO2.Box364W = calcData.Calculation.CO2_Emissions_12b.Box364W;
            newCO2.Box365EnW = calcData.Calculation.CO2_Emissions_12b.Box365EnW;
            newCO2.Box365EW = calcData.Calculation.CO2_Emissions_12b.Box365EW;
            newCO2.Box365W = calcData.Calculation.CO2_Emissions_12b.Box365W;
            newCO2.Box366EnW = calcData.Calculation.CO2_Emissions_12b.Box366EnW;
            newCO2.Box366EW = calcData.Calculation.CO2_Emissions_12b.Box366EW;
            newCO2.Box366W = calcData.Calculation.CO2_Emissions_12b.Box366W;
            newCO2.Box367aW = calcData.Calculation.CO2_Emissions_12b.Box367aW;
            newCO2.Box367bW = calcData.Calculation.CO2_Emissions_12b.Box367bW;
            newCO2.Box367cW = calcData.Calculation.CO2_Emissions_12b.Box367cW;
            newCO2.Box367dW = calcData.Calculation.CO2_Emissions_12b.Box367dW;
            newCO2.Box367eW = calcData.Calculation.CO2_Emissions_12b.Box367eW;
            newCO2.Box367_EW = calcData.Calculation.CO2_Emissions_12b.Box367_EW;
            newCO2.Box367W = calcData.Calculation.CO2_Emissions_12b.Box367W;
            newCO2.Box368EW = calcData.Calculation.CO2_Emissions_12b.Box368EW;
            newCO2.Box368W = calcData.Calculation.CO2_Emissions_12b.Box368W;
            newCO2.Box369EW = calcData.Calculation.CO2_Emissions_12b.Box369EW;
            newCO2.Box369W = calcData.Calculation.CO2_Emissions_12b.Box369W;
            newCO2.Box370EW = calcData.Calculation.CO2_Emissions_12b.Box370EW;
            newCO2.Box370W = calcData.Calculation.CO2_Emissions_12b.Box370W;
            newCO2.Box371EW = calcData.Calculation.CO2_Emissions_12b.Box371EW;
            newCO2.Box371W = calcData.Calculation.CO2_Emissions_12b.Box371W;
            newCO2.Box372EW = calcData.Calculation.CO2_Emissions_12b.Box372EW;
            newCO2.Box372W = calcData.Calculation.CO2_Emissions_12b.Box372W;

            // In the trailing run, Box373 and Box376 are single values, Box374, Box375 and Box377
            // to Box379 are E/plain pairs, and Box383 to Box385 follow as single values.
            newCO2.Box373 = calcData.Calculation.CO2_Emissions_12b.Box373;
            newCO2.Box374E = calcData.Calculation.CO2_Emissions_12b.Box374E;
            newCO2.Box374 = calcData.Calculation.CO2_Emissions_12b.Box374;
            newCO2.Box375E = calcData.Calculation.CO2_Emissions_12b.Box375E;
            newCO2.Box375 = calcData.Calculation.CO2_Emissions_12b.Box375;
            newCO2.Box376 = calcData.Calculation.CO2_Emissions_12b.Box376;
            newCO2.Box377E = calcData.Calculation.CO2_Emissions_12b.Box377E;
            newCO2.Box377 = calcData.Calculation.CO2_Emissions_12b.Box377;
            newCO2.Box378E = calcData.Calculation.CO2_Emissions_12b.Box378E;
            newCO2.Box378 = calcData.Calculation.CO2_Emissions_12b.Box378;
            newCO2.Box379E = calcData.Calculation.CO2_Emissions_12b.Box379E;
            newCO2.Box379 = calcData.Calculation.CO2_Emissions_12b.Box379;
            newCO2.Box383 = calcData.Calculation.CO2_Emissions_12b.Box383;
            newCO2.Box384 = calcData.Calculation.CO2_Emissions_12b.Box384;
            newCO2.Box385 = calcData.Calculation.CO2_Emissions_12b.Box385;
            // CF, EI, EIRating and EIBand are assigned directly; EIRating and EIBand are not
            // derived from EI in this method.
            newCO2.CF = calcData.Calculation.CO2_Emissions_12b.CF;
            newCO2.EI = calcData.Calculation.CO2_Emissions_12b.EI;
            newCO2.EIRating = calcData.Calculation.CO2_Emissions_12b.EIRating;
            newCO2.EIBand = calcData.Calculation.CO2_Emissions_12b.EIBand;
            return newCO2;
        }

        /// <summary>
        /// Maps primary energy section 13a with the same box names as CO2_Emissions_12a, from
        /// Box261E to Box273 and including the Box264 Imm pair. The values are read from
        /// Primary_Energy_13a, so equal names in the two target objects hold unrelated values. This
        /// mapping ends at Box273.
        /// </summary>
        private ReportsService.Primary_Energy_13a2012 Primary_Energy_13a()
        {
            ReportsService.Primary_Energy_13a2012 newPE = new ReportsService.Primary_Energy_13a2012();
            //261E
            newPE.Box261E = calcData.Calculation.Primary_Energy_13a.Box261E;
            newPE.Box261 = calcData.Calculation.Primary_Energy_13a.Box261;
            newPE.Box262E = calcData.Calculation.Primary_Energy_13a.Box262E;
            newPE.Box262 = calcData.Calculation.Primary_Energy_13a.Box262;
            newPE.Box263E = calcData.Calculation.Primary_Energy_13a.Box263E;
            newPE.Box263 = calcData.Calculation.Primary_Energy_13a.Box263;
            //264
            newPE.Box264E = calcData.Calculation.Primary_Energy_13a.Box264E;
            newPE.Box264 = calcData.Calculation.Primary_Energy_13a.Box264;
            newPE.Box264EImm = calcData.Calculation.Primary_Energy_13a.Box264EImm;
            newPE.Box264Imm = calcData.Calculation.Primary_Energy_13a.Box264Imm;
            newPE.Box265 = calcData.Calculation.Primary_Energy_13a.Box265;
            newPE.Box266E = calcData.Calculation.Primary_Energy_13a.Box266E;
            newPE.Box266 = calcData.Calculation.Primary_Energy_13a.Box266;
            newPE.Box267E = calcData.Calculation.Primary_Energy_13a.Box267E;
            newPE.Box267 = calcData.Calculation.Primary_Energy_13a.Box267;
            newPE.Box268E = calcData.Calculation.Primary_Energy_13a.Box268E;
            newPE.Box268 = calcData.Calculation.Primary_Energy_13a.Box268;
            //272
            newPE.Box272 = calcData.Calculation.Primary_Energy_13a.Box272;
            //273
            newPE.Box273 = calcData.Calculation.Primary_Energy_13a.Box273;

            return newPE;
        }

        /// <summary>
        /// Maps primary energy section 13b using the 12b layout: a plain run Box361 to Box372, a W
        /// run with the same names plus W, and a trailing run from Box373 to Box383. Every value
        /// comes from Primary_Energy_13b, so a report placing 12b and 13b side by side shows two
        /// independent sets under matching names.
        /// </summary>
        private ReportsService.Primary_Energy_13b2012 Primary_Energy_13b()
        {
            ReportsService.Primary_Energy_13b2012 newPE = new ReportsService.Primary_Energy_13b2012();
            //361
            newPE.Box361 = calcData.Calculation.Primary_Energy_13b.Box361;
            newPE.Box362 = calcData.Calculation.Primary_Energy_13b.Box362;
            //363
            newPE.Box363En = calcData.Calculation.Primary_Energy_13b.Box363En;
            newPE.Box363E = calcData.Calculation.Primary_Energy_13b.Box363E;
            newPE.Box363 = calcData.Calculation.Primary_Energy_13b.Box363;
            newPE.Box364En = calcData.Calculation.Primary_Energy_13b.Box364En;
            newPE.Box364E = calcData.Calculation.Primary_Energy_13b.Box364E;
            newPE.Box364 = calcData.Calculation.Primary_Energy_13b.Box364;
            newPE.Box365En = calcData.Calculation.Primary_Energy_13b.Box365En;
            newPE.Box365E = calcData.Calculation.Primary_Energy_13b.Box365E;
            newPE.Box365 = calcData.Calculation.Primary_Energy_13b.Box365;
            newPE.Box366En = calcData.Calculation.Primary_Energy_13b.Box366En;
            newPE.Box366E = calcData.Calculation.Primary_Energy_13b.Box366E;
            newPE.Box366 = calcData.Calculation.Primary_Energy_13b.Box366;
            newPE.Box367a = calcData.Calculation.Primary_Energy_13b.Box367a;
            newPE.Box367b = calcData.Calculation.Primary_Energy_13b.Box367b;
            newPE.Box367c = calcData.Calculation.Primary_Energy_13b.Box367c;
            newPE.Box367d = calcData.Calculation.Primary_Energy_13b.Box367d;
            newPE.Box367e = calcData.Calculation.Primary_Energy_13b.Box367e;
            newPE.Box367_E = calcData.Calculation.Primary_Energy_13b.Box367_E;
            newPE.Box367 = calcData.Calculation.Primary_Energy_13b.Box367;
            newPE.Box368E = calcData.Calculation.Primary_Energy_13b.Box368E;
            newPE.Box368 = calcData.Calculation.Primary_Energy_13b.Box368;
            newPE.Box369E = calcData.Calculation.Primary_Energy_13b.Box369E;
            newPE.Box369 = calcData.Calculation.Primary_Energy_13b.Box369;
            newPE.Box370E = calcData.Calculation.Primary_Energy_13b.Box370E;
            newPE.Box370 = calcData.Calculation.Primary_Energy_13b.Box370;
            newPE.Box371E = calcData.Calculation.Primary_Energy_13b.Box371E;
            newPE.Box371 = calcData.Calculation.Primary_Energy_13b.Box371;
            newPE.Box372E = calcData.Calculation.Primary_Energy_13b.Box372E;
            newPE.Box372 = calcData.Calculation.Primary_Energy_13b.Box372;

            // This W run for 13b follows the same order as the plain run above, with each W
            // property assigned from its same-named source property.
            newPE.Box361W = calcData.Calculation.Primary_Energy_13b.Box361W;
            newPE.Box362W = calcData.Calculation.Primary_Energy_13b.Box362W;
            //363W
            newPE.Box363EnW = calcData.Calculation.Primary_Energy_13b.Box363EnW;
            newPE.Box363EW = calcData.Calculation.Primary_Energy_13b.Box363EW;
            newPE.Box363W = calcData.Calculation.Primary_Energy_13b.Box363W;
            newPE.Box364EnW = calcData.Calculation.Primary_Energy_13b.Box364EnW;
            newPE.Box364EW = calcData.Calculation.Primary_Energy_13b.Box364EW;
            newPE.Box364W = calcData.Calculation.Primary_Energy_13b.Box364W;
            newPE.Box365EnW = calcData.Calculation.Primary_Energy_13b.Box365EnW;
            newPE.Box365EW = calcData.Calculation.Primary_Energy_13b.Box365EW;
            newPE.Box365W = calcData.Calculation.Primary_Energy_13b.Box365W;
            newPE.Box366EnW = calcData.Calculation.Primary_Energy_13b.Box366EnW;
            newPE.Box366EW = calcData.Calculation.Primary_Energy_13b.Box366EW;
            newPE.Box366W = calcData.Calculation.Primary_Energy_13b.Box366W;
            newPE.Box367aW = calcData.Calculation.Primary_Energy_13b.Box367aW;
            newPE.Box367bW = calcData.Calculation.Primary_Energy_13b.Box367bW;
            newPE.Box367cW = calcData.Calculation.Primary_Energy_13b.Box367cW;
            newPE.Box367dW = calcData.Calculation.Primary_Energy_13b.Box367dW;
            newPE.Box367eW = calcData.Calculation.Primary_Energy_13b.Box367eW;
            newPE.Box367_EW = calcData.Calculation.Primary_Energy_13b.Box367_EW;
            newPE.Box367W = calcData.Calculation.Primary_Energy_13b.Box367W;
            newPE.Box368EW = calcData.Calculation.Primary_Energy_13b.Box368EW;
            newPE.Box368W = calcData.Calculation.Primary_Energy_13b.Box368W;
            newPE.Box369EW = calcData.Calculation.Primary_Energy_13b.Box369EW;
            newPE.Box369W = calcData.Calculation.Primary_Energy_13b.Box369W;
            newPE.Box370EW = calcData.Calculation.Primary_Energy_13b.Box370EW;
            newPE.Box370W = calcData.Calculation.Primary_Energy_13b.Box370W;
            newPE.Box371EW = calcData.Calculation.Primary_Energy_13b.Box371EW;
            newPE.Box371W = calcData.Calculation.Primary_Energy_13b.Box371W;
            newPE.Box372EW = calcData.Calculation.Primary_Energy_13b.Box372EW;
            newPE.Box372W = calcData.Calculation.Primary_Energy_13b.Box372W;

            newPE.Box373 = calcData.Calculation.Primary_Energy_13b.Box373;
            newPE.Box374E = calcData.Calculation.Primary_Energy_13b.Box374E;
            newPE.Box374 = calcData.Calculation.Primary_Energy_13b.Box374;
            newPE.Box375E = calcData.Calculation.Primary_Energy_13b.Box375E;
            newPE.Box375 = calcData.Calculation.Primary_Energy_13b.Box375;
            newPE.Box376 = calcData.Calculation.Primary_Energy_13b.Box376;
            newPE.Box377E = calcData.Calculation.Primary_Energy_13b.Box377E;
            newPE.Box377 = calcData.Calculation.Primary_Energy_13b.Box377;
            newPE.Box378E = calcData.Calculation.Primary_Energy_13b.Box378E;
            newPE.Box378 = calcData.Calculation.Primary_Energy_13b.Box378;
            newPE.Box379E = calcData.Calculation.Primary_Energy_13b.Box379E;
            newPE.Box379 = calcData.Calculation.Primary_Energy_13b.Box379;
            newPE.Box383 = calcData.Calculation.Primary_Energy_13b.Box383;

            return newPE;
        }

        #endregion

        /// <summary>
        /// Maps actual costs section 10a, which follows the Fuel_costs_10a layout box for box but
        /// reads from Actual_costs_10a and writes an Actual_costs_10a2012. It adds two properties
        /// the fuel-cost mapper lacks: Box249Water beside the Box249 pair, and HeatingCost at the
        /// end. Because the two mappers are near copies, a box added to the fuel-cost section
        /// reaches this one only if it is also assigned here.
        /// </summary>
        private ReportsService.Actual_costs_10a2012 Actual_costs_10a()
        {
            ReportsService.Actual_costs_10a2012 newFC = new ReportsService.Actual_costs_10a2012();
            //240
            newFC.Box240P = calcData.Calculation.Actual_costs_10a.Box240P;
            newFC.Box240 = calcData.Calculation.Actual_costs_10a.Box240;
            //241
            newFC.Box241P = calcData.Calculation.Actual_costs_10a.Box241P;
            newFC.Box241 = calcData.Calculation.Actual_costs_10a.Box241;
            //242
            newFC.Box242P = calcData.Calculation.Actual_costs_10a.Box242P;
            newFC.Box242 = calcData.Calculation.Actual_costs_10a.Box242;
            newFC.Box243 = calcData.Calculation.Actual_costs_10a.Box243;
            newFC.Box244 = calcData.Calculation.Actual_costs_10a.Box244;
            //245
            newFC.Box245P = calcData.Calculation.Actual_costs_10a.Box245P;
            newFC.Box245 = calcData.Calculation.Actual_costs_10a.Box245;
            //246
            newFC.Box246P = calcData.Calculation.Actual_costs_10a.Box246P;
            newFC.Box246 = calcData.Calculation.Actual_costs_10a.Box246;
            //247
            newFC.Box247P = calcData.Calculation.Actual_costs_10a.Box247P;
            newFC.Box247 = calcData.Calculation.Actual_costs_10a.Box247;
            newFC.Box247PImm = calcData.Calculation.Actual_costs_10a.Box247PImm;
            newFC.Box247Imm = calcData.Calculation.Actual_costs_10a.Box247Imm;
            //248
            newFC.Box248P = calcData.Calculation.Actual_costs_10a.Box248P;
            newFC.Box248 = calcData.Calculation.Actual_costs_10a.Box248;
            //249
            newFC.Box249P = calcData.Calculation.Actual_costs_10a.Box249P;
            newFC.Box249 = calcData.Calculation.Actual_costs_10a.Box249;
            // Box249Water is a third Box249 property found only in this section; it is assigned
            // from the source like the P and plain values around it.
            newFC.Box249Water = calcData.Calculation.Actual_costs_10a.Box249Water;
            //250
            newFC.Box250P = calcData.Calculation.Actual_costs_10a.Box250P;
            newFC.Box250 = calcData.Calculation.Actual_costs_10a.Box250;
            newFC.Box250a = calcData.Calculation.Actual_costs_10a.Box250a;
            newFC.Box250b = calcData.Calculation.Actual_costs_10a.Box250b;
            newFC.Box250c = calcData.Calculation.Actual_costs_10a.Box250c;
            newFC.Box250e = calcData.Calculation.Actual_costs_10a.Box250e;
            //251
            newFC.Box251 = calcData.Calculation.Actual_costs_10a.Box251;
            //255
            newFC.Box255 = calcData.Calculation.Actual_costs_10a.Box255;
            // HeatingCost is the one property in this section without a box number, and it is
            // assigned as given.
            newFC.HeatingCost = calcData.Calculation.Actual_costs_10a.HeatingCost;

            return newFC;
        }

        /// <summary>
        /// Maps actual costs section 10b along the Fuel_costs_10b layout, reading from
        /// Actual_costs_10b. Its only addition over that mapper is Box349Water beside the Box349
        /// pair.
        /// </summary>
        private ReportsService.Actual_costs_10b2012 Actual_costs_10b()
        {
            ReportsService.Actual_costs_10b2012 newFC = new ReportsService.Actual_costs_10b2012();
            //340a
            newFC.Box340aP = calcData.Calculation.Actual_costs_10b.Box340aP;
            newFC.Box340a = calcData.Calculation.Actual_costs_10b.Box340a;
            newFC.Box340bP = calcData.Calculation.Actual_costs_10b.Box340bP;
            newFC.Box340b = calcData.Calculation.Actual_costs_10b.Box340b;
            newFC.Box340cP = calcData.Calculation.Actual_costs_10b.Box340cP;
            newFC.Box340c = calcData.Calculation.Actual_costs_10b.Box340c;
            newFC.Box340dP = calcData.Calculation.Actual_costs_10b.Box340dP;
            newFC.Box340d = calcData.Calculation.Actual_costs_10b.Box340d;
            newFC.Box340eP = calcData.Calculation.Actual_costs_10b.Box340eP;
            newFC.Box340e = calcData.Calculation.Actual_costs_10b.Box340e;
            //341
            newFC.Box341P = calcData.Calculation.Actual_costs_10b.Box341P;
            newFC.Box341 = calcData.Calculation.Actual_costs_10b.Box341;
            //342
            newFC.Box342aP = calcData.Calculation.Actual_costs_10b.Box342aP;
            newFC.Box342a = calcData.Calculation.Actual_costs_10b.Box342a;
            newFC.Box342bP = calcData.Calculation.Actual_costs_10b.Box342bP;
            newFC.Box342b = calcData.Calculation.Actual_costs_10b.Box342b;
            newFC.Box342cP = calcData.Calculation.Actual_costs_10b.Box342cP;
            newFC.Box342c = calcData.Calculation.Actual_costs_10b.Box342c;
            newFC.Box342dP = calcData.Calculation.Actual_costs_10b.Box342dP;
            newFC.Box342d = calcData.Calculation.Actual_costs_10b.Box342d;
            newFC.Box342eP = calcData.Calculation.Actual_costs_10b.Box342eP;
            newFC.Box342e = calcData.Calculation.Actual_costs_10b.Box342e;
            newFC.Box343 = calcData.Calculation.Actual_costs_10b.Box343;
            newFC.Box344 = calcData.Calculation.Actual_costs_10b.Box344;
            //345
            newFC.Box345P = calcData.Calculation.Actual_costs_10b.Box345P;
            newFC.Box345 = calcData.Calculation.Actual_costs_10b.Box345;
            //346
            newFC.Box346P = calcData.Calculation.Actual_costs_10b.Box346P;
            newFC.Box346 = calcData.Calculation.Actual_costs_10b.Box346;
            //347
            newFC.Box347P = calcData.Calculation.Actual_costs_10b.Box347P;
            newFC.Box347 = calcData.Calculation.Actual_costs_10b.Box347;
            //348
            newFC.Box348P = calcData.Calculation.Actual_costs_10b.Box348P;
            newFC.Box348 = calcData.Calculation.Actual_costs_10b.Box348;
            //349
            newFC.Box349P = calcData.Calculation.Actual_costs_10b.Box349P;
            newFC.Box349 = calcData.Calculation.Actual_costs_10b.Box349;
            // Box349Water sits beside the Box349 pair in the same way that Box249Water does in
            // section 10a.
            newFC.Box349Water = calcData.Calculation.Actual_costs_10b.Box349Water;
            //350
            newFC.Box350P = calcData.Calculation.Actual_costs_10b.Box350P;
            newFC.Box350 = calcData.Calculation.Actual_costs_10b.Box350;
            //351
            newFC.Box351 = calcData.Calculation.Actual_costs_10b.Box351;
            //355
            newFC.Box355 = calcData.Calculation.Actual_costs_10b.Box355;

            return newFC;
        }

    }

}
