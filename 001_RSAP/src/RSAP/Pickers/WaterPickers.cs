/*
 * Supplies the fixed option lists for the hot-water pickers: immersion type, waste water heat
 * recovery type, cylinder size, insulation type and thickness, and water heating code. Each static
 * getter builds a new List<PickerObjectItem> on every read, so the lists returned are separate
 * copies. Each item carries a Description for display, a Category label, an IndexValue position,
 * an EnumValue code and, in some lists, a SchemaValue text code. The mapping between EnumValue and
 * SchemaValue differs from list to list, so each list needs to be read on its own.
 */
using System;
using System.Collections.Generic;

namespace RSAP.Pickers
{
    public class WaterPickers
    {
        public static List<PickerObjectItem> WaterImmersionHeatingTypes
        {
            get
            {
                List<PickerObjectItem> items = new List<PickerObjectItem>();
                // Unlike the other placeholders in this class, which leave SchemaValue unset, this
                // one carries SchemaValue "NA". A caller reading SchemaValue therefore gets
                // non-numeric text for it, while the real entries give "1" and "2", matching their
                // EnumValue.
                items.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Water Immersion Heating Type", EnumValue = 0, SchemaValue ="NA" });
                items.Add(new PickerObjectItem { IndexValue = 1, Description = "Dual", Category = "Water Immersion Heating Type", EnumValue = 1, SchemaValue="1" });
                items.Add(new PickerObjectItem { IndexValue = 2, Description = "Single", Category = "Water Immersion Heating Type", EnumValue = 2, SchemaValue="2" });
                return items;
            }
        }

        public static List<PickerObjectItem> WWHRSTypes
        {
            get
            {
                List<PickerObjectItem> items = new List<PickerObjectItem>();
                // No entry sets SchemaValue, and EnumValue is not in list order: the first real
                // entry, at IndexValue 1, has EnumValue 2, and Storage at IndexValue 2 has
                // EnumValue 1.
                items.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Waste Water Heat Recovery Type", EnumValue = 0 });
                items.Add(new PickerObjectItem { IndexValue = 1, Description = "Instanteneous", Category = "Waste Water Heat Recovery Type", EnumValue = 2 });
                items.Add(new PickerObjectItem { IndexValue = 2, Description = "Storage", Category = "Waste Water Heat Recovery Type", EnumValue = 1 });
                return items;
            }
        }

        public static List<PickerObjectItem> WaterCylinderSizes
        {
            get
            {
                List<PickerObjectItem> items = new List<PickerObjectItem>();
                items.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Water Cylinder Size", EnumValue = 0 });
                // This entry's Category adds "| No Cylinder" to the shared label, so a comparison
                // against the exact text "Water Cylinder Size" does not match it.
                items.Add(new PickerObjectItem { IndexValue = 1, Description = "No Cylinder", Category = "Water Cylinder Size| No Cylinder", EnumValue = 1, SchemaValue = "1" });
                // From this entry on, SchemaValue is offset from EnumValue. No Access has
                // EnumValue 2 and SchemaValue "0", and the sized cylinders map EnumValue 3, 4 and
                // 5 to "2", "3" and "4".
                items.Add(new PickerObjectItem { IndexValue = 2, Description = "No Access", Category = "Water Cylinder Size", EnumValue = 2, SchemaValue = "0" });
                items.Add(new PickerObjectItem { IndexValue = 3, Description = "Normal - between 90 and 130 litres", Category = "Water Cylinder Size", EnumValue = 3, SchemaValue = "2" });
                items.Add(new PickerObjectItem { IndexValue = 4, Description = "Medium - between 131 and 170 litres", Category = "Water Cylinder Size", EnumValue = 4, SchemaValue = "3" });
                items.Add(new PickerObjectItem { IndexValue = 5, Description = "Large - greater than 170 litres", Category = "Water Cylinder Size", EnumValue = 5, SchemaValue = "4" });
                // The last two entries share IndexValue 6 and EnumValue 6 and differ only by
                // Category, "Inc Solar" against "Ex Solar". Only the first of the two sets a
                // SchemaValue ("5").
                items.Add(new PickerObjectItem { IndexValue = 6, Description = "Specified in Solar - Total Volume Including Solar", Category = "Inc Solar", EnumValue = 6, SchemaValue = "5" });
                items.Add(new PickerObjectItem { IndexValue = 6, Description = "Specified in Solar - Total Volume Not Including Solar", Category = "Ex Solar", EnumValue = 6 });

                return items;
            }
        }

