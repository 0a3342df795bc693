/*
 * Supplies the window-related pick lists, covering which part of the building a window is in, its
 * kind, glazed area, data source, glazing type and gap size. Each list is returned as a new set of
 * PickerObjectItem rows on every read. Most lists open with a Strings.PleaseSelect placeholder at
 * EnumValue 0, but the location and window type lists use EnumValue 0 for a real choice. The
 * glazing type list mixes rows for several regions that are told apart only by Category, so a
 * match on IndexValue or EnumValue alone can hit rows from more than one region.
 */
using System;
using System.Collections.Generic;

namespace RSAP.Pickers
{
    public class WindowsPickers
    {
        /// <summary>
        /// There is no placeholder: EnumValue 0 is Main Building and Extensions 1 to 4 follow.
        /// IndexValue, EnumValue and SchemaValue are equal in every row, for example Extension 3 is
        /// 3 in each.
        /// </summary>
        public static List<PickerObjectItem> WindowsLocations
        {
            get
            {
                List<PickerObjectItem> Pickers = new List<PickerObjectItem>();
                Pickers.Add(new PickerObjectItem() { IndexValue = 0, Description = "Main Building", Category = "Windows Location", EnumValue = 0, SchemaValue = "0" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 1, Description = "Extension 1", Category = "Windows Location", EnumValue = 1, SchemaValue = "1" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 2, Description = "Extension 2", Category = "Windows Location", EnumValue = 2, SchemaValue = "2" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 3, Description = "Extension 3", Category = "Windows Location", EnumValue = 3, SchemaValue = "3" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 4, Description = "Extension 4", Category = "Windows Location", EnumValue = 4, SchemaValue = "4" });
                return Pickers;
            }
        }

        /// <summary>
        /// Two rows with EnumValue starting at 0 and SchemaValue one higher, so Roof Window is
        /// EnumValue 1 and SchemaValue "2".
        /// </summary>
        public static List<PickerObjectItem> WindowTypes
        {
            get
            {
                List<PickerObjectItem> Pickers = new List<PickerObjectItem>();
                Pickers.Add(new PickerObjectItem() { IndexValue = 0, Description = "Window", Category = "Windows Type", EnumValue = 0, SchemaValue = "1" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 1, Description = "Roof Window", Category = "Windows Type", EnumValue = 1, SchemaValue = "2" });
                return Pickers;
            }
        }

