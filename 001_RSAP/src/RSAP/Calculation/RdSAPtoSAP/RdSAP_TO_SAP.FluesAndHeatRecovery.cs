/*
 * Turns reduced-survey heating and hot-water answers into fields of the SAP dwelling model,
 * reading from rdSAPSurvey and writing into SAPDwelling. SecondaryHeatingCheck may move the main
 * system into the secondary slot, put portable electric heaters in its place, or add them as a
 * default secondary, and it records what it did in the Ext flags. GetFlue looks a boiler up in one
 * of four product tables and turns its flue number into a text label. FGHRS and WWHRS copy heat
 * recovery details from the survey; WWHRS reads Water.Cylinder.Volume, so a combined-storage
 * result depends on the cylinder volume already set.
 */
using System;
using System.Collections.Generic;
using RSAP;

namespace RSAP.Calculation.RdSAPtoSAP
{
    public partial class RdSAP_TO_SAP
    {
        void SecondaryHeatingCheck()
        {
            if (Occupancy_Calc == false)
            {
                // Both counts go through double division: 1 heated room out of 4 gives 0.25 and
                // qualifies. With zero habitable rooms the result is infinity or NaN, and the test
                // is false.
                if (Convert.ToDouble(rdSAPSurvey.Age.MHeatHabRooms) / Convert.ToDouble(rdSAPSurvey.Age.MHabRooms) <= 0.25)
                {

                    // The range 601 to 636 is inclusive. The non-short-circuit & gives the same
                    // result as && here.
                    if (SAPDwelling.MainHeating.SAPTableCode >= 601 & SAPDwelling.MainHeating.SAPTableCode <= 636)
                    {
                        // The tariff is kept in a local because the new MainHeating object created
                        // below would lose it.
                        string ElectricityTariff = SAPDwelling.MainHeating.ElectricityTariff;
                        Ext.DoneHeatingSwap = true;
                        SAPDwelling.SecHeating.SAPTableCode = SAPDwelling.MainHeating.SAPTableCode;
                        SAPDwelling.SecHeating.Fuel = SAPDwelling.MainHeating.Fuel;
                        SAPDwelling.SecHeating.SecEff = SAPDwelling.MainHeating.MainEff;
                        SAPDwelling.SecHeating.SGroup = SAPDwelling.MainHeating.SGroup;
                        SAPDwelling.SecHeating.InforSource = "SAP Tables";
                        SAPDwelling.SecHeating.MHType = SAPDwelling.MainHeating.MHType;
                        SAPDwelling.SecHeating.HETAS = SAPDwelling.MainHeating.HETAS;
                        SAPDwelling.SecHeating.HGroup = SAPDwelling.MainHeating.HGroup;

                        // Every main-heating field not set below returns to the default of a new
                        // MainHeating object.
                        SAPDwelling.MainHeating = new MainHeating();

                        SAPDwelling.MainHeating.HGroup = "Room heaters";
                        SAPDwelling.MainHeating.SGroup = "Electric (direct acting) room heaters";
                        SAPDwelling.MainHeating.InforSource = "SAP Tables";
                        SAPDwelling.MainHeating.MHType = "Portable electric heaters";
                        SAPDwelling.MainHeating.SAPTableCode = 693;
                        SAPDwelling.MainHeating.Controls = "No thermostatic control of room temperature";
                        SAPDwelling.MainHeating.ControlCode = 2601;
                        SAPDwelling.MainHeating.Fuel = "Electricity";
                        SAPDwelling.MainHeating.ElectricityTariff = ElectricityTariff;
                        SAPDwelling.MainHeating.MainEff = 100;

                        // A hot water reference of 901 becomes 902 with the swap; any other value
                        // is left as it is.
                        if (SAPDwelling.Water.SystemRef == 901) SAPDwelling.Water.SystemRef = 902;

                        if (SAPDwelling.IncludeMainHeating2)
                        {
                            // This is the same ratio as the test above, so 1 heated room out of 4
                            // stores 0.25.
                            SAPDwelling.HeatFractionSec = Convert.ToDouble(rdSAPSurvey.Age.MHeatHabRooms) / Convert.ToDouble(rdSAPSurvey.Age.MHabRooms);
                        }

                        if (MainFlue)
                        {
                            // SecHeating now holds the former main system, so this checks the
                            // moved table code. If that code is not 633, one flue comes off both
                            // the main count and the total.
                            if (SAPDwelling.SecHeating.SAPTableCode != 633)
                            {
                                SAPDwelling.Ventilation.FluesMain = SAPDwelling.Ventilation.FluesMain - 1;
                                SAPDwelling.Ventilation.Flues = SAPDwelling.Ventilation.Flues - 1;
                            }
                        }
                    }
                }
            }


            // This runs whatever the value of Occupancy_Calc. A secondary code of 0 means none is
            // set, and after a swap the code is non-zero, so a swapped system is not replaced.
            // Example: 5 habitable rooms with 4 heated and no secondary adds portable electric
            // heaters, code 693.
            if (rdSAPSurvey.Age.MHabRooms > rdSAPSurvey.Age.MHeatHabRooms & SAPDwelling.SecHeating.SAPTableCode == 0)
            {
                Ext.IncSecondary = true;
                SAPDwelling.SecHeating.HGroup = "Room heaters";
                SAPDwelling.SecHeating.InforSource = "SAP Tables";
                SAPDwelling.SecHeating.Fuel = "Electricity";
                SAPDwelling.SecHeating.SAPTableCode = 693;
                SAPDwelling.SecHeating.SGroup = "Electric (direct acting) room heaters";
                SAPDwelling.SecHeating.SecEff = 100;
                SAPDwelling.SecHeating.MHType = "Portable electric heaters";
            }
            else
            {
                // Reached when all habitable rooms are heated or a secondary already exists. Only
                // main codes 401, 402, 404 and 421 then get the same default secondary.
                if (Occupancy_Calc == false)
                {
                    if (SAPDwelling.SecHeating.SAPTableCode == 0)
                    {
                        int argexpr = SAPDwelling.MainHeating.SAPTableCode;
                        if ((argexpr == 401) | (argexpr == 402) | (argexpr == 404) | (argexpr == 421))
                        {
                            Ext.IncSecondary = true;
                            SAPDwelling.SecHeating.HGroup = "Room heaters";
                            SAPDwelling.SecHeating.InforSource = "SAP Tables";
                            SAPDwelling.SecHeating.Fuel = "Electricity";
                            SAPDwelling.SecHeating.SAPTableCode = 693;
                            SAPDwelling.SecHeating.SGroup = "Electric (direct acting) room heaters";
                            SAPDwelling.SecHeating.SecEff = 100;
                            SAPDwelling.SecHeating.MHType = "Portable electric heaters";
                        }
                    }
                }
            }
        }



