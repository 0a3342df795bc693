/*
 * Works out U-values for rooms in roofs, lowest floors, windows and doors from survey data held on
 * extensions. Lookups run against in-memory tables: RoofInfoTable, ExposedFloorTable and
 * WindowsInfoTable. PopulateFloorTableData and PopulateWindowTableData fill the last two, and
 * until they run those searches find nothing, giving 0 or null. CalculateFloorUValue refreshes the
 * shared Dims list through CalcDimensions and then calls FloorUValue. FloorUValue maps the
 * extension's identifier to an index with GetExtensionIndex so it can find that extension's
 * ground-floor dimensions. It sends exposed floors to ExposedFloorUValue. RoofRoomUValue turns the
 * roof age number into a letter with Get_Age before searching the roof table.
 */
using System;
using System.Linq;
using RSAP.Calculation;
using RSAP.MyEnums;
using RSAP.RdSAP;

namespace RSAP.Data
{
    public partial class AppendixS
    {
        public enum LevelType
        {
            Ground = 1,
            Midfloor = 2,
            RoofRoom = 3
        }
        enum WallCalc
        {
            None = 0,
            GraniteA = 1,
            GraniteB = 2,
            SandStoneA = 3,
            SandStoneB = 4
        }

        public class WallTableData
        {
            public string WallType { get; set; }
            public string AgeBand { get; set; }
            public string WallThick_EW { get; set; }
            public string WallThick_S { get; set; }
            public string InsThick { get; set; }
            public double WallUVal_EW { get; set; }
            public double WallUVal_S { get; set; }
            public double WallUVal_NI { get; set; }
        }
        /// <summary>
        /// One row of RoofInfoTable; RoofRoomUValue matches RoofType by case-insensitive substring
        /// and SearchItem exactly, where SearchItem holds either an age letter or a thickness
        /// string.
        /// </summary>
        public class RoofTableData
        {
            public string RoofType { get; set; }
            public string SearchItem { get; set; }
            public double UValue { get; set; }
        }
        /// <summary>
        /// One row of ExposedFloorTable, keyed by age band, insulation type and thickness;
        /// ExposedFloorUValue reads UValue_EW for England and Wales, UValue_NI for Northern Ireland
        /// and UValue_S for Scotland.
        /// </summary>
        public class FloorTableData
        {
            public SurveyEnums.PropertyAge AgeBand { get; set; }
            public FloorsEnums.FloorInsulationCode InsulationType { get; set; }
            public FloorsEnums.FloorInsulationThicknessCode InsulationThickness { get; set; }
            public double UValue_EW { get; set; }
            public double UValue_S { get; set; }
            public double UValue_NI { get; set; }
        }

        /// <summary>
        /// One row of WindowsInfoTable, keyed by glazing type and gap; WindowUValue hands back the
        /// whole row so callers can read the wall, roof and g values together.
        /// </summary>
        public class WindowsTableData
        {
            public WindowsEnums.GlazedType GlazingType { get; set; }
            public WindowsEnums.GlazingGap GlazingGap { get; set; }
            public double UValue { get; set; }
            public double RoofUValue { get; set; }
            public double GValue { get; set; }
        }

