/*
 * Supplies the fixed choice lists for the floor section of a survey: the lowest floor's heat-loss
 * type, construction, insulation and insulation thickness. Each static property builds a new list
 * of PickerObjectItem rows on every read, so a caller can change its copy without affecting later
 * reads. A row links four values: IndexValue (its position within its group), Description (the
 * text shown), EnumValue (the MyEnums.FloorsEnums member stored) and, where set, SchemaValue (the
 * code string). Some lists hold more than one group, told apart only by Category.
 */
using System.Collections.Generic;

namespace RSAP.Pickers
{
    /// <summary>
    /// UI picker values for Floor data entried.
    /// </summary>
    public class FloorsPickers
    {
        #region - Floors Pickers

        #region - Lowest Floor Heat Loss Code

        /// <summary>
        /// Holds two groups in one list: a short "FloorHeatLoss ParkHome" set and the full
        /// "FloorHeatLoss" set. IndexValue starts again at 0 in each group, so an index means
        /// something only together with its Category.
        /// </summary>
        public static List<PickerObjectItem> LowestFloorTypes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                // The park-home group offers only the placeholder and Ground Floor, and neither
                // row sets SchemaValue, unlike the ground-floor row of the full group.
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "FloorHeatLoss ParkHome", EnumValue = 0 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Ground Floor", Category = "FloorHeatLoss ParkHome", EnumValue = (int)MyEnums.FloorsEnums.LowestFloorType.Ground_floor });

