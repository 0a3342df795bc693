/*
 * Turns survey data into dwelling dimensions and opaque heat-loss elements for the SAP
 * calculation. SetDimensions has AppendixS.Instance build OriginalDims and Dims, then works out
 * storey counts, total floor areas and overhang (exposed floor) figures for the main building and
 * up to four extensions, keeping them in Ext. It may also append a conservatory row before handing
 * Dims to SAPDwelling. SetOpaqueElements picks the thermal-bridging y-value and then calls
 * SetFloors, SetWalls and SetRoofs in that order. SetFloors reads Dims, the Ext.Exposed figures
 * and the last Dims row, so SetDimensions must run before it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RSAP.Data;
using static RSAP.MyEnums.FloorsEnums;
using static RSAP.MyEnums.RoofsEnums;
using static RSAP.MyEnums.SurveyEnums;
using RSAP.RdSAP;

namespace RSAP.Calculation.RdSAPtoSAP
{
    public partial class RdSAP_TO_SAP
    {
        /// <summary>
        /// Fills AppendixS.Instance.Dims and the per-part Ext fields that SetFloors and SetWalls
        /// read later. The conservatory row is appended after the per-part loop, so it never enters
        /// the storey or area sums.
        /// </summary>
        private void SetDimensions()
        {
            /*
                We are calculation the dimensions, in here, we need :

                    AppendixS.OriginalDims (The Original DIMS (for the Exposed Floor Calc))
                    AppendixS.Dims (Final DIMS)
             */

            AppendixS.Instance.CalcDimensions(rdSAPSurvey); // Calculate the dimensions

            // Part 0 is the main building and 1 to 4 are extensions. A part is processed only when
            // NumberOfExtension is at least its number, so with one extension only parts 0 and 1
            // are filled.
            for (int x = 0; x <= 4; x++)
            {
                if (rdSAPSurvey.Age.NumberOfExtension >= x)
                {
                    // Per-iteration copy of x that the Where lambdas below filter on.
                    int tempExt = x;
                    double Area = 0;
                    double PrevArea = 0;
                    double LowestArea = 0;
                    double ExtArea = 0;
                    bool ExposedIncl = false;
                    double ExposedArea = 0;
                    int Storeys = 0;

                    // First pass, over the original dimensions, floor by floor upwards. Each floor
                    // larger than the one before adds the difference to ExtArea and flags an
                    // overhang. Example: floors of 40, 50 and 45 give ExtArea 10 and ExposedIncl
                    // true. The first floor is never compared because Area starts at 0.
                    foreach (Dimensions searchDims in AppendixS.Instance.OriginalDims.Where(searchDim => searchDim.Extension == tempExt).OrderBy(searchDim => searchDim.Floor))
                    {

                        if ((!Area.Equals(0) && searchDims.Area > Area))
                        {
                            ExtArea += (searchDims.Area - Area);
                            ExposedIncl = true;
                        }
                        Area = searchDims.Area;

                    }


                    // Second pass, over the final dimensions. It adds up the step-outs in
                    // LowestArea, the total of every floor area in ExposedArea and the number of
                    // rows in Storeys. With the same 40, 50, 45 it gives LowestArea 10,
                    // ExposedArea 135 and Storeys 3.
                    foreach (Dimensions searchDims_O in AppendixS.Instance.Dims.Where(searchDim => searchDim.Extension == tempExt).OrderBy(searchDim => searchDim.Floor))
                    {

                        if ((!PrevArea.Equals(0) && searchDims_O.Area > PrevArea))
                        {
                            LowestArea += searchDims_O.Area - PrevArea;
                        }
                        ExposedArea += searchDims_O.Area;
                        Storeys++;

                        PrevArea = searchDims_O.Area;

                    }

                    // Stores the storey count and total area for this part in its own Ext fields.
                    switch (x)
                    {

                        case 0:

                            Ext.MStoreys = Storeys;
                            Ext.MArea = ExposedArea;
                            break;


                        case 1:
                            Ext.E1Storeys = Storeys;
                            Ext.E1Area = ExposedArea;
                            break;
                        case 2:
                            Ext.E2Storeys = Storeys;
                            Ext.E2Area = ExposedArea;
                            break;
                        case 3:
                            Ext.E3Storeys = Storeys;
                            Ext.E3Area = ExposedArea;
                            break;
                        case 4:
                            Ext.E4Storeys = Storeys;
                            Ext.E4Area = ExposedArea;
                            break;
                    }

                    // Keeps the largest storey count among the parts, and also any larger value
                    // MaxStoreys held before this call.
                    if (Storeys >= SAPDwelling.MaxStoreys) SAPDwelling.MaxStoreys = Storeys;


                    // Overhang figures are written only when the original dimensions showed a
                    // step-out. Otherwise this part's Ext.Exposed fields keep their earlier
                    // values. A1 comes from OriginalDims and A2 from Dims; SetFloors picks between
                    // them.
                    if (ExposedIncl)
                    {


                        switch (x)
                        {


                            case 0:

                                Ext.Exposed.A1_M = ExtArea;
                                Ext.Exposed.A2_M = LowestArea;
                                Ext.Exposed.Include_M = ExposedIncl;
                                break;


                            case 1:
                                Ext.Exposed.A1_E1 = ExtArea;
                                Ext.Exposed.A2_E1 = LowestArea;
                                Ext.Exposed.Include_E1 = ExposedIncl;
                                break;
                            case 2:
                                Ext.Exposed.A1_E2 = ExtArea;
                                Ext.Exposed.A2_E2 = LowestArea;
                                Ext.Exposed.Include_E2 = ExposedIncl;
                                break;
                            case 3:
                                Ext.Exposed.A1_E3 = ExtArea;
                                Ext.Exposed.A2_E3 = LowestArea;
                                Ext.Exposed.Include_E3 = ExposedIncl;
                                break;
                            case 4:
                                Ext.Exposed.A1_E4 = ExtArea;
                                Ext.Exposed.A2_E4 = LowestArea;
                                Ext.Exposed.Include_E4 = ExposedIncl;
                                break;

                        }


                    }


                }
            }

            //conservatory assummptions
            if (this.rdSAPSurvey.Conservatory.ConservatoryType == 4)
            {
                // Extension -1 keeps this row apart from the main building (0) and extensions (1
                // to 4) that the loop above matched.
                Dimensions conservatoryMinimumDimensions = new Dimensions();
                conservatoryMinimumDimensions.Extension = -1;
                conservatoryMinimumDimensions.Area = this.rdSAPSurvey.Conservatory.FloorArea;      // dividing up rooms align the edge with the box of the houses can alter this edge slightly
                conservatoryMinimumDimensions.Perimeter = this.rdSAPSurvey.Conservatory.GlazedPerimeter;

                
                // RoomHeight picks how many main-building storeys the conservatory spans, each
                // storey height rounded to 2 dp. Code 1 uses the ground storey. Code 2 adds 0.25
                // and half the first floor, code 3 adds 0.25 and the full first floor, and code 4
                // also adds half the second floor. Example for code 2 with storeys of 2.4 and 2.5:
                // 2.4 + 0.25 + 1.25 = 3.9. Any other code leaves Height unset.
                switch (this.rdSAPSurvey.Conservatory.RoomHeight)
                {
                    case 1:

                        conservatoryMinimumDimensions.Height = Math.Round(this.rdSAPSurvey.Extensions[0].Storey[0].Height,  2);
                        break;

                    case 2:
                        // Storey[1] is read below, so the main building needs at least two storeys
                        // here.
                        if (this.rdSAPSurvey.Extensions[0].Storeys < 2) throw new Exception("Cannot have a Conservatory higher greater than the number of Main Building Storeys");
                        conservatoryMinimumDimensions.Height = Math.Round(this.rdSAPSurvey.Extensions[0].Storey[0].Height, 2)
                                                    + 0.25
                                                    + 0.5 * Math.Round(this.rdSAPSurvey.Extensions[0].Storey[1].Height,    2);
                        break;

                    case 3:
                        if (this.rdSAPSurvey.Extensions[0].Storeys < 2) throw new Exception("Cannot have a Conservatory higher greater than the number of Main Building Storeys");
                        conservatoryMinimumDimensions.Height = Math.Round(this.rdSAPSurvey.Extensions[0].Storey[0].Height, 2)
                                                    + 0.25
                                                    + Math.Round(this.rdSAPSurvey.Extensions[0].Storey[1].Height,   2);
                        break;
                    case 4:
                        // Storey[2] is read, so three main storeys are required.
                        if (this.rdSAPSurvey.Extensions[0].Storeys < 3) throw new Exception("Cannot have a Conservatory higher greater than the number of Main Building Storeys");
                        conservatoryMinimumDimensions.Height = Math.Round(this.rdSAPSurvey.Extensions[0].Storey[0].Height, 2)
                                                    + 0.25
                                                    + Math.Round(this.rdSAPSurvey.Extensions[0].Storey[1].Height,   2)
                                                    + 0.5 * Math.Round(this.rdSAPSurvey.Extensions[0].Storey[2].Height,   2);
                        break;
                }
                // Added last, so it is the final Dims row. SetFloors takes the conservatory
                // floor's area and perimeter from that position.
                AppendixS.Instance.Dims.Add(conservatoryMinimumDimensions);
            }

            // final but simple assignment to the dwelling
            SAPDwelling.Dims = AppendixS.Instance.Dims;
            // Counts every Dims row across all parts, including the conservatory row when one was
            // added.
            SAPDwelling.Storeys = SAPDwelling.Dims.Count;

        }

        /// <summary>
        /// Sets the y-value and related thermal-bridging flags, then builds floors, walls and roofs
        /// in that order.
        /// </summary>
        private void SetOpaqueElements()
        {
            /*
                Opaques are made up of the :-
                    Floors
                    Walls
                    Roofs
             */

            // primary group of assignment assumed based upon age band , country and property type
            if (this.rdSAPSurvey.General.PropertyType1 == 5)      // if a park home
            {
                // Park homes get 0.15 whatever their age band.
                SAPDwelling.Thermal.YValue = 0.15;
            }
            else
            {
                // Age codes 0 to 9 give 0.15, 10 gives 0.11, and 11 or 12 give 0.08. Any other
                // code leaves YValue as it was.
                switch (this.rdSAPSurvey.Extensions[0].PropAge)
                {
                    case 0:
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                    case 7:
                    case 8:
                    case 9:
                        SAPDwelling.Thermal.YValue = 0.15;
                        break;
                    case 10:
                        SAPDwelling.Thermal.YValue = 0.11;
                        break;
                    case 11:
                    case 12:
                        SAPDwelling.Thermal.YValue = 0.08;
                        break;
                }
            }

            //element based assumptions
            SAPDwelling.Thermal.ManualHtb = false;
            SAPDwelling.Thermal.ManualY = true;
            SAPDwelling.Thermal.HtbValue = 0;   // explict assignment in order to remind that assumption is present
            SAPDwelling.Thermal.Reference = "RdSAP";

            // Each of these replaces its own SAPDwelling element arrays. SetFloors and SetWalls
            // both read the Dims that SetDimensions left in AppendixS.Instance.
            this.SetFloors();
            this.SetWalls();
            this.SetRoofs();
        }

        /// <summary>
        /// Maps a roof insulation thickness code to display text. Unknown reads as "0 mm", the 400
        /// mm code as "400+ mm", and any code not listed gives an empty string.
        /// </summary>
        private string CheckJoists(RoofInsulationThicknessCode insulationCode)
        {
            string InsIn = "";
            switch (insulationCode)
            {
                case RoofInsulationThicknessCode.Unknown:
                    InsIn = "0 mm";
                    break;
                case RoofInsulationThicknessCode._100mm:
                    InsIn = "100 mm";
                    break;
                case RoofInsulationThicknessCode._12mm:
                    InsIn = "12 mm"; 
                    break; 
                case RoofInsulationThicknessCode._150mm:
                    InsIn = "150 mm";
                    break;
                case RoofInsulationThicknessCode._200mm:
                    InsIn = "200 mm";
                    break;
                case RoofInsulationThicknessCode._250mm:
                    InsIn = "250 mm";
                    break;
                case RoofInsulationThicknessCode._270mm:
                    InsIn = "270 mm";
                    break;
                case RoofInsulationThicknessCode._25mm:
                    InsIn = "25 mm";
                    break;
                case RoofInsulationThicknessCode._50mm:
                    InsIn = "50 mm";
                    break;
                case RoofInsulationThicknessCode._300mm:
                    InsIn = "300 mm";
                    break;
                case RoofInsulationThicknessCode._350mm:
                    InsIn = "350 mm";
                    break;
                case RoofInsulationThicknessCode._400mm:
                    InsIn = "400+ mm";
                    break;
                case RoofInsulationThicknessCode._75mm:
                    InsIn = "75 mm";
                    break;
                default:
                    break;
            }

            return InsIn;
            
        }



        /// <summary>
        /// Builds one heat-loss floor per included part, plus an overhang floor where SetDimensions
        /// found one and a conservatory floor when Ext.Cons is set. Parts with a dwelling below get
        /// an EPC description entry instead of a heat-loss element.
        /// </summary>
        private void SetFloors()
        {
            bool parkHome = false;
            if (this.rdSAPSurvey.General.PropertyType1 == 5) parkHome = true;

            // Instantiate Opaques
            List<EPCFloors> EPCDescriptionFloorsList = new List<EPCFloors>();
            List<Opaques> OpaquesList = new List<Opaques>();
            // Same part filter as SetWalls: an extension is used only when its numeric Identifier
            // is no more than NumberOfExtension.
            foreach (Extension_Class ext in this.rdSAPSurvey.Extensions.Where(searchExt => rdSAPSurvey.Age.NumberOfExtension >= Convert.ToInt32(searchExt.Identifier)))
            {
                int extNo = Convert.ToInt32(ext.Identifier);

                string extType = "";
                switch (extNo) {
                    case 0:
                        extType = "Main";
                        break;
                    default:
                        extType = "Extension " + extNo.ToString();
                        break;
                    
                }

                // Codes 4 and 6 add no heat-loss floor. They only record the area of this part's
                // floor 1 and a description for the EPC.
                if (ext.LowestFloor == 4 || ext.LowestFloor == 6)  // if Floor Of Another Dwelling Below or Same Dwelling Below 
                {
                    // Set EPC for the another dwelling below
                    EPCFloors EPCDescriptionFloors = new EPCFloors();
                    EPCDescriptionFloors.Area = AppendixS.Instance.Dims.Where(searchDim => searchDim.Extension == (extNo) && searchDim.Floor == 1 ).FirstOrDefault().Area;


                    if (ext.LowestFloor == 4)
                    {
                        EPCDescriptionFloors.Desc = "(another dwelling below)";
                    }
                    else
                    {
                        EPCDescriptionFloors.Desc = "(same dwelling below)";
                    }

                    EPCDescriptionFloors.Ext = extNo;

                    EPCDescriptionFloorsList.Add(EPCDescriptionFloors);
                }
                else		// Opaque Construction assumed
                {
                    Opaques openEdgeFloor = new Opaques();
                    openEdgeFloor.ExtensionNo = extNo;
                    openEdgeFloor.UvalueKnown = ext.FloorUValueKnown;
                    if (ext.FloorUValueKnown)
                    {
                        openEdgeFloor.U_Value = ext.FloorUValue;
                    }
                    else // we work out the U- Value
                    {
                        // An unknown U-value comes from the Appendix S tables, using the country
                        // and the park-home flag.
                        openEdgeFloor.U_Value = AppendixS.Instance.FloorUValue(ext, (CountryCode)this.rdSAPSurvey.General.Country, parkHome);
                    }
                    int lowestFloor = 0;
                    // The floor row used for the area is 0 when LowestFloor is 5 and row 1 for
                    // every other lowest-floor code.
                    if (ext.LowestFloor != 5) lowestFloor = 1;
                    openEdgeFloor.Area = AppendixS.Instance.Dims.Where(searchDim => searchDim.Extension == (extNo) && searchDim.Floor == lowestFloor).FirstOrDefault().Area;
                    // Get_EPCDesc_Floor may also write a computed U-value back into
                    // ext.FloorUValue when it was not known.
                    openEdgeFloor.EPCDesc = this.Get_EPCDesc_Floor(ext);

                    // Only construction code 1 sets the Construction text; other codes leave it at
                    // its default.
                    if (ext.FloorConstruction == 1) // Else
                    {
                        openEdgeFloor.Construction = "Description";
                    }

                    // Codes 5, 3, 1, 2 and 7 set Name and Type. Any other code leaves both unset,
                    // and the floor is still added to the list.
                    switch (ext.LowestFloor)
                    {
                        case 5:
                            openEdgeFloor.Name = extType + " Ground Floor";
                            openEdgeFloor.Type = "Ground floor";
                            break;
                        case 3:
                            openEdgeFloor.Name = extType + " Floor";
                            openEdgeFloor.Type = "Exposed floor";
                            break;
                        case 1:
                        case 2:
                        case 7:
                            openEdgeFloor.Name = extType + " Floor";
                            if (ext.LowestFloor == 7) // External Air
                                openEdgeFloor.Type = "To External Air";
                            else  openEdgeFloor.Type = "Exposed floor";
                            break;

                        default:

                            break;
                    }
                    OpaquesList.Add(openEdgeFloor);

                    // Set Exposed Floor features
                    bool exposedFellows = false;
                    double A_2 = 0;
                    double A_1 = 0;


                    /*
                        We have also added that for every exposed floor, you need consider here the overhang areas
                     * 
                            These overhangs are then assigned to a type of floor (based on the Appendix S UValue Query)
                    
                     */


                    switch (extNo)
                    {
                        // Reads this part's overhang figures from SetDimensions, rounded to 2 dp.
                        case 0:
                            exposedFellows = Ext.Exposed.Include_M;
                            A_2 = Math.Round(Ext.Exposed.A2_M, 2);
                            A_1 = Math.Round(Ext.Exposed.A1_M, 2);
                            break;
                        case 1:
                            exposedFellows = Ext.Exposed.Include_E1;
                            A_2 = Math.Round(Ext.Exposed.A2_E1, 2);
                            A_1 = Math.Round(Ext.Exposed.A1_E1, 2);
                            break;
                        case 2:
                            exposedFellows = Ext.Exposed.Include_E2;
                            A_2 = Math.Round(Ext.Exposed.A2_E2, 2);
                            A_1 = Math.Round(Ext.Exposed.A1_E2, 2);
                            break;
                        case 3:
                            exposedFellows = Ext.Exposed.Include_E3;
                            A_2 = Math.Round(Ext.Exposed.A2_E3, 2);
                            A_1 = Math.Round(Ext.Exposed.A1_E3, 2);
                            break;
                        case 4:
                            exposedFellows = Ext.Exposed.Include_E4;
                            A_2 = Math.Round(Ext.Exposed.A2_E4, 2);
                            A_1 = Math.Round(Ext.Exposed.A1_E4, 2);
                            break;
                    }

                    if (exposedFellows) // result of quiery at top if there is an exposed floor area to create
                    {
                        Opaques exposedFloor = new Opaques();
                        exposedFloor.ExtensionNo = extNo;

                        // The overhang's U-value comes from age, floor insulation, thickness and
                        // country. It does not use the main floor's U-value or the known-U flag.
                        exposedFloor.U_Value = AppendixS.Instance.ExposedFloorUValue((PropertyAge)ext.PropAge, (FloorInsulationCode)ext.FloorInsulation, (FloorInsulationThicknessCode)ext.FloorInsulationThickness, (CountryCode)this.rdSAPSurvey.General.Country);
                        exposedFloor.Name = "Overhangs";
                        exposedFloor.Type = "Exposed floor";

                        // Uses A_2 when it is non-zero and smaller than A_1, otherwise A_1.
                        // Example: A_1 10 and A_2 6 give 6; A_2 of 0 gives 10.
                        if (!(A_2.Equals(0)) && A_2 < A_1) exposedFloor.Area = A_2; else exposedFloor.Area = A_1;

                        OpaquesList.Add(exposedFloor);
                    }

                }
            }


            // The conservatory floor takes its area and perimeter from the last Dims row, where
            // SetDimensions appended the conservatory.
            if (Ext.Cons)
            {
                // follow * 9.9  (inc 2) (3) into Ground Floor Property from the old RDSAP Calculator

                double U1, Pc;
                Opaques cg = new Opaques();
                cg.ExtensionNo = 0;
                cg.Name = "Conservatory";
                cg.Type = "Ground floor";
                cg.Area = SAPDwelling.Dims[SAPDwelling.Dims.Count - 1].Area;
                // Pc is twice the floor area over the perimeter. Example: area 12 and perimeter 10
                // give Pc 2.4.
                Pc = 2 * SAPDwelling.Dims[SAPDwelling.Dims.Count - 1].Area / SAPDwelling.Dims[SAPDwelling.Dims.Count - 1].Perimeter;

                U1 = 0.615;

                // With Pc 2.4, above U1 0.615, the log form gives 3·ln(π·2.4/0.615 + 1)/(π·2.4 +
                // 0.615) ≈ 7.755/8.155 ≈ 0.95. When Pc is 0.615 or less, the simpler 1.5/(0.457·Pc
                // + 0.615) is used.
                if (U1 < Pc)
                {
                    cg.U_Value = Math.Round(3d * Math.Log(Math.PI * Pc / U1 + 1) / (Math.PI * Pc + U1), 2);
                }
                else
                {
                    cg.U_Value = Math.Round(1.5 / (0.457 * Pc + U1), 2);
                }
                cg.EPCDesc = "Solid, no insulation (assumed)";
                OpaquesList.Add(cg);


            }
            
            
            // Replaces any earlier floor arrays. EPC-only floors go to Ext, not SAPDwelling.
            SAPDwelling.Floors = OpaquesList.ToArray();
            Ext.EPCFloors = EPCDescriptionFloorsList.ToArray();
            SAPDwelling.NoofFloors = SAPDwelling.Floors == null ? 0 : SAPDwelling.Floors.Length;
        }


        /// <summary>
        /// Builds the EPC floor text from the lowest-floor code, the construction and the
        /// insulation. When the U-value is not known, it first computes one and stores it on ext,
        /// using the isParkHome field rather than SetFloors' local flag. Codes it does not cover
        /// return an empty string.
        /// </summary>
        private string Get_EPCDesc_Floor(Extension_Class ext)
        {
            string s = "";
            if (!ext.FloorUValueKnown) ext.FloorUValue = AppendixS.Instance.FloorUValue(ext, (CountryCode)this.rdSAPSurvey.General.Country, this.isParkHome);

            switch (ext.LowestFloor)
            {
                case 5:  // it is a ground floor
                    // Ground floors are described by construction plus either "insulated"
                    // (insulation code 3) or an age-based assumption. Construction codes outside 1
                    // to 4 leave the text empty.
                    switch (ext.FloorConstruction)
                    {
                        case 3:   // it is suspended timber
                        case 4: // it is suspended other
                            if (ext.FloorInsulation == 3) // Insulated	
                            {
                                s = "Suspended, insulated";
                            }
                            else
                            {
                                s = "Suspended, " + GetFloorInsulationByAge(ext);
                            }
                            break;
                        case 2: // it is solid
                            if (ext.FloorInsulation == 3) // Insulated	
                            {
                                s = "Solid, insulated";
                            }
                            else
                            {
                                s = "Solid, " + GetFloorInsulationByAge(ext);
                            }
                            break;

                        case 1:   // it is other  
                            // For construction "other", age codes 1 and 2 are described as
                            // suspended and all later ones as solid.
                            switch (ext.PropAge)
                            {
                                case 1:
                                case 2:
                                    s = "Suspended, ";
                                    break;
                                default:
                                    s = "Solid, ";
                                    break;
                            }

                            if (ext.FloorInsulation == 3) // Insulated	
                            {
                                s = s + "insulated";
                            }
                            else
                            {
                                s = s + GetFloorInsulationByAge(ext);
                            }
                            break;
                    }
                    break;
                case 2: // Unheated Room Below
                case 3: // Ext't Area (Basement) Below

                    if (ext.FloorInsulation == 3) // Insulated	
                    {
                        s = "To unheated space, insulated";
                    }
                    else
                    {
                        // Floors over unheated space or external air use the U-value bands, not
                        // the age tables.
                        s = "To unheated space, " + GetFloorInsulationByUValue(ext.FloorUValue);
                    }

                    break;

                case 1:
                case 7:  // it is External Air
                    if (ext.FloorInsulation == 3) // Insulated	
                    {
                        s = "To external air, insulated";
                    }
                    else
                    {
                        s = "To external air, " + GetFloorInsulationByUValue(ext.FloorUValue);
                    }
                    break;
            }

            return s;
        }




        /// <summary>
        /// Bands a floor U-value into text. Above 1 means no insulation, above 0.5 up to 1 limited,
        /// and 0.5 or less insulated. Example: 0.7 gives "limited insulation (assumed)". NaN fails
        /// every comparison and gives an empty string.
        /// </summary>
        private string GetFloorInsulationByUValue(double uValue)
        {
            string s = "";
            if (uValue > 1) // no Insulated	
            {
                s = "no insulation (assumed)";
            }
            else if (uValue <= 1 & uValue > 0.5)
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
        /// Age-based insulation text. Park homes, country codes 4 and 3, and all other countries
        /// each have their own age bands. Age codes not listed in a table give an empty string.
        /// </summary>
        private string GetFloorInsulationByAge(Extension_Class ext)
        {
            string s = "";
            if (isParkHome)
            {

                switch (ext.PropAge)
                {
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                    case 5:
                    case 6:
                        s = "no insulation (assumed)";
                        break;
                    case 7:
                        s = "limited insulation (assumed)";
                        break;
                    case 9:
                    case 10:
                    case 11:
                    case 12:
                        s = "insulated (assumed)";
                        break;
                }
            }
            else
            {
                // Codes 4 and 3 share the same bands: ages 1 to 7 none, 8 limited, 9 to 12
                // insulated. The default moves each band up one age code.
                switch (this.rdSAPSurvey.General.Country)
                {
                    case 4: // Wales
                        switch (ext.PropAge)
                        {
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                                s = "no insulation (assumed)";
                                break;
                            case 8:
                                s = "limited insulation (assumed)";
                                break;
                            case 9:
                            case 10:
                            case 11:
                            case 12:
                                s = "insulated (assumed)";
                                break;
                        }
                        break;
                    case 3: // Scotland
                        switch (ext.PropAge)
                        {
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                                s = "no insulation (assumed)";
                                break;
                            case 8:
                                s = "limited insulation (assumed)";
                                break;
                            case 9:
                            case 10:
                            case 11:
                            case 12:
                                s = "insulated (assumed)";
                                break;
                        }
                        break;
                    default: // England
                        switch (ext.PropAge)
                        {
                            case 1:
                            case 2:
                            case 3:
                            case 4:
                            case 5:
                            case 6:
                            case 7:
                            case 8:
                                s = "no insulation (assumed)";
                                break;
                            case 9:
                                s = "limited insulation (assumed)";
                                break;
                            case 10:
                            case 11:
                            case 12:
                                s = "insulated (assumed)";
                                break;
                        }
                        break;
                }
            }

            return s;
        }



        /// <summary>
        /// Builds the exposed walls, the alternative walls, the roof-room walls and a possible flat
        /// corridor wall, plus the party walls kept in a separate list. Each part's wall area is
        /// its gross perimeter × height, less any alternative wall.
        /// </summary>
        private void SetWalls()
        {
            List<Opaques> OpaquesList = new List<Opaques>();
            List<PartyWall> PartyWallList = new List<PartyWall>();
            // Set when an alternative wall already covers the unheated corridor, so the separate
            // corridor wall below is not added as well.
            bool IncFlatWalls = false;

            foreach (Extension_Class ext in this.rdSAPSurvey.Extensions.Where(searchExt => rdSAPSurvey.Age.NumberOfExtension >= Convert.ToInt32(searchExt.Identifier)))
            {

                Opaques ext_Wall = new Opaques();
                double height1 = 0;
                string extType = "";
                string extName = "";
                int k = 0;
                int extNo = Convert.ToInt32(ext.Identifier);
                double party_Ext = 0;

                switch (extNo) {
                    case 0:
                        extType = "Main";
                        extName = "Main";
                        break;
                    default:
                        extType = "Extension " + extNo.ToString();
                        extName = "E" + extNo.ToString();
                        break;
                }


                // retrieve the
                // 1) Primary Walls and 2) Party Walls

                foreach (Dimensions searchDim in AppendixS.Instance.Dims.Where(searchDim => searchDim.Type != 3 & ( searchDim.Extension == extNo ))) // Don't include attached garage walls
                {

                    ext_Wall.Area = ext_Wall.Area + (searchDim.Perimeter * searchDim.Height);
                    party_Ext = party_Ext + (searchDim.PartyWall * searchDim.Height);

                    if (k == 0)
                    {
                        height1 = searchDim.Height;
                    }
                    k++;
                }

                // 3) Repurpose the Alt walls into an an exposed wall (if we are dealing with a flat), else we add in the area as a typical wall
                if (ext.AltPresent)
                {
                    Opaques altWall = new Opaques();
                    // For flat property types 3 or 4 with sheltered code 1, the alternative wall
                    // becomes the corridor wall. Its area is the first row's height × the corridor
                    // length, and the flag stops a second corridor wall from being added.
                    if (ext.AltShelteredWall == 1 & ( this.rdSAPSurvey.General.PropertyType1 == 3 || rdSAPSurvey.General.PropertyType1 == 4 )) // (Horizontal/Vertical Corridor only)
                    {

                        altWall.Area = Math.Round(height1 * rdSAPSurvey.Flat_Maisonette.UnHeatedCorridorLength, 2);   // Make Alt Wall Area equal to Height specified above x Corridor length specified above

                        IncFlatWalls = true;
                    }
                    else altWall.Area = ext.AltWallArea;


                    // The alternative area is taken out of the part's gross wall so the same area
                    // is not counted twice.
                    ext_Wall.Area -= altWall.Area;  // In case we have an assignment 
                    altWall.ExtensionNo = extNo;
                    altWall.Name = "Alternative Wall " + extNo.ToString();
                    altWall.Type = "Exposed wall";
                    // as part of the inclusion of floors -> This should be parsed into the epc Reporting above
                    altWall.Construction = "";        // Else
                    altWall.EPCDesc = this.Get_EPCDesc_Wall(ext, true);

                    altWall.U_Value = AppendixS.Instance.WallUValue(ext, (CountryCode)rdSAPSurvey.General.Country, true, null, true);


                    altWall.Ru = 0;
                    altWall.Curtain = false;
                    altWall.K = 0;

                    OpaquesList.Add(altWall);
                }
                // A party wall is added only when some party length was recorded. Its area is
                // rounded with TrueRound to 2 dp.
                if (!party_Ext.Equals(0))
                {
                    PartyWall sharedWall = new PartyWall() {
                        Area = Functions.TrueRound(party_Ext, 2),
                        ExtensionNo = extNo,
                        Name = "Party Wall " + extNo.ToString(),
                        Type = "Party wall",
                        // as part of the inclusion of floors -> This should be parsed int the epc Reporting above
                        Construction = "",  // Else
                    };

                    // Construction 1 gives U 0, 3 gives 0.5 and 2 gives 0.2. Construction 5 gives
                    // 0.25 for property types 1 and 2 and 0 otherwise. Any other code leaves
                    // U_Value at its default.
                    switch (ext.PartyWallConstruction)
                    {
                        case 1://SAP 0 0
                            sharedWall.U_Value = 0;
                            break;
                        case 3: // Timber frame
                            sharedWall.U_Value = 0.5;
                            break;
                        case 2: // type 2 masonry
                            sharedWall.U_Value = 0.2;
                            break;
                        case 5: // cavity masonry
                            switch (this.rdSAPSurvey.General.PropertyType1)
                            {
                                case 1:
                                case 2:
                                    sharedWall.U_Value = 0.25;
                                    break;
                                default:
                                    sharedWall.U_Value = 0;
                                    break;
                            }
                            break;
                    }

                    sharedWall.K = 0;

                    PartyWallList.Add(sharedWall);
                }


                // as part of the inclusion of floors -> This should be parsed into the epc Reporting above
                ext_Wall.ExtensionNo = extNo;
                ext_Wall.Name = extType + " Wall";
                ext_Wall.Type = "Exposed wall";
                ext_Wall.Construction = "";
                // The main wall's U-value lookup passes false in both flag arguments, where the
                // alternative wall passes true.
                ext_Wall.U_Value = AppendixS.Instance.WallUValue(ext, (CountryCode)rdSAPSurvey.General.Country, false, null, false);
                ext_Wall.Ru = 0;
                ext_Wall.Curtain = false;
                ext_Wall.K = 0;
                // as part of the inclusion of floors -> This should be parsed into the epc Reporting above


                ext_Wall.Area = Math.Round(ext_Wall.Area, 2);
                ext_Wall.EPCDesc = this.Get_EPCDesc_Wall(ext, false);


                // Want to add the wall to the list
                OpaquesList.Add(ext_Wall);



                // Without edited details, the roof-room wall area is 8.25 (connected) or 11 ×
                // √(floor area/1.5). Example: floor area 24 gives √16 = 4, so 33 or 44.
                if (ext.RoofRoom)
                {
                    if (!ext.RoofRoom_Edit)
                    {
                        Opaques roomInRoof = new Opaques();
                        if (ext.RoomRoofConnected)
                        {
                            roomInRoof.Area = Math.Round(8.25 * Math.Sqrt((ext.RoofRoomFloor_Area / 1.5)), 2);
                        }
                        else
                        {
                            roomInRoof.Area = Math.Round(11 * Math.Sqrt((ext.RoofRoomFloor_Area / 1.5)), 2);
                        }
                        roomInRoof.ExtensionNo = extNo;
                        roomInRoof.Name = extType + " Roof Room";
                        roomInRoof.Type = "Exposed wall";
                        roomInRoof.Construction = ""; // Else
                        roomInRoof.U_Value = AppendixS.Instance.RoofRoomUValue(ext, (CountryCode)rdSAPSurvey.General.Country, "Wall");
                        roomInRoof.Ru = 0;
                        roomInRoof.Curtain = false;
                        roomInRoof.K = 0;
                        OpaquesList.Add(roomInRoof);
                    }
                    else
                    {
                        // Edited roof rooms add each gable and stud wall only when its area
                        // exceeds _tolerance, using the entered area and U-value as they are.
                        // These entries get no Type. Indexes 0 and 1 must exist in both arrays.
                        if (Math.Abs(ext.RoofRoom_GableWall[0].Area) > _tolerance)
                        {
                            Opaques roomInRoof = new Opaques();
                            roomInRoof.ExtensionNo = extNo;
                            roomInRoof.Area = ext.RoofRoom_GableWall[0].Area;
                            roomInRoof.U_Value = ext.RoofRoom_GableWall[0].U_Value;
                            roomInRoof.Name = extName + " Roof Room Gable Wall 1";
                            OpaquesList.Add(roomInRoof);
                        }

                        if (Math.Abs(ext.RoofRoom_GableWall[1].Area) > _tolerance)
                        {
                            Opaques roomInRoof = new Opaques();
                            roomInRoof.ExtensionNo = extNo;
                            roomInRoof.Area = ext.RoofRoom_GableWall[1].Area;
                            roomInRoof.U_Value = ext.RoofRoom_GableWall[1].U_Value;
                            roomInRoof.Name = extName + " Roof Room Gable Wall 2";
                            OpaquesList.Add(roomInRoof);
                        }

                        if (Math.Abs(ext.RoofRoom_StudWall[0].Area) > _tolerance)
                        {
                            Opaques roomInRoof = new Opaques();
                            roomInRoof.ExtensionNo = extNo;
                            roomInRoof.Area = ext.RoofRoom_StudWall[0].Area;
                            roomInRoof.U_Value = ext.RoofRoom_StudWall[0].U_Value;
                            roomInRoof.Name = extName + " Roof Room Stud Wall 1";
                            OpaquesList.Add(roomInRoof);
                        }

                        if (Math.Abs(ext.RoofRoom_StudWall[1].Area) > _tolerance)
                        {
                            Opaques roomInRoof = new Opaques();
                            roomInRoof.ExtensionNo = extNo;
                            roomInRoof.Area = ext.RoofRoom_StudWall[1].Area;
                            roomInRoof.U_Value = ext.RoofRoom_StudWall[1].U_Value;
                            roomInRoof.Name = extName + " Roof Room Stud Wall 2";
                            OpaquesList.Add(roomInRoof);
                        }
                    }
                }
            }


            // Adds a corridor wall for flats with corridor code 3, unless an alternative wall
            // already covered it.
            if (rdSAPSurvey.Flat_Maisonette.HeatLossCorridor == 3) // if Horizontal/Vertical Corridor
            {
                if (this.rdSAPSurvey.General.PropertyType1 == 3 || rdSAPSurvey.General.PropertyType1 == 4)
                {
                    if (!IncFlatWalls)
                    {
                        Ext.IncFlatCorridor = true;
                        Opaques flatCorridor = new Opaques();
                        flatCorridor.ExtensionNo = 0;
                        // Looks the wall up by the name built for part 0 above. If that name
                        // changes, First throws.
                        Opaques mainWall = OpaquesList.First(searchWall => searchWall.ExtensionNo == 0 && searchWall.Name == "Main Wall");
                        // Adds 0.4 to the main wall's resistance. Example: a main U of 2.0 gives
                        // 1/(0.5 + 0.4) ≈ 1.11.
                        flatCorridor.U_Value = Math.Round(1 / (1 / mainWall.U_Value + 0.4), 2);
                        flatCorridor.Name = "Flat Corridor";
                        flatCorridor.Type = "Exposed wall";
                        flatCorridor.Construction = ""; // Else
                        flatCorridor.Ru = 0;
                        flatCorridor.Curtain = false;
                        flatCorridor.K = 0;
                        // Uses the height of the first Dims row, unrounded, times the corridor
                        // length.
                        flatCorridor.Area = rdSAPSurvey.Flat_Maisonette.UnHeatedCorridorLength * SAPDwelling.Dims[0].Height;
                        // Keeps the total wall area unchanged by moving the corridor area out of
                        // the main wall.
                        mainWall.Area -= flatCorridor.Area;
                        OpaquesList.Add(flatCorridor);
                    }
                }
            }

            // Replaces the earlier wall and party-wall arrays and their counts.
            SAPDwelling.Walls = OpaquesList.ToArray();

            if (SAPDwelling.Walls != null) { SAPDwelling.NoofWalls = SAPDwelling.Walls.Length; } else { SAPDwelling.NoofWalls = 0; };
            SAPDwelling.PWalls = PartyWallList.ToArray();
            if (SAPDwelling.PWalls != null) { SAPDwelling.NoofPWalls = SAPDwelling.PWalls.Length; } else { SAPDwelling.NoofPWalls = 0; };
        } // Sets Walls
    }
}
