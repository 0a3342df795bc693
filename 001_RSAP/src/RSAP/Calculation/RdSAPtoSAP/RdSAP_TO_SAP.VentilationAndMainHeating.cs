/*
 * Turns RdSAP survey answers into the SAP dwelling's ventilation inputs and its main and second
 * main heating records. SetVentilation resets and then counts flues, fires and chimneys from the
 * main heating entries and the secondary heater. It then sets fans, shelter, infiltration
 * construction, floor and lobby, draught proofing and the mechanical ventilation type, and raises
 * the MainFlue and MainFlue2 flags. MainHeating_Spec and SecMainHeating_Spec rebuild the heating
 * records through SetupHeating and read those flags, so SetVentilation must run before them for an
 * open flue to carry over. SetupHeating takes the record from Heating_Both_Spec and fills flue
 * fan, flow temperature, pump age, fuel and storage heaters through the small mapping helpers
 * below.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using RSAP.Calculation.Calculation_2012;
using RSAP.MyEnums;
using RSAP.PCDFData;
using RSAP.RdSAP;
using System;
using System.Collections.Generic;
using System.Linq;
using static RSAP.PCDFData.PCDF;

namespace RSAP.Calculation.RdSAPtoSAP
{
    public partial class RdSAP_TO_SAP
    {
        private void SetVentilation()
        {
            // The counters are zeroed first so that a second call does not add to totals left by
            // an earlier run.
            SAPDwelling.Ventilation.FluesMain = 0;
            SAPDwelling.Ventilation.FluesSec = 0;
            SAPDwelling.Ventilation.Fires = 0;
            SAPDwelling.Ventilation.Chimneys = 0;

            // The flags are cleared here and set again only by the flue test at the end of each
            // pass of the heating loop.
            MainFlue = false;
            MainFlue2 = false;

            // When Occupancy_Calc is set, the flue, fan and shelter steps read originalSurvey. The
            // wall, floor, lobby and mechanical ventilation steps further down always read
            // rdSAPSurvey.
            Survey_Class rdSAPSurveyToUse = rdSAPSurvey;
            if (Occupancy_Calc)
                rdSAPSurveyToUse = originalSurvey;

            // Chimneys starts from the fireplace count. Open Chimney flues and secondary code 631
            // can raise it later.
            SAPDwelling.Ventilation.ChimneysOther = rdSAPSurveyToUse.General.FirePlacesCount;
            SAPDwelling.Ventilation.Chimneys = SAPDwelling.Ventilation.ChimneysOther;

            // A fresh Boiler replaces any existing main boiler, so the flue type written below
            // lands on a blank object. MainHeating2.Boiler is not replaced.
            SAPDwelling.MainHeating.Boiler = new Boiler();


            // Every entry in MainHeating is visited; nothing here checks Present.
            foreach (var mainheating in rdSAPSurveyToUse.MainHeating)
            {
                if (mainheating.DataSource == 1) //got sedbuk code
                {
                    // A SEDBUK-sourced entry with a zero BoilerCode adds no flue and leaves NoPump
                    // untouched.
                    if (mainheating.BoilerCode != 0)
                    {
                        string flue = "";
                        bool hotToCombiNoCylinder = false;
                        // The entry's MainHeating flag decides whether the flue and SEDBUK go to
                        // MainHeating or to MainHeating2. It also decides which water heating
                        // code, 901 or 914, marks the cylinder case tested further down.
                        if (mainheating.MainHeating)
                        {
                            SAPDwelling.MainHeating.Boiler.FlueType = GetFlue(0); // open flue                        
                            flue = SAPDwelling.MainHeating.Boiler.FlueType;

                            SAPDwelling.MainHeating.SEDBUK = Functions.SEDBUKFull(mainheating.BoilerCode.ToString());
                            hotToCombiNoCylinder = (rdSAPSurveyToUse.WaterHeating.Code == 901);
                        }
                        else
                        {
                            SAPDwelling.MainHeating2.Boiler.FlueType = GetFlue(1); // open flue   
                            flue = SAPDwelling.MainHeating2.Boiler.FlueType;

                            SAPDwelling.MainHeating2.SEDBUK = Functions.SEDBUKFull(mainheating.BoilerCode.ToString());
                            hotToCombiNoCylinder = (rdSAPSurveyToUse.WaterHeating.Code == 914);
                        }

                        // Only "Open" always adds a main flue, and "Open Chimney" adds a chimney
                        // instead. "Open or Room-sealed" counts only when the surveyed
                        // BoilerFlueType is 1. Every other string, including ones not listed, adds
                        // nothing.
                        switch (flue)
                        {
                            case "Unknown":
                                break;
                            case "Open":
                                SAPDwelling.Ventilation.FluesMain += 1;
                                break;
                            case "Room-sealed":
                                break;
                            case "Open or Room-sealed":
                                if (mainheating.BoilerFlueType == 1)
                                {
                                    SAPDwelling.Ventilation.FluesMain += 1;
                                }
                                break;
                            case "Open Chimney":
                                SAPDwelling.Ventilation.Chimneys += 1;
                                break;
                            case "None":
                                break;
                        }

                        // NoPump is reset for each qualifying entry, so after the loop it reflects
                        // the last SEDBUK-sourced entry with a non-zero code.
                        NoPump = false; //set false until check
                        // The CHP record's fields are compared as the strings "1" and "2", while
                        // the heat pump record below compares the numbers 1 and 2. A separate
                        // circulator sets NoPump, and service provision 2 together with the
                        // cylinder-case flag marks HPImmersion.
                        if (mainheating.SecondaryType == 1) // chp based boiler
                        {
                            var chpDef = Calc2012.SEDBUK_CHP(Functions.SEDBUKFull(mainheating.BoilerCode.ToString()));
                            if (chpDef.SepCirculator == "1")
                            {
                                NoPump = true;
                                if (chpDef.ServiceProvision == "2")
                                {
                                    if (hotToCombiNoCylinder)
                                        SAPDwelling.Water.Cylinder.HPImmersion = "Yes";
                                }
                            }
                        }
                        else if (mainheating.SecondaryType == 4 || mainheating.SecondaryType == 13) //heat pumps
                        {
                            var chpDef = Calc2012.SEDBUK_HeatPump(Functions.SEDBUKFull(mainheating.BoilerCode.ToString()));
                            if (chpDef.SepCirculator == 1)
                            {
                                NoPump = true;
                                if (chpDef.ServiceProvision == 2)
                                {
                                    if (hotToCombiNoCylinder)
                                        SAPDwelling.Water.Cylinder.HPImmersion = "Yes";
                                }
                            }
                        }
                    }
                }
                else //not sedbuk data
                {
                    // Without SEDBUK data the SAP code decides. For the listed boiler and range
                    // cooker codes, a flue counts only when BoilerFlueType is 1. Code 613 adds a
                    // fire, and the gas fire and flame effect codes always add a main flue. Any
                    // other code adds nothing.
                    switch (mainheating.SAPCode)
                    {
                        case 101: //gas & oil range cookers
                        case 102:
                        case 103:
                        case 104:
                        case 105:
                        case 106:
                        case 107:
                        case 108:
                        case 109:
                        case 115:
                        case 116:
                        case 117:
                        case 118:
                        case 119:
                        case 125:
                        case 126:
                        case 127:
                        case 128:
                        case 129:
                        case 130:
                        case 131:
                        case 132:
                        case 133:
                        case 134:
                        case 140:
                        case 151:
                        case 155:
                        case 160:
                        case 506: //ground based boilers
                        case 507:
                        case 508:
                        case 509:
                        case 510:
                        case 511:
                            if (mainheating.BoilerFlueType == 1)
                            {
                                SAPDwelling.Ventilation.FluesMain += 1;
                            }
                            break;
                        case 613:   //coal fire
                            SAPDwelling.Ventilation.Fires += 1;
                            break;
                        case 158://gas flame effect
                        case 159:
                        case 601: //gas fires
                        case 602:
                        case 603:
                        case 604:
                        case 605:
                        case 606:
                        case 607:
                        case 609:
                        case 621:
                        case 622:
                        case 623:
                        case 624:
                        case 633:
                        case 634:
                        case 635:
                        case 636:
                            SAPDwelling.Ventilation.FluesMain += 1;
                            break;
                    }
                }
                // The test uses the running FluesMain total, not this entry's own count. An entry
                // that adds no flue still sets its flag if an earlier entry counted one. For
                // example, if entry 0 is main with an open flue, MainFlue is set and a later
                // non-main entry then leaves MainFlue2 false.
                if (SAPDwelling.Ventilation.FluesMain >= 1)
                {
                    if (mainheating.MainHeating)
                    {
                        MainFlue = true;
                    }
                    else
                    {
                        if (!MainFlue)
                        {
                            MainFlue2 = true;
                        }
                    }
                }
            }

            // Only a present secondary heater is examined, and its code picks at most one change.
            if (rdSAPSurveyToUse.SecondaryHeating.Present)
            {
                int sapcode = rdSAPSurveyToUse.SecondaryHeating.Code;
                switch (sapcode)
                {
                    case 601: //gas fires
                    case 602:
                    case 603:
                    case 604:
                    case 605:
                    case 606:
                    case 607:
                    case 609:
                    case 621:
                    case 622:
                    case 623:
                    case 624:
                    case 633: //gas logs/fires on boilers
                    case 634:
                    case 635:
                    case 636:
                        // Gas fire codes count as secondary flues, kept apart from FluesMain until
                        // the total below.
                        SAPDwelling.Ventilation.FluesSec += 1;
                        break;
                    case 631: //coal fire
                        // The coal fire code can only raise a zero chimney count to 1; with one or
                        // more chimneys already counted it adds nothing.
                        if (SAPDwelling.Ventilation.Chimneys == 0)
                            SAPDwelling.Ventilation.Chimneys += 1;
                        break;
                    case 613: //solid fuel room heater
                        SAPDwelling.Ventilation.Fires += 1;
                        break;
                    // These stove, open fire and open-flued gas fire codes are listed only to make
                    // clear that they change no counter here.
                    case 608: //gas coal effect
                    case 610: //open fire in grate
                    case 611: //insert gas wood effect
                    case 612: //insert electric coal effect
                    case 614: //stove pellets
                    case 615: //stove wood chips
                    case 616: //wood burning stove
                    case 617: //pellets in modern stove
                    case 618: //multi fuel stove
                    case 619: //gas fire open flue stated
                    case 620: //gas fire open flue not stated
                        break;
                }
            }

            // Flues is the sum of the two flue counters; chimneys and fires stay separate.
            SAPDwelling.Ventilation.Flues = SAPDwelling.Ventilation.FluesSec + SAPDwelling.Ventilation.FluesMain;

            bool MechVent = rdSAPSurveyToUse.OtherDetails.MechanicalVentilation;

            // Fans are set only for natural ventilation; with mechanical ventilation the Fans
            // value is left as it was.
            if (MechVent == false)
            {
                // Houses get no fans up to the 1976–1982 band and 2 fans for any later band. The
                // age always comes from Extensions[0], so at least one extension must exist.
                if (rdSAPSurveyToUse.General.PropertyType1 == (int)MyEnums.SurveyEnums.BuildingType.House)
                {
                    switch ((MyEnums.SurveyEnums.PropertyAge)rdSAPSurveyToUse.Extensions[0].PropAge)
                    {
                        case MyEnums.SurveyEnums.PropertyAge.Before_1900:
                        case MyEnums.SurveyEnums.PropertyAge._1900_1929:
                        case MyEnums.SurveyEnums.PropertyAge._1930_1949:
                        case MyEnums.SurveyEnums.PropertyAge._1950_1966:
                        case MyEnums.SurveyEnums.PropertyAge._1967_1975:
                        case MyEnums.SurveyEnums.PropertyAge._1976_1982:
                            SAPDwelling.Ventilation.Fans = 0;
                            break;
                        default: //basically 1983 on

                            SAPDwelling.Ventilation.Fans = 2;

                            break;
                    }
                }
                else
                {
                    // Non-house types get no fans up to 1967–1975 and 1 fan for 1976–1990. Later
                    // bands go by habitable rooms: 1–2 give 1, 3–5 give 2, 6–8 give 3, and
                    // anything else, including 0, gives 4. For example, a newer flat with 4
                    // habitable rooms gets 2 fans.
                    switch ((MyEnums.SurveyEnums.PropertyAge)rdSAPSurveyToUse.Extensions[0].PropAge)
                    {
                        case MyEnums.SurveyEnums.PropertyAge.Before_1900:
                        case MyEnums.SurveyEnums.PropertyAge._1900_1929:
                        case MyEnums.SurveyEnums.PropertyAge._1930_1949:
                        case MyEnums.SurveyEnums.PropertyAge._1950_1966:
                        case MyEnums.SurveyEnums.PropertyAge._1967_1975:
                            SAPDwelling.Ventilation.Fans = 0;
                            break;
                        case MyEnums.SurveyEnums.PropertyAge._1976_1982:
                        case MyEnums.SurveyEnums.PropertyAge._1983_1990:
                            SAPDwelling.Ventilation.Fans = 1;
                            break;
                        default: //basically 1991 on

                            switch (rdSAPSurveyToUse.Age.MHabRooms)
                            {
                                case 1:
                                case 2:
                                    SAPDwelling.Ventilation.Fans = 1;
                                    break;
                                case 3:
                                case 4:
                                case 5:
                                    SAPDwelling.Ventilation.Fans = 2;
                                    break;
                                case 6:
                                case 7:
                                case 8:
                                    SAPDwelling.Ventilation.Fans = 3;
                                    break;
                                default:
                                    SAPDwelling.Ventilation.Fans = 4;
                                    break;
                            }

                            break;
                    };
                }
            }

            // Flats and maisonettes with FlatLocation above 5 get shelter 2 and the rest get 4;
            // every other property type gets 2.
            if (rdSAPSurveyToUse.General.PropertyType1 == (int)MyEnums.SurveyEnums.BuildingType.Flat ||
                    rdSAPSurveyToUse.General.PropertyType1 == (int)MyEnums.SurveyEnums.BuildingType.Maisonette)
            {
                if (rdSAPSurveyToUse.Flat_Maisonette.FlatLocation > 5)
                {
                    SAPDwelling.Ventilation.Shelter = 2;
                }
                else
                {
                    SAPDwelling.Ventilation.Shelter = 4;
                }
            }
            else
            {
                SAPDwelling.Ventilation.Shelter = 2;
            }

            double MasonryArea;
            double TimberArea;
            MasonryArea = 0;
            TimberArea = 0;
            // Each wall's net area is its gross area minus the windows and doors whose Location
            // matches the wall name exactly. For example, a 40 m² wall with 6 m² of windows and a
            // 2 m² door adds 32 m². Nothing stops the result from going below zero.
            foreach (var wall in SAPDwelling.Walls)
            {
                var currWall = wall;

                var extNo = wall.ExtensionNo;
                var area = wall.Area;

                WallsEnums.WallConstructionCode prefix;
                if (wall.Name.Contains("Alternative"))
                {
                    // Walls whose name contains "Alternative" take the extension's alternative
                    // construction. The extension index comes from the wall's ExtensionNo and must
                    // be within rdSAPSurvey.Extensions.
                    prefix = (WallsEnums.WallConstructionCode)rdSAPSurvey.Extensions[extNo].AltWallConstruction;
                }
                else
                {
                    prefix = (WallsEnums.WallConstructionCode)rdSAPSurvey.Extensions[extNo].WallConstruction;
                }

                area = (from windowList in SAPDwelling.Windows
                        where windowList.Location == currWall.Name
                        select windowList)
                        .ToList()
                        .Aggregate(area,
                            (current, window) => current - window.Area);

                area = (from doorList in SAPDwelling.Doors
                        where doorList.Location == currWall.Name
                        select doorList)
                        .ToList()
                        .Aggregate(area,
                            (current, door) => current - door.Area);

                // Only the timber frame code counts as timber; every other construction code
                // counts toward masonry.
                if (prefix == WallsEnums.WallConstructionCode.Timber_frame)
                {
                    TimberArea += area;
                }
                else
                {
                    MasonryArea += area;
                }

            }

            // A tie goes to masonry, so a dwelling with no walls, where both totals are 0, gets
            // the masonry value.
            if (MasonryArea >= TimberArea)
            {
                SAPDwelling.Ventilation.Infiltration.Construction = "Masonary";
            }
            else
            {
                SAPDwelling.Ventilation.Infiltration.Construction = "Timber or metal frame";
            }


            //default to non timber floor for area
            bool suspTimberFloor = false;

            // A suspended floor counts as timber only when Ext.Ages.MAge is band A or B. Code 3
            // counts as timber, codes 2 and 4 do not, and any other code leaves the default of
            // false.
            if (rdSAPSurvey.Extensions[0].FloorConstruction == 1) //suspended floor
            {
                switch (Ext.Ages.MAge)
                {
                    case "A":
                    case "B":
                        suspTimberFloor = true;
                        break;
                    default:
                        suspTimberFloor = false;
                        break;
                }
            }
            else if (rdSAPSurvey.Extensions[0].FloorConstruction == 3) //timber floor
            {
                suspTimberFloor = true;
            }
            else if (rdSAPSurvey.Extensions[0].FloorConstruction == 4) //solid floor
            {
                suspTimberFloor = false;
            }
            else if (rdSAPSurvey.Extensions[0].FloorConstruction == 2) //other floor
            {
                suspTimberFloor = false;
            }

            //if floor is under ground or on top of party override
            if (rdSAPSurvey.Extensions[0].LowestFloor != 5)
            {
                // Any lowest floor value other than 5 forces a non-timber floor, whatever the
                // construction said.
                suspTimberFloor = false;
            }

            // Bands A to E are sealed if FloorInsulation is 3 or a known floor U-value is below
            // 0.5, and unsealed otherwise. For example, band C with a known U of 0.45 is sealed
            // and with 0.6 is unsealed. Later bands are always sealed.
            if (suspTimberFloor)
            {
                switch (Ext.Ages.MAge)
                {
                    case "A":
                    case "B":
                    case "C":
                    case "D":
                    case "E":
                        //older properties
                        if (rdSAPSurvey.Extensions[0].FloorInsulation == 3)
                        {
                            SAPDwelling.Ventilation.Infiltration.Floor = "Suspended timber floor - Sealed";
                        }
                        else
                        {
                            if (rdSAPSurvey.Extensions[0].FloorUValueKnown && rdSAPSurvey.Extensions[0].FloorUValue < 0.5)
                                SAPDwelling.Ventilation.Infiltration.Floor = "Suspended timber floor - Sealed";
                            else
                                SAPDwelling.Ventilation.Infiltration.Floor = "Suspended timber floor - Unsealed";
                        }

                        break;
                    default:
                        //modern data
                        SAPDwelling.Ventilation.Infiltration.Floor = "Suspended timber floor - Sealed";
                        break;
                }
            }
            else
            {
                SAPDwelling.Ventilation.Infiltration.Floor = "Non timber floor";
            }

            // Park homes override both the floor and construction results decided above.
            if (isParkHome)
            {
                SAPDwelling.Ventilation.Infiltration.Floor = "Suspended timber floor - Unsealed";
                SAPDwelling.Ventilation.Infiltration.Construction = "Timber or metal frame";
            }

            // Values 1, 4 and 7 already failed the earlier check against 5 and so already gave a
            // non-timber floor. This step changes the result only for a park home, undoing its
            // unsealed timber floor.
            if (rdSAPSurvey.Extensions[0].LowestFloor == 4 ||
                rdSAPSurvey.Extensions[0].LowestFloor == 7 ||
                rdSAPSurvey.Extensions[0].LowestFloor == 1)//partial/fully basment/enclosed space
            {
                SAPDwelling.Ventilation.Infiltration.Floor = "Non timber floor";
            }

            // Only flats and maisonettes with HeatLossCorridor 2 or 3 get a draught lobby; every
            // other case, including houses, gets none.
            switch ((MyEnums.SurveyEnums.BuildingType)rdSAPSurvey.General.PropertyType1)
            {
                case MyEnums.SurveyEnums.BuildingType.Flat:
                case MyEnums.SurveyEnums.BuildingType.Maisonette:
                    if (rdSAPSurvey.Flat_Maisonette.HeatLossCorridor == 2 ||
                        rdSAPSurvey.Flat_Maisonette.HeatLossCorridor == 3)
                    {
                        SAPDwelling.Ventilation.Infiltration.Lobby = "Draught Lobby";
                    }
                    else
                    {
                        SAPDwelling.Ventilation.Infiltration.Lobby = "No Draught Lobby";
                    }
                    break;
                default:
                    SAPDwelling.Ventilation.Infiltration.Lobby = "No Draught Lobby";
                    break;
            }

            // The draught-proofed percentage is copied unchanged.
            SAPDwelling.Ventilation.Infiltration.DraguthP = rdSAPSurvey.Openings.PercentDraughtProofed;

            // This branch reads rdSAPSurvey, whereas the fans step read rdSAPSurveyToUse. Under
            // Occupancy_Calc the two can therefore disagree about whether mechanical ventilation
            // exists.
            if (rdSAPSurvey.OtherDetails.MechanicalVentilation)
            {
                // VentType 1 gives centralised extract; any other value takes the heat recovery
                // branch.
                if (rdSAPSurvey.OtherDetails.VentType == 1) //centralised extract
                {
                    SAPDwelling.Ventilation.MechVent = "Centralised whole house extract";
                    SAPDwelling.Ventilation.Parameters = "SAP 2012";

                    // Wet rooms follow habitable rooms in pairs: 1–2 give 1, 3–4 give 2, and so on
                    // up to 11 or more giving 6. For example, 7 rooms give 4. Zero or negative
                    // counts leave WetRooms unchanged.
                    if (rdSAPSurvey.Age.MHabRooms == 1 || rdSAPSurvey.Age.MHabRooms == 2)
                        SAPDwelling.Ventilation.WetRooms = 1;
                    else if (rdSAPSurvey.Age.MHabRooms == 3 || rdSAPSurvey.Age.MHabRooms == 4)
                    { SAPDwelling.Ventilation.WetRooms = 2; }
                    else if (rdSAPSurvey.Age.MHabRooms == 5 || rdSAPSurvey.Age.MHabRooms == 6)
                    { SAPDwelling.Ventilation.WetRooms = 3; }
                    else if (rdSAPSurvey.Age.MHabRooms == 7 || rdSAPSurvey.Age.MHabRooms == 8)
                    { SAPDwelling.Ventilation.WetRooms = 4; }
                    else if (rdSAPSurvey.Age.MHabRooms == 9 || rdSAPSurvey.Age.MHabRooms == 10)
                    { SAPDwelling.Ventilation.WetRooms = 5; }
                    else if (rdSAPSurvey.Age.MHabRooms >= 11) { SAPDwelling.Ventilation.WetRooms = 6; }

                    // The SEDBUK tested here is the one set earlier in this method for a
                    // SEDBUK-sourced main entry, or whatever value it already held. Only a heat
                    // pump of type 4 or 13 in MainHeating[0] can switch the parameters to the
                    // database product.
                    if (SAPDwelling.MainHeating.SEDBUK != null && SAPDwelling.MainHeating.SEDBUK.Length > 0)
                    {
                        if (rdSAPSurvey.MainHeating[0].SecondaryType == 4 ||
                            rdSAPSurvey.MainHeating[0].SecondaryType == 13) //heat pumps
                        {
                            var chpDef = Calc2012.SEDBUK_HeatPump(SAPDwelling.MainHeating.SEDBUK);
                            // In the extract branch only Heat_Source 4 selects the database
                            // product. The heat recovery branch below also accepts 5.
                            if (chpDef.Heat_Source == 4) //MEV - whole house
                            {
                                SAPDwelling.Ventilation.Parameters = "Database";
                                SAPDwelling.Ventilation.ProductID = Convert.ToInt32(chpDef.MEV_MVHR);
                            }
                        }
                    }
                }
                else //mvhr
                {
                    SAPDwelling.Ventilation.MechVent = "Balanced with heat recovery";
                    SAPDwelling.Ventilation.Parameters = "SAP 2012";

                    if (rdSAPSurvey.Age.MHabRooms == 1 || rdSAPSurvey.Age.MHabRooms == 2)
                        SAPDwelling.Ventilation.WetRooms = 1;
                    else if (rdSAPSurvey.Age.MHabRooms == 3 || rdSAPSurvey.Age.MHabRooms == 4)
                    { SAPDwelling.Ventilation.WetRooms = 2; }
                    else if (rdSAPSurvey.Age.MHabRooms == 5 || rdSAPSurvey.Age.MHabRooms == 6)
                    { SAPDwelling.Ventilation.WetRooms = 3; }
                    else if (rdSAPSurvey.Age.MHabRooms == 7 || rdSAPSurvey.Age.MHabRooms == 8)
                    { SAPDwelling.Ventilation.WetRooms = 4; }
                    else if (rdSAPSurvey.Age.MHabRooms == 9 || rdSAPSurvey.Age.MHabRooms == 10)
                    { SAPDwelling.Ventilation.WetRooms = 5; }
                    else if (rdSAPSurvey.Age.MHabRooms >= 11) { SAPDwelling.Ventilation.WetRooms = 6; }

                    if (SAPDwelling.MainHeating.SEDBUK != null && SAPDwelling.MainHeating.SEDBUK.Length > 0)
                    {
                        if (rdSAPSurvey.MainHeating[0].SecondaryType == 4 ||
                            rdSAPSurvey.MainHeating[0].SecondaryType == 13) //heat pumps
                        {
                            var chpDef = Calc2012.SEDBUK_HeatPump(SAPDwelling.MainHeating.SEDBUK);
                            if (chpDef.Heat_Source == 4 || chpDef.Heat_Source == 5) //MEV - whole house OR MVHR
                            {
                                SAPDwelling.Ventilation.Parameters = "Database";
                                SAPDwelling.Ventilation.ProductID = Convert.ToInt32(chpDef.MEV_MVHR);
                            }
                        }
                    }
                }
            }
            else //natural 
            {
                // Natural ventilation clears Parameters and leaves ProductID and WetRooms as they
                // were.
                SAPDwelling.Ventilation.MechVent = "Natural ventilation";
                SAPDwelling.Ventilation.Parameters = "";
            }

            // The pressure setting is the same for every path through the method.
            SAPDwelling.Ventilation.Pressure = "Calculated";
        }

        /// <summary>
        /// Rebuilds the main heating record from MainHeating[0], which replaces the object
        /// SetVentilation wrote to. SAP table code 699 forces electricity and control code 2699 on
        /// both the dwelling and the survey entry, so later reads of the survey see the new control
        /// code. MainFlue, set by SetVentilation, turns the new boiler's flue to "Open".
        /// </summary>
        private void MainHeating_Spec()
        {
            SAPDwelling.MainHeating = SetupHeating(rdSAPSurvey.MainHeating[0]);
            if (SAPDwelling.MainHeating.SAPTableCode == 699)
            {
                SAPDwelling.MainHeating.Fuel = "Electricity";

                SAPDwelling.MainHeating.ControlCode = 2699;
                rdSAPSurvey.MainHeating[0].ControlsCode = 2699;
            }

            if (MainFlue)
                SAPDwelling.MainHeating.Boiler.FlueType = "Open";
        }

        /// <summary>
        /// Does nothing unless MainHeating[1] is present, so MainHeating2 and the include flags
        /// keep their earlier values otherwise.
        /// </summary>
        private void SecMainHeating_Spec()
        {
            if (rdSAPSurvey.MainHeating[1].Present)
            {
                // The survey entry itself is marked as not main before the record is built, and
                // the change stays on the survey.
                rdSAPSurvey.MainHeating[1].MainHeating = false;
                SAPDwelling.MainHeating2 = SetupHeating(rdSAPSurvey.MainHeating[1]);
                // A second system in the "Heat pumps" group sets WaterOnlyHeatPump.
                if (SAPDwelling.MainHeating2.SGroup == "Heat pumps")
                {
                    SAPDwelling.WaterOnlyHeatPump = true;
                }

                SAPDwelling.IncludeMainHeating2 = true;

                SAPDwelling.Include_SecMain_Heat_Whole = true;

                // MainFlue2 is only raised by SetVentilation when MainFlue was not already set at
                // that point.
                if (MainFlue2)
                    SAPDwelling.MainHeating2.Boiler.FlueType = "Open";

                try
                {
                    // Values above 1 are taken as percentages, so 25 becomes 0.25; values of 1 or
                    // less are kept as fractions. Any exception here is discarded and
                    // HeatFractionSec keeps whatever value it had.
                    SAPDwelling.HeatFractionSec = rdSAPSurvey.MainHeating[1].Fraction;
                    if (SAPDwelling.HeatFractionSec > 1)
                        SAPDwelling.HeatFractionSec = SAPDwelling.HeatFractionSec / 100;
                }
                catch (Exception e)
                { }
            }
        }

        /// <summary>
        /// SAP codes below 100 are zeroed on the passed survey entry itself, so the caller's data
        /// changes too. The new MainHeating object created first is replaced by the result of
        /// Heating_Both_Spec, and the fields below are then written over that result.
        /// </summary>
        private MainHeating SetupHeating(Heating_Class heatingSystem)
        {
            MainHeating setupHeating = new MainHeating();

            //since there system 21? will be in range 101 to 160
            //can only have direct acting electric 699 which isnt in the controls data - quick fix
            if (heatingSystem.SAPCode < 100)
                heatingSystem.SAPCode = 0;

            setupHeating = Heating_Both_Spec(heatingSystem);

            // The flue fan flag becomes the text "Yes" or "No".
            setupHeating.Boiler.FanFlued = heatingSystem.FanFluePresent ? "Yes" : "No";

            // Flow temperature depends on both the enum value and the system's emitter type or SAP
            // code, so the whole survey entry is passed in.
            setupHeating.Boiler.FlowTemp = GetFlowTemp((HeatingEnums.FlowTemperature)heatingSystem.FlowTemp, heatingSystem);
            setupHeating.Boiler.PumpType = GetPumpAge((HeatingEnums.PumpAge)heatingSystem.PumpAge);
            setupHeating.Fuel = Fuel((HeatingEnums.HeatingFuelType)heatingSystem.Fuel);

            //now set up the storage heaters - if any
            setupHeating.StorageHeaters = Get_StorageHeaters(heatingSystem);

            return setupHeating;
        }

        /// <summary>
        /// Copies brand, index number, manufacturer, model and heater count into new StorageHeater
        /// objects. A null list gives an empty list, never null.
        /// </summary>
        private List<StorageHeater> Get_StorageHeaters(Heating_Class heatingSystem)
        {
            List<StorageHeater> storageHeaters = new List<StorageHeater>();

            if (heatingSystem.StorageHeaters != null)
            {
                foreach (var rdStorageHeaters in heatingSystem.StorageHeaters)
                {
                    StorageHeater sh = new StorageHeater();
                    sh.BrandName = rdStorageHeaters.BrandName;
                    sh.Index_Number = rdStorageHeaters.Index_Number;
                    sh.ManuName = rdStorageHeaters.ManuName;
                    sh.ModelName = rdStorageHeaters.ModelName;
                    sh.Number_Of_Heaters = rdStorageHeaters.Number_Of_Heaters;
                    storageHeaters.Add(sh);
                }
            }

            return storageHeaters;
        }

        /// <summary>
        /// Maps the pump age enum to its label; any unlisted value gives an empty string.
        /// </summary>
        private string GetPumpAge(HeatingEnums.PumpAge age)
        {
            switch (age)
            {
                case HeatingEnums.PumpAge.Unknown:
                    return "Unknown";
                case HeatingEnums.PumpAge.Later_2013:
                    return "2013 or later";
                case HeatingEnums.PumpAge.Earlier_2012:
                    return "2012 or earlier";
                default:
                    return "";
            }
        }

        /// <summary>
        /// An unknown flow temperature uses EmitterType: 1 gives the above-45°C label and anything
        /// else the 35°C-or-below label. The three stated bands map directly.
        /// </summary>
        private string GetFlowTemp(HeatingEnums.FlowTemperature temp, Heating_Class heatingSystem)
        {
            switch (temp)
            {
                case HeatingEnums.FlowTemperature.Unknown:
                    if (heatingSystem.EmitterType == 1)
                    {
                        return "Design flow temperature >45°C";
                    }
                    else
                    {
                        return "Design flow temperature<=35°C";
                    }
                case HeatingEnums.FlowTemperature.less35:
                    return "Design flow temperature<=35°C";
                case HeatingEnums.FlowTemperature.between35_45:
                    return "Design flow temperature<=45°C";
                case HeatingEnums.FlowTemperature.over45:
                    return "Design flow temperature >45°C";
                default:

                    // Any other enum value falls back to the SAP code: 221 and 223–227 give above
                    // 45°C, 211 and 213–217 give 35°C or below, and all other codes give an empty
                    // string.
                    switch (heatingSystem.SAPCode)
                    {
                        case 221:
                        case 223:
                        case 224:
                        case 225:
                        case 226:
                        case 227:
                            return "Design flow temperature >45°C";
                        case 211:
                        case 213:
                        case 214:
                        case 215:
                        case 216:
                        case 217:
                            return "Design flow temperature<=35°C";
                    }

                    return "";
            }
        }

    }
}