        /// <summary>
        /// Returns a room-in-roof U-value, taking the wall-style path (age-based row) or the
        /// roof-style path (thickness-based row). RoofRoom_Insulation 1 short-circuits both paths
        /// with a fixed value; any lookup that finds no row gives 0 on the roof path.
        /// </summary>
        public double RoofRoomUValue(Extension_Class extension, SurveyEnums.CountryCode country, string wallOrRoof)
        {
            string Desc = "";
            string SearchItem = "";

            // Starts as the age letter from Get_Age, or an empty string when RoofAge is outside 1
            // to 12, and the roof path may later swap it for a thickness string.
            SearchItem = Get_Age(extension.RoofAge);

            if (extension.RoofConstruction == 6)
            {
                Desc = "Thatched room-in-roof";
            }
            else
            {
                Desc = "Room-in-roof";
            }

            // Insulation code 3 with thickness code 12 is sent down the wall path whatever the
            // caller asked for, so the age-based row is used and the slope caps below apply.
            if (wallOrRoof != "Wall" & extension.RoofRoom_Insulation == 3 & extension.RoofRoom_Tickness == 12) wallOrRoof = "Wall";

            double RRUVal = 0.0;

            if (extension.RoofRoom_Insulation == 1)
            {
                if (extension.RoofConstruction == 6)
                {
                    RRUVal = 0.35;
                }
                else
                {
                    RRUVal = 2.3;
                }
            }
            else
            {
                if (wallOrRoof == "Wall")
                {
                    // Takes the first row whose type contains Desc ignoring case and whose
                    // SearchItem is the age letter; because the match is by substring, the order
                    // of rows in RoofInfoTable decides which row wins when several contain the
                    // text.
                    RoofTableData As = RoofInfoTable.Where(b => b.RoofType.ToLower().Contains(Desc.ToLower()) & b.SearchItem == SearchItem).FirstOrDefault();
                    RRUVal = As.UValue;

                    // For Scotland, age band K overrides the table value with 0.2 unless the roof
                    // is thatched.
                    if (country == SurveyEnums.CountryCode.Scotland)
                    {
                        if (SearchItem == "K" & Desc != "Thatched room-in-roof") RRUVal = 0.2;
                    }

                    // The slope caps only ever lower the value: a table value of 1.5 with slope
                    // code 3 becomes 0.4, while 0.25 stays 0.25; slope codes other than 2 to 4
                    // leave it unchanged.
                    if (extension.RoofRoom_Insulation == 3)
                    {
                        switch (extension.RoomRoofInsulationAtSlope)
                        {
                            case 2:
                                //50   
                                if (RRUVal > 0.68) RRUVal = 0.68;
                                break;
                            case 3:
                                //100
                                if (RRUVal > 0.4) RRUVal = 0.4;
                                break;
                            case 4:
                                //150+
                                if (RRUVal > 0.3) RRUVal = 0.3;
                                break;
                        }
                    }
                }
                else // roof calc
                {
                    // Non-thatched roofs now search the pitched-joists rows keyed by thickness;
                    // thatched roofs keep the age letter as the key, so the thickness switch is
                    // skipped for them.
                    if (Desc == "Room-in-roof") Desc = "Pitched joists";

                    if (Desc != "Thatched room-in-roof")
                    {
                        // Each thickness code becomes the text key of a pitched-joists row; for
                        // example, code 7 searches "Pitched joists" with "100". Codes 13 to 15 are
                        // not in numeric order with their text, so match by code, not position.
                        switch (extension.RoofRoom_Tickness)
                        {
                            case 1:
                                SearchItem = "None";
                                break;
                            case 3:
                                SearchItem = "12";
                                break;
                            case 4:
                                SearchItem = "25";
                                break;
                            case 5:
                                SearchItem = "50";
                                break;
                            case 6:
                                SearchItem = "75";
                                break;
                            case 7:
                                SearchItem = "100";
                                break;
                            case 8:
                                SearchItem = "150";
                                break;
                            case 9:
                                SearchItem = "200";
                                break;
                            case 10:
                                SearchItem = "250";
                                break;
                            case 13:
                                SearchItem = "270";
                                break;
                            case 11:
                                SearchItem = "300";
                                break;
                            case 14:
                                SearchItem = "350";
                                break;
                            case 15:
                                SearchItem = "400";
                                break;
                            case 2:
                                //Unknown 
                                Desc = "Room-in-roof";
                                break;
                            case 12:
                                //unknown
                                Desc = "Room-in-roof";
                                break;
                            default:
                                // SearchItem is still the age letter here unless Get_Age returned
                                // empty. With insulation code 0 the age-based room-in-roof row is
                                // used; any other code looks up the uninsulated pitched-joists
                                // row. An empty key is left alone and normally matches no row,
                                // giving 0.
                                if (!String.IsNullOrWhiteSpace(SearchItem))
                                {
                                    if (extension.RoofRoom_Insulation == 0)
                                    {
                                        Desc = "Room-in-roof";
                                    }
                                    else
                                        SearchItem = "None";
                                }

                                break;
                        };
                    }

                    RoofTableData Bs = RoofInfoTable.Where(b => b.RoofType.ToLower().Contains(Desc.ToLower()) & b.SearchItem == SearchItem).FirstOrDefault();

                    if (Bs != null)
                    {
                        RRUVal = Bs.UValue;

                    }
                    else
                    {
                        RRUVal = 0;
                    }

                    // SearchItem can only still be "K" when the thickness switch did not replace
                    // it: thatched roofs, codes 2 and 12, or the default branch with insulation
                    // code 0.
                    if (country == SurveyEnums.CountryCode.Scotland)
                    {
                        if (SearchItem == "K" & Desc != "Thatched room-in-roof") RRUVal = 0.2;
                    }
                }
            }

            return RRUVal;
        }

        /// <summary>
        /// Fills the stored floor U-value of one extension unless the surveyor already supplied it.
        /// The Dims list is rebuilt first because FloorUValue reads it, and park-home status is
        /// taken from the survey's first property type.
        /// </summary>
        public void CalculateFloorUValue(Survey_Class survey, int ext)
        {
            if (survey.Extensions[ext].FloorUValueKnown) { return; }

            CalcDimensions(survey);
            bool isParkHome = survey.General.PropertyType1 == (int)PropertyTypeEnums.PropertyType1.Park_home;
            survey.Extensions[ext].FloorUValue = FloorUValue(survey.Extensions[ext], (SurveyEnums.CountryCode)survey.General.Country, isParkHome);
        }