                // The full group has its own "Please select" row with EnumValue 0, so 0 is the
                // not-chosen value in both groups.
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "FloorHeatLoss", EnumValue = 0 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Ground Floor", Category = "FloorHeatLoss", EnumValue = (int)MyEnums.FloorsEnums.LowestFloorType.Ground_floor, SchemaValue = "7" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Above Partially/Intermittently Heated Space", Category = "FloorHeatLoss", EnumValue = (int)MyEnums.FloorsEnums.LowestFloorType.Semi_exposed_upper_floor_to_partially_heated_space, SchemaValue = "3" });
                // The three numbering schemes differ. For example, choosing "Above Unheated Space"
                // gives IndexValue 3, the Semi_exposed_upper_floor_to_unheated_space enum value
                // and SchemaValue "2". Code that converts between them must look up the row and
                // must not do arithmetic on the numbers.
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "Above Unheated Space", Category = "FloorHeatLoss", EnumValue = (int)MyEnums.FloorsEnums.LowestFloorType.Semi_exposed_upper_floor_to_unheated_space, SchemaValue = "2" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "To External Air", Category = "FloorHeatLoss", EnumValue = (int)MyEnums.FloorsEnums.LowestFloorType.Exposed_floor, SchemaValue = "1" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 5, Description = "Same Dwelling Below", Category = "FloorHeatLoss", EnumValue = (int)MyEnums.FloorsEnums.LowestFloorType.Same_dwelling_below, SchemaValue = "8" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 6, Description = "Another Dwelling Below", Category = "FloorHeatLoss", EnumValue = (int)MyEnums.FloorsEnums.LowestFloorType.Other_flat_below, SchemaValue = "6" });

                return pickerTypes;
            }
        }
        #endregion

        #region - Floor Construction Code

        /// <summary>
        /// Same layout as LowestFloorTypes: a two-row "Floor Construction ParkHome" group followed
        /// by the full "Floor Construction" group, each starting at IndexValue 0.
        /// </summary>
        public static List<PickerObjectItem> FloorConstructionCodes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Floor Construction ParkHome", EnumValue = 0 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Suspended timber", Category = "Floor Construction ParkHome", EnumValue = (int)MyEnums.FloorsEnums.FloorConstructionCode.Suspended_timber });

                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Floor Construction", EnumValue = 0 });
                // In this list the "Unknown" choice maps to SchemaValue "0", while the "Please
                // select" row above it has no SchemaValue at all.
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Unknown", Category = "Floor Construction", EnumValue = (int)MyEnums.FloorsEnums.FloorConstructionCode.Unknown, SchemaValue = "0" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "Solid", Category = "Floor Construction", EnumValue = (int)MyEnums.FloorsEnums.FloorConstructionCode.Solid, SchemaValue = "1" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "Suspended timber", Category = "Floor Construction", EnumValue = (int)MyEnums.FloorsEnums.FloorConstructionCode.Suspended_timber, SchemaValue = "2" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "Suspended, not timber", Category = "Floor Construction", EnumValue = (int)MyEnums.FloorsEnums.FloorConstructionCode.Suspended_not_timber, SchemaValue = "3" });
                // "Not Applicable" is marked Active = false, has IndexValue -1 instead of the next
                // position, and has no SchemaValue. It keeps the Not_applicable enum value so a
                // stored value can still be matched to a row.
                pickerTypes.Add(new PickerObjectItem { IndexValue = -1, Description = "Not Applicable", Active = false, Category = "Floor Construction", EnumValue = (int)MyEnums.FloorsEnums.FloorConstructionCode.Not_applicable });

                return pickerTypes;
            }
        }

        #endregion

        #region - Floor Insulation Code

        /// <summary>
        /// Has a single "Floor Insulation" group: the placeholder, three codes with SchemaValue "0"
        /// to "2", and an inactive Not Applicable row.
        /// </summary>
        public static List<PickerObjectItem> FloorInsulationCodes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Floor Insulation", EnumValue = 0 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Unknown", Category = "Floor Insulation", EnumValue = (int)MyEnums.FloorsEnums.FloorInsulationCode.Unknown, SchemaValue = "0" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "As-built", Category = "Floor Insulation", EnumValue = (int)MyEnums.FloorsEnums.FloorInsulationCode.As_built, SchemaValue = "1" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "Retro-fitted", Category = "Floor Insulation", EnumValue = (int)MyEnums.FloorsEnums.FloorInsulationCode.Retro_fitted, SchemaValue = "2" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = -1, Description = "Not Applicable", Active = false, Category = "Floor Insulation", EnumValue = (int)MyEnums.FloorsEnums.FloorInsulationCode.Not_applicable });

                return pickerTypes;
            }

        }

        #endregion

        #region - Floor Insulation Thickness Code

        /// <summary>
        /// Thickness codes use text SchemaValues: "NI" for Unknown and the millimetre labels
        /// themselves for the three fixed thicknesses.
        /// </summary>
        public static List<PickerObjectItem> FloorInsulationThicknessCodes
        {
            get
            {
                var pickerTypes = new List<PickerObjectItem>();
                pickerTypes.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Floor Insulation Thickness", EnumValue = 0 });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 1, Description = "Unknown", Category = "Floor Insulation Thickness", EnumValue = (int)MyEnums.FloorsEnums.FloorInsulationThicknessCode.Unknown, SchemaValue = "NI" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 2, Description = "50mm", Category = "Floor Insulation Thickness", EnumValue = (int)MyEnums.FloorsEnums.FloorInsulationThicknessCode._50mm, SchemaValue = "50mm" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 3, Description = "100mm", Category = "Floor Insulation Thickness", EnumValue = (int)MyEnums.FloorsEnums.FloorInsulationThicknessCode._100mm, SchemaValue = "100mm" });
                pickerTypes.Add(new PickerObjectItem { IndexValue = 4, Description = "150mm", Category = "Floor Insulation Thickness", EnumValue = (int)MyEnums.FloorsEnums.FloorInsulationThicknessCode._150mm, SchemaValue = "150mm" });
                // Two rows here share IndexValue -1, Active = false and no SchemaValue. To tell
                // them apart, match on EnumValue; IndexValue does not work for these rows.
                pickerTypes.Add(new PickerObjectItem { IndexValue = -1, Description = "U-Value Known", Active = false, Category = "Floor Insulation Thickness", EnumValue = (int)MyEnums.FloorsEnums.FloorInsulationThicknessCode.U_value_known });
                pickerTypes.Add(new PickerObjectItem { IndexValue = -1, Description = "Not applicable", Active = false, Category = "Floor Insulation Thickness", EnumValue = (int)MyEnums.FloorsEnums.FloorInsulationThicknessCode.Not_applicable });

                return pickerTypes;
            }

        }
        #endregion

        #endregion
    }
}