        public static List<PickerObjectItem> WaterInsulationTypes
        {
            get
            {
                List<PickerObjectItem> items = new List<PickerObjectItem>();
                items.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Water Insulation Type", EnumValue = 0 });
                // For the real entries, SchemaValue is EnumValue minus one: None maps 1 to "0",
                // Foam maps 2 to "1" and Jacket maps 3 to "2". The placeholder has no SchemaValue.
                items.Add(new PickerObjectItem { IndexValue = 1, Description = "None", Category = "Water Insulation Type", EnumValue = 1, SchemaValue = "0" });
                items.Add(new PickerObjectItem { IndexValue = 2, Description = "Foam", Category = "Water Insulation Type", EnumValue = 2, SchemaValue = "1" });
                items.Add(new PickerObjectItem { IndexValue = 3, Description = "Jacket", Category = "Water Insulation Type", EnumValue = 3, SchemaValue = "2" });
                return items;
            }

        }

        public static List<PickerObjectItem> WaterThicknesses
        {
            get
            {
                List<PickerObjectItem> items = new List<PickerObjectItem>();
                items.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Water Insulation Thickness", EnumValue = 0 });
                // Each real entry's SchemaValue is the thickness in millimetres written as text,
                // while EnumValue counts 1 to 7; for example, 50mm has EnumValue 4 and SchemaValue
                // "50".
                items.Add(new PickerObjectItem { IndexValue = 1, Description = "12mm", Category = "Water Insulation Thickness", EnumValue = 1, SchemaValue = "12" });
                items.Add(new PickerObjectItem { IndexValue = 2, Description = "25mm", Category = "Water Insulation Thickness", EnumValue = 2, SchemaValue = "25" });
                items.Add(new PickerObjectItem { IndexValue = 3, Description = "38mm", Category = "Water Insulation Thickness", EnumValue = 3, SchemaValue = "38" });
                items.Add(new PickerObjectItem { IndexValue = 4, Description = "50mm", Category = "Water Insulation Thickness", EnumValue = 4, SchemaValue = "50" });
                items.Add(new PickerObjectItem { IndexValue = 5, Description = "80mm", Category = "Water Insulation Thickness", EnumValue = 5, SchemaValue = "80" });
                items.Add(new PickerObjectItem { IndexValue = 6, Description = "120mm", Category = "Water Insulation Thickness", EnumValue = 6, SchemaValue = "120" });
                items.Add(new PickerObjectItem { IndexValue = 7, Description = "160mm", Category = "Water Insulation Thickness", EnumValue = 7, SchemaValue = "160" });
                return items;
            }
        }