        /// <summary>
        /// Returns 0 rather than throwing for most bad input: no age band, an empty Dims list, a
        /// missing dimension row, or any exception inside the try. It also returns 0 for
        /// lowest-floor codes that none of the branches handle, since B then stays at its starting
        /// 0.
        /// </summary>
        public double FloorUValue(Extension_Class extension, SurveyEnums.CountryCode country, bool isParkHome)
        {
            if (extension.FloorUValueKnown)
            {
                return extension.FloorUValue;
            }

            if (extension.PropAge == 0)
            {
                return 0;
            }

            // A null Dims is not stopped here, because the null-conditional comparison is false;
            // the Where call inside the try then throws and the catch returns 0.
            if (Dims?.Count == 0)
            {
                return 0;
            }

            double RetVal = 0;
            double InsProtection = 0;

            // Runs outside the try, so an identifier that GetExtensionIndex cannot convert to a
            // number throws out of this method instead of returning 0.
            int ExtID = GetExtensionIndex(extension.Identifier);

            try
            {
                double B, KVal;

                B = 0;
                KVal = 0;

                double FloorR = 0;
                double FloorF = 0;
                double FloorDiv = 0;                

                if (extension.LowestFloor == (int) FloorsEnums.FloorCode.Ground_floor)  // ground floor room
                {
                    // InsProtection is set from the age band and then added into the floor
                    // resistance as InsProtection / 0.035. For park homes, bands 7, 9 and 11 or
                    // later give 0.025, 0.05 and 0.07; bands 8 and 10 fall to the default case and
                    // stay 0.
                    if (isParkHome)
                    {
                        if (extension.PropAge <= 6)
                        {
                            InsProtection = 0;
                        }
                        else
                        {
                            switch (extension.PropAge)
                            {
                                case 7:
                                    InsProtection = 0.025;
                                    break;
                                case 9:
                                    InsProtection = 0.05;
                                    break;
                                default:
                                    if (extension.PropAge >= 11)
                                    {
                                        InsProtection = 0.07;
                                    }
                                    break;
                            }
                        }
                    }
                    else
                    {
                        // Northern Ireland and Scotland share the same steps from band 8 onwards
                        // and differ only at band 12 (0.1 against 0.12). Bands above 12 match no
                        // case and keep 0.
                        if (country == SurveyEnums.CountryCode.Northern_Ireland)
                        {
                            if (extension.PropAge <= 7)
                            {
                                InsProtection = 0;
                            }
                            else
                            {
                                switch (extension.PropAge)
                                {
                                    case 8:
                                        InsProtection = 0.025;
                                        break;
                                    case 9:
                                        InsProtection = 0.05;
                                        break;
                                    case 10:
                                        InsProtection = 0.075;
                                        break;
                                    case 11:
                                        InsProtection = 0.1;
                                        break;
                                    case 12:
                                        InsProtection = 0.1;
                                        break;
                                }
                            }
                        }
                        else if (country == SurveyEnums.CountryCode.Scotland)
                        {
                            if (extension.PropAge <= 7)
                            {
                                InsProtection = 0;
                            }
                            else
                            {
                                switch (extension.PropAge)
                                {
                                    case 8:
                                        InsProtection = 0.025;
                                        break;
                                    case 9:
                                        InsProtection = 0.05;
                                        break;
                                    case 10:
                                        InsProtection = 0.075;
                                        break;
                                    case 11:
                                        InsProtection = 0.1;
                                        break;
                                    case 12:
                                        InsProtection = 0.12;
                                        break;
                                }
                            }
                        }
                        else
                        {
                            // The England and Wales branch begins at band 9 and jumps from 0.025
                            // straight to 0.075 at band 10.
                            if (extension.PropAge <= 8)
                            {
                                InsProtection = 0;
                            }
                            else
                            {
                                switch (extension.PropAge)
                                {
                                    case 9:
                                        InsProtection = 0.025;
                                        break;
                                    case 10:
                                        InsProtection = 0.075;
                                        break;
                                    case 11:
                                        InsProtection = 0.1;
                                        break;
                                    case 12:
                                        InsProtection = 0.1;
                                        break;
                                }
                            }
                        }
                    }

                    // A retro-fitted thickness code replaces the age-based value. Code 1 only
                    // raises it to at least 0.05, but codes 2 to 4 set it outright. For example,
                    // code 2 lowers an age value of 0.1 to 0.05.
                    if (extension.FloorInsulation == (int)FloorsEnums.FloorInsulationCode.Retro_fitted)
                    {
                        switch (extension.FloorInsulationThickness)
                        {
                            case 1:
                                if (InsProtection < 0.05) InsProtection = 0.05;
                                break;
                            case 2:
                                InsProtection = 0.05;
                                break;
                            case 3:
                                InsProtection = 0.1;
                                break;
                            case 4:
                                InsProtection = 0.15;
                                break;
                        }
                    }

                    // Insulation code 3 guarantees at least 0.05 without looking at the thickness
                    // code.
                    if (extension.FloorInsulation == 3 & InsProtection < 0.05) InsProtection = 0.05;

                    // An estimated wall thickness is written back onto the extension, so later
                    // readers of WallThickness see the estimate rather than a blank.
                    if (!extension.WallThicknessMeasured)
                    {
                        extension.WallThickness = GetWallThickNess(extension, country, false, WallsEnums.WallInsulationThicknessCode.None);
                    }

                    // Dividing by 1000 scales the stored thickness, so 300 becomes 0.3 in the
                    // resistance sums below.
                    double WThick = extension.WallThickness / 1000d;

                    // Looks up the extension's floor-0 dimension row. If there is none, TheValues
                    // is null, the next line throws, and the catch returns 0.
                    Dimensions TheValues = Dims.Where(searchDim => searchDim.Extension == ExtID & searchDim.Floor == 0).FirstOrDefault();

                    // KVal is twice the area over the perimeter; for example, an area of 50 and a
                    // perimeter of 30 give 3.333.
                    KVal = (2 * TheValues.Area) / TheValues.Perimeter;

                    // For construction code 1, bands A and B use the same formula as precast and
                    // joisted floors, but with 0.54 in place of the insulation term; later bands
                    // use the solid-floor formula with InsProtection.
                    if (extension.FloorConstruction == 1)
                    {
                        if (extension.PropAge <= (int)SurveyEnums.PropertyAge.B)
                        {
                            FloorR = WThick + 3.15 * 0.1;
                            FloorF = 3 * Math.Log(Math.PI * KVal / FloorR + 1) / (Math.PI * KVal + FloorR);
                            FloorDiv = 0.9 / ((2 * TheValues.Area) / TheValues.Perimeter) + 1.0875 / ((2 * TheValues.Area) / TheValues.Perimeter);

                            B = Math.Round(1 / (0.54 + 1 / (FloorF + FloorDiv)), 2);
                        }
                        else
                        {
                            FloorR = WThick + 1.5 * (0.17 + InsProtection / 0.035 + 0.04);

                            if (FloorR < KVal)
                            {
                                B = Math.Round(3 * Math.Log(Math.PI * KVal / FloorR + 1) / (Math.PI * KVal + FloorR), 2);
                            }
                            else
                            {
                                B = Math.Round(1.5 / (0.457 * KVal + FloorR), 2);
                            }

                        }
                    }
                    else if (extension.FloorConstruction == (int)FloorsEnums.FloorConstruction.Precast_concrete || extension.FloorConstruction == (int)FloorsEnums.FloorConstruction.Joists_with_insulated_void)
                    {
                        // This constant equals the 3.15 * 0.1 used for the early code-1 floors, so
                        // both paths share the same base resistance.
                        FloorR = WThick + 0.31500000000000006;
                        FloorF = 3 * Math.Log(Math.PI * KVal / FloorR + 1) / (Math.PI * KVal + FloorR);
                        FloorDiv = 0.9 / ((2 * TheValues.Area) / TheValues.Perimeter) + 1.0875 / ((2 * TheValues.Area) / TheValues.Perimeter);
                        // The insulation term InsProtection / 0.035 sits beside the fixed 0.34 and
                        // 0.2 inside the denominator, so thicker protection lowers B directly.
                        B = Math.Round(1 / (0.34 + InsProtection / 0.035 + 0.2 + 1 / (FloorF + FloorDiv)), 2);
                    }
                    else if (extension.FloorConstruction == (int)FloorsEnums.FloorConstruction.Solid)
                    {
                        // Worked example: WThick 0.3 with no protection gives FloorR = 0.3 + 1.5 *
                        // 0.21 = 0.615. With KVal 3.333, FloorR is smaller, so B = 3 * ln(10.472 /
                        // 0.615 + 1) / (10.472 + 0.615) = 8.676 / 11.087, which rounds to 0.78.
                        FloorR = WThick + 1.5 * (0.17 + InsProtection / 0.035 + 0.04);

                        // The logarithmic formula holds while FloorR is below KVal; at or above
                        // it, the simpler 1.5 / (0.457 * KVal + FloorR) form is used. Both results
                        // are rounded to two places.
                        if (FloorR < KVal)
                        {
                            B = Math.Round(3 * Math.Log(Math.PI * KVal / FloorR + 1) / (Math.PI * KVal + FloorR), 2);
                        }
                        else
                        {
                            B = Math.Round(1.5 / (0.457 * KVal + FloorR), 2);
                        }
                    }
                }
                else if (extension.LowestFloor == 3) 
                {
                    // Lowest-floor code 3 takes a fixed 0.7 with no geometry or insulation
                    // involved.
                    B = .7;
                }
                else if (extension.LowestFloor == (int)FloorsEnums.FloorCode.Basement_unknown_heating || extension.LowestFloor == (int)FloorsEnums.FloorCode.Semi__exposed_basement || extension.LowestFloor == (int)FloorsEnums.FloorCode.Roofed_garage)
                {  // Exposed floor
                    // Exposed floors bypass the dimension maths and read ExposedFloorTable with
                    // the extension's raw codes cast to their enums.
                    B = ExposedFloorUValue((SurveyEnums.PropertyAge)extension.PropAge, (FloorsEnums.FloorInsulationCode)extension.FloorInsulation, (FloorsEnums.FloorInsulationThicknessCode)extension.FloorInsulationThickness, country);
                }
                else if (extension.LowestFloor == (int)FloorsEnums.FloorCode.UnHeated_semi_basement || extension.LowestFloor == (int)FloorsEnums.FloorCode.UnHeated_basement)
                {
                    return 0.0;
                }

                RetVal = B;
            }
            catch (Exception)
            {
                return 0.0;
            }

            return RetVal;
        }
        
