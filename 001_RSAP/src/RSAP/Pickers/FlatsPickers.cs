/*
 * Builds the pick lists for a flat's corridor heat loss, its level and its exact floor position,
 * each as a new list of PickerObjectItem rows on every property read. Every list opens with a
 * placeholder using Strings.PleaseSelect, EnumValue 0 and no SchemaValue, so the row without a
 * SchemaValue is the unanswered choice. Real rows pair an EnumValue counting from 1 with a
 * SchemaValue string. The SchemaValue follows its own numbering in each list, so it has to be read
 * from the row rather than worked out from EnumValue.
 */
using System.Collections.Generic;

namespace RSAP.Pickers
{
    public class FlatsPickers
    {
        /// <summary>
        /// SchemaValue is EnumValue minus one as text, so Unheated corridor is EnumValue 3 and
        /// SchemaValue "2". IndexValue equals EnumValue in every row, placeholder included.
        /// </summary>
        public static List<PickerObjectItem> HeatLossCorridorTypes
        {
            get
            {
                List<PickerObjectItem> Pickers = new List<PickerObjectItem>();
                Pickers.Add(new PickerObjectItem() { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Heat Loss Corridor", EnumValue = 0 });
                Pickers.Add(new PickerObjectItem() { IndexValue = 1, Description = "No corridor", Category = "Heat Loss Corridor", EnumValue = 1, SchemaValue = "0" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 2, Description = "Heated corridor", Category = "Heat Loss Corridor", EnumValue = 2, SchemaValue = "1" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 3, Description = "Unheated corridor", Category = "Heat Loss Corridor", EnumValue = 3, SchemaValue = "2" });
                return Pickers;
            }
        }

        /// <summary>
        /// Levels use the same offset: Basement is EnumValue 1 with SchemaValue "0", and Top Floor
        /// is EnumValue 4 with SchemaValue "3". There are five rows including the placeholder, and
        /// IndexValue equals EnumValue in each.
        /// </summary>
        public static List<PickerObjectItem> FlatLevelTypes
        {
            get
            {
                List<PickerObjectItem> Pickers = new List<PickerObjectItem>();
                Pickers.Add(new PickerObjectItem() { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Level", EnumValue = 0 });
                Pickers.Add(new PickerObjectItem() { IndexValue = 1, Description = "Basement", Category = "Level", EnumValue = 1, SchemaValue = "0" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 2, Description = "Ground Floor", Category = "Level", EnumValue = 2, SchemaValue = "1" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 3, Description = "Mid Floor", Category = "Level", EnumValue = 3, SchemaValue = "2" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 4, Description = "Top Floor", Category = "Level", EnumValue = 4, SchemaValue = "3" });
                return Pickers;
            }
        }

        /// <summary>
        /// Floor position list of 24 rows with IndexValue equal to EnumValue. For the ordinal
        /// floors, SchemaValue is EnumValue minus two written as two zero-padded digits. For
        /// example, 5th is EnumValue 7 and SchemaValue "05", and 10th is EnumValue 12 and
        /// SchemaValue "10".
        /// </summary>
        public static List<PickerObjectItem> FlatLocationTypes
        {
            get
            {
                List<PickerObjectItem> Pickers = new List<PickerObjectItem>();
                Pickers.Add(new PickerObjectItem() { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Flat Location", EnumValue = 0 });
                // Basement and Ground come before the ordinal floors. Basement uses "-1", and
                // Ground maps to "00" rather than "0", matching the two-digit width of the rows
                // after it.
                Pickers.Add(new PickerObjectItem() { IndexValue = 1, Description = "Basement", Category = "Flat Location", EnumValue = 1, SchemaValue = "-1" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 2, Description = "Ground", Category = "Flat Location", EnumValue = 2, SchemaValue = "00" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 3, Description = "1st", Category = "Flat Location", EnumValue = 3, SchemaValue = "01" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 4, Description = "2nd", Category = "Flat Location", EnumValue = 4, SchemaValue = "02" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 5, Description = "3rd", Category = "Flat Location", EnumValue = 5, SchemaValue = "03" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 6, Description = "4th", Category = "Flat Location", EnumValue = 6, SchemaValue = "04" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 7, Description = "5th", Category = "Flat Location", EnumValue = 7, SchemaValue = "05" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 8, Description = "6th", Category = "Flat Location", EnumValue = 8, SchemaValue = "06" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 9, Description = "7th", Category = "Flat Location", EnumValue = 9, SchemaValue = "07" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 10, Description = "8th", Category = "Flat Location", EnumValue = 10, SchemaValue = "08" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 11, Description = "9th", Category = "Flat Location", EnumValue = 11, SchemaValue = "09" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 12, Description = "10th", Category = "Flat Location", EnumValue = 12, SchemaValue = "10" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 13, Description = "11th", Category = "Flat Location", EnumValue = 13, SchemaValue = "11" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 14, Description = "12th", Category = "Flat Location", EnumValue = 14, SchemaValue = "12" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 15, Description = "13th", Category = "Flat Location", EnumValue = 15, SchemaValue = "13" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 16, Description = "14th", Category = "Flat Location", EnumValue = 16, SchemaValue = "14" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 17, Description = "15th", Category = "Flat Location", EnumValue = 17, SchemaValue = "15" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 18, Description = "16th", Category = "Flat Location", EnumValue = 18, SchemaValue = "16" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 19, Description = "17th", Category = "Flat Location", EnumValue = 19, SchemaValue = "17" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 20, Description = "18th", Category = "Flat Location", EnumValue = 20, SchemaValue = "18" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 21, Description = "19th", Category = "Flat Location", EnumValue = 21, SchemaValue = "19" });
                // 20th is the last exact floor, and its SchemaValue "20" is a plain number.
                Pickers.Add(new PickerObjectItem() { IndexValue = 22, Description = "20th", Category = "Flat Location", EnumValue = 22, SchemaValue = "20" });
                // Every floor from the 21st upward shares this single row, EnumValue 23 with
                // SchemaValue "20+", so the exact floor above the 20th is not kept.
                Pickers.Add(new PickerObjectItem() { IndexValue = 23, Description = "21st or above", Category = "Flat Location", EnumValue = 23, SchemaValue = "20+" });
                return Pickers;
            }
        }
    }
}
