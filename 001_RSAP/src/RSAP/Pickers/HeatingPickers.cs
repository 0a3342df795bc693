/*
 * Holds the fixed option lists behind the heating pickers: system groups, fuels, flue types, data
 * sources, emitters, pump ages, flow temperatures and meters. Each static getter creates and fills
 * a new List<PickerObjectItem> on every read, so each caller owns its copy and changes to it are
 * not seen elsewhere. Items pair a display Description and a Category label with separately
 * assigned values: IndexValue for position, EnumValue as a numeric code and, in some lists,
 * SchemaValue as a text code. Whether these line up differs from list to list, so it matters which
 * one a caller matches on.
 */
using System;
using System.Collections.Generic;


namespace RSAP.Pickers
{
    public class HeatingPickers
    {

        public static List<PickerObjectItem> PcdfSecondaryItems
        {
            get
            {
                // IndexValue runs 0 to 5 in order, but EnumValue does not: Micro CHP at position 2
                // has EnumValue 1, and Warm Air at position 5 has EnumValue 9. The Category text
                // separates entries labelled "Primary & Additional" from those labelled only
                // "Primary". No placeholder or SchemaValue is set.
                List<PickerObjectItem> items = new List<PickerObjectItem>();
                items.Add(new PickerObjectItem { IndexValue = 0, Description = "Gas and Oil Boilers", Category = "PCDF Heating Types - Primary & Additional", EnumValue = 0 });
                items.Add(new PickerObjectItem { IndexValue = 1, Description = "Solid Fuel Boilers", Category = "PCDF Heating Types - Primary & Additional", EnumValue = 2 });
                items.Add(new PickerObjectItem { IndexValue = 2, Description = "Micro CHP", Category = "PCDF Heating Types - Primary", EnumValue = 1 });
                items.Add(new PickerObjectItem { IndexValue = 3, Description = "Heat Pumps", Category = "PCDF Heating Types - Primary & Additional", EnumValue = 4 });
                items.Add(new PickerObjectItem { IndexValue = 4, Description = "Heat Pumps Warm Air", Category = "PCDF Heating Types - Primary", EnumValue = 13 });
                items.Add(new PickerObjectItem { IndexValue = 5, Description = "Warm Air", Category = "PCDF Heating Types - Primary", EnumValue = 9 });
                return items;
            }
        }

