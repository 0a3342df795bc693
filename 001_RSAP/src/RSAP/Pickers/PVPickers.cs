/*
 * Holds four photovoltaic-related pick lists: panel pitch, overshading, compass orientation and
 * connection. Each is rebuilt as a new list of PickerObjectItem rows on every read, and every row
 * in a list carries the same constant Category string. The first three lists begin with a
 * Strings.PleaseSelect placeholder at EnumValue 0 with no SchemaValue and give each real row a
 * SchemaValue string. The connection list has neither a placeholder nor any SchemaValue.
 */
using System.Collections.Generic;

namespace RSAP.Pickers
{
    public class PVPickers
    {
        /// <summary>
        /// Pitch rows run from Horizontal through 30, 45 and 60 degrees to Vertical. IndexValue,
        /// EnumValue and SchemaValue all carry the same number, so 45 Degrees is 3 in each.
        /// </summary>
        public static List<PickerObjectItem> PitchTypes
        {
            get
            {
                List<PickerObjectItem> Pickers = new List<PickerObjectItem>();
                Pickers.Add(new PickerObjectItem() { IndexValue = 0, Description = Strings.PleaseSelect, Category = "PV Pitch", EnumValue = 0 });
                Pickers.Add(new PickerObjectItem() { IndexValue = 1, Description = "Horizontal", Category = "PV Pitch", EnumValue = 1, SchemaValue = "1" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 2, Description = "30 Degrees", Category = "PV Pitch", EnumValue = 2, SchemaValue = "2" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 3, Description = "45 Degrees", Category = "PV Pitch", EnumValue = 3, SchemaValue = "3" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 4, Description = "60 Degrees", Category = "PV Pitch", EnumValue = 4, SchemaValue = "4" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 5, Description = "Vertical", Category = "PV Pitch", EnumValue = 5, SchemaValue = "5" });
                return Pickers;
            }
        }

        /// <summary>
        /// Overshading grades run from None or very little to Heavy, with SchemaValue equal to
        /// EnumValue as text; for example, Significant is EnumValue 3 and SchemaValue "3".
        /// </summary>
        public static List<PickerObjectItem> OvershadingTypes
        {
            get
            {
                List<PickerObjectItem> Pickers = new List<PickerObjectItem>();
                Pickers.Add(new PickerObjectItem() { IndexValue = 0, Description = Strings.PleaseSelect, Category = "PV Overshading", EnumValue = 0 });
                Pickers.Add(new PickerObjectItem() { IndexValue = 1, Description = "None or very little", Category = "PV Overshading", EnumValue = 1, SchemaValue = "1" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 2, Description = "Modest", Category = "PV Overshading", EnumValue = 2, SchemaValue = "2" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 3, Description = "Significant", Category = "PV Overshading", EnumValue = 3, SchemaValue = "3" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 4, Description = "Heavy", Category = "PV Overshading", EnumValue = 4, SchemaValue = "4" });
                return Pickers;
            }
        }

        /// <summary>
        /// The eight compass points run clockwise from North, each with SchemaValue equal to
        /// EnumValue; South is EnumValue 5 and SchemaValue "5". For the compass rows, IndexValue is
        /// one less than EnumValue.
        /// </summary>
        public static List<PickerObjectItem> Orientations
        {
            get
            {
                List<PickerObjectItem> Pickers = new List<PickerObjectItem>();
                Pickers.Add(new PickerObjectItem() { IndexValue = 0, Description = Strings.PleaseSelect, Category = "PV Orientation", EnumValue = 0 });
                Pickers.Add(new PickerObjectItem() { IndexValue = 0, Description = "North", Category = "PV Orientation", EnumValue = 1, SchemaValue = "1" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 1, Description = "North East", Category = "PV Orientation", EnumValue = 2, SchemaValue = "2" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 2, Description = "East", Category = "PV Orientation", EnumValue = 3, SchemaValue = "3" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 3, Description = "South East", Category = "PV Orientation", EnumValue = 4, SchemaValue = "4" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 4, Description = "South", Category = "PV Orientation", EnumValue = 5, SchemaValue = "5" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 5, Description = "South West", Category = "PV Orientation", EnumValue = 6, SchemaValue = "6" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 6, Description = "West", Category = "PV Orientation", EnumValue = 7, SchemaValue = "7" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 7, Description = "North West", Category = "PV Orientation", EnumValue = 8, SchemaValue = "8" });
                // Horizontal follows the compass points with EnumValue 9, but its SchemaValue is
                // the text "ND" rather than "9", so for this row SchemaValue cannot be derived
                // from EnumValue.
                Pickers.Add(new PickerObjectItem() { IndexValue = 8, Description = "Horizontal", Category = "PV Orientation", EnumValue = 9, SchemaValue = "ND" });
                return Pickers;
            }
        }

        /// <summary>
        /// Three rows, Unknown, Landlord and Dwelling, have EnumValue 1 to 3 and IndexValue one
        /// lower. There is no placeholder row, and no row carries a SchemaValue.
        /// </summary>
        public static List<PickerObjectItem> ConnectionTypes
        {
            get
            {
                List<PickerObjectItem> Pickers = new List<PickerObjectItem>();
                Pickers.Add(new PickerObjectItem() { IndexValue = 0, Description = "Unknown", Category = "PV Overshading", EnumValue = 1 });
                Pickers.Add(new PickerObjectItem() { IndexValue = 1, Description = "Landlord", Category = "PV Overshading", EnumValue = 2 });
                Pickers.Add(new PickerObjectItem() { IndexValue = 2, Description = "Dwelling", Category = "PV Overshading", EnumValue = 3 });
                return Pickers;
            }
        }
    }
}
