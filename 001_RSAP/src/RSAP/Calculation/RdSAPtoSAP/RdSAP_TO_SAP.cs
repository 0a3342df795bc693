/*
 * Translates the survey held in rdSAPSurvey into inputs for the full calculation, covering roof
 * descriptions, doors, windows and roof lights. Get_EPCDesc_Roof builds one extension's roof
 * description from its construction code, insulation codes and U-value, relying on
 * GetRoofInsulationByUValue and GetRoofThickness for the wording, and it may derive and store the
 * extension's roof U-value as a side effect. SetOpenings writes doors, windows and roof lights
 * into SAPDwelling, and it needs SAPDwelling.Dims and SAPDwelling.Walls already filled, because
 * window areas are shared out by floor area and capped by wall area. WindowOrientation and
 * WindowType turn enum codes into the text labels stored on those entries.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RSAP.RdSAP;
using static RSAP.MyEnums.SurveyEnums;
using RSAP.Data;
using RSAP.MyEnums;
using static RSAP.Calculation.SAPCalc;
namespace RSAP.Calculation.RdSAPtoSAP
{
    public partial class RdSAP_TO_SAP
    {

        //Will Assume Main heating system will be assigned for SPACE and WH immaterial of the fact which system
        //has been assigned for WH in the survey

        public bool Occupancy_Calc;
        public Survey_Class originalSurvey;

        /// <summary>
        /// Survey that every translation method here reads from; it must be assigned before they
        /// run, since they read its General, Openings, Flat_Maisonette and Extensions members
        /// directly and treat Extensions[0] as the part that supplies the age band.
        /// </summary>
        private Survey_Class rdSAPSurvey;

        private bool NoPump;
        private bool MainFlue;
        private bool MainFlue2;
        /// <summary>
        /// Passed to the roof U-value derivation whenever an extension's roof U-value was not
        /// entered.
        /// </summary>
        private bool isParkHome;

        #region Functions for translation

        /// <summary>
        /// Returns the description text for one extension's roof. With roofRoom false it describes
        /// the roof from ext.RoofConstruction and ext.RoofInsulation; with roofRoom true it
        /// describes the room in roof and uses roofRoomUValue instead of ext.RoofUValue. Several
        /// paths fall back to GetRoofInsulationByUValue, which appends "(assumed)", while paths
        /// driven by a known thickness or an edited room in roof apply a bare 0.5 threshold without
        /// that suffix. Construction codes that match no case give "(other premises above)".
        /// </summary>
        private string Get_EPCDesc_Roof(Extension_Class ext, bool roofRoom = false,
            double roofRoomUValue = 0)
        {
            var s = string.Empty;

            //*** INVALID INPUT Code : 57 ***
            //• (other dwellings above)
            //Pitched, no insulation (assumed)
            //			Pitch U-value >1.5
            //Pitched, limited insulation (assumed)
            //			Pitch U-value >0.5 and <=1.5
            //Pitched, + “pitch insulation thickness” + insulation (assumed)
            //*** INVALID INPUT Code : 57 ***
            //Flat
            //*** INVALID INPUT Code : 57 ***
            //• (other premises above)
            //*** INVALID INPUT Code : 57 ***
            //Roof room(s), no insulation (assumed)
            //			Roof room U-value >1.5
            //Roof room(s), limited insulation (assumed)
            //			Roof room U-value >0.5 and <=1.5
            //Roof room(s), insulated (assumed)
            //			Roof room U-value 0<=0.5
            //Samples:
            //
            //Pitched, no insulation (assumed)
            //
            //Pitched, 10 mm loft insulation
            //
            //Pitched, insulated at rafters
            //
            //Pitched, insulated (assumed)
            //
            //Pitched, limited insulation (assumed)
            //
            //Flat, insulated
            //
            //Flat, limited insulation  
            //
            //Flat, no insulation
            //
            //Roof room(s), insulated
            //
            //Roof room(s), ceiling insulated
            //
            //Roof room(s), limited insulation (assumed)
            //
            //Thatched

            if (roofRoom == false)
            {
                // When no U-value was entered, one is derived from the extension, country and
                // park-home flag and written back into ext, so the caller's extension keeps it
                // after this returns and the U-value based wording below works from a real value
                // rather than the unset one. The room-in-roof branch never derives it.
                if (ext.RoofUValueKnown == false)
                    ext.RoofUValue = AppendixS.Instance.RoofUValue(ext, (CountryCode)rdSAPSurvey.General.Country, isParkHome);

                // The construction code chooses the first word of the description (Pitched, Flat,
                // Thatched) or a fixed text when another dwelling or other premises sit above.
                switch (ext.RoofConstruction)
                {
                    // Flat-ceiling sloping roofs and roofs insulated between rafters share one
                    // mapping; insulation code None gives "Pitched, no insulation" with no
                    // "(assumed)", while Unknown and any unlisted code take the U-value wording.
                    case (int) RoofsEnums.RoofConstructionCode.Slate_or_tiles_sloping_roof_flat_ceiling:
                    case (int) RoofsEnums.RoofConstructionCode.Sloping_roof_insulated_between_rafters:
                        switch (ext.RoofInsulation)
                        {
                            case (int) RoofsEnums.RoofInsulationCode.None:
                                s = "Pitched, no insulation";
                                break;
                            case (int) RoofsEnums.RoofInsulationCode.Insulating_Material:
                                // The thickness text is spliced in, so the 100 mm code gives
                                // "Pitched, 100 mm loft insulation"; an unmatched thickness code
                                // splices in GetRoofThickness's invalid-input marker instead.
                                s = "Pitched, " + GetRoofThickness((RoofsEnums.RoofInsulationThicknessCode) ext.RoofInsulationThickness) +
                                    " loft insulation";
                                break;
                            case (int) RoofsEnums.RoofInsulationCode.Insulated_At_Rafters:
                                s = "Pitched, insulated at rafters";
                                break;
                            case (int) RoofsEnums.RoofInsulationCode.Unknown:
                                // Example: a RoofUValue of 2.3 gives "Pitched, no insulation
                                // (assumed)", 1.0 gives "Pitched, limited insulation (assumed)"
                                // and 0.4 gives "Pitched, insulated (assumed)".
                                s = "Pitched, " + GetRoofInsulationByUValue(ext.RoofUValue);
                                break;
                            default:
                                s = "Pitched, " + GetRoofInsulationByUValue(ext.RoofUValue);
                                break;
                        }

                        break;
                    // A pitched roof with a sloping-ceiling room in roof is still described as
                    // Pitched; only sloping-ceiling insulation with a known thickness uses the
                    // bare threshold, and every other insulation code uses the assumed wording.
                    case (int) RoofsEnums.RoofConstructionCode.Pitched_Slate_Tiles_Room_In_Roof_Sloping_P5:
                        switch (ext.RoofInsulation)
                        {
                            case (int) RoofsEnums.RoofInsulationCode.Sloping_Ceiling_Insulation:
                                switch (ext.RoofInsulationThickness)
                                {
                                    case (int) RoofsEnums.RoofInsulationThicknessCode.U_Value_not_known:
                                    case (int) RoofsEnums.RoofInsulationThicknessCode.Unknown:
                                        s = "Pitched, " + GetRoofInsulationByUValue(ext.RoofUValue);
                                        break;
                                    default:
                                        // With a known thickness, U above 0.5 reads as limited and
                                        // 0.5 or below as insulated, so 0.5 itself counts as
                                        // insulated, the same boundary GetRoofInsulationByUValue
                                        // uses; there is no "no insulation" outcome here even when
                                        // U exceeds 1.5.
                                        if (ext.RoofUValue > 0.5)
                                        {
                                            s = "Pitched, limited insulation";
                                        }
                                        else
                                        {
                                            s = "Pitched, insulated";
                                        }

                                        break;
                                }

                                break;
                            default:
                                s = "Pitched, " + GetRoofInsulationByUValue(ext.RoofUValue);
                                break;
                        }

                        break;
                    case (int) RoofsEnums.RoofConstructionCode.Flat:
                        switch (ext.RoofInsulation)
                        {
                            case (int) RoofsEnums.RoofInsulationCode.Flat_Roof_Insulation:
                                // As in the room-in-roof case, a known thickness uses only the 0.5
                                // threshold, while the unknown and not-known thickness codes use
                                // the assumed wording.
                                switch (ext.RoofInsulationThickness)
                                {
                                    case (int) RoofsEnums.RoofInsulationThicknessCode.U_Value_not_known:
                                    case (int) RoofsEnums.RoofInsulationThicknessCode.Unknown:
                                        s = "Flat, " + GetRoofInsulationByUValue(ext.RoofUValue);
                                        break;
                                    default:
                                        if (ext.RoofUValue > 0.5)
                                        {
                                            s = "Flat, limited insulation";
                                        }
                                        else
                                        {
                                            s = "Flat, insulated";
                                        }

                                        break;
                                }

                                // This check runs after the thickness switch and overrides it
                                // whenever a U-value was entered, so a known U-value of 0.7 yields
                                // "Flat, limited insulation" even when the thickness code was
                                // Unknown and had first produced "Flat, limited insulation
                                // (assumed)".
                                if (ext.RoofUValueKnown)
                                {
                                    if (ext.RoofUValue > 0.5)
                                    {
                                        s = "Flat, limited insulation";
                                    }
                                    else
                                    {
                                        s = "Flat, insulated";
                                    }
                                }


                                break;
                            default:
                                s = "Flat, " + GetRoofInsulationByUValue(ext.RoofUValue);
                                break;
                        }

                        break;
                    // Thatch with insulation at rafters or insulating material gains the "with
                    // additional insulation" suffix; any other insulation code, none included,
                    // gives plain "Thatched", and the U-value is never consulted.
                    case (int) RoofsEnums.RoofConstructionCode.Thatched:
                        switch (ext.RoofInsulation)
                        {
                            case (int) RoofsEnums.RoofInsulationCode.Insulated_At_Rafters:
                            case (int) RoofsEnums.RoofInsulationCode.Insulating_Material:
                                s = "Thatched, with additional insulation";
                                break;
                            default:
                                s = "Thatched";
                                break;
                        }

                        break;
                    // A roof covered by another dwelling gets a fixed text regardless of
                    // insulation or U-value.
                    case (int) RoofsEnums.RoofConstructionCode.Another_Dwelling_Above:
                        s = "(another dwelling above)";
                        break;
                    // Any construction code not handled above, not only the other-premises one,
                    // ends here.
                    default:
                        s = "(other premises above)";
                        break;
                }
            }
            else
            {
                //Roof room
                if (ext.RoofRoom_Edit == false)
                {
                    //Check for Thatched
                    if (ext.RoofConstruction == (int) RoofsEnums.RoofConstructionCode.Thatched)
                    {
                        // A thatched room in roof only checks for ceiling or rafter insulation;
                        // every other insulation code, none included, gives the plain thatched
                        // text.
                        switch (ext.RoofRoom_Insulation)
                        {
                            case (int) RoofsEnums.RoofRoomInsulationCode.Ceiling:
                            case (int) RoofsEnums.RoofRoomInsulationCode.Rafters:
                                s = "Roof room(s), thatched with additional insulation";
                                break;
                            default:
                                s = "Roof room(s), thatched";
                                break;
                        }
                    }
                    else
                    {
                        // For a non-thatched room in roof, rafter and ceiling insulation give
                        // fixed texts, while joist, none and any other code take their wording
                        // from roofRoomUValue; since that parameter defaults to 0, a caller that
                        // omits it gets "insulated (assumed)" because 0 is at most 0.5.
                        switch (ext.RoofRoom_Insulation)
                        {
                            case (int) RoofsEnums.RoofRoomInsulationCode.Joist:
                            case (int) RoofsEnums.RoofRoomInsulationCode.None:
                                s = "Roof room(s), " + GetRoofInsulationByUValue(roofRoomUValue);
                                break;
                            case (int) RoofsEnums.RoofRoomInsulationCode.Rafters:
                                s = "Roof room(s), insulated";
                                break;
                            case (int) RoofsEnums.RoofRoomInsulationCode.Ceiling:
                                s = "Roof room(s), ceiling insulated";
                                break;
                            default:
                                s = "Roof room(s), " + GetRoofInsulationByUValue(roofRoomUValue);
                                break;
                        }
                    }
                }
                else
                {
                    // For an edited room in roof only the 0.5 threshold decides, so a
                    // roofRoomUValue of 1.8 still reads "limited insulation" rather than "no
                    // insulation", and neither outcome carries "(assumed)".
                    if (roofRoomUValue > 0.5)
                    {
                        s = "Roof room(s), limited insulation";
                    }
                    else
                    {
                        s = "Roof room(s), insulated";
                    }
                }
            }


            return s;
        }

        /// <summary>
        /// Maps a U-value to an insulation band: above 1.5 is none, above 0.5 up to and including
        /// 1.5 is limited, and 0.5 or below is insulated, so exactly 1.5 reads limited and exactly
        /// 0.5 reads insulated. A NaN fails every comparison and returns the empty string, leaving
        /// the caller's prefix with nothing after it.
        /// </summary>
        private string GetRoofInsulationByUValue(double uValue)
        {
            var s = string.Empty;

            if (uValue > 1.5)
            {
                s = "no insulation (assumed)";
            }
            else if (uValue <= 1.5 & uValue > 0.5)
            {
                s = "limited insulation (assumed)";
            }
            else if (uValue <= 0.5)
            {
                s = "insulated (assumed)";
            }

            return s;
        }

        /// <summary>
        /// Turns a roof insulation thickness code into millimetre text for the loft-insulation
        /// description. Any code not listed, the Unknown and not-known codes included, returns the
        /// invalid-input marker, which then appears verbatim inside the roof description.
        /// </summary>
        private string GetRoofThickness(RoofsEnums.RoofInsulationThicknessCode thickness)
        {
            var s = string.Empty;

            switch (thickness)
            {
                case RoofsEnums.RoofInsulationThicknessCode._12mm:
                    s = "12 mm";
                    break;
                case RoofsEnums.RoofInsulationThicknessCode._25mm:
                    s = "25 mm";
                    break;
                case RoofsEnums.RoofInsulationThicknessCode._50mm:
                    s = "50 mm";
                    break;
                case RoofsEnums.RoofInsulationThicknessCode._75mm:
                    s = "75 mm";
                    break;
                case RoofsEnums.RoofInsulationThicknessCode._100mm:
                    s = "100 mm";
                    break;
                case RoofsEnums.RoofInsulationThicknessCode._150mm:
                    s = "150 mm";
                    break;
                case RoofsEnums.RoofInsulationThicknessCode._200mm:
                    s = "200 mm";
                    break;
                case RoofsEnums.RoofInsulationThicknessCode._250mm:
                    s = "250 mm";
                    break;
                case RoofsEnums.RoofInsulationThicknessCode._270mm:
                    s = "270 mm";
                    break;
                case RoofsEnums.RoofInsulationThicknessCode._300mm:
                    s = "300 mm";
                    break;
                case RoofsEnums.RoofInsulationThicknessCode._350mm:
                    s = "350 mm";
                    break;
                case RoofsEnums.RoofInsulationThicknessCode._400mm:
                    s = "400 mm";
                    break;
                default:
                    s = "*** INVALID INPUT Code : 57 ***";
                    break;
            }

            return s;
        }

        /// <summary>
        /// Builds the door, window and roof-light entries on SAPDwelling from rdSAPSurvey.Openings.
        /// Doors are created first because the estimated-window pass subtracts door area found on
        /// the matching wall. Windows come one of two ways: for the normal, more and less
        /// glazed-area codes a total area is estimated from floor area and age band and shared
        /// among the main part and extensions, otherwise each entry in ExtendedWindows is copied
        /// one by one. A conservatory adds a glazed wall and a glazed roof, then counts are
        /// recorded and areas rounded.
        /// </summary>
        private void SetOpenings()
        {
            //1  Glazed area: normal  
            //2  Glazed area: more  
            //3  Glazed area: less  
            //4  Secondary glazing 
            //5  Single glazing  
            //6  Double glazing, installed before 2002  
            //7  Double glazing, installed during or after 2002  
            //8  Triple low-E glazing, installed during or after 2002  
            //9  Echo  
            //−1  (not recorded)  
            //“Normal" (default orientation adjustment). "More": more glazing in the house than typical for the size; corresponds with a high rating for transparency, (SAP table 6e note 1). "Less": less glazing in the house than typical for the size; corresponds with a medium rating for transparency, (SAP table 6e note 2). 
            double DoorU = 0;
            // Set when a flat or maisonette falls back to the fixed 1.4 door U-value, so that only
            // its first uninsulated door keeps 1.4 and later uninsulated doors take the age and
            // country lookup value.
            bool defaultDoor = false;                

            // The surveyed door count drives the door loop below; zero or a negative count creates
            // no doors.
            SAPDwelling.NoofDoors = rdSAPSurvey.Openings.DoorCount;

            // For flats and maisonettes the corridor type decides the door U-value: heated
            // corridors and unheated partially insulated corridors use the lookup by the age band
            // of Extensions[0] and the country, and any other corridor code, the plain unheated
            // one included, takes 1.4.
            if (rdSAPSurvey.General.PropertyType1 == (int) TypeOfProperty.Flat |
                rdSAPSurvey.General.PropertyType1 == (int) TypeOfProperty.Maisonette)
            {
                //From Page 38,39 of RdSAP Data
                switch (rdSAPSurvey.Flat_Maisonette.HeatLossCorridor) //Heat Profile is the default else use RdSAP codes
                {
                    case (int) HeatLossCorridor.HeatedCorridor:
                        DoorU = AppendixS.Instance.GetDoor_UValue((PropertyAge)rdSAPSurvey.Extensions[0].PropAge,
                            (CountryCode)rdSAPSurvey.General.Country);
                        break;
                    case (int) HeatLossCorridor.UnheatedPartiallyInsulatedCorridor: //Unheated , partially insulated 
                        DoorU = AppendixS.Instance.GetDoor_UValue((PropertyAge)rdSAPSurvey.Extensions[0].PropAge,
                            (CountryCode)rdSAPSurvey.General.Country);
                        break;
                    default:
                        DoorU = 1.4;
                        defaultDoor = true;
                        break;
                }
            }
            else
            {
                // Houses, bungalows and other types always use the lookup, so Extensions[0] must
                // exist here too.
                DoorU = AppendixS.Instance.GetDoor_UValue((PropertyAge)rdSAPSurvey.Extensions[0].PropAge,
                    (CountryCode)rdSAPSurvey.General.Country);
            }

            // Each door is later addressed as SAPDwelling.Doors[i], which is the door just added
            // only when the Doors list is empty when this method starts.
            for (var i = 0; i <= SAPDwelling.NoofDoors - 1; i++)
            {
                // Every door is 1.85 m², solid, with zero frame factor and g; these fixed areas
                // are what the window cap later subtracts from the Main Wall.
                SAPDwelling.Doors.Add(new Door()
                {
                    Area = 1.85,
                    Count = 1,
                    DoorType = "Solid",
                    FF = 0,
                    g = 0
                });

                // Only the first door of a flat or maisonette on an unheated corridor goes on the
                // corridor; if any extension has an alternative wall with AltShelteredWall equal
                // to 1, the first such extension takes it instead, named by its identifier. All
                // other doors sit on "Main Wall", the name the window pass matches when
                // subtracting door area.
                if (i == 0 & rdSAPSurvey.Flat_Maisonette.HeatLossCorridor == (int) HeatLossCorridor.UnheatedCorridor &&
                    (rdSAPSurvey.General.PropertyType1 == (int) TypeOfProperty.Flat ||
                     rdSAPSurvey.General.PropertyType1 == (int) TypeOfProperty.Maisonette))
                {
                    SAPDwelling.Doors[i].Location = "Flat Corridor";
                    //check for alt wall
                    var altExt = rdSAPSurvey.Extensions.Where(searchExt => searchExt.AltPresent && searchExt.AltShelteredWall == 1).FirstOrDefault();
                    if (altExt != null)
                    {
                        SAPDwelling.Doors[i].Location = "Alternative Wall " + altExt.Identifier;
                    }


                }
                else
                {
                    SAPDwelling.Doors[i].Location = "Main Wall";
                }

                SAPDwelling.Doors[i].Overshading = "Average or unknown";


                SAPDwelling.Doors[i].UValueSource = "Manufacturer";
                //If insulated door exist

                if (i >= rdSAPSurvey.Openings.DoorCount - rdSAPSurvey.Openings.InsulatedDoorCount)
                {
                    // Insulated doors are the last InsulatedDoorCount doors. Example: DoorCount 3
                    // and InsulatedDoorCount 1 leave doors 0 and 1 uninsulated and give door 2 the
                    // surveyed insulated U-value; an insulated count equal to or above the door
                    // count makes every door insulated.
                    SAPDwelling.Doors[i].Name = "Insulated Door";
                    SAPDwelling.Doors[i].U = rdSAPSurvey.Openings.InsulatedUValue;
                }
                else
                {
                    SAPDwelling.Doors[i].Name = "UnInsulated Door";
                    SAPDwelling.Doors[i].U = DoorU;

                    // Example: a flat whose corridor code fell to the default, with two
                    // uninsulated doors, gets 1.4 on door 0 and the lookup value on door 1.
                    if (i > 0 & defaultDoor)
                        SAPDwelling.Doors[i].U = AppendixS.Instance.GetDoor_UValue((PropertyAge)rdSAPSurvey.Extensions[0].PropAge, (CountryCode)rdSAPSurvey.General.Country);
                }

            }

            double WindowArea = 0;
            // The normal, more and less glazed-area codes select the estimated-area path; any
            // other code takes the default branch that copies each recorded window.
            switch (rdSAPSurvey.Openings.GlazedArea)
            {
                case (int)GlazedArea.normal:
                case (int)GlazedArea.more:
                case (int)GlazedArea.less:
                    // Total floor area sums every Dims entry; with a conservatory the last Dims
                    // entry is taken out of the total, and the conservatory block below also
                    // treats that last entry as the conservatory, so Dims must hold at least one
                    // entry in that case.
                    var TotalFloorArea = 0.0;
                    for (int i = 0; i <= SAPDwelling.Dims.Count() - 1; i++)
                    {
                        TotalFloorArea += SAPDwelling.Dims[i].Area;
                    }
                    if (Ext.Cons)
                    {
                        TotalFloorArea -= SAPDwelling.Dims[SAPDwelling.Dims.Count-1].Area;
                    }

                    // Houses and bungalows use one linear formula per age band and every other
                    // property type another set. Example: a house in band D with 100 m² total
                    // floor area gives 0.1294 × 100 + 5.515 = 18.455 m². Age bands outside A to L
                    // match no case and leave WindowArea at 0.
                    if (rdSAPSurvey.General.PropertyType1 == (int) TypeOfProperty.House |
                        rdSAPSurvey.General.PropertyType1 == (int) TypeOfProperty.Bungalow)
                    {
                        switch (rdSAPSurvey.Extensions[0].PropAge)
                        {
                            case (int) PropertyAge.A:
                            case (int) PropertyAge.B:
                            case (int) PropertyAge.C:
                                WindowArea = 0.122 * TotalFloorArea + 6.875;
                                break;
                            case (int) PropertyAge.D:
                                WindowArea = 0.1294 * TotalFloorArea + 5.515;
                                break;
                            case (int) PropertyAge.E:
                                WindowArea = 0.1239 * TotalFloorArea + 7.332;
                                break;
                            case (int) PropertyAge.F:
                                WindowArea = 0.1252 * TotalFloorArea + 5.52;
                                break;
                            case (int) PropertyAge.G:
                                WindowArea = 0.1356 * TotalFloorArea + 5.242;
                                break;
                            case (int) PropertyAge.H:
                                WindowArea = 0.0948 * TotalFloorArea + 6.534;
                                break;
                            case (int) PropertyAge.I:
                                WindowArea = 0.1382 * TotalFloorArea - 0.027;
                                break;
                            case (int) PropertyAge.J:
                            case (int) PropertyAge.K:
                            case (int) PropertyAge.L:
                                WindowArea = 0.1435 * TotalFloorArea - 0.403;
                                break;
                        }
                    }
                    else
                    {
                        switch (rdSAPSurvey.Extensions[0].PropAge)
                        {
                            case (int) PropertyAge.A:
                            case (int) PropertyAge.B:
                            case (int) PropertyAge.C:
                                WindowArea = 0.0801 * TotalFloorArea + 5.58;
                                break;
                            case (int) PropertyAge.D:
                                WindowArea = 0.0341 * TotalFloorArea + 8.562;
                                break;
                            case (int) PropertyAge.E:
                                WindowArea = 0.0717 * TotalFloorArea + 6.56;
                                break;
                            case (int) PropertyAge.F:
                                WindowArea = 0.1199 * TotalFloorArea + 1.975;
                                break;
                            case (int) PropertyAge.G:
                                WindowArea = 0.051 * TotalFloorArea + 4.554;
                                break;
                            case (int) PropertyAge.H:
                                WindowArea = 0.0813 * TotalFloorArea + 3.744;
                                break;
                            case (int) PropertyAge.I:
                                WindowArea = 0.1148 * TotalFloorArea + 0.392;
                                break;
                            case (int) PropertyAge.J:
                            case (int) PropertyAge.K:
                            case (int) PropertyAge.L:
                                WindowArea = 0.1148 * TotalFloorArea + 0.392;
                                break;
                        }
                    }

                    // The less and more codes scale the estimate by 0.75 and 1.25, so the 18.455
                    // m² example becomes about 13.84 m² or 23.07 m²; normal leaves it unchanged.
                    if (rdSAPSurvey.Openings.GlazedArea == (int)GlazedArea.less)
                    {
                        WindowArea *= 0.75;
                    }

                    if (rdSAPSurvey.Openings.GlazedArea == (int)GlazedArea.more)
                    {
                        WindowArea *= 1.25;
                    }

                    //From page 94 of RdSAP CodeBook v10
                    var WindowUValue = 0.0;
                    var WindowSolarTransmit = 0.0;
                    // Marks U and g taken from the survey with a BFRC data source; it later
                    // decides whether windows are labelled BFRC.
                    var explicitData = false;


                    // Known-data double or triple glazing takes U and g straight from the survey;
                    // every other glazing type gets both from the lookup by glazing type and gap.
                    if (rdSAPSurvey.Openings.WindowMultipleGlazedType == (int) WindowsEnums.GlazedType.Triple_known_data ||
                        rdSAPSurvey.Openings.WindowMultipleGlazedType == (int) WindowsEnums.GlazedType.Double_known_data)
                    {
                        WindowUValue = rdSAPSurvey.Openings.WindowsUValue;
                        WindowSolarTransmit = rdSAPSurvey.Openings.WindowSolarTransmittance;
                        if (rdSAPSurvey.Openings.WindowDataSource == (int) WindowsEnums.WindowDataSource.BFRC)
                            explicitData = true;
                    }
                    else
                    {
                        var windowData = AppendixS.Instance.WindowUValue(
                            (WindowsEnums.GlazedType) rdSAPSurvey.Openings.WindowMultipleGlazedType,
                            (WindowsEnums.GlazingGap) rdSAPSurvey.Openings.GlazingGap);

                        WindowUValue = windowData.UValue;
                        WindowSolarTransmit = windowData.GValue;
                    }

                    // Windows for this path are collected here and then replace
                    // SAPDwelling.Windows as a whole, so any windows already on the dwelling are
                    // dropped.
                    var tempWindow = new List<Window>();
                    Window tempWindow1;
                    Window tempWindow2;

                    // Only parts whose numeric Identifier does not exceed the surveyed number of
                    // extensions receive windows, so with NumberOfExtension 1 any part identified
                    // 2 or higher is skipped. Convert.ToInt32 throws if an Identifier is not an
                    // integer string.
                    foreach (Extension_Class t in (from searchExt in rdSAPSurvey.Extensions where rdSAPSurvey.Age.NumberOfExtension >= Convert.ToInt32(searchExt.Identifier) select searchExt))

                    {
                        var extIdetifier = Convert.ToInt32(t.Identifier);

                        var blRelWall = "Extension " + extIdetifier;
                        var WallArea = 0.0;
                        double extArea = 0;
                        // The identifier picks the wall-name prefix and that part's floor area
                        // from Ext; an identifier matching none of the five cases keeps the
                        // "Extension n" prefix but an area of 0, so its window share is 0.
                        switch (extIdetifier)
                        {
                            case (int)Extensions.ExtensionType.Main:
                                blRelWall = "Main";
                                extArea = Ext.MArea;
                                break;
                            case (int)Extensions.ExtensionType.Extension1:
                                extArea = Ext.E1Area;
                                break;
                            case (int)Extensions.ExtensionType.Extension2:
                                extArea = Ext.E2Area;
                                break;
                            case (int)Extensions.ExtensionType.Extension3:
                                extArea = Ext.E3Area;
                                break;
                            case (int)Extensions.ExtensionType.Extension4:
                                extArea = Ext.E4Area;
                                break;
                        }

                        tempWindow1 = null;
                        tempWindow2 = null;

                        var strName = blRelWall;

                        // Window area is shared in proportion to floor area. Example: a 20 m²
                        // estimate and a part of 60 m² out of 100 m² total gives 20 × 60 / 100 =
                        // 12 m².
                        double tWindowArea = WindowArea * extArea / TotalFloorArea;

                        var doorArea = 0.0;

                        // The share is capped at 90% of the part's wall area net of door area on
                        // that wall. Walls are matched by the name "<part> Wall" and only the
                        // first match counts; with no matching wall WallArea is 0, so any positive
                        // share is clipped to 0 or below. Example: a 25 m² Main Wall with two 1.85
                        // m² doors caps at (25 − 3.7) × 0.9 = 19.17 m², so a 12 m² share stands.
                        WallArea = SAPDwelling.Walls.Where(searchWalls => searchWalls.Name == strName + " Wall")
                            .Select(searchWalls => searchWalls.Area).FirstOrDefault();
                       doorArea = SAPDwelling.Doors.Where(searchDoors => searchDoors.Location == strName + " Wall").Select(searchDoors => searchDoors.Area).Sum();
                        if (tWindowArea > (WallArea - doorArea) * 0.9)
                        {
                            tWindowArea = (WallArea - doorArea) * 0.9;
                        }

                        // MultipleGlazedProportion is a percentage compared within Tolerance: 0
                        // gives one single-glazed window at U 4.8 and g 0.85, 100 gives one window
                        // with the multiple-glazing U and g, and any value between splits the
                        // share into two windows.
                        if (Math.Abs(rdSAPSurvey.Openings.MultipleGlazedProportion) < Tolerance)
                        {
                            tempWindow1 = new Window();
                            tempWindow1.Area = tWindowArea;
                            tempWindow1.U = 4.8;
                            tempWindow1.g = 0.85;
                            tempWindow1.Location = blRelWall + " Wall";
                            tempWindow1.GlazingType = "Single-glazed";
                        }
                        else if (Math.Abs(rdSAPSurvey.Openings.MultipleGlazedProportion - 100.0) < Tolerance)
                        {
                            tempWindow2 = new Window();
                            tempWindow2.Area = tWindowArea;
                            tempWindow2.U = WindowUValue;
                            tempWindow2.g = WindowSolarTransmit;
                            // AirGap stores the gap code's text; the single-glazed windows built
                            // here get none.
                            tempWindow2.AirGap = rdSAPSurvey.Openings.GlazingGap.ToString();
                            tempWindow2.Location = blRelWall + " Wall";
                            tempWindow2.GlazingType =
                                WindowType((WindowsEnums.GlazedType) rdSAPSurvey.Openings.WindowMultipleGlazedType);
                        }
                        else
                        {
                            // Example split: a 12 m² share at 60% gives a 7.2 m² multiple-glazed
                            // window and a 4.8 m² single-glazed one.
                            tempWindow1 = new Window();
                            tempWindow1.Area = tWindowArea * rdSAPSurvey.Openings.MultipleGlazedProportion / 100.0;
                            tempWindow1.U = WindowUValue;
                            tempWindow1.g = WindowSolarTransmit;
                            tempWindow1.AirGap = rdSAPSurvey.Openings.GlazingGap.ToString();
                            tempWindow1.Location = blRelWall + " Wall";
                            tempWindow1.GlazingType =
                                WindowType((WindowsEnums.GlazedType) rdSAPSurvey.Openings.WindowMultipleGlazedType);

                            tempWindow2 = new Window();
                            tempWindow2.Area = tWindowArea * (100 - rdSAPSurvey.Openings.MultipleGlazedProportion) / 100.0;
                            tempWindow2.U = 4.8;
                            tempWindow2.g = 0.85;
                            tempWindow2.Location = blRelWall + " Wall";
                            tempWindow2.GlazingType = "Single-glazed";
                        }

                        if (tempWindow1 != null) tempWindow.Add(tempWindow1);
                        if (tempWindow2 != null) tempWindow.Add(tempWindow2);
                    }

                    SAPDwelling.Windows = tempWindow;
                    // Names are numbered from 1 in list order, and every window gets frame factor
                    // 0.7, an East orientation, average overshading and an area rounded to two
                    // decimals.
                    for (var i = 0; i <= SAPDwelling.Windows.Count - 1; i++)
                    {
                        SAPDwelling.Windows[i].Area = Math.Round(SAPDwelling.Windows[i].Area, 2);
                        SAPDwelling.Windows[i].Name = "Window " + (i + 1);
                        SAPDwelling.Windows[i].FF = 0.7;
                        SAPDwelling.Windows[i].Count = 1;
                        SAPDwelling.Windows[i].Orientation = "East";
                        SAPDwelling.Windows[i].Overshading = "Average or unknown";

                        // A window is labelled BFRC only when the surveyed known data came from
                        // BFRC and its U is not exactly 4.8, which keeps the single-glazed windows
                        // built above labelled Manufacturer; a surveyed U of exactly 4.8 is
                        // labelled Manufacturer too.
                        var isDefaultU = SAPDwelling.Windows[i].U.Equals(4.8);

                        SAPDwelling.Windows[i].UValueSource = explicitData && !isDefaultU
                            ? "BFRC"
                            : "Manufacturer";
                    }

                    break;
                // Each recorded window becomes a Window or RoofLight entry appended to the
                // existing list, which is created if null, so unlike the estimated path nothing
                // already present is dropped. The steps after the first if-chain all address the
                // last entry of whichever list isRoofLight selects.
                default: //.ExtendedWindows
                    WindowArea = 0;
                    //now calculate from each window
                    var @isRoofLight = false;
                    // Entries are handled in ExtendedWindows order, and every later step for an
                    // entry edits the entry this pass just appended.
                    foreach (var extWindow in rdSAPSurvey.Openings.ExtendedWindows)
                    {
                        if (extWindow.WindowType == (int) WindowType1.Window)
                        {
                            isRoofLight = false;                            
                            if (SAPDwelling.Windows == null) SAPDwelling.Windows = new List<Window>();
                            // The name uses the count taken before the entry is added, so the
                            // first window on an empty list is "Window 0", unlike the estimated
                            // path, which starts at "Window 1". Location is filled in by the
                            // location switch below.
                            SAPDwelling.Windows.Add(new Window
                            {
                                Area = extWindow.WindowArea,
                                Name = "Window " + SAPDwelling.Windows.Count,
                                FF = 0.7,
                                Count = 1,
                                Location = "",
                                Orientation = WindowOrientation((PVEnums.Orientation)extWindow.WindowsOrientation),
                                Overshading = "Average or unknown",
                                UValueSource = (extWindow.WindowMultipleGlazedType == (int) WindowsEnums.GlazedType.Triple_known_data ||
                                                extWindow.WindowMultipleGlazedType == (int) WindowsEnums.GlazedType.Double_known_data) && extWindow.WindowDataSource == (int) WindowsEnums.WindowDataSource.BFRC
                                        ? "BFRC"
                                        : "Manufacturer"
                            });
                        }
                        else if (extWindow.WindowType == (int) WindowType1.RoofLight)
                        {
                            isRoofLight = true;
                            if (SAPDwelling.RoofLights == null) SAPDwelling.RoofLights = new List<RoofLight>();
                            SAPDwelling.RoofLights.Add(new RoofLight
                            {
                                Area = extWindow.WindowArea,
                                Name = "RoofLight " + SAPDwelling.RoofLights.Count,
                                FF = 0.7,
                                Count = 1,
                                Location = "",
                                Orientation = WindowOrientation((PVEnums.Orientation)extWindow.WindowsOrientation),
                                Overshading = "Average or unknown",
                                UValueSource = (extWindow.WindowMultipleGlazedType == (int) WindowsEnums.GlazedType.Triple_known_data ||
                                                extWindow.WindowMultipleGlazedType == (int) WindowsEnums.GlazedType.Double_known_data) && extWindow.WindowDataSource == (int) WindowsEnums.WindowDataSource.BFRC
                                        ? "BFRC"
                                        : "Manufacturer"
                            });
                            // Roof lights with any orientation except Horizontal get a 45° pitch;
                            // a Horizontal one keeps its default pitch and the orientation label
                            // "Unspecified".
                            if (extWindow.WindowsOrientation != (int)PVEnums.Orientation.Horizontal)
                            {
                                SAPDwelling.RoofLights[SAPDwelling.RoofLights.Count - 1].Pitch = 45;
                            }
                        }

                        // U and g come from the survey for known-data double or triple glazing,
                        // and also for secondary glazing when both surveyed values are non-zero;
                        // otherwise they are looked up by glazing type and gap, with roof lights
                        // taking the lookup's roof U-value instead of the window one. Only the
                        // lookup path sets AirGap.
                        switch (extWindow.WindowMultipleGlazedType)
                        {
                            case (int) WindowsEnums.GlazedType.Triple_known_data:
                            case (int) WindowsEnums.GlazedType.Double_known_data:
                                if (!isRoofLight)
                                {
                                    SAPDwelling.Windows[SAPDwelling.Windows.Count - 1].U = extWindow.WindowsUValue;
                                    SAPDwelling.Windows[SAPDwelling.Windows.Count - 1].g = extWindow.WindowSolarTransmittance;
                                }
                                else
                                {
                                    SAPDwelling.RoofLights[SAPDwelling.RoofLights.Count - 1].U = extWindow.WindowsUValue;
                                    SAPDwelling.RoofLights[SAPDwelling.RoofLights.Count - 1].g = extWindow.WindowSolarTransmittance;
                                }
                                break;
                            default:
                                if (extWindow.WindowMultipleGlazedType == (int) WindowsEnums.GlazedType.Secondary_glazing & extWindow.WindowsUValue != 0 &
                                    extWindow.WindowSolarTransmittance != 0)
                                {
                                    if (!isRoofLight)
                                    {
                                        SAPDwelling.Windows[SAPDwelling.Windows.Count - 1].U = extWindow.WindowsUValue;
                                        SAPDwelling.Windows[SAPDwelling.Windows.Count - 1].g = extWindow.WindowSolarTransmittance;
                                    }
                                    else
                                    {
                                        SAPDwelling.RoofLights[SAPDwelling.RoofLights.Count - 1].U = extWindow.WindowsUValue;
                                        SAPDwelling.RoofLights[SAPDwelling.RoofLights.Count - 1].g = extWindow.WindowSolarTransmittance;
                                    }
                                }
                                else //Lookup the U Values
                                {
                                    var windowData = AppendixS.Instance.WindowUValue(
                                        (WindowsEnums.GlazedType) extWindow.WindowMultipleGlazedType,
                                        (WindowsEnums.GlazingGap) extWindow.GlazingGap);

                                    if (!isRoofLight)
                                    {
                                        SAPDwelling.Windows[SAPDwelling.Windows.Count - 1].U = windowData.UValue;
                                        SAPDwelling.Windows[SAPDwelling.Windows.Count - 1].g = windowData.GValue;
                                        SAPDwelling.Windows[SAPDwelling.Windows.Count - 1].AirGap = windowData.GlazingGap.ToString();
                                    }
                                    else
                                    {
                                        SAPDwelling.RoofLights[SAPDwelling.RoofLights.Count - 1].U = windowData.RoofUValue;
                                        SAPDwelling.RoofLights[SAPDwelling.RoofLights.Count - 1].g = windowData.GValue;
                                        SAPDwelling.RoofLights[SAPDwelling.RoofLights.Count - 1].AirGap = windowData.GlazingGap.ToString();
                                    }
                                }
                                break;
                        }

                        // The recorded location names the wall or roof the entry belongs to; a
                        // location code matching none of the five cases leaves the empty Location
                        // set when the entry was created.
                        switch (extWindow.WindowsLoc)
                        {
                            case (int)WindowsLocation.MainDwelling:
                                if (isRoofLight)
                                {
                                    SAPDwelling.RoofLights[SAPDwelling.RoofLights.Count - 1].Location = "Main Roof";
                                }
                                else
                                {
                                    SAPDwelling.Windows[SAPDwelling.Windows.Count - 1].Location = "Main Wall";
                                }
                                break;
                            case (int)WindowsLocation.Extension1:
                                if (isRoofLight)
                                {
                                    SAPDwelling.RoofLights[SAPDwelling.RoofLights.Count - 1].Location = "Extension 1 Roof";
                                }
                                else
                                {
                                    SAPDwelling.Windows[SAPDwelling.Windows.Count - 1].Location = "Extension 1 Wall";
                                }
                                break;
                            case (int)WindowsLocation.Extension2:
                                if (isRoofLight)
                                {
                                    SAPDwelling.RoofLights[SAPDwelling.RoofLights.Count - 1].Location = "Extension 2 Roof";
                                }
                                else
                                {
                                    SAPDwelling.Windows[SAPDwelling.Windows.Count - 1].Location = "Extension 2 Wall";
                                }
                                break;
                            case (int)WindowsLocation.Extension3:
                                if (isRoofLight)
                                {
                                    SAPDwelling.RoofLights[SAPDwelling.RoofLights.Count - 1].Location = "Extension 3 Roof";
                                }
                                else
                                {
                                    SAPDwelling.Windows[SAPDwelling.Windows.Count - 1].Location = "Extension 3 Wall";
                                }
                                break;
                            case (int)WindowsLocation.Extension4:
                                if (isRoofLight)
                                {
                                    SAPDwelling.RoofLights[SAPDwelling.RoofLights.Count - 1].Location = "Extension 4 Roof";
                                }
                                else
                                {
                                    SAPDwelling.Windows[SAPDwelling.Windows.Count - 1].Location = "Extension 4 Wall";
                                }
                                break;
                        }

                        var glazingType = "";

                        // Double-glazing types are labelled by U-value rather than by code: a
                        // window above 2 or a roof light above 2.2 is air filled, otherwise argon
                        // filled. Example: a window at 2.8 is air filled, one at 1.6 argon filled,
                        // and a roof light at 2.1 argon filled. Glazing types not listed leave the
                        // label empty.
                        switch (extWindow.WindowMultipleGlazedType)
                        {
                            case (int) WindowsEnums.GlazedType.Single_glazing:
                                glazingType = "Single-glazed";
                                break;
                            case (int) WindowsEnums.GlazedType.Secondary_glazing:
                                glazingType = "Secondary glazing";
                                break;
                            case (int) WindowsEnums.GlazedType.Triple_glazing:
                            case (int) WindowsEnums.GlazedType.Triple_known_data:
                                glazingType = "triple-glazed, air filled";
                                break;
                            case (int) WindowsEnums.GlazedType.Double_glazing_installed_before_2002:
                            case (int) WindowsEnums.GlazedType.Double_glazing_installed_during_or_after_2002:
                            case (int) WindowsEnums.GlazedType.Double_Glazed_UnknownDate:
                            case (int) WindowsEnums.GlazedType.Double_known_data:
                                if (!isRoofLight)
                                {
                                    if (SAPDwelling.Windows[SAPDwelling.Windows.Count - 1].U > 2)
                                        glazingType = "double-glazed, air filled";
                                    else
                                        glazingType = "double-glazed, argon filled";
                                }
                                else
                                {
                                    if (SAPDwelling.RoofLights[SAPDwelling.RoofLights.Count - 1].U > 2.2)
                                        glazingType = "double-glazed, air filled";
                                    else
                                        glazingType = "double-glazed, argon filled";
                                }

                                break;
                        }

                        // The label goes to whichever list received this recorded window.
                        if (!isRoofLight)
                        {
                            SAPDwelling.Windows[SAPDwelling.Windows.Count - 1].GlazingType = glazingType;
                        }
                        else
                        {
                            SAPDwelling.RoofLights[SAPDwelling.RoofLights.Count - 1].GlazingType = glazingType;
                        }
                    }

                    break;
            }

            //From Page 94 of RdSAP CodeBook v10

            #region conservatory
            if (Ext.Cons)
            {
                // The conservatory adds a glazed wall whose area is the last Dims entry's height
                // times its perimeter, for example 2.4 m × 12 m = 28.8 m². It is appended to
                // Windows, which must not be null at this point.
                SAPDwelling.Windows.Add(new Window
                {
                    Area = (SAPDwelling.Dims[SAPDwelling.Dims.Count-1].Height) * (SAPDwelling.Dims[SAPDwelling.Dims.Count-1].Perimeter),
                    Name = "Conservatory",
                    FF = 0.7,
                    Count = 1,
                    Orientation = "East",
                    Overshading = "Average or unknown",
                    UValueSource = "Manufacturer",
                    Location=""
                    
                });

                // Double-glazed conservatory walls take U 3.1 and g 0.76, single-glazed ones the
                // same U 4.8 and g 0.85 used for single-glazed windows above.
                if (rdSAPSurvey.Conservatory.DoubleGlazed)
                {
                    SAPDwelling.Windows[SAPDwelling.Windows.Count - 1].GlazingType = "double-glazed, air filled";
                    SAPDwelling.Windows[SAPDwelling.Windows.Count - 1].U = 3.1;
                    SAPDwelling.Windows[SAPDwelling.Windows.Count - 1].g = 0.76;
                }
                else
                {
                    SAPDwelling.Windows[SAPDwelling.Windows.Count - 1].GlazingType = "Single-glazed";
                    SAPDwelling.Windows[SAPDwelling.Windows.Count - 1].U = 4.8;
                    SAPDwelling.Windows[SAPDwelling.Windows.Count - 1].g = 0.85;
                }

                // The conservatory roof is a roof light pitched at 20° whose area is the floor
                // area divided by cos 20°, for example 10 m² / 0.9397 ≈ 10.64 m². It is appended
                // to RoofLights, which this method creates only in the recorded-windows path, so
                // in the estimated path the list must already exist.
                SAPDwelling.RoofLights.Add(new RoofLight
                {
                    Area = SAPDwelling.Dims[SAPDwelling.Dims.Count-1].Area / Math.Cos(20 * Math.PI / 180),
                    Name = "Conservatory",
                    FF = 0.7,
                    Count = 1,
                    Pitch = 20,
                    Location = "",
                    Orientation = "East",
                    Overshading = "Average or unknown",
                    UValueSource = "Manufacturer"
                });

                // The conservatory roof uses U 3.4 when double-glazed and 5.3 when single-glazed,
                // each higher than the wall value for the same glazing.
                if (rdSAPSurvey.Conservatory.DoubleGlazed)
                {
                    SAPDwelling.RoofLights[SAPDwelling.RoofLights.Count - 1].GlazingType = "double-glazed, air filled";
                    SAPDwelling.RoofLights[SAPDwelling.RoofLights.Count - 1].U = 3.4;
                    SAPDwelling.RoofLights[SAPDwelling.RoofLights.Count - 1].g = 0.76;
                }
                else
                {
                    SAPDwelling.RoofLights[SAPDwelling.RoofLights.Count - 1].GlazingType = "Single-glazed";
                    SAPDwelling.RoofLights[SAPDwelling.RoofLights.Count - 1].U = 5.3;
                    SAPDwelling.RoofLights[SAPDwelling.RoofLights.Count - 1].g = 0.85;
                }
            }
            #endregion

            // Counts are taken after the conservatory entries are added, and every area, the
            // conservatory ones included, is rounded to two decimals; a null list leaves its count
            // untouched.
            if (SAPDwelling.Windows != null)
            {
                SAPDwelling.NoofWindows = SAPDwelling.Windows.Count;

                foreach (var windows in SAPDwelling.Windows)
                {
                    windows.Area = Math.Round(windows.Area, 2);
                }
            }

            if (SAPDwelling.RoofLights != null)
            {
                SAPDwelling.NoofRoofLights = SAPDwelling.RoofLights.Count;
                foreach(var windows in SAPDwelling.RoofLights)
                {
                    windows.Area = Math.Round(windows.Area, 2);
                }
            }
        }

        /// <summary>
        /// Maps an orientation code to the label stored on windows and roof lights; Horizontal
        /// becomes "Unspecified" and any unlisted code an empty string.
        /// </summary>
        private string WindowOrientation(PVEnums.Orientation Orientation)
        {
            switch (Orientation)
            {
                case PVEnums.Orientation.East:
                    return "East";
                case PVEnums.Orientation.Horizontal:
                    return "Unspecified";
                case PVEnums.Orientation.North:
                    return "North";
                case PVEnums.Orientation.North_East:
                    return "North East";
                case PVEnums.Orientation.North_West:
                    return "North West";
                case PVEnums.Orientation.South:
                    return "South";
                case PVEnums.Orientation.South_East:
                    return "South East";
                case PVEnums.Orientation.South_West:
                    return "South West";
                case PVEnums.Orientation.West:
                    return "West";
                default:
                    return "";
            }
        }

        /// <summary>
        /// Labels a glazing type for the estimated-area windows. Unlike the per-window path, the
        /// double-glazing label follows the code rather than the U-value: the installed-before and
        /// unknown-date codes read air filled, and the installed-after and known-data codes read
        /// argon filled. Unlisted codes return an empty string.
        /// </summary>
        private string WindowType(WindowsEnums.GlazedType Window)
        {
            //From Page 94 of RdSAP CodeBook v10

            var s = string.Empty;
            switch (Window)
            {
                case WindowsEnums.GlazedType.Single_glazing:
                    s = "Single-glazed";
                    break;
                case WindowsEnums.GlazedType.Double_glazing_installed_before_2002:
                case WindowsEnums.GlazedType.Double_Glazed_UnknownDate:
                    s = "double-glazed, air filled";
                    break;
                case WindowsEnums.GlazedType.Double_glazing_installed_during_or_after_2002:
                case WindowsEnums.GlazedType.Double_known_data:
                    s = "double-glazed, argon filled";
                    break;
                case WindowsEnums.GlazedType.Secondary_glazing:
                    s = "Secondary glazing";
                    break;
                case WindowsEnums.GlazedType.Triple_glazing:
                case WindowsEnums.GlazedType.Triple_known_data:
                    s = "triple-glazed, air filled";
                    break;
            }

            return s;
        }

        #endregion
    }
}