        public static List<PickerObjectItem> WaterCodes
        {
            get
            {
                List<PickerObjectItem> items = new List<PickerObjectItem>();
                // The placeholder text is written out literally rather than taken from
                // Strings.PleaseSelect. It shares IndexValue 0 with the next entry, so the two
                // differ only by EnumValue, 0 against 999. No entry in this list sets a
                // SchemaValue.
                items.Add(new PickerObjectItem { IndexValue=0,Description= "Please Select...",Category = "Water Heating Code",EnumValue=0 });
                items.Add(new PickerObjectItem { IndexValue = 0, Description = "No hot water system present - electric immersion assumed", Category = "Water Heating Code", EnumValue = 999 });
                // EnumValues are spread across the 900s and follow no fixed step from IndexValue:
                // position 1 is 901, position 2 is 914 and position 3 is 902.
                items.Add(new PickerObjectItem { IndexValue = 1, Description = "From main heating system", Category = "Water Heating Code", EnumValue = 901 });
                items.Add(new PickerObjectItem { IndexValue = 2, Description = "From second main system", Category = "Water Heating Code", EnumValue = 914 });
                items.Add(new PickerObjectItem { IndexValue = 3, Description = "From secondary system", Category = "Water Heating Code", EnumValue = 902 });
                items.Add(new PickerObjectItem { IndexValue = 4, Description = "Electric immersion", Category = "Water Heating Code", EnumValue = 903 });
                items.Add(new PickerObjectItem { IndexValue = 5, Description = "Single-point gas water heater (instantaneous at point of use) ", Category = "Water Heating Code", EnumValue = 907 });
                items.Add(new PickerObjectItem { IndexValue = 6, Description = "Multi-point gas water heater (instantaneous serving several taps)", Category = "Water Heating Code", EnumValue = 908 });
                items.Add(new PickerObjectItem { IndexValue = 7, Description = "Electric instantaneous at point of use ", Category = "Water Heating Code", EnumValue = 909 });
                items.Add(new PickerObjectItem { IndexValue = 8, Description = "Gas boiler/circulator for water heating only", Category = "Water Heating Code", EnumValue = 911 });
                items.Add(new PickerObjectItem { IndexValue = 9, Description = "Oil boiler/circulator for water heating only", Category = "Water Heating Code", EnumValue = 912 });
                items.Add(new PickerObjectItem { IndexValue = 10, Description = "Solid fuel boiler/circulator for water heating only", Category = "Water Heating Code", EnumValue = 913 });
                items.Add(new PickerObjectItem { IndexValue = 11, Description = "Range Cooker - Gas, single burner with permanent pilot ", Category = "Water Heating Code", EnumValue = 921 });
                items.Add(new PickerObjectItem { IndexValue = 12, Description = "Range Cooker - Gas, single burner with automatic ignition", Category = "Water Heating Code", EnumValue = 922 });
                items.Add(new PickerObjectItem { IndexValue = 13, Description = "Range Cooker - Gas, twin burner with automatic ignition  pre 1998", Category = "Water Heating Code", EnumValue = 924 });
                items.Add(new PickerObjectItem { IndexValue = 14, Description = "Range Cooker - Oil, single burner", Category = "Water Heating Code", EnumValue = 927 });
                items.Add(new PickerObjectItem { IndexValue = 15, Description = "Range Cooker - Oil, twin burner pre 1998", Category = "Water Heating Code", EnumValue = 928 });
                items.Add(new PickerObjectItem { IndexValue = 16, Description = "Range Cooker - Solid fuel, integral oven and boiler", Category = "Water Heating Code", EnumValue = 930 });
                items.Add(new PickerObjectItem { IndexValue = 17, Description = "Range Cooker - Solid fuel, independent oven and boiler", Category = "Water Heating Code", EnumValue = 931 });
                items.Add(new PickerObjectItem { IndexValue = 18, Description = "Electric heat pump for water heating only", Category = "Water Heating Code", EnumValue = 941 });
                // The last four entries use Category "Water Code Community scheme" instead of
                // "Water Heating Code", so grouping by Category separates them from the rest.
                // Their IndexValue continues from 19 to 22 without restarting, unlike the
                // per-category numbering in HeatingFuelTypes.
                items.Add(new PickerObjectItem { IndexValue = 19, Description = "Hot-water only community scheme Boilers", Category = "Water Code Community scheme", EnumValue = 950 });
                items.Add(new PickerObjectItem { IndexValue = 20, Description = "Hot-water only community scheme CHP", Category = "Water Code Community scheme", EnumValue = 951 });
                items.Add(new PickerObjectItem { IndexValue = 21, Description = "Hot-water only community scheme", Category = "Water Code Community scheme", EnumValue = 952 });
                items.Add(new PickerObjectItem { IndexValue = 22, Description = "Hot-water only community scheme (Network)", Category = "Water Code Community scheme", EnumValue = 953 });
                return items;
            }
        }
    }
}