        /// <summary>
        /// Adds four rows for each of bands A, H, J, K and L: one as-built row and retro-fitted
        /// rows at 50, 100 and 150. Only band L has a different Scotland value. Rows are appended
        /// without clearing, so a second call adds copies, and FirstOrDefault still returns the
        /// same values.
        /// </summary>
        private void PopulateFloorTableData()
        {
            ExposedFloorTable.Add(new FloorTableData
            {
                AgeBand = SurveyEnums.PropertyAge.A,
                InsulationType = FloorsEnums.FloorInsulationCode.As_built,
                InsulationThickness = FloorsEnums.FloorInsulationThicknessCode.Not_applicable,
                UValue_EW = 1.2,
                UValue_NI = 1.2,
                UValue_S = 1.2
            });
            ExposedFloorTable.Add(new FloorTableData
            {
                AgeBand = SurveyEnums.PropertyAge.A,
                InsulationType = FloorsEnums.FloorInsulationCode.Retro_fitted,
                InsulationThickness = FloorsEnums.FloorInsulationThicknessCode._50mm,
                UValue_EW = 0.5,
                UValue_NI = 0.5,
                UValue_S = 0.5
            });
            ExposedFloorTable.Add(new FloorTableData
            {
                AgeBand = SurveyEnums.PropertyAge.A,
                InsulationType = FloorsEnums.FloorInsulationCode.Retro_fitted,
                InsulationThickness = FloorsEnums.FloorInsulationThicknessCode._100mm,
                UValue_EW = 0.3,
                UValue_NI = 0.3,
                UValue_S = 0.3
            });
            ExposedFloorTable.Add(new FloorTableData
            {
                AgeBand = SurveyEnums.PropertyAge.A,
                InsulationType = FloorsEnums.FloorInsulationCode.Retro_fitted,
                InsulationThickness = FloorsEnums.FloorInsulationThicknessCode._150mm,
                UValue_EW = 0.22,
                UValue_NI = 0.22,
                UValue_S = 0.22
            });
            ExposedFloorTable.Add(new FloorTableData
            {
                AgeBand = SurveyEnums.PropertyAge.H,
                InsulationType = FloorsEnums.FloorInsulationCode.As_built,
                InsulationThickness = FloorsEnums.FloorInsulationThicknessCode.Not_applicable,
                UValue_EW = 0.51,
                UValue_NI = 0.51,
                UValue_S = 0.51
            });
            ExposedFloorTable.Add(new FloorTableData
            {
                AgeBand = SurveyEnums.PropertyAge.H,
                InsulationType = FloorsEnums.FloorInsulationCode.Retro_fitted,
                InsulationThickness = FloorsEnums.FloorInsulationThicknessCode._50mm,
                UValue_EW = 0.5,
                UValue_NI = 0.5,
                UValue_S = 0.5
            });
            ExposedFloorTable.Add(new FloorTableData
            {
                AgeBand = SurveyEnums.PropertyAge.H,
                InsulationType = FloorsEnums.FloorInsulationCode.Retro_fitted,
                InsulationThickness = FloorsEnums.FloorInsulationThicknessCode._100mm,
                UValue_EW = 0.3,
                UValue_NI = 0.3,
                UValue_S = 0.3
            });
            ExposedFloorTable.Add(new FloorTableData
            {
                AgeBand = SurveyEnums.PropertyAge.H,
                InsulationType = FloorsEnums.FloorInsulationCode.Retro_fitted,
                InsulationThickness = FloorsEnums.FloorInsulationThicknessCode._150mm,
                UValue_EW = 0.22,
                UValue_NI = 0.22,
                UValue_S = 0.22
            });
            ExposedFloorTable.Add(new FloorTableData
            {
                AgeBand = SurveyEnums.PropertyAge.J,
                InsulationType = FloorsEnums.FloorInsulationCode.As_built,
                InsulationThickness = FloorsEnums.FloorInsulationThicknessCode.Not_applicable,
                UValue_EW = 0.25,
                UValue_NI = 0.25,
                UValue_S = 0.25
            });
            ExposedFloorTable.Add(new FloorTableData
            {
                AgeBand = SurveyEnums.PropertyAge.J,
                InsulationType = FloorsEnums.FloorInsulationCode.Retro_fitted,
                InsulationThickness = FloorsEnums.FloorInsulationThicknessCode._50mm,
                UValue_EW = 0.25,
                UValue_NI = 0.25,
                UValue_S = 0.25
            });
            ExposedFloorTable.Add(new FloorTableData
            {
                AgeBand = SurveyEnums.PropertyAge.J,
                InsulationType = FloorsEnums.FloorInsulationCode.Retro_fitted,
                InsulationThickness = FloorsEnums.FloorInsulationThicknessCode._100mm,
                UValue_EW = 0.25,
                UValue_NI = 0.25,
                UValue_S = 0.25
            });
            ExposedFloorTable.Add(new FloorTableData
            {
                AgeBand = SurveyEnums.PropertyAge.J,
                InsulationType = FloorsEnums.FloorInsulationCode.Retro_fitted,
                InsulationThickness = FloorsEnums.FloorInsulationThicknessCode._150mm,
                UValue_EW = 0.22,
                UValue_NI = 0.22,
                UValue_S = 0.22
            });
            ExposedFloorTable.Add(new FloorTableData
            {
                AgeBand = SurveyEnums.PropertyAge.K,
                InsulationType = FloorsEnums.FloorInsulationCode.As_built,
                InsulationThickness = FloorsEnums.FloorInsulationThicknessCode.Not_applicable,
                UValue_EW = 0.22,
                UValue_NI = 0.22,
                UValue_S = 0.22
            });
            ExposedFloorTable.Add(new FloorTableData
            {
                AgeBand = SurveyEnums.PropertyAge.K,
                InsulationType = FloorsEnums.FloorInsulationCode.Retro_fitted,
                InsulationThickness = FloorsEnums.FloorInsulationThicknessCode._50mm,
                UValue_EW = 0.22,
                UValue_NI = 0.22,
                UValue_S = 0.22
            });
            ExposedFloorTable.Add(new FloorTableData
            {
                AgeBand = SurveyEnums.PropertyAge.K,
                InsulationType = FloorsEnums.FloorInsulationCode.Retro_fitted,
                InsulationThickness = FloorsEnums.FloorInsulationThicknessCode._100mm,
                UValue_EW = 0.22,
                UValue_NI = 0.22,
                UValue_S = 0.22
            });
            ExposedFloorTable.Add(new FloorTableData
            {
                AgeBand = SurveyEnums.PropertyAge.K,
                InsulationType = FloorsEnums.FloorInsulationCode.Retro_fitted,
                InsulationThickness = FloorsEnums.FloorInsulationThicknessCode._150mm,
                UValue_EW = 0.22,
                UValue_NI = 0.22,
                UValue_S = 0.22
            });
            ExposedFloorTable.Add(new FloorTableData
            {
                AgeBand = SurveyEnums.PropertyAge.L,
                InsulationType = FloorsEnums.FloorInsulationCode.As_built,
                InsulationThickness = FloorsEnums.FloorInsulationThicknessCode.Not_applicable,
                UValue_EW = 0.22,
                UValue_NI = 0.22,
                UValue_S = 0.18
            });
            ExposedFloorTable.Add(new FloorTableData
            {
                AgeBand = SurveyEnums.PropertyAge.L,
                InsulationType = FloorsEnums.FloorInsulationCode.Retro_fitted,
                InsulationThickness = FloorsEnums.FloorInsulationThicknessCode._50mm,
                UValue_EW = 0.22,
                UValue_NI = 0.22,
                UValue_S = 0.18
            });
            ExposedFloorTable.Add(new FloorTableData
            {
                AgeBand = SurveyEnums.PropertyAge.L,
                InsulationType = FloorsEnums.FloorInsulationCode.Retro_fitted,
                InsulationThickness = FloorsEnums.FloorInsulationThicknessCode._100mm,
                UValue_EW = 0.22,
                UValue_NI = 0.22,
                UValue_S = 0.18
            });
            ExposedFloorTable.Add(new FloorTableData
            {
                AgeBand = SurveyEnums.PropertyAge.L,
                InsulationType = FloorsEnums.FloorInsulationCode.Retro_fitted,
                InsulationThickness = FloorsEnums.FloorInsulationThicknessCode._150mm,
                UValue_EW = 0.22,
                UValue_NI = 0.22,
                UValue_S = 0.18
            });
        }