        /// <summary>
        /// Returns a flue label for survey system systemIndex, using the table chosen by
        /// SecondaryType.
        /// </summary>
        string GetFlue(int systemIndex)
        {
            string theValue = "";

            // The boiler code goes through SEDBUKFull to form the search key for whichever table
            // is used.
            string SearchIndex = Functions.SEDBUKFull(rdSAPSurvey.MainHeating[systemIndex].BoilerCode.ToString());

            // FlueType stays 0, and the label becomes "Unknown", when SecondaryType is not 0, 1, 2
            // or 4 or when the lookup finds no record.
            int FlueType = 0;

            if (rdSAPSurvey.MainHeating[systemIndex].SecondaryType == 0)
            {
                var boilerResult = RSAP.Calculation.Calculation_2012.Calc2012.SEDBUK(SearchIndex);

                if (boilerResult != null)
                {
                    FlueType = Convert.ToInt32(boilerResult.FlueType);
                }
            }

            if (rdSAPSurvey.MainHeating[systemIndex].SecondaryType == 2)
            {
                var boilerResult = RSAP.Calculation.Calculation_2012.Calc2012.SEDBUK_Solid(SearchIndex);
                if (boilerResult != null)
                {
                    var thisFle = Convert.ToInt32(boilerResult.Flue);
                    FlueType = thisFle;

                    // The switch below has no case 4, so this label is what the method returns for
                    // flue 4 from the solid-fuel table.
                    if (thisFle.Equals(4)) theValue = "Open Chimney";
                }
            }

            if (rdSAPSurvey.MainHeating[systemIndex].SecondaryType == 4)
            {
                var boilerResult = RSAP.Calculation.Calculation_2012.Calc2012.SEDBUK_HeatPump(SearchIndex);

                if (boilerResult != null)
                {
                    var tFle = Convert.ToInt32(boilerResult.Flue_Type);
                    FlueType = tFle;

                    // As above, flue 4 returns "None" for heat pumps and for the CHP table further
                    // down.
                    if (tFle.Equals(4)) theValue = "None";
                }
            }

            if (rdSAPSurvey.MainHeating[systemIndex].SecondaryType == 1)
            {
                var boilerResult = RSAP.Calculation.Calculation_2012.Calc2012.SEDBUK_CHP(SearchIndex);

                if (boilerResult != null)
                {
                    var tFle = Convert.ToInt32(boilerResult.Flue_Type);
                    FlueType = tFle;

                    if (tFle.Equals(4)) theValue = "None";
                }
            }



            // Flue numbers above 4 match no case and are not set earlier, so the method returns
            // the empty string for them.
            switch (FlueType)


            {
                case 0:
                    theValue = "Unknown"; break;
                case 1:
                    theValue = "Open"; break;
                case 2:
                    theValue = "Room-sealed"; break;
                case 3:
                    theValue = "Open or Room-sealed"; break;
            }

            return theValue;

        }