        public static List<PickerObjectItem> HeatingFuelTypes
        {
            get
            {
                // Fuels are grouped by Category, and IndexValue restarts at 0 within each group.
                // IndexValue is therefore a position inside a category rather than in the whole
                // list; for example, "Mains gas", "Heating Oil" and "House Coal" all have
                // IndexValue 0. No entry sets SchemaValue, so EnumValue is the only code carried.
                List<PickerObjectItem> items = new List<PickerObjectItem>();

                items.Add(new PickerObjectItem { IndexValue = 0, Description = "Mains gas", Category = "Gas", EnumValue = 1 });
                // This entry has Category "Unused" although it sits among the gas entries, so a
                // filter on Category "Gas" leaves it out.
                items.Add(new PickerObjectItem { IndexValue = 1, Description = "LNG", Category = "Unused", EnumValue = 8 });
                items.Add(new PickerObjectItem { IndexValue = 2, Description = "bulk LPG", Category = "Gas", EnumValue = 2 });
                items.Add(new PickerObjectItem { IndexValue = 3, Description = "Bottle LPG", Category = "Gas", EnumValue = 3 });
                items.Add(new PickerObjectItem { IndexValue = 4, Description = "LPG subject to Special Condition", Category = "Gas", EnumValue = 9 });
                items.Add(new PickerObjectItem { IndexValue = 5, Description = "Biogas (including anaerobic digestion)", Category = "Gas", EnumValue = 7 });

                // Oil entries take IndexValue 0 to 6. Their EnumValues run 4 and then 71 to 76, so
                // the code cannot be worked out from the position.
                items.Add(new PickerObjectItem { IndexValue = 0, Description = "Heating Oil", Category = "Oil", EnumValue = 4 });
                items.Add(new PickerObjectItem { IndexValue = 1, Description = "biodiesel from any biomass source", Category = "Oil", EnumValue = 71 });
                items.Add(new PickerObjectItem { IndexValue = 2, Description = "biodiesel from used cooking oil only", Category = "Oil", EnumValue = 72 });
                items.Add(new PickerObjectItem { IndexValue = 3, Description = "biodiesel from vegetable oil only not community", Category = "Oil", EnumValue = 73 });
                items.Add(new PickerObjectItem { IndexValue = 4, Description = "appliances able to use mineral oil or liquid biofuel", Category = "Oil", EnumValue = 74 });
                items.Add(new PickerObjectItem { IndexValue = 5, Description = "B30K", Category = "Oil", EnumValue = 75 });
                items.Add(new PickerObjectItem { IndexValue = 6, Description = "Bioethanol", Category = "Oil", EnumValue = 76 });

                // Solid fuels take IndexValue 0 to 9, and their EnumValue codes are not in order;
                // for example, Anthracite at IndexValue 1 has EnumValue 15 while Smokeless Coal at
                // 2 has 12.
                items.Add(new PickerObjectItem { IndexValue = 0, Description = "House Coal", Category = "Solid Fuel", EnumValue = 11 });
                items.Add(new PickerObjectItem { IndexValue = 1, Description = "Anthracite", Category = "Solid Fuel", EnumValue = 15 });
                items.Add(new PickerObjectItem { IndexValue = 2, Description = "Smokeless Coal", Category = "Solid Fuel", EnumValue = 12 });
                items.Add(new PickerObjectItem { IndexValue = 3, Description = "Wood Logs", Category = "Solid Fuel", EnumValue = 20 });
                items.Add(new PickerObjectItem { IndexValue = 4, Description = "wood pellets (in bags for secondary heating) ", Category = "Solid Fuel", EnumValue = 22 });
                // Two pairs in this group have nearly the same Description and differ only by
                // EnumValue: 22 against 222 here, and 10 against 100 for the dual fuel entries.
                items.Add(new PickerObjectItem { IndexValue = 5, Description = "wood pellets (in bags for secondary heating2) ", Category = "Solid Fuel", EnumValue = 222 });
                items.Add(new PickerObjectItem { IndexValue = 6, Description = "Bulk Wood Pellets", Category = "Solid Fuel", EnumValue = 23 });
                items.Add(new PickerObjectItem { IndexValue = 7, Description = "Wood Chips", Category = "Solid Fuel", EnumValue = 21 });
                items.Add(new PickerObjectItem { IndexValue = 8, Description = "Dual Fuel Mineral Wood", Category = "Solid Fuel", EnumValue = 10 });
                items.Add(new PickerObjectItem { IndexValue = 9, Description = "Dual Fuel Mineral Wood2", Category = "Solid Fuel", EnumValue = 100 });

                // Electricity entries take IndexValue 0 to 9 with EnumValues 30 to 39 out of
                // order, plus 99; for example, IndexValue 0 is 32 and IndexValue 1 is 30.
                items.Add(new PickerObjectItem { IndexValue = 0, Description = "7-hour tariff (high rate) ", Category = "Electricity", EnumValue = 32 });
                items.Add(new PickerObjectItem { IndexValue = 1, Description = "Standard tarrif", Category = "Electricity", EnumValue = 30 });
                items.Add(new PickerObjectItem { IndexValue = 2, Description = "7-hour tariff (low rate)", Category = "Electricity", EnumValue = 31 });
                items.Add(new PickerObjectItem { IndexValue = 3, Description = "10-hour tariff (high rate )", Category = "Electricity", EnumValue = 34 });
                items.Add(new PickerObjectItem { IndexValue = 4, Description = "10-hour tariff (low rate", Category = "Electricity", EnumValue = 33 });
                items.Add(new PickerObjectItem { IndexValue = 5, Description = "24-hour heating tariff", Category = "Electricity", EnumValue = 35 });
                items.Add(new PickerObjectItem { IndexValue = 6, Description = "electricity sold to grid", Category = "Electricity", EnumValue = 36 });
                items.Add(new PickerObjectItem { IndexValue = 7, Description = "electricity displaced from grid", Category = "Electricity", EnumValue = 37 });
                items.Add(new PickerObjectItem { IndexValue = 8, Description = "electricity, unspecified tarif", Category = "Electricity", EnumValue = 39 });
                items.Add(new PickerObjectItem { IndexValue = 9, Description = "electricity", Category = "Electricity", EnumValue = 99 });

               
                // Community entries run IndexValue 0 to 11 here, and their EnumValues fall in the
                // 40s and 50s without following list order.
                items.Add(new PickerObjectItem { IndexValue = 0, Description = "Mains Gas Community", Category = "Community", EnumValue = 51 });
                items.Add(new PickerObjectItem { IndexValue = 1, Description = "LPG Community", Category = "Community", EnumValue = 52 });
                items.Add(new PickerObjectItem { IndexValue = 2, Description = "Heating Oil Community", Category = "Community", EnumValue = 53 });
                items.Add(new PickerObjectItem { IndexValue = 3, Description = "B30D Community", Category = "Community", EnumValue = 55 });
                items.Add(new PickerObjectItem { IndexValue = 4, Description = "Coal Community", Category = "Community", EnumValue = 54 });
                items.Add(new PickerObjectItem { IndexValue = 5, Description = "heat pump Community", Category = "Community", EnumValue = 41 });
                items.Add(new PickerObjectItem { IndexValue = 6, Description = "Waste Combustion Community", Category = "Community", EnumValue = 42 });
                items.Add(new PickerObjectItem { IndexValue = 7, Description = "Biomass Community", Category = "Community", EnumValue = 43 });
                items.Add(new PickerObjectItem { IndexValue = 8, Description = "Biogas Community", Category = "Community", EnumValue = 44 });
                items.Add(new PickerObjectItem { IndexValue = 9, Description = "waste heat from power station Community", Category = "Community", EnumValue = 45 });
                items.Add(new PickerObjectItem { IndexValue = 10, Description = "heat from CH Community", Category = "Community", EnumValue = 48 });
                items.Add(new PickerObjectItem { IndexValue = 11, Description = "electricity generated by CHP", Category = "Community", EnumValue = 49 });

                // These entries keep Category "Community" but restart IndexValue at 0. Within that
                // Category, IndexValue 0 to 3 therefore each appear twice. EnumValue 50 is used
                // both here and by "Community Heat Network", so a match on EnumValue 50 finds two
                // items.
                items.Add(new PickerObjectItem { IndexValue = 0, Description = "electricity for pumping in distribution network", Category = "Community", EnumValue = 50 });
                items.Add(new PickerObjectItem { IndexValue = 1, Description = "heat from boilers using biodiesel from any biomass source", Category = "Community", EnumValue = 57 });
                items.Add(new PickerObjectItem { IndexValue = 2, Description = "biodiesel from vegetable oil only", Category = "Community", EnumValue = 58 });
                items.Add(new PickerObjectItem { IndexValue = 3, Description = "Community Heat Network", Category = "Community", EnumValue = 50 });
                return items;
            }
        }