        /// <summary>
        /// Maps the inputs onto the few keys the table holds. Any input with no matching row, such
        /// as another insulation type, another thickness, an age band past L, or a country outside
        /// the four handled, gives 0.
        /// </summary>
        public double ExposedFloorUValue(SurveyEnums.PropertyAge age, FloorsEnums.FloorInsulationCode insulation, FloorsEnums.FloorInsulationThicknessCode insulationThickness, SurveyEnums.CountryCode country)
        {
            SurveyEnums.PropertyAge searchAge;
            FloorsEnums.FloorInsulationCode searchInsulation;
            FloorsEnums.FloorInsulationThicknessCode searchThickness;

            double UVal = 0;
            if ((int)age <= (int)SurveyEnums.PropertyAge.G)
            {
                searchAge = SurveyEnums.PropertyAge.A;
            }
            else
            {
                searchAge = (age == SurveyEnums.PropertyAge.H || age == SurveyEnums.PropertyAge.I) ? SurveyEnums.PropertyAge.H : age;
            }

            // Unknown insulation is priced as as-built, and any non-as-built type with an unknown
            // thickness is priced at 50. For example, band D, retro-fitted, unknown thickness in
            // Scotland reads the A/Retro_fitted/50 row and returns 0.5.
            if (insulation == FloorsEnums.FloorInsulationCode.Unknown | insulation == FloorsEnums.FloorInsulationCode.As_built)
            {
                searchInsulation = FloorsEnums.FloorInsulationCode.As_built;
                searchThickness = FloorsEnums.FloorInsulationThicknessCode.Not_applicable;
            }
            else
            {
                searchInsulation = insulation;
                searchThickness = (insulationThickness == FloorsEnums.FloorInsulationThicknessCode.Unknown) ? FloorsEnums.FloorInsulationThicknessCode._50mm : insulationThickness;
            }

            FloorTableData Bs = ExposedFloorTable.Where(search => search.AgeBand == searchAge & search.InsulationType == searchInsulation & search.InsulationThickness == searchThickness).FirstOrDefault();

            if (Bs != null)
            {
                switch (country)
                {
                    case SurveyEnums.CountryCode.England:
                    case SurveyEnums.CountryCode.Wales:
                        UVal = Bs.UValue_EW;
                        break;
                    case SurveyEnums.CountryCode.Northern_Ireland:
                        UVal = Bs.UValue_NI;
                        break;
                    case SurveyEnums.CountryCode.Scotland:
                        UVal = Bs.UValue_S;
                        break;
                }
            }
            else
            {
                UVal = 0;
            }

            return UVal;
        }