        /// <summary>
        /// Only the first survey main heating system is read. Nothing is written when HasFGHRS is
        /// false.
        /// </summary>
        void FGHRS()
        {
            if (rdSAPSurvey.MainHeating[0].HasFGHRS == true)
            {
                // The branch is only entered when HasFGHRS is true, so Include is set to true.
                SAPDwelling.Water.FGHRS.Include = rdSAPSurvey.MainHeating[0].HasFGHRS;
                // The index number is formatted through SEDBUKFull in the same way as the boiler
                // search key in GetFlue.
                SAPDwelling.Water.FGHRS.IndexNo = Functions.SEDBUKFull(rdSAPSurvey.MainHeating[0].FGHRSIndexNum.ToString());

                // PV fields are filled only when the survey says PV is attached to the flue gas
                // heat recovery system.
                if (rdSAPSurvey.MainHeating[0].FGHRPVInclude == true)
                {
                    SAPDwelling.Water.FGHRS.PV.Inlcude = true;
                    SAPDwelling.Water.FGHRS.PV.PPower = rdSAPSurvey.MainHeating[0].FGHRPVPeakPower;

                    // The survey gives pitch as a code from 1 to 5. Any other code matches no case
                    // and leaves PTilt unchanged.
                    switch (rdSAPSurvey.MainHeating[0].FGHRPVPitch)
                    {
                        case 1:
                            SAPDwelling.Water.FGHRS.PV.PTilt = "Horizontal"; break;
                        case 5:
                            SAPDwelling.Water.FGHRS.PV.PTilt = "Vertical"; break;
                        case 2:
                            SAPDwelling.Water.FGHRS.PV.PTilt = "30°"; break;
                        case 3:
                            SAPDwelling.Water.FGHRS.PV.PTilt = "45°"; break;
                        case 4:
                            SAPDwelling.Water.FGHRS.PV.PTilt = "60°"; break;
                    }

                    // Orientation codes 1 to 8 each map to one compass label. Any other code
                    // leaves PCOrientation unchanged.
                    switch (rdSAPSurvey.MainHeating[0].FGHRPVOrientation)
                    {
                        case 3:
                            SAPDwelling.Water.FGHRS.PV.PCOrientation = "East"; break;
                        case 1:
                            SAPDwelling.Water.FGHRS.PV.PCOrientation = "North"; break;
                        case 2:
                            SAPDwelling.Water.FGHRS.PV.PCOrientation = "North East"; break;
                        case 8:
                            SAPDwelling.Water.FGHRS.PV.PCOrientation = "North West"; break;
                        case 5:
                            SAPDwelling.Water.FGHRS.PV.PCOrientation = "South"; break;
                        case 4:
                            SAPDwelling.Water.FGHRS.PV.PCOrientation = "South East"; break;
                        case 6:
                            SAPDwelling.Water.FGHRS.PV.PCOrientation = "South West"; break;
                        case 7:
                            SAPDwelling.Water.FGHRS.PV.PCOrientation = "West"; break;
                    }

                    // Overshading codes 1 to 4 map to labels. Any other code leaves POvershading
                    // unchanged.
                    switch (rdSAPSurvey.MainHeating[0].FGHRPVOvershading)
                    {
                        case 4:
                            SAPDwelling.Water.FGHRS.PV.POvershading = "Heavy"; break;
                        case 2:
                            SAPDwelling.Water.FGHRS.PV.POvershading = "Modest"; break;
                        case 1:
                            SAPDwelling.Water.FGHRS.PV.POvershading = "None or very little"; break;
                        case 3:
                            SAPDwelling.Water.FGHRS.PV.POvershading = "Significant"; break;
                    }
                }
            }
        }