        public static List<PickerObjectItem> HeatingBoilerFlueTypes
        {
            get
            {
                List<PickerObjectItem> items = new List<PickerObjectItem>();
                // The placeholder has EnumValue 0 and no SchemaValue. The two flue entries carry a
                // SchemaValue equal to their EnumValue written as text.
                items.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "FlueType", EnumValue = 0 });
                items.Add(new PickerObjectItem { IndexValue = 1, Description = "Open Flue", Category = "FlueType", EnumValue = 1, SchemaValue = "1" });
                items.Add(new PickerObjectItem { IndexValue = 2, Description = "Balanced Flue", Category = "FlueType", EnumValue = 2, SchemaValue = "2" });
                return items;
            }
        }

        public static List<PickerObjectItem> HeatingDataSources
        {
            get
            {
                List<PickerObjectItem> items = new List<PickerObjectItem>();
                // The first entry here is a real option, "No Heating", rather than a placeholder.
                // It still has EnumValue 0 and no SchemaValue, while PCDF and SAP Tables map 1 and
                // 2 to "1" and "2".
                items.Add(new PickerObjectItem { IndexValue = 0, Description = "No Heating", Category = "DataSource", EnumValue = 0 });
                items.Add(new PickerObjectItem { IndexValue = 1, Description = "PCDF", Category = "DataSource", EnumValue = 1, SchemaValue = "1" });
                items.Add(new PickerObjectItem { IndexValue = 2, Description = "SAP Tables", Category = "DataSource", EnumValue = 2, SchemaValue = "2" });
                return items;
            }
        }

        public static List<PickerObjectItem> CollectorDataSources
        {
            get
            {
                List<PickerObjectItem> items = new List<PickerObjectItem>();
                // The first entry has an empty Description instead of placeholder text, EnumValue
                // 0 and no SchemaValue. The other entries use the same "DataSource" Category label
                // as HeatingDataSources.
                items.Add(new PickerObjectItem { IndexValue = 0, Description = "", Category = "DataSource", EnumValue = 0 });
                items.Add(new PickerObjectItem { IndexValue = 1, Description = "Declared", Category = "DataSource", EnumValue = 1, SchemaValue = "1" });
                items.Add(new PickerObjectItem { IndexValue = 2, Description = "SAP Tables", Category = "DataSource", EnumValue = 2, SchemaValue = "2" });
                return items;
            }
        }

        public static List<PickerObjectItem> HeatingEmitterTypes
        {
            get
            {
                List<PickerObjectItem> items = new List<PickerObjectItem>();
                items.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "General & HeatPump", EnumValue = 0 });
                // Category strings join several labels with " & ", so one entry carries General,
                // HeatPump and its own emitter label in a single string. Only the three wet
                // emitters set a SchemaValue, equal to their EnumValue. Warm Air and Open Fire
                // each have a Category of their own and no SchemaValue.
                items.Add(new PickerObjectItem { IndexValue = 1, Description = "Radiators", Category = "General & HeatPump & Radiators", EnumValue = 1, SchemaValue = "1" });
                items.Add(new PickerObjectItem { IndexValue = 2, Description = "Underfloor", Category = "General & HeatPump & Underfloor", EnumValue = 2, SchemaValue = "2" });
                items.Add(new PickerObjectItem { IndexValue = 3, Description = "Fan Coil Units", Category = "General & HeatPump & FanCoil", EnumValue = 3, SchemaValue = "3" });
                items.Add(new PickerObjectItem { IndexValue = 4, Description = "Warm Air Distribution", Category = "WarmAir", EnumValue = 4 });
                items.Add(new PickerObjectItem { IndexValue = 5, Description = "Open Fire", Category = "OpenFire", EnumValue = 5 });
                return items;
            }
        }

        public static List<PickerObjectItem> PumpAges
        {
            get
            {
                List<PickerObjectItem> items = new List<PickerObjectItem>();
                items.Add(new PickerObjectItem { IndexValue = 0, Description = "Unknown", Category = "Pump Age", EnumValue = 0, SchemaValue = "0" });
                // For the two dated entries, SchemaValue is reversed against EnumValue: "2013 or
                // later" has EnumValue 1 but SchemaValue "2", and "2012 or earlier" has 2 and "1".
                // Unknown maps 0 to "0".
                items.Add(new PickerObjectItem { IndexValue = 1, Description = "2013 or later", Category = "Pump Age", EnumValue = 1, SchemaValue = "2" });
                items.Add(new PickerObjectItem { IndexValue = 2, Description = "2012 or earlier", Category = "Pump Age", EnumValue = 2, SchemaValue = "1" });
                return items;
            }
        }

        public static List<PickerObjectItem> FlowTemperatures
        {
            get
            {
                List<PickerObjectItem> items = new List<PickerObjectItem>();
                items.Add(new PickerObjectItem { IndexValue = 0, Description = "Unknown", Category = "Flow Temperature", EnumValue = 0, SchemaValue = "0" });
                items.Add(new PickerObjectItem { IndexValue = 1, Description = "Over 45C", Category = "Flow Temperature", EnumValue = 1, SchemaValue = "1" });
                // SchemaValue skips "2": EnumValue 2 gives "3" and EnumValue 3 gives "4".
                // SchemaValue cannot be derived from EnumValue by one fixed offset, since entries
                // 0 and 1 map to themselves.
                items.Add(new PickerObjectItem { IndexValue = 2, Description = "<= 45C and over 35C", Category = "Flow Temperature", EnumValue = 2, SchemaValue = "3" });
                items.Add(new PickerObjectItem { IndexValue = 3, Description = "<= 35C", Category = "Flow Temperature", EnumValue = 3, SchemaValue = "4" });
                return items;
            }
        }


        public static List<PickerObjectItem> Meters
        {
            get
            {
                List<PickerObjectItem> items = new List<PickerObjectItem>();
                items.Add(new PickerObjectItem { IndexValue = 0, Description = Strings.PleaseSelect, Category = "Meter Type", EnumValue = 0 });
                // Each real meter entry has a SchemaValue equal to its EnumValue as text (1 to 5),
                // and the placeholder has none.
                items.Add(new PickerObjectItem { IndexValue = 1, Description = "Dual", Category = "Meter Type", EnumValue = 1, SchemaValue = "1" });
                items.Add(new PickerObjectItem { IndexValue = 2, Description = "Single", Category = "Meter Type", EnumValue = 2, SchemaValue = "2" });
                items.Add(new PickerObjectItem { IndexValue = 3, Description = "Unknown", Category = "Meter Type", EnumValue = 3, SchemaValue = "3" });
                items.Add(new PickerObjectItem { IndexValue = 4, Description = "24 hour", Category = "Meter Type", EnumValue = 4, SchemaValue = "4" });
                items.Add(new PickerObjectItem { IndexValue = 5, Description = "18 hour", Category = "Meter Type", EnumValue = 5, SchemaValue = "5" });
                return items;
            }
        }
    }
}