        /// <summary>
        /// Holds one row per glazing type; only pre-2002 double glazing has extra rows per gap, and
        /// that type also has a NotApplicable row for when no gap is given.
        /// </summary>
        public void PopulateWindowTableData()
        {
            WindowsInfoTable.Add(new WindowsTableData
            {
                GlazingType = WindowsEnums.GlazedType.Single_glazing,
                GlazingGap = WindowsEnums.GlazingGap.NotApplicable,
                UValue = 4.8,
                RoofUValue = 5.1,
                GValue = 0.85
            });
            WindowsInfoTable.Add(new WindowsTableData
            {
                GlazingType = WindowsEnums.GlazedType.Double_glazing_installed_before_2002,
                GlazingGap = WindowsEnums.GlazingGap.NotApplicable,
                UValue = 3.1,
                RoofUValue = 3.3,
                GValue = 0.76
            });
            WindowsInfoTable.Add(new WindowsTableData
            {
                GlazingType = WindowsEnums.GlazedType.Double_glazing_installed_before_2002,
                GlazingGap = WindowsEnums.GlazingGap._6mm,
                UValue = 3.1,
                RoofUValue = 3.3,
                GValue = 0.76
            });
            WindowsInfoTable.Add(new WindowsTableData
            {
                GlazingType = WindowsEnums.GlazedType.Double_glazing_installed_before_2002,
                GlazingGap = WindowsEnums.GlazingGap._12mm,
                UValue = 2.8,
                RoofUValue = 3.0,
                GValue = 0.76
            });
            WindowsInfoTable.Add(new WindowsTableData
            {
                GlazingType = WindowsEnums.GlazedType.Double_glazing_installed_before_2002,
                GlazingGap = WindowsEnums.GlazingGap._16mm,
                UValue = 2.6,
                RoofUValue = 2.6,
                GValue = 0.76
            });
            WindowsInfoTable.Add(new WindowsTableData
            {
                GlazingType = WindowsEnums.GlazedType.Double_glazing_installed_during_or_after_2002,
                GlazingGap = WindowsEnums.GlazingGap.NotApplicable,
                UValue = 2.0,
                RoofUValue = 2.2,
                GValue = 0.72
            });
            WindowsInfoTable.Add(new WindowsTableData
            {
                GlazingType = WindowsEnums.GlazedType.Secondary_glazing,
                GlazingGap = WindowsEnums.GlazingGap.NotApplicable,
                UValue = 2.4,
                RoofUValue = 2.6,
                GValue = 0.76
            });
            WindowsInfoTable.Add(new WindowsTableData
            {
                GlazingType = WindowsEnums.GlazedType.Triple_glazing,
                GlazingGap = WindowsEnums.GlazingGap.NotApplicable,
                UValue = 1.8,
                RoofUValue = 2.0,
                GValue = 0.68
            });

        }

