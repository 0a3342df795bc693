/*
 * Turns an RdSAP survey into a SAP Dwelling. Convert_2_SAP creates a new Dwelling in the shared
 * SAPDwelling field and stores the survey in rdSAPSurvey. It then records extension ages in Ext,
 * maps the property type and build form, and runs a fixed sequence of spec methods, each of which
 * reads rdSAPSurvey and writes into SAPDwelling. Finally it rounds the geometry and derives the
 * living area. The community methods look a scheme ID up in PCDF.Instance and copy up to five
 * sub-rows: one into the primary source and the rest into four numbered additional heat sources.
 * The private methods rely on the two fields that Convert_2_SAP sets first.
 */
using RSAP.Data;
using static RSAP.MyEnums.Sap;
using RSAP.PCDFData;
using System;
using System.Collections.Generic;
using System.Linq;
using RSAP.RdSAP;

namespace RSAP.Calculation.RdSAPtoSAP
{
    public partial class RdSAP_TO_SAP
    {
        /// <summary>
        /// Copies a community hot-water scheme from the PCDF tables into SAPDwelling.Water. Row 0
        /// of the matching sub-rows fills the main scheme fields, and rows 1 to 4 fill HeatSource1
        /// to HeatSource4. Rows past index 4 match no switch case and are ignored. If any guard
        /// fails, the HWSComm values other than SystemRef keep whatever they held before.
        /// </summary>
        private void WriteCommunityWaterDatabase()
        {
            // SystemRef is assigned before any check, so it is replaced even when the scheme is
            // not found later.
            SAPDwelling.Water.HWSComm.SystemRef = Functions.SEDBUKFull(rdSAPSurvey.WaterHeating.CommunityNetworkIndexNumber.ToString());
            if (SAPDwelling.Water.HWSComm.FromDatabase && !string.IsNullOrEmpty(rdSAPSurvey.WaterHeating.CommunityNetworkIndexNumber.ToString()))
            {
                // The scheme header is only tested for existence; none of its fields are read
                // here.
                PCDFData.PCDF.CommunityScheme Community = PCDF.Instance.CommunitySchemes.Where(b => b.ID.Equals(SAPDwelling.Water.HWSComm.SystemRef)).FirstOrDefault();
                if (Community != null)
                {
                    // Sub-rows keep the order they have in CommunitySchemes_Sub, and that order
                    // decides which row becomes the main source and which become additional
                    // sources.
                    List<PCDF.CommunityScheme_Sub> CommunityScheme_Sub = PCDF.Instance.CommunitySchemes_Sub.Where(b => b.ID.Equals(SAPDwelling.Water.HWSComm.SystemRef)).ToList();

                    if(CommunityScheme_Sub != null)
                    {
                        // The loop index picks the target slot. For example, three sub-rows fill
                        // the main fields, HeatSource1 and HeatSource2, and leave HeatSource3 and
                        // HeatSource4 untouched.
                        for (int i = 0; i <= CommunityScheme_Sub.Count - 1; i++)
                        {
                            switch (i)
                            {
                                case 0:
                                    SAPDwelling.Water.HWSComm.CHPRatio = Convert.ToDouble(CommunityScheme_Sub[i].PowerEfficiency);
                                    SAPDwelling.Water.HWSComm.Efficiency = Convert.ToDouble(CommunityScheme_Sub[i].HeatEfficiency);
                                    SAPDwelling.Water.HWSComm.Boiler1Fraction = Convert.ToDouble(CommunityScheme_Sub[i].HeatFracetion);
                                    // Taken from the first row only: a NumbHeatSources length of 3
                                    // gives 2 additional sources, and a length of 0 gives -1.
                                    SAPDwelling.Water.HWSComm.NoOfAdditionalHeatSources = CommunityScheme_Sub[i].NumbHeatSources.Length - 1;
                                    SAPDwelling.Water.Fuel = Fuel((MyEnums.HeatingEnums.HeatingFuelType)Convert.ToInt32(CommunityScheme_Sub[i].CommunityFuel));
                                    // Water uses GetCommunityWater to map the source type, while
                                    // space heating in WriteCommunityDatabase uses GetCommunity.
                                    SAPDwelling.Water.SystemRef = GetCommunityWater(CommunityScheme_Sub[i].HeatSourceType);
                                    break;
                                case 1:
                                    SAPDwelling.Water.HWSComm.HeatSource1.Efficiency = Convert.ToDouble(CommunityScheme_Sub[i].HeatEfficiency);
                                    SAPDwelling.Water.HWSComm.HeatSource1.HeatFraction = Convert.ToDouble(CommunityScheme_Sub[i].HeatFracetion);
                                    SAPDwelling.Water.HWSComm.HeatSource1.Type = GetCommunityWater(CommunityScheme_Sub[i].HeatSourceType);
                                    SAPDwelling.Water.HWSComm.HeatSource1.Fuel = Fuel((MyEnums.HeatingEnums.HeatingFuelType)Convert.ToInt32(CommunityScheme_Sub[i].CommunityFuel));
                                    break;
                                case 2:
                                    SAPDwelling.Water.HWSComm.HeatSource2.Efficiency = Convert.ToDouble(CommunityScheme_Sub[i].HeatEfficiency);
                                    SAPDwelling.Water.HWSComm.HeatSource2.HeatFraction = Convert.ToDouble(CommunityScheme_Sub[i].HeatFracetion);
                                    SAPDwelling.Water.HWSComm.HeatSource2.Type = GetCommunityWater(CommunityScheme_Sub[i].HeatSourceType);
                                    SAPDwelling.Water.HWSComm.HeatSource2.Fuel = Fuel((MyEnums.HeatingEnums.HeatingFuelType)Convert.ToInt32(CommunityScheme_Sub[i].CommunityFuel));
                                    break;
                                case 3:
                                    SAPDwelling.Water.HWSComm.HeatSource3.Efficiency = Convert.ToDouble(CommunityScheme_Sub[i].HeatEfficiency);
                                    SAPDwelling.Water.HWSComm.HeatSource3.HeatFraction = Convert.ToDouble(CommunityScheme_Sub[i].HeatFracetion);
                                    SAPDwelling.Water.HWSComm.HeatSource3.Type = GetCommunityWater(CommunityScheme_Sub[i].HeatSourceType);
                                    SAPDwelling.Water.HWSComm.HeatSource3.Fuel = Fuel((MyEnums.HeatingEnums.HeatingFuelType)Convert.ToInt32(CommunityScheme_Sub[i].CommunityFuel));
                                    break;
                                case 4:
                                    SAPDwelling.Water.HWSComm.HeatSource4.Efficiency = Convert.ToDouble(CommunityScheme_Sub[i].HeatEfficiency);
                                    SAPDwelling.Water.HWSComm.HeatSource4.HeatFraction = Convert.ToDouble(CommunityScheme_Sub[i].HeatFracetion);
                                    SAPDwelling.Water.HWSComm.HeatSource4.Type = GetCommunityWater(CommunityScheme_Sub[i].HeatSourceType);
                                    SAPDwelling.Water.HWSComm.HeatSource4.Fuel = Fuel((MyEnums.HeatingEnums.HeatingFuelType)Convert.ToInt32(CommunityScheme_Sub[i].CommunityFuel));
                                    break;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Maps a community heat-source type code to a table code: "1"→307, "2"→306, "3"→308,
        /// "4"→309, "5"→310. The order is not ascending, so "2" gives the lowest value. Any other
        /// string, including null, falls to the default and returns 0. WriteCommunityDatabase uses
        /// it for both the main SAPTableCode and each additional source Type.
        /// </summary>
        private int GetCommunity(string source)
        {
            switch (source)
            {
                case "1":
                    return 307;
                case "2":
                    return 306;
                case "3":
                    return 308;
                case "4":
                    return 309;
                case "5":
                    return 310;
                default:
                    return 0;
            }
        }
        /// <summary>
        /// Does the same scheme copy as WriteCommunityDatabase's water counterpart, but for the
        /// main heating object passed by ref. The network index always comes from
        /// rdSAPSurvey.MainHeating[0], whichever MainHeating the caller passes. Unlike the water
        /// version, there is no FromDatabase or empty-index guard: the lookup runs every time.
        /// </summary>
        private void WriteCommunityDatabase(ref MainHeating MainHeating)
        {
            // SEDBUK is overwritten unconditionally, even if no scheme matches afterwards.
            MainHeating.SEDBUK = Functions.SEDBUKFull(rdSAPSurvey.MainHeating[0].CommunityNetworkIndex.ToString());

            // The reference is captured once, so both queries compare IDs against the same value.
            object randomValue = MainHeating.SEDBUK;
            PCDFData.PCDF.CommunityScheme Community = PCDF.Instance.CommunitySchemes.Where(b => b.ID.Equals(randomValue)).FirstOrDefault();
            if (Community != null)
            {
                List<PCDF.CommunityScheme_Sub> CommunityScheme_Sub = PCDF.Instance.CommunitySchemes_Sub.Where(b => b.ID.Equals(randomValue)).ToList();

                if (CommunityScheme_Sub != null)
                {
                    for (int i = 0; i <= CommunityScheme_Sub.Count - 1; i++)
                    {
                        switch (i)
                        {
                            case 0:
                                MainHeating.CommunityH.HeatToPowerRatio = Convert.ToDouble(CommunityScheme_Sub[i].PowerEfficiency);
                                MainHeating.CommunityH.Boiler1Efficiency = Convert.ToDouble(CommunityScheme_Sub[i].HeatEfficiency);
                                MainHeating.CommunityH.Boiler1HeatFraction = Convert.ToDouble(CommunityScheme_Sub[i].HeatFracetion);
                                // A NumbHeatSources length of 4 gives 3 additional sources.
                                MainHeating.CommunityH.NoOfAdditionalHeatSources = CommunityScheme_Sub[i].NumbHeatSources.Length - 1;
                                MainHeating.Fuel = Fuel((MyEnums.HeatingEnums.HeatingFuelType)Convert.ToInt32(CommunityScheme_Sub[i].CommunityFuel));
                                // Also writes the scheme's raw fuel code back into the survey, so
                                // later steps that read rdSAPSurvey.MainHeating[0].Fuel see the
                                // scheme's fuel instead of the surveyed one.
                                rdSAPSurvey.MainHeating[0].Fuel = Convert.ToInt32(CommunityScheme_Sub[i].CommunityFuel);
                                // For example, a HeatSourceType of "2" sets SAPTableCode to 306,
                                // and an unrecognised type sets it to 0.
                                MainHeating.SAPTableCode = GetCommunity(CommunityScheme_Sub[i].HeatSourceType);
                                break;
                            case 1:
                                MainHeating.CommunityH.HeatSource1.Efficiency = Convert.ToDouble(CommunityScheme_Sub[i].HeatEfficiency);
                                MainHeating.CommunityH.HeatSource1.HeatFraction = Convert.ToDouble(CommunityScheme_Sub[i].HeatFracetion);
                                MainHeating.CommunityH.HeatSource1.Type = GetCommunity(CommunityScheme_Sub[i].HeatSourceType);
                                MainHeating.CommunityH.HeatSource1.Fuel = Fuel((MyEnums.HeatingEnums.HeatingFuelType)Convert.ToInt32(CommunityScheme_Sub[i].CommunityFuel));
                                break;
                            case 2:
                                MainHeating.CommunityH.HeatSource2.Efficiency = Convert.ToDouble(CommunityScheme_Sub[i].HeatEfficiency);
                                MainHeating.CommunityH.HeatSource2.HeatFraction = Convert.ToDouble(CommunityScheme_Sub[i].HeatFracetion);
                                MainHeating.CommunityH.HeatSource2.Type = GetCommunity(CommunityScheme_Sub[i].HeatSourceType);
                                MainHeating.CommunityH.HeatSource2.Fuel = Fuel((MyEnums.HeatingEnums.HeatingFuelType)Convert.ToInt32(CommunityScheme_Sub[i].CommunityFuel));
                                break;
                            case 3:
                                MainHeating.CommunityH.HeatSource3.Efficiency = Convert.ToDouble(CommunityScheme_Sub[i].HeatEfficiency);
                                MainHeating.CommunityH.HeatSource3.HeatFraction = Convert.ToDouble(CommunityScheme_Sub[i].HeatFracetion);
                                MainHeating.CommunityH.HeatSource3.Type = GetCommunity(CommunityScheme_Sub[i].HeatSourceType);
                                MainHeating.CommunityH.HeatSource3.Fuel = Fuel((MyEnums.HeatingEnums.HeatingFuelType)Convert.ToInt32(CommunityScheme_Sub[i].CommunityFuel));
                                break;
                            case 4:
                                MainHeating.CommunityH.HeatSource4.Efficiency = Convert.ToDouble(CommunityScheme_Sub[i].HeatEfficiency);
                                MainHeating.CommunityH.HeatSource4.HeatFraction = Convert.ToDouble(CommunityScheme_Sub[i].HeatFracetion);
                                MainHeating.CommunityH.HeatSource4.Type = GetCommunity(CommunityScheme_Sub[i].HeatSourceType);
                                MainHeating.CommunityH.HeatSource4.Fuel = Fuel((MyEnums.HeatingEnums.HeatingFuelType)Convert.ToInt32(CommunityScheme_Sub[i].CommunityFuel));
                                break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Fills SAPDwelling.Renewable.Photovoltaic only when the survey reports a PV supply. With
        /// PVDetails set, it builds one entry per present array and replaces the whole list.
        /// Otherwise it estimates a single array from roof area and appends it.
        /// </summary>
        private void PhotoVoltaic_Spec()
        {
            if (rdSAPSurvey.Renewable.PhotovoltaicSupplyPresent)
            {
                SAPDwelling.Renewable.Photovoltaic.Inlcude = true;
                if (rdSAPSurvey.Renewable.PVDetails)
                {
                    List<PhotoVoltaics> PVS = new List<PhotoVoltaics>();
                    // Arrays with Present false are skipped. The list is assigned even when empty,
                    // which clears any earlier entries.
                    foreach (Survey_Class.Renewable_Class.PVArray_Class PVArray in rdSAPSurvey.Renewable.PVArray)
                    {
                        if (PVArray.Present)
                        {
                            PhotoVoltaics PV = new PhotoVoltaics();
                            PV.PPower = PVArray.PeakPower;
                            PV.DirectlyConnected = PVArray.ConnectedTo;
                            // FlatConnection gets its text only when the array is not directly
                            // connected; otherwise it keeps its default.
                            if (!PVArray.ConnectedTo)
                            {
                                PV.FlatConnection = "PV output goes to all flats in propertion to floor area";
                            }

                            // Pitch codes: 1 horizontal, 2 30°, 3 45°, 4 60°, 5 vertical. Any
                            // other code leaves PTilt at its default.
                            switch (PVArray.Pitch)
                            {
                                case 1:
                                    PV.PTilt = "Horizontal";
                                    break;
                                case 5:
                                    PV.PTilt = "Vertical";
                                    break;
                                case 2:
                                    PV.PTilt = "30°";
                                    break;
                                case 3:
                                    PV.PTilt = "45°";
                                    break;
                                case 4:
                                    PV.PTilt = "60°";
                                    break;
                            }
                            // Orientation codes run clockwise from North in eighths: 1 N, 2 NE, 3
                            // E, 4 SE, 5 S, 6 SW, 7 W, 8 NW. Codes outside 1 to 8 leave
                            // PCOrientation unset.
                            switch (PVArray.Orientation)
                            {
                                case 3:
                                    PV.PCOrientation = "East";
                                    break;
                                case 1:
                                    PV.PCOrientation = "North";
                                    break;
                                case 2:
                                    PV.PCOrientation = "North East";
                                    break;
                                case 8:
                                    PV.PCOrientation = "North West";
                                    break;
                                case 5:
                                    PV.PCOrientation = "South";
                                    break;
                                case 4:
                                    PV.PCOrientation = "South East";
                                    break;
                                case 6:
                                    PV.PCOrientation = "South West";
                                    break;
                                case 7:
                                    PV.PCOrientation = "West";
                                    break;
                            }
                            // Overshading codes rise in severity: 1 none or very little, 2 modest,
                            // 3 significant, 4 heavy.
                            switch (PVArray.Overshading)
                            {
                                case 4:
                                    PV.POvershading = "Heavy";
                                    break;
                                case 2:
                                    PV.POvershading = "Modest";
                                    break;
                                case 1:
                                    PV.POvershading = "None or very little";
                                    break;
                                case 3:
                                    PV.POvershading = "Significant";
                                    break;
                            }
                            PVS.Add(PV);
                        }
                    }
                    SAPDwelling.Renewable.Photovoltaic.Photovoltaics = PVS;
                }
                else
                {
                    double Roofs = 0;

                    // Keeps the entries whose identifier does not exceed NumberOfExtension.
                    // Convert_2_SAP sets identifiers to the list index before this runs, so with
                    // NumberOfExtension 2 the entries "0", "1" and "2" are kept; entry 0 is the
                    // one Convert_2_SAP treats as the main building.
                    List<Extension_Class> extensions = rdSAPSurvey.Extensions.Where(searchExt => rdSAPSurvey.Age.NumberOfExtension >= Convert.ToInt32(searchExt.Identifier)).ToList();

                    foreach (Extension_Class ext in extensions)
                    {
                        // Roof construction codes 7 and 3 contribute no area to the estimate.
                        if (ext.RoofConstruction != 7 & ext.RoofConstruction != 3)
                        {
                            string extId = ext.Identifier;
                            // Takes the area of the first roof whose ExtensionNo text matches the
                            // identifier and whose Type does not contain "Roof Room". With no
                            // match, FirstOrDefault gives 0.
                            double area = SAPDwelling.Roofs.Where(searchRoofs => searchRoofs.ExtensionNo.ToString() == extId & !searchRoofs.Type.Contains("Roof Room")).Select(searchRoofs => searchRoofs.Area).FirstOrDefault();
                            // A roof room adds its floor area on top of the matched roof area.
                            if (ext.RoofRoom) area = area + ext.RoofRoomFloor_Area;
                                
                            switch(ext.RoofConstruction)
                            {
                                case 4:
                                case 5:
                                case 6:
                                    // Codes 4, 5 and 6 divide the area by cos 35° (about 0.819).
                                    // For example, 50 m² becomes about 61.04 m². Every other code
                                    // adds the area unchanged.
                                    Roofs = Roofs + area / Math.Cos((Math.PI / 180) * 35);
                                break;
                                default:
                                Roofs = Roofs + area;
                                break;
                            }
                        }
                    }


                    // The list is created only when missing, so the estimated array is appended
                    // after any entries already present.
                    if (SAPDwelling.Renewable.Photovoltaic.Photovoltaics == null)
                        SAPDwelling.Renewable.Photovoltaic.Photovoltaics = new List<PhotoVoltaics>();

                    SAPDwelling.Renewable.Photovoltaic.Inlcude = true;
                    // PPower = round(0.12 × Roofs × percent / 100, 2). For example, Roofs 61.04
                    // with 50 percent gives 0.12 × 61.04 × 0.5 = 3.6624, which rounds to 3.66.
                    // Tilt, orientation and overshading are fixed values.
                    SAPDwelling.Renewable.Photovoltaic.Photovoltaics.Add(new PhotoVoltaics
                    {
                        PPower = Math.Round(0.12 * Roofs * rdSAPSurvey.Renewable.PVPercentRoofArea / 100, 2),
                        PTilt = "30°",
                        PCOrientation = "South",
                        POvershading = "Modest",
                        DirectlyConnected = rdSAPSurvey.Renewable.PVConnectedTo,
                    });

                    if (!rdSAPSurvey.Renewable.PVConnectedTo)
                    {
                        // Element 0 is the newly added array only when the list was empty before
                        // the Add.
                        SAPDwelling.Renewable.Photovoltaic.Photovoltaics[0].FlatConnection = "PV output goes to all flats in propertion to floor area";
                    }
                }
            }
        }
        /// <summary>
        /// When a wind turbine is present, copies the surveyed count, hub height and rotor diameter
        /// as text. Without details it uses one turbine with height and diameter "2". When no
        /// turbine is present, nothing is changed.
        /// </summary>
        private void WindTurbine_Spec()
        {
            if(rdSAPSurvey.Renewable.WindTurbinePresent)
            {
                SAPDwelling.Renewable.WindTurbine.Inlcude = true;
                if (rdSAPSurvey.Renewable.WindTurbineDetails)
                {
                    SAPDwelling.Renewable.WindTurbine.WNumber = rdSAPSurvey.Renewable.WindTurbinesCount;
                    SAPDwelling.Renewable.WindTurbine.WHeight = rdSAPSurvey.Renewable.WindTurbineHubHeight.ToString();
                    SAPDwelling.Renewable.WindTurbine.WRDiameter = rdSAPSurvey.Renewable.WindTurbineRotoDiameter.ToString();
                }
                else
                {
                    SAPDwelling.Renewable.WindTurbine.WNumber = 1;
                    SAPDwelling.Renewable.WindTurbine.WHeight = "2";
                    SAPDwelling.Renewable.WindTurbine.WRDiameter = "2";
                }
            }
        }

        /// <summary>
        /// Returns early when special features are missing or not included, leaving
        /// Renewable.Special as it was. Otherwise it replaces Special with one SpecialFeatures per
        /// survey entry, with IDs numbered from 0 in list order.
        /// </summary>
        private void SapSpecialFeatures()
        {
            if (rdSAPSurvey.SpecialFeatures == null || !rdSAPSurvey.SpecialFeatures.Include)
                return;

            SAPDwelling.Renewable.Special = new Special();
            SAPDwelling.Renewable.Special.Include = true;

            List<SpecialFeatures> specialFeatures = new List<SpecialFeatures>();

            int id = 0;
            foreach (Survey_Class.SpecialFeatureDetails special in rdSAPSurvey.SpecialFeatures.SpecialFeaturesList)
            {
                SpecialFeatures sapSpecial = new SpecialFeatures();

                sapSpecial.Description = special.Description;
                sapSpecial.EmissionsAmount = special.EmissionsSaved;
                sapSpecial.EmissionsAmountCreated = special.EmissionsCreated;
                sapSpecial.IncludeMonthly = special.IncludeAirChangeRates; 
                sapSpecial.EnergySaved = special.EnergySaved;
                sapSpecial.EnergyUsed = special.EnergyUsed;
                // Both fuel texts default to empty, and they stay empty when the matching fuel
                // index is 0 or negative.
                sapSpecial.FuelSaved = "";
                sapSpecial.FuelUsed = "";

                List<Fuels> fuels = new List<Fuels>();
                // The filtered fuel list drops codes 40 through 60 inclusive and keeps the rest in
                // FuelList order. It is rebuilt for every entry.
                foreach (Fuels fuel in MyEnums.Sap.Instance.FuelList)
                {
                    if ((int)fuel.FuelCode < 40 || (int)fuel.FuelCode > 60)
                        fuels.Add(fuel);
                }

                // EnergySavedFuel is a 1-based position in the filtered list: 1 selects the first
                // kept fuel. The value must not exceed the list count, or the indexer throws
                // ArgumentOutOfRangeException.
                if (special.EnergySavedFuel > 0)
                    sapSpecial.FuelSaved = fuels[special.EnergySavedFuel - 1].Text;
                if (special.EnergyUsedFuel > 0)
                    sapSpecial.FuelUsed = fuels[special.EnergyUsedFuel - 1].Text;

                // Monthly values M1 to M12 are copied only when IncludeAirChangeRates is set;
                // otherwise they keep their defaults.
                if (sapSpecial.IncludeMonthly)
                {
                    sapSpecial.M1 = special.January;
                    sapSpecial.M2 = special.February;
                    sapSpecial.M3 = special.March;
                    sapSpecial.M4 = special.April;
                    sapSpecial.M5 = special.May;
                    sapSpecial.M6 = special.June;
                    sapSpecial.M7 = special.July;
                    sapSpecial.M8 = special.August;
                    sapSpecial.M9 = special.September;
                    sapSpecial.M10 = special.October;
                    sapSpecial.M11 = special.November;
                    sapSpecial.M12 = special.December;
                }

                // True when either emissions value is positive; both zero or negative gives false.
                sapSpecial.MakeEmissionsOnly = (special.EmissionsCreated > 0 || special.EmissionsSaved > 0);
                sapSpecial.ID = id;

                specialFeatures.Add(sapSpecial);
                id++;
            }

            SAPDwelling.Renewable.Special.SpecialF = specialFeatures.ToArray();
        }
        /// <summary>
        /// Entry point. It replaces SAPDwelling and rdSAPSurvey on every call and then fills the
        /// dwelling step by step. The order of the spec calls matters, because later steps read
        /// values that earlier ones wrote into SAPDwelling or back into the survey.
        /// </summary>
        public Dwelling Convert_2_SAP(Survey_Class rdSAP)
        {
            SAPDwelling = new Dwelling();
            rdSAPSurvey = rdSAP;

            SAPDwelling.Address.Line1 = rdSAPSurvey.General.AddressLine1;
            SAPDwelling.Address.Line2 = rdSAPSurvey.General.AddressLine2;
            SAPDwelling.Address.Line3 = rdSAPSurvey.General.AddressLine3;
            SAPDwelling.Address.City = rdSAPSurvey.General.City;
            // Country and Transaction are stored as their ToString text.
            SAPDwelling.Address.Country = rdSAPSurvey.General.Country.ToString();
            SAPDwelling.Address.PostCost = rdSAPSurvey.General.PostCode;
            SAPDwelling.Location = rdSAPSurvey.General.Region;
            SAPDwelling.Transaction = rdSAPSurvey.General.Transaction.ToString();

            // Cons is true only for conservatory type 4.
            Ext.Cons = rdSAPSurvey.Conservatory.ConservatoryType == 4;
            Ext.DoneHeatingSwap = false;
            // Every entry's Identifier is overwritten with its list index, which is what
            // PhotoVoltaic_Spec later filters on. Only indices up to NumberOfExtension get ages.
            // Index 0 fills the main slots and 1 to 4 fill Ext1 to Ext4. NoofExt ends as the last
            // index processed: with NumberOfExtension 2 and five entries, it is 2.
            for (int i = 0; i < rdSAPSurvey.Extensions.Count; i++)
            {
                rdSAPSurvey.Extensions[i].Identifier = i.ToString();
                if (rdSAPSurvey.Age.NumberOfExtension >= i)
                {
                    string Age="";
                    string RoofAge = "";
                    bool Roof = false;

                    Age = AppendixS.Instance.Get_Age(rdSAPSurvey.Extensions[i].PropAge);
                    // Roof-room ages are looked up only for entries with a roof room; otherwise
                    // the roof-age fields are not assigned.
                    if (rdSAPSurvey.Extensions[i].RoofRoom)
                    {
                        RoofAge = AppendixS.Instance.Get_Age(rdSAPSurvey.Extensions[i].RoofAge);
                        Roof = true;
                    }

                    switch (i)
                    {
                        case 0:
                            Ext.Ages.MAge = Age;
                            if (Roof)
                                Ext.Ages.MRoofAge = RoofAge;
                            break;
                        case 1:
                            Ext.Ext1 = true;
                            Ext.Ext1Roof = Roof;
                            Ext.Ages.E1Age = Age;
                            if (Roof)
                                Ext.Ages.E1RoofAge = RoofAge;
                            break;
                        case 2:
                            Ext.Ext2 = true;
                            Ext.Ext2Roof = Roof;
                            Ext.Ages.E2Age = Age;
                            if (Roof)
                                Ext.Ages.E2RoofAge = RoofAge;
                            break;
                        case 3:
                            Ext.Ext3 = true;
                            Ext.Ext3Roof = Roof;
                            Ext.Ages.E3Age = Age;
                            if (Roof)
                                Ext.Ages.E3RoofAge = RoofAge;
                            break;
                        case 4:
                            Ext.Ext4 = true;
                            Ext.Ext4Roof = Roof;
                            Ext.Ages.E4Age = Age;
                            if (Roof)
                                Ext.Ages.E4RoofAge = RoofAge;
                            break;
                    }
                    Ext.NoofExt = i;
                }
            }

            // Property type codes 1 to 5 map to text. Code 5 also sets isParkHome, which is only
            // ever set to true here. Other codes leave PropertyType unset.
            switch (rdSAPSurvey.General.PropertyType1)
            {
                case 1:
                    SAPDwelling.PropertyType = "House";
                    break;
                case 2:
                    SAPDwelling.PropertyType = "Bungalow";
                    break;
                case 3:
                    SAPDwelling.PropertyType = "Flat";
                    break;
                case 4:
                    SAPDwelling.PropertyType = "Maisonette";
                    break;
                case 5:
                    SAPDwelling.PropertyType = "Park Home";
                    isParkHome = true;
                    break;
            }
            // Build form is set only for houses and bungalows. Code 3 is End_Terrace and 4 is
            // Mid_Terrace, while 5 is the enclosed end and 6 the enclosed mid.
            if (SAPDwelling.PropertyType == "House" || SAPDwelling.PropertyType == "Bungalow")
            {
                switch (rdSAPSurvey.General.PropertyType2)
                {
                    case 1:
                        SAPDwelling.BuildForm = "Detached";
                        break;
                    case 2:
                        SAPDwelling.BuildForm = "Semi_Detached";
                        break;
                    case 4:
                        SAPDwelling.BuildForm = "Mid_Terrace";
                        break;
                    case 3:
                        SAPDwelling.BuildForm = "End_Terrace";
                        break;
                    case 6:
                        SAPDwelling.BuildForm = "Enclosed_Mid_Terrace";
                        break;
                    case 5:
                        SAPDwelling.BuildForm = "Enclosed_End_Terrace";
                        break;
                }
            }

            // Geometry is set up first. PhotoVoltaic_Spec reads SAPDwelling.Roofs and the
            // extension identifiers set above, so it runs late in the sequence.
            SetDimensions();

            SetOpaqueElements();
            SetOpenings();

            SetVentilation();
            MainHeating_Spec();
            SecMainHeating_Spec();
            SecHeating_Spec();
            Electricity();
            Controls();
            SpaceCooling();

            SecondaryHeatingCheck();
            FGHRS();
            Water_Spec();
            WWHRS();
            BoilerInterlock();
            PhotoVoltaic_Spec();
            WindTurbine_Spec();
            SapSpecialFeatures();

            // The conservatory text is fixed regardless of Ext.Cons.
            SAPDwelling.Conservatory = "No conservatory";

            SAPDwelling.LELOutlets = (int)rdSAPSurvey.Renewable.FixedLightingOutletsCount;
            SAPDwelling.LELLights = (int)rdSAPSurvey.Renewable.LowEnergyFixedLightingOutlets;

            // For example, 12 outlets with 9 low-energy gives 100 × 9 / 12 = 75 percent. Zero
            // outlets gives 0 instead of dividing by zero. The result is also written back into
            // the survey.
            SAPDwelling.LowEnergyLight = SAPDwelling.LELOutlets > 0 ? 100 * (double)SAPDwelling.LELLights / (double)SAPDwelling.LELOutlets : 0;

            rdSAPSurvey.Renewable.LowEnergylightsPercent = SAPDwelling.LowEnergyLight;

            // Terrain codes 1 to 3 map to text; any other code leaves Terrain unset.
            switch (rdSAPSurvey.Renewable.WindTurbinesTerrainType)
            {
                case 1:
                    SAPDwelling.Terrain = "Dense urban";
                    break;
                case 2:
                    SAPDwelling.Terrain = "Low rise urban / suburban";
                    break;
                case 3:
                    SAPDwelling.Terrain = "Rural";
                    break;
            }

            // TMP is always set to the indicative value "Medium".
            SAPDwelling.TMP.Type = "Indicative Value";
            SAPDwelling.TMP.Indicative = "Medium";
            SAPDwelling.GrossAreas = true; //Always gross for RdSAP

            Ext.HabRooms = rdSAPSurvey.Age.MHabRooms;
            Ext.HeatHabRooms = rdSAPSurvey.Age.MHeatHabRooms;

            // LivingArea is reset, then summed over Dims[0..Storeys-1]. Each storey's area is
            // added before it is rounded, so the sum uses unrounded areas.
            SAPDwelling.LivingArea = 0;
            for (int x = 0; x <= SAPDwelling.Storeys - 1; x++)
            {
                SAPDwelling.LivingArea = SAPDwelling.LivingArea + SAPDwelling.Dims[x].Area;

                SAPDwelling.Dims[x].Perimeter = Math.Round(SAPDwelling.Dims[x].Perimeter, 2);
                SAPDwelling.Dims[x].Area = Math.Round(SAPDwelling.Dims[x].Area, 2);
                // Height uses Functions.TrueRound, while the other values use Math.Round, which by
                // default rounds midpoints to even.
                SAPDwelling.Dims[x].Height = Functions.TrueRound(SAPDwelling.Dims[x].Height, 2);
            }
            for (int x = 0; x <= SAPDwelling.NoofRoofs - 1; x++)
            {
                SAPDwelling.Roofs[x].Area = Math.Round(SAPDwelling.Roofs[x].Area, 2);
                SAPDwelling.Roofs[x].U_Value = Math.Round(SAPDwelling.Roofs[x].U_Value, 2);
            }
            for (int x = 0; x <= SAPDwelling.NoofWalls - 1; x++)
            {
                SAPDwelling.Walls[x].Area = Math.Round(SAPDwelling.Walls[x].Area, 2);

                SAPDwelling.Walls[x].U_Value = Math.Round(SAPDwelling.Walls[x].U_Value, 2);
            }
            // Floors are checked for null before rounding; the Roofs and Walls loops index their
            // arrays directly, using NoofRoofs and NoofWalls as bounds.
            if (SAPDwelling.Floors != null)
            {
                for (int x = 0; x <= SAPDwelling.NoofFloors - 1; x++)
                {
                    SAPDwelling.Floors[x].Area = Math.Round(SAPDwelling.Floors[x].Area, 2);
                    SAPDwelling.Floors[x].U_Value = Math.Round(SAPDwelling.Floors[x].U_Value, 2);
                }
            }

            // The summed floor area is scaled by the room fraction. For example, 80 m² with 4
            // habitable rooms gives 80 × 0.25 = 20 m².
            SAPDwelling.LivingFraction = Fraction(rdSAPSurvey.Age.MHabRooms);
            SAPDwelling.LivingArea = SAPDwelling.LivingArea * SAPDwelling.LivingFraction;

            return SAPDwelling;
        }

        /// <summary>
        /// Maps the habitable-room count to a living-area fraction that falls as rooms increase:
        /// 1→0.75, 2→0.50, 3→0.30, up to 0.10 for 12 and 13, and 0.09 for 14 or more. A count of 0
        /// or less returns 0, which makes LivingArea 0.
        /// </summary>
        private double Fraction(int noOfRooms)
        {
            if (noOfRooms == 1)
                return 0.75;
            else if (noOfRooms == 2)
            {
                return 0.50;
            }
            else if (noOfRooms == 3)
            {
                return 0.30;
            }
            else if (noOfRooms == 4)
            {
                return 0.25;
            }
            else if (noOfRooms == 5)
            {
                return 0.21;
            }
            else if (noOfRooms == 6)
            {
                return 0.18;
            }
            else if (noOfRooms == 7)
            {
                return 0.16;
            }
            else if (noOfRooms == 8)
            {
                return 0.14;
            }
            else if (noOfRooms == 9)
            {
                return 0.13;
            }
            else if (noOfRooms == 10)
            {
                return 0.12;
            }
            else if (noOfRooms == 11)
            {
                return 0.11;
            }
            else if (noOfRooms == 12)
            {
                return 0.10;
            }
            else if (noOfRooms == 13)
            {
                return 0.10;
            }
            else if (noOfRooms >= 14)
            {
                return 0.09;
            }
            return 0;
        }
    }
}