        /// <summary>
        /// Runs only when the survey marks WWHRS as present with the value 1. Type 1 fills a single
        /// storage system; type 2 fills one entry per survey system.
        /// </summary>
        void WWHRS()
        {
            if (rdSAPSurvey.WaterHeating.WWHRS.Present == 1)
            {
                SAPDwelling.Water.WWHRS.Include = true;
                // The list is created if missing. Two blank entries are then appended, and the
                // indexes below count from the start of the list, so they fill these new entries
                // only when the list began empty.
                if (SAPDwelling.Water.WWHRS.Systems == null) SAPDwelling.Water.WWHRS.Systems = new List<WWHRS_Systems>();
                SAPDwelling.Water.WWHRS.Systems.Add(new WWHRS_Systems());
                SAPDwelling.Water.WWHRS.Systems.Add(new WWHRS_Systems());
                if (rdSAPSurvey.WaterHeating.WWHRS.WWHRSType == 1)
                {
                    SAPDwelling.Water.WWHRS.Systems[0].SystemsRef = Functions.SEDBUKFull(rdSAPSurvey.WaterHeating.WWHRS.System[0].IndexNum.ToString());
                    SAPDwelling.Water.WWHRS.Systems[0].WithBath = rdSAPSurvey.WaterHeating.WWHRS.System[0].StorageShowersAndBathsInUse;
                    // A storage system records showers only through WithBath, so WithNoBath is set
                    // to zero.
                    SAPDwelling.Water.WWHRS.Systems[0].WithNoBath = 0;
                    if (rdSAPSurvey.WaterHeating.WWHRS.StorageCombined)
                    {
                        // Dedicated storage is a third of the cylinder volume, rounded. For
                        // example, 120 litres gives 40, and 110 gives 36.67, which rounds to 37.
                        SAPDwelling.Water.WWHRS.Systems[0].DedicatedStorage = Math.Round(SAPDwelling.Water.Cylinder.Volume / 3.0);
                        // A result within Tolerance of zero, such as with no cylinder volume,
                        // falls back to 37.
                        if (Math.Abs(SAPDwelling.Water.WWHRS.Systems[0].DedicatedStorage) < Tolerance) SAPDwelling.Water.WWHRS.Systems[0].DedicatedStorage = 37;
                    }
                    else
                    {
                        SAPDwelling.Water.WWHRS.Systems[0].DedicatedStorage = rdSAPSurvey.WaterHeating.WWHRS.StorageVolume;
                    }
                    SAPDwelling.Water.WWHRS.TotalRooms = rdSAPSurvey.WaterHeating.WWHRS.RoomsWithBathAndOrShower;
                    // TotalRooms takes the larger of the two counts. For example, 2 rooms with a
                    // bath or shower and 3 showers gives 3.
                    if (rdSAPSurvey.WaterHeating.WWHRS.System[0].StorageTotalShowers > SAPDwelling.Water.WWHRS.TotalRooms) SAPDwelling.Water.WWHRS.TotalRooms = rdSAPSurvey.WaterHeating.WWHRS.System[0].StorageTotalShowers;
                }
                else
                {
                    if (rdSAPSurvey.WaterHeating.WWHRS.WWHRSType == 2)
                    {
                        SAPDwelling.Water.WWHRS.TotalRooms = rdSAPSurvey.WaterHeating.WWHRS.RoomsWithBathAndOrShower;
                        // Each survey system R is written to Systems[R], so the list needs an
                        // entry for every survey system.
                        for (int R = 0; R <= rdSAPSurvey.WaterHeating.WWHRS.System.Count - 1; R++)
                        {
                            SAPDwelling.Water.WWHRS.Systems[R].SystemsRef = Functions.SEDBUKFull(rdSAPSurvey.WaterHeating.WWHRS.System[R].IndexNum.ToString());
                            SAPDwelling.Water.WWHRS.Systems[R].WithBath = rdSAPSurvey.WaterHeating.WWHRS.System[R].MixedShowerWithSystemWithBath;
                            SAPDwelling.Water.WWHRS.Systems[R].WithNoBath = rdSAPSurvey.WaterHeating.WWHRS.System[R].MixedShowerWithSystemWithoutBath;
                        }
                    }
                }
            }
        }




    }
}