        /// <summary>
        /// Returns the whole matching row, or null when the glazing type or gap has no row, so
        /// callers must check for null before reading values. For example, pre-2002 double glazing
        /// with a 12 gap gives U 2.8, roof 3.0 and g 0.76.
        /// </summary>
        public WindowsTableData WindowUValue(WindowsEnums.GlazedType glazingType, WindowsEnums.GlazingGap glazingGap)
        {
            WindowsEnums.GlazedType searchGlazingType;
            WindowsEnums.GlazingGap searchGlazingGap;

            if (glazingType == WindowsEnums.GlazedType.Double_Glazed_UnknownDate)
            {
                searchGlazingType = WindowsEnums.GlazedType.Double_glazing_installed_before_2002;
            }
            else
            {
                searchGlazingType = glazingType;
            }

            // The gap only matters for pre-2002 double glazing (including unknown-date double
            // glazing mapped onto it above); every other type is searched with NotApplicable
            // whatever gap was passed.
            if (searchGlazingType != WindowsEnums.GlazedType.Double_glazing_installed_before_2002)
            {
                searchGlazingGap = WindowsEnums.GlazingGap.NotApplicable;
            }
            else
            {
                searchGlazingGap = glazingGap;
            }

            WindowsTableData Bs = WindowsInfoTable.Where(search => search.GlazingType == searchGlazingType & search.GlazingGap == searchGlazingGap).FirstOrDefault();

            return Bs;
        }

