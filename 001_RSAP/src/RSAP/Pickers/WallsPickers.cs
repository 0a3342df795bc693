/*
 * Supplies the fixed choice lists for wall data: main wall construction, wall insulation,
 * insulation thickness and party wall construction. Each static property builds a new
 * List<PickerObjectItem> on every read. Each row pairs the shown Description with an IndexValue, a
 * MyEnums.WallsEnums value and, where set, a SchemaValue code. Category is used both to split
 * groups (a park-home construction row, and cavity versus other insulation) and to set apart a
 * disabled row. IndexValue is not unique within these lists, so EnumValue is the field that
 * identifies a row.
 */
using System.Collections.Generic;

namespace RSAP.Pickers
{
    /// <summary>
    /// UI Pickers for Walls data entry
    /// </summary>
    public class WallsPickers
    {
        #region - Wall Construction Code

        /// <summary>
        /// Holds a one-row "Wall Construction ParkHome" group followed by the full "Wall
        /// Construction" group. The ParkHome group has no "Please select" row, so its only row sits
        /// at IndexValue 0.
        /// </summary>
        public static List<PickerObjectItem> WallConstructionCodes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                // The park-home wall has SchemaValue "10", which comes after the codes used by the
                // main group below.
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = "Park Home Wall", Category = "Wall Construction ParkHome", EnumValue = (int)MyEnums.WallsEnums.WallConstructionCode.Park_Home, SchemaValue = "10" });

                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Wall Construction", EnumValue = 0 });
                // In the main group, the first real choice shares IndexValue 0 with the
                // placeholder. SchemaValue jumps from "5" to "8" for System built and "9" for Cob
                // wall.
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = "Granite or whinstone", Category = "Wall Construction", EnumValue = (int)MyEnums.WallsEnums.WallConstructionCode.Granite_or_whinstone, SchemaValue = "1" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Sandstone", Category = "Wall Construction", EnumValue = (int)MyEnums.WallsEnums.WallConstructionCode.Sandstone, SchemaValue = "2" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Solid brick", Category = "Wall Construction", EnumValue = (int)MyEnums.WallsEnums.WallConstructionCode.Solid_brick, SchemaValue = "3" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "Cavity", Category = "Wall Construction", EnumValue = (int)MyEnums.WallsEnums.WallConstructionCode.Cavity, SchemaValue = "4" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "Timber frame", Category = "Wall Construction", EnumValue = (int)MyEnums.WallsEnums.WallConstructionCode.Timber_frame, SchemaValue = "5" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 5, Description = "System built", Category = "Wall Construction", EnumValue = (int)MyEnums.WallsEnums.WallConstructionCode.System_built, SchemaValue = "8" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 6, Description = "Cob wall", Category = "Wall Construction", EnumValue = (int)MyEnums.WallsEnums.WallConstructionCode.Cob_wall, SchemaValue = "9" });

                return pickerTypes;
            }
        }

        #endregion

        #region - Wall Insulation Code

        /// <summary>
        /// Splits insulation choices by Category: cavity-related rows use "Wall Insulation cavity",
        /// and the rest use "Wall Insulation". IndexValue runs 0 to 9 across both groups instead of
        /// starting again, so the two groups can share one index range.
        /// </summary>
        public static List<PickerObjectItem> WallInsulationCodes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Wall Insulation", EnumValue = 0 });
                // The SchemaValue codes are not in list order. For example, Filled cavity is "2",
                // External is "1" and Internal is "3".
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Filled cavity", Category = "Wall Insulation cavity", EnumValue = (int)MyEnums.WallsEnums.WallInsulationCode.Filled_cavity, SchemaValue = "2" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Filled cavity + external", Category = "Wall Insulation cavity", EnumValue = (int)MyEnums.WallsEnums.WallInsulationCode.Filled_cavity_external, SchemaValue = "6" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "Filled cavity + internal", Category = "Wall Insulation cavity", EnumValue = (int)MyEnums.WallsEnums.WallInsulationCode.Filled_cavity_internal, SchemaValue = "7" });
                // The two unfilled-cavity rows are kept with Active = false and no SchemaValue.
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "Unfilled cavity + external", Active = false, Category = "Wall Insulation cavity", EnumValue = (int)MyEnums.WallsEnums.WallInsulationCode.Unfilled_cavity_external });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 5, Description = "Unfilled cavity + internal", Active = false, Category = "Wall Insulation cavity", EnumValue = (int)MyEnums.WallsEnums.WallInsulationCode.Unfilled_cavity_internal });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 6, Description = "External", Category = "Wall Insulation", EnumValue = (int)MyEnums.WallsEnums.WallInsulationCode.External, SchemaValue = "1" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 7, Description = "Internal", Category = "Wall Insulation", EnumValue = (int)MyEnums.WallsEnums.WallInsulationCode.Internal, SchemaValue = "3" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 8, Description = "As built", Category = "Wall Insulation", EnumValue = (int)MyEnums.WallsEnums.WallInsulationCode.As_built, SchemaValue = "4" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 9, Description = "Unknown", Category = "Wall Insulation", EnumValue = (int)MyEnums.WallsEnums.WallInsulationCode.Unknown, SchemaValue = "5" });

                return pickerTypes;
            }
        }

        #endregion

        #region - Wall Insulation Thickness

        /// <summary>
        /// Like the floor thickness list, this uses "NI" for Unknown and the millimetre labels as
        /// SchemaValues, and adds a 200mm choice. The placeholder and Unknown both use IndexValue
        /// 0, so they must be told apart by EnumValue.
        /// </summary>
        public static List<PickerObjectItem> WallInsulationThicknessCodes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Wall Insulation Thickness", EnumValue = 0 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = "Unknown", Category = "Wall Insulation Thickness", EnumValue = (int)MyEnums.WallsEnums.WallInsulationThicknessCode.Unknown, SchemaValue = "NI" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "50mm", Category = "Wall Insulation Thickness", EnumValue = (int)MyEnums.WallsEnums.WallInsulationThicknessCode._50mm, SchemaValue = "50mm" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "100mm", Category = "Wall Insulation Thickness", EnumValue = (int)MyEnums.WallsEnums.WallInsulationThicknessCode._100mm, SchemaValue = "100mm" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "150mm", Category = "Wall Insulation Thickness", EnumValue = (int)MyEnums.WallsEnums.WallInsulationThicknessCode._150mm, SchemaValue = "150mm" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "200mm", Category = "Wall Insulation Thickness", EnumValue = (int)MyEnums.WallsEnums.WallInsulationThicknessCode._200mm, SchemaValue = "200mm" });
                // This last row has Category "Disabled", Active = false and EnumValue 0, the same
                // EnumValue as the placeholder. A stored 0 therefore matches both rows, and only
                // Category or Description separates them.
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = "Not Applicable", Active = false, Category = "Disabled", EnumValue = 0 });

                return pickerTypes;
            }
        }

        #endregion

        #region - Party Wall Construction Code

        /// <summary>
        /// Lists the party wall types. The placeholder and the first real choice share IndexValue
        /// 0, and the codes mix numbers with "NA".
        /// </summary>
        public static List<PickerObjectItem> PartyWallConstructionCodes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Party Wall Construction", EnumValue = 0 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = "Solid Masonry, Timber Frame or System Built", Category = "Party Wall Construction", EnumValue = (int)MyEnums.WallsEnums.PartyWallConstructionCode.Solid_Timber_System, SchemaValue = "1" });
                // The cavity codes are in reverse order: Filled is "3" and Unfilled is "2". The
                // "Unable to Determine" choice, last in the list, uses "0".
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Masonry Cavity Filled", Category = "Party Wall Construction", EnumValue = (int)MyEnums.WallsEnums.PartyWallConstructionCode.Masonry_Filled, SchemaValue = "3" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Masonry Cavity Unfilled", Category = "Party Wall Construction", EnumValue = (int)MyEnums.WallsEnums.PartyWallConstructionCode.Masonry_Unfilled, SchemaValue = "2" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "Not Applicable", Category = "Party Wall Construction", EnumValue = (int)MyEnums.WallsEnums.PartyWallConstructionCode.Not_Applicable, SchemaValue = "NA" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "Unable to Determine", Category = "Party Wall Construction", EnumValue = (int)MyEnums.WallsEnums.PartyWallConstructionCode.Unknown, SchemaValue = "0" });

                return pickerTypes;
            }
        }

        #endregion

    }
}