        public static List<PickerObjectItem> WindowsAreas
        {
            get
            {
                List<PickerObjectItem> Pickers = new List<PickerObjectItem>();
                // Unlike the placeholders in the other lists, this one carries a SchemaValue,
                // "ND", so an unset glazed area still has a SchemaValue string.
                Pickers.Add(new PickerObjectItem() { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Windows Glazed Area", EnumValue = 0, SchemaValue = "ND" });
                // Real rows keep SchemaValue equal to EnumValue, 1 to 5. The order alternates
                // between more and less than typical rather than running from least to most.
                Pickers.Add(new PickerObjectItem() { IndexValue = 1, Description = "Normal", Category = "Windows Glazed Area", EnumValue = 1, SchemaValue = "1" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 2, Description = "More Than Typical", Category = "Windows Glazed Area", EnumValue = 2, SchemaValue = "2" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 3, Description = "Less Than Typical", Category = "Windows Glazed Area", EnumValue = 3, SchemaValue = "3" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 4, Description = "Much More Than Typical", Category = "Windows Glazed Area", EnumValue = 4, SchemaValue = "4" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 5, Description = "Much Less Than Typical", Category = "Windows Glazed Area", EnumValue = 5, SchemaValue = "5" });
                return Pickers;
            }
        }

        public static List<PickerObjectItem> WindowsDataSources
        {
            get
            {
                List<PickerObjectItem> Pickers = new List<PickerObjectItem>();
                // There are only two sources, and their SchemaValue codes are not based on
                // EnumValue: Manu is EnumValue 1 with SchemaValue "2", and BFRC is EnumValue 2
                // with SchemaValue "4".
                Pickers.Add(new PickerObjectItem() { IndexValue = 0, Description = Strings.PleaseSelect, Category = "DataSource", EnumValue = 0 });
                Pickers.Add(new PickerObjectItem() { IndexValue = 1, Description = "Manu", Category = "DataSource", EnumValue = 1, SchemaValue = "2" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 2, Description = "BFRC", Category = "DataSource", EnumValue = 2, SchemaValue = "4" });
                return Pickers;
            }
        }

        public static List<PickerObjectItem> GlazedTypes
        {
            get
            {
                List<PickerObjectItem> Pickers = new List<PickerObjectItem>();
                // The placeholder and the shared rows use the All Windows Glazed Type Category,
                // while the region rows use England, Scotland or Ireland Category text.
                Pickers.Add(new PickerObjectItem() { IndexValue = 0, Description = Strings.PleaseSelect, Category = "All Windows Glazed Type", EnumValue = 0 });
                // England rows carry SchemaValue "1" and "2". The Scotland and Ireland rows below
                // reuse IndexValue and EnumValue 1 and 2 but have no SchemaValue.
                Pickers.Add(new PickerObjectItem() { IndexValue = 1, Description = "Double glazing installed before 2002", Category = "England Windows Glazed Type", EnumValue = 1, SchemaValue = "1" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 2, Description = "Double glazing installed during or after 2002", Category = "England Windows Glazed Type", EnumValue = 2, SchemaValue = "2" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 1, Description = "Double glazing installed before 2003", Category = "Scotland Windows Glazed Type", EnumValue = 1 });
                Pickers.Add(new PickerObjectItem() { IndexValue = 2, Description = "Double glazing installed during or after 2003", Category = "Scotland Windows Glazed Type", EnumValue = 2 });
                Pickers.Add(new PickerObjectItem() { IndexValue = 1, Description = "Double glazing installed before 2006", Category = "Ireland Windows Glazed Type", EnumValue = 1 });
                Pickers.Add(new PickerObjectItem() { IndexValue = 2, Description = "Double glazing installed during or after 2006", Category = "Ireland Windows Glazed Type", EnumValue = 2 });
                // From here on the rows are shared across regions. IndexValue follows list order
                // from 3 to 8, but EnumValue does not, and SchemaValue tracks EnumValue rather
                // than position. For example, Double Glazed, Unknown date is last at IndexValue 8
                // yet has EnumValue and SchemaValue 3.
                Pickers.Add(new PickerObjectItem() { IndexValue = 3, Description = "Secondary glazing", Category = "All Windows Glazed Type", EnumValue = 4, SchemaValue = "4" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 4, Description = "Triple glazing", Category = "All Windows Glazed Type", EnumValue = 6, SchemaValue = "6" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 5, Description = "Single glazing", Category = "All Windows Glazed Type", EnumValue = 5, SchemaValue = "5" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 6, Description = "Double, known data", Category = "All Windows Glazed Type", EnumValue = 7, SchemaValue = "7" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 7, Description = "Triple, known data", Category = "All Windows Glazed Type", EnumValue = 8, SchemaValue = "8" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 8, Description = "Double Glazed, Unknown date", Category = "All Windows Glazed Type", EnumValue = 3, SchemaValue = "3" });
                return Pickers;
            }
        }

        public static List<PickerObjectItem> GlazingGaps
        {
            get
            {
                List<PickerObjectItem> Pickers = new List<PickerObjectItem>();
                // SchemaValue holds the gap in millimetres taken from the Description, "6" and
                // "12", except the 16mm row, which carries "16+".
                Pickers.Add(new PickerObjectItem() { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Glazing Gap Size", EnumValue = 0 });
                Pickers.Add(new PickerObjectItem() { IndexValue = 1, Description = "6mm gap", Category = "Glazing Gap Size", EnumValue = 1, SchemaValue = "6" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 2, Description = "12mm gap", Category = "Glazing Gap Size", EnumValue = 2, SchemaValue = "12" });
                Pickers.Add(new PickerObjectItem() { IndexValue = 3, Description = "16mm gap", Category = "Glazing Gap Size", EnumValue = 3, SchemaValue = "16+" });
                return Pickers;
            }
        }
    }
}