        /// <summary>
        /// Bands up to J give 3, K gives 2, and L gives 1.6 in Scotland or 1.8 elsewhere; any band
        /// past L falls through and returns 0.
        /// </summary>
        public double GetDoor_UValue(SurveyEnums.PropertyAge propAge, SurveyEnums.CountryCode country)
        {
            double DUValue = 0;
            if ((int)propAge <= (int)SurveyEnums.PropertyAge.J)
            {
                DUValue = 3;
            }
            else if (propAge == SurveyEnums.PropertyAge.K)
            {
                DUValue = 2;
            }
            else if (propAge == SurveyEnums.PropertyAge.L)
            {
                DUValue = (country == SurveyEnums.CountryCode.Scotland) ? 1.6 : 1.8;
            }

            return DUValue;
        }
        /// <summary>
        /// Maps 1 to 12 onto the letters A to L. Any other number returns an empty string, which
        /// then matches no letter-keyed row in the roof table.
        /// </summary>
        public string Get_Age(int age)
        {
            string x = "";
            switch (age)
            {
                case 1:
                    x = "A";
                    break;
                case 2:
                    x = "B";
                    break;
                case 3:
                    x = "C";
                    break;
                case 4:
                    x = "D";
                    break;
                case 5:
                    x = "E";
                    break;
                case 6:
                    x = "F";
                    break;
                case 7:
                    x = "G";
                    break;
                case 8:
                    x = "H";
                    break;
                case 9:
                    x = "I";
                    break;
                case 10:
                    x = "J";
                    break;
                case 11:
                    x = "K";
                    break;
                case 12:
                    x = "L";
                    break;
            }

            return x;
        }

        /// <summary>
        /// "Main Building" is index 0, and "Extension 3" becomes 3 after every "Extension "
        /// substring is removed. Text that is not numeric after that makes Convert.ToInt32 throw,
        /// and a null identifier throws at the Contains call.
        /// </summary>
        public int GetExtensionIndex(string ExtensionIdentifier)
        {
            if (ExtensionIdentifier == "Main Building") return 0; else
            {
                if (ExtensionIdentifier.Contains("Extension "))
                    ExtensionIdentifier = ExtensionIdentifier.Replace("Extension ", "");
                return Convert.ToInt32(ExtensionIdentifier);
            }
        }
    }
}
