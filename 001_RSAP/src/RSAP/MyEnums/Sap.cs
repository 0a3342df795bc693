/*
 * Builds one shared set of lookup tables for home heating assessment: heating system entries,
 * heating fuels and heating control options, each held as an observable list of small record
 * objects. The private constructor fills all three lists in a fixed sequence, and the lazily
 * created Instance property makes that happen once, so every caller reads the same collections.
 * Entries are linked by shared enum values: a system entry's FuelType matches fuel entries with
 * the same FuelType, and its ControlGroup matches control entries with the same ControlGroup.
 * GetFuelCode turns a picker's selected text into a fuel enum, and SearchFuel turns an integer
 * fuel code back into display text.
 */
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;
using static RSAP.MyEnums.HeatingEnums;

namespace RSAP.MyEnums
{
    /// <summary>
    ///     heating system descriptions from https://www.gov.uk/government/publications/standard-assessment-procedure
    /// </summary>
    public class Sap
    {
        /// <summary>
        /// Holds the single Sap built by Instance. It stays null until the first read of Instance.
        /// After that, the same object, together with the lists it filled, is returned to every
        /// caller, because nothing here ever resets the field.
        /// </summary>
        private static Sap _instance;

        /// <summary>
        /// Fills SapTableItems, then FuelList, then ControlList, using Add calls only. The field
        /// initializers below run before this body, so each collection already exists when the
        /// first Add happens. Because the constructor is private, it is reached only through
        /// Instance. The Add sequence is also the enumeration order of each list, and nothing here
        /// sorts by code. For example, heat pump codes go 211, 213, 214, 221, 223, 224 and only
        /// then 215, so anything that needs numeric order must sort the entries itself.
        /// </summary>
        private Sap()
        {
            // Boilers
            // Gas Boilers
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Gas boilers (including LPG) 1998 or later", Text = "Regular non-condensing with automatic ignition", Code = 101,
                FuelType = FuelType.Gas, ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            // Every boiler entry repeats the same PrimaryType string and the same ControlGroup,
            // while SecondaryType names the subgroup. These heading strings act as grouping keys
            // and are compared character for character. Two headings that differ only by a hyphen
            // or a space therefore form separate groups, as happens with the gas warm air headings
            // further down. Code is the per-entry identifier; within the gas boiler run it goes
            // 101, 102, 103, 104, 105, 107, 109.
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Gas boilers (including LPG) 1998 or later", Text = "Regular condensing with automatic ignition", Code = 102,
                FuelType = FuelType.Gas, ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Gas boilers (including LPG) 1998 or later", Text = "Non-condensing combi with automatic ignition", Code = 103,
                FuelType = FuelType.Gas, ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Gas boilers (including LPG) 1998 or later", Text = "Condensing combi with automatic ignition", Code = 104,
                FuelType = FuelType.Gas, ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Gas boilers (including LPG) 1998 or later", Text = "Regular non-condensing with permanent pilot light", Code = 105, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Gas boilers (including LPG) 1998 or later", Text = "Non-condensing combi with permanent pilot light", Code = 107, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Gas boilers (including LPG) 1998 or later", Text = "Back boiler to radiators", Code = 109, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            // Pre-1998 gas boilers are split across two SecondaryType headings that differ by flue
            // type, so a grouping by SecondaryType shows them as two separate sets under the same
            // boiler PrimaryType.
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Gas boilers (including LPG) pre-1998, with fan-assisted flue", Text = "Regular, high or unknown thermal capacity", Code = 111, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Gas boilers (including LPG) pre-1998, with fan-assisted flue", Text = "Combi", Code = 112, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Gas boilers (including LPG) pre-1998, with fan-assisted flue", Text = "Condensing combi", Code = 113, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Gas boilers (including LPG) pre-1998, with fan-assisted flue", Text = "Regular, condensing", Code = 114, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Gas boilers (including LPG) pre-1998, with balanced or open flue", Text = "Regular, wall mounted", Code = 115, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Gas boilers (including LPG) pre-1998, with balanced or open flue", Text = "Regular, floor mounted, pre 1979", Code = 116, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Gas boilers (including LPG) pre-1998, with balanced or open flue", Text = "Regular, floor mounted, 1979 to 1997", Code = 117, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            // The Text "Combi" appears twice among the boiler entries, at codes 112 and 118, under
            // different SecondaryType headings. A lookup by Text alone would therefore stop at the
            // first one, and only Code or the pair of Text and SecondaryType tells them apart.
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Gas boilers (including LPG) pre-1998, with balanced or open flue", Text = "Combi", Code = 118, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            // "Back boiler to radiators" is likewise shared by codes 109 and 119. Entries with the
            // same description are distinguished only by their headings and Code.
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Gas boilers (including LPG) pre-1998, with balanced or open flue", Text = "Back boiler to radiators", Code = 119, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            // CPSU entries sit under the boiler heading and use FuelType.Gas. They therefore share
            // the gas fuel choices (mains gas and the three LPG entries) and the 21xx boiler
            // control codes with ordinary gas boilers, even though their SecondaryType forms a
            // separate group.
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Combined Primary Storage Units (CPSU) (natural gas and LPG)", Text = "With automatic ignition (non-condensing)", Code = 120,
                FuelType = FuelType.Gas, ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Combined Primary Storage Units (CPSU) (natural gas and LPG)", Text = "With automatic ignition (condensing)", Code = 121, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });


            // Oil Boilers
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Oil boilers", Text = "Standard oil boiler 1985 to 1997", Code = 125, FuelType = FuelType.Oil,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            // Oil entries carry FuelType.Oil, which lines them up with the six oil fuels added
            // later: heating oil, the two biodiesel entries, the mineral oil or liquid biofuel
            // entry, B30K and Bioethanol. The boiler ControlGroup is the same as for gas, so fuel
            // is the only link that changes between these subgroups.
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Oil boilers", Text = "Standard oil boiler, 1998 or later", Code = 126, FuelType = FuelType.Oil,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Oil boilers", Text = "Condensing", Code = 127, FuelType = FuelType.Oil,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Oil boilers", Text = "Combi, pre-1998", Code = 128, FuelType = FuelType.Oil,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Oil boilers", Text = "Combi, 1998 or later", Code = 129, FuelType = FuelType.Oil,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Oil boilers", Text = "Condensing combi", Code = 130, FuelType = FuelType.Oil,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Oil boilers", Text = "Oil room heater with boiler to radiators, pre 2000", Code = 131, FuelType = FuelType.Oil,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Oil boilers", Text = "Oil room heater with boiler to radiators, 2000 or later", Code = 132, FuelType = FuelType.Oil,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });


            // Range cooker boilers
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Range cooker boilers (natural gas and LPG)", Text = "Single burner with permanent pilot", Code = 133, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            // Gas and oil range cooker boilers share the boiler PrimaryType but use two
            // SecondaryType strings, one per fuel, and FuelType switches from Gas to Oil at code
            // 139. Grouping by SecondaryType splits them, while grouping by PrimaryType keeps them
            // with the other boilers.
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Range cooker boilers (natural gas and LPG)", Text = "Single burner with automatic ignition", Code = 134, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Range cooker boilers (natural gas and LPG)", Text = "Twin burner with automatic ignition (non-condensing) pre 1998", Code = 136,
                FuelType = FuelType.Gas, ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Range cooker boilers (oil)", Text = "Single burner", Code = 139, FuelType = FuelType.Oil,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Range cooker boilers (oil)", Text = "Twin burner (non-condensing) pre 1998", Code = 140, FuelType = FuelType.Oil,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });

            // Solid Boilers
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Solid fuel boilers", Text = "Manual feed independent boiler in heated space", Code = 151, FuelType = FuelType.Solid,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            // Solid fuel boilers use FuelType.Solid, matching the seven Solid fuels from house
            // coal to dual fuel. The bagged wood pellets fuel is marked SolidSecondary instead. No
            // system entry uses SolidSecondary, so filtering fuels by an entry's FuelType never
            // returns that pellets fuel for these boilers or for any other system.
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Solid fuel boilers", Text = "Manual feed independent boiler in unheated space", Code = 152, FuelType = FuelType.Solid,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Solid fuel boilers", Text = "Auto (gravity) feed independent boiler in heated space", Code = 153, FuelType = FuelType.Solid,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Solid fuel boilers", Text = "Auto (gravity) feed independent boiler in unheated space", Code = 154,
                FuelType = FuelType.Solid, ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Solid fuel boilers", Text = "Wood chip/pellet independent boiler", Code = 155, FuelType = FuelType.Solid,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Solid fuel boilers", Text = "Open fire with back boiler to radiators", Code = 156, FuelType = FuelType.Solid,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Solid fuel boilers", Text = "Closed roomheater with boiler to radiators", Code = 158, FuelType = FuelType.Solid,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Solid fuel boilers", Text = "Stove (pellet-fired) with boiler to radiators", Code = 159, FuelType = FuelType.Solid,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Solid fuel boilers", Text = "Range cooker boiler (integral oven and boiler)", Code = 160, FuelType = FuelType.Solid,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });

            // Electric boilers
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Electric boilers", Text = "Direct acting electric boiler", Code = 191, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            // Electric boilers, like every FuelType.Electric entry, match exactly one fuel record,
            // Electricity. A fuel list filtered for them therefore offers a single choice.
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Electric boilers", Text = "Electric CPSU in heated space – radiators or underfloor", Code = 192, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Electric boilers", Text = "Electric dry core storage boiler in heated space", Code = 193, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "BOILER SYSTEMS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Electric boilers", Text = "Electric water storage boiler in heated space", Code = 195, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });

            // Heat pumps for or radiators/underfloor heating
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "HEAT PUMPS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Heat pumps", Text = "(Electric) Ground source heat pump with flow temperature <= 35C", Code = 211, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.HEAT_PUMPS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            // Electric and gas heat pumps share the PrimaryType, the SecondaryType "Heat pumps"
            // and the heat pump ControlGroup. Only FuelType and the (Electric) or (Gas) prefix in
            // Text tell them apart. The low flow temperature variants are grouped by fuel rather
            // than placed next to their general counterparts by code.
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "HEAT PUMPS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Heat pumps", Text = "(Electric) Water source heat pump with flow temperature <= 35C", Code = 213, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.HEAT_PUMPS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "HEAT PUMPS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Heat pumps", Text = "(Electric) Air source heat pump with flow temperature <= 35C", Code = 214, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.HEAT_PUMPS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "HEAT PUMPS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Heat pumps", Text = "(Electric) Ground source heat pump", Code = 221, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.HEAT_PUMPS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "HEAT PUMPS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Heat pumps", Text = "(Electric) Water source heat pump", Code = 223, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.HEAT_PUMPS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "HEAT PUMPS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Heat pumps", Text = "(Electric) Air source heat pump", Code = 224, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.HEAT_PUMPS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            // From here the heat pump codes drop back to 215 after reaching 224. Enumerating the
            // list therefore gives 211 to 224 for electric units before 215 to 227 for gas units.
            // FuelType.Gas sends these entries to the gas fuel records rather than to Electricity.
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "HEAT PUMPS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Heat pumps", Text = "(Gas) Ground source heat pump with flow temperature <= 35C", Code = 215, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.HEAT_PUMPS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "HEAT PUMPS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Heat pumps", Text = "(Gas) Water source heat pump with flow temperature <= 35C", Code = 216, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.HEAT_PUMPS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "HEAT PUMPS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Heat pumps", Text = "(Gas) Air source heat pump with flow temperature <= 35C", Code = 217, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.HEAT_PUMPS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "HEAT PUMPS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Heat pumps", Text = "(Gas) Ground source heat pump", Code = 225, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.HEAT_PUMPS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "HEAT PUMPS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Heat pumps", Text = "(Gas) Water source heat pump", Code = 226, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.HEAT_PUMPS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "HEAT PUMPS WITH RADIATORS OR UNDERFLOOR HEATING", SecondaryType = "Heat pumps", Text = "(Gas) Air source heat pump", Code = 227, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.HEAT_PUMPS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING
            });


            // Heat pumps for "WARM AIR DISTRIBUTION
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "HEAT PUMPS WITH WARM AIR DISTRIBUTION", SecondaryType = "Heat pumps", Text = "(Electric) Ground source heat pump", Code = 521, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.WARM_AIR_SYSTEMS
            });
            // Warm air heat pumps have their own PrimaryType but take
            // ControlGroup.WARM_AIR_SYSTEMS, not the heat pump group. Their control choices are
            // therefore the 25xx warm air codes rather than the 22xx heat pump codes, while their
            // fuel still resolves to Electricity.
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "HEAT PUMPS WITH WARM AIR DISTRIBUTION", SecondaryType = "Heat pumps", Text = "(Electric) Water source heat pump ", Code = 523, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.WARM_AIR_SYSTEMS
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "HEAT PUMPS WITH WARM AIR DISTRIBUTION", SecondaryType = "Heat pumps", Text = "(Electric) Air source heat pump", Code = 524, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.WARM_AIR_SYSTEMS
            });


            // Community heating Schemes
            SapTableItems.Add(new SAPTableItem {PrimaryType = "COMMUNITY HEATING SCHEMES", SecondaryType = "-", Text = "Community boilers only", Code = 301, FuelType = FuelType.Community, ControlGroup = ControlGroup.COMMUNITY_HEATING_SCHEMES});
            // Community entries use "-" as SecondaryType, so they form a single subgroup with no
            // real name. Their FuelType.Community matches the fourteen community fuel entries at
            // the end of FuelList, and their ControlGroup selects the ten 23xx charging and
            // control options.
            SapTableItems.Add(new SAPTableItem {PrimaryType = "COMMUNITY HEATING SCHEMES", SecondaryType = "-", Text = "Community CHP and boilers", Code = 302, FuelType = FuelType.Community, ControlGroup = ControlGroup.COMMUNITY_HEATING_SCHEMES});
            SapTableItems.Add(new SAPTableItem {PrimaryType = "COMMUNITY HEATING SCHEMES", SecondaryType = "-", Text = "Community heat pump", Code = 304, FuelType = FuelType.Community, ControlGroup = ControlGroup.COMMUNITY_HEATING_SCHEMES});
            SapTableItems.Add(new SAPTableItem {PrimaryType = "COMMUNITY HEATING SCHEMES", SecondaryType = "-", Text = "Community heat network", Code = 310, FuelType = FuelType.Community, ControlGroup = ControlGroup.COMMUNITY_HEATING_SCHEMES});


            // Electric storage heating systems
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "ELECTRIC STORAGE SYSTEMS", SecondaryType = "Off-peak tariffs", Text = "Old (large volume) storage heaters", Code = 401, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.ELECTRIC_STORAGE_SYSTEMS
            });
            // Storage heaters take ControlGroup.ELECTRIC_STORAGE_SYSTEMS, the smallest control
            // group, which contains only the codes 2401, 2402 and 2404.
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "ELECTRIC STORAGE SYSTEMS", SecondaryType = "Off-peak tariffs", Text = "Modern (slimline) storage heaters", Code = 402, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.ELECTRIC_STORAGE_SYSTEMS
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "ELECTRIC STORAGE SYSTEMS", SecondaryType = "Off-peak tariffs", Text = "Fan storage heaters", Code = 404, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.ELECTRIC_STORAGE_SYSTEMS
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "ELECTRIC STORAGE SYSTEMS", SecondaryType = "Off-peak tariffs", Text = "Integrated storage+direct-acting heater", Code = 408, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.ELECTRIC_STORAGE_SYSTEMS
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "ELECTRIC STORAGE SYSTEMS", SecondaryType = "Off-peak tariffs", Text = "High heat retention storage heaters", Code = 409, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.ELECTRIC_STORAGE_SYSTEMS
            });

            // Electric underfloor heating
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "ELECTRIC UNDERFLOOR HEATING", SecondaryType = "Off-peak tariffs", Text = "In concrete slab (off-peak only)", Code = 421, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.OTHER_SYSTEMS
            });
            // Electric underfloor entries use OTHER_SYSTEMS for controls, the same group as
            // electric ceiling heating at code 701, so both offer the 27xx options. The third
            // underfloor entry uses a different tariff heading as SecondaryType, so these three
            // entries split into two subgroups.
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "ELECTRIC UNDERFLOOR HEATING", SecondaryType = "Off-peak tariffs", Text = "Integrated (storage+direct-acting)", Code = 422, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.OTHER_SYSTEMS
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "ELECTRIC UNDERFLOOR HEATING", SecondaryType = "Standard or off-peak tariff", Text = "In screed above insulation", Code = 424, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.OTHER_SYSTEMS
            });

            // Warm Air Systems
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "WARM AIR SYSTEMS", SecondaryType = "Gas-fired warm air with fan-assisted flue", Text = "Ducted, on-off control, 1998 or later", Code = 502, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.WARM_AIR_SYSTEMS
            });
            // "Gas fired" here and "Gas-fired" in the entry above are different strings. The gas
            // warm air entries therefore fall into two SecondaryType groups, which also differ in
            // flue type. All of them share the WARM_AIR_SYSTEMS controls.
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "WARM AIR SYSTEMS", SecondaryType = "Gas fired warm air with balanced or open flue", Text = "Ducted or stub-ducted, on-off control, pre 1998", Code = 506, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.WARM_AIR_SYSTEMS
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "WARM AIR SYSTEMS", SecondaryType = "Gas fired warm air with balanced or open flue", Text = "Ducted or stub-ducted with flue heat recovery", Code = 510, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.WARM_AIR_SYSTEMS
            });
            SapTableItems.Add(new SAPTableItem {PrimaryType = "WARM AIR SYSTEMS", SecondaryType = "Gas fired warm air with balanced or open flue", Text = "Condensing", Code = 511, FuelType = FuelType.Gas, ControlGroup = ControlGroup.WARM_AIR_SYSTEMS});
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "WARM AIR SYSTEMS", SecondaryType = "Oil-fired warm air", Text = "Ducted output (on/off control)", Code = 512, FuelType = FuelType.Oil,
                ControlGroup = ControlGroup.WARM_AIR_SYSTEMS
            });
            // Electric warm air is the only electric entry under this heading. Like the gas and
            // oil units before it, it uses the warm air controls, but its fuel resolves to
            // Electricity.
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "WARM AIR SYSTEMS", SecondaryType = "Electric warm air", Text = "Electricaire system", Code = 515, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.WARM_AIR_SYSTEMS
            });

            // Gas Room heaters
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "ROOM HEATERS", SecondaryType = "Gas (including LPG) room heaters", Text = "Gas fire, open flue, pre-1980 (open fronted)", Code = 601, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS
            });
            // Every room heater, whatever its fuel, uses ROOM_HEATER_SYSTEMS. Gas, oil, solid and
            // electric room heaters therefore all offer the same five 26xx control options and
            // differ only by FuelType.
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "ROOM HEATERS", SecondaryType = "Gas (including LPG) room heaters", Text = "Gas fire, open flue, pre-1980 (open fronted), with back boiler unit", Code = 602, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "ROOM HEATERS", SecondaryType = "Gas (including LPG) room heaters", Text = "Gas fire, open flue, 1980 or later (open fronted)", Code = 603, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "ROOM HEATERS", SecondaryType = "Gas (including LPG) room heaters", Text = "Gas fire, open flue, 1980 or later (open fronted), with back boiler unit", Code = 604, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "ROOM HEATERS", SecondaryType = "Gas (including LPG) room heaters", Text = "Sealed, Flush fitting gas fire (open fronted)", Code = 605, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "ROOM HEATERS", SecondaryType = "Gas (including LPG) room heaters", Text = "Sealed, Flush fitting gas fire (open fronted), with back boiler unit", Code = 606, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS
            });
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "ROOM HEATERS", SecondaryType = "Gas (including LPG) room heaters", Text = "Sealed, Flush fitting gas fire (open fronted), fan assisted", Code = 607, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS
            });
            SapTableItems.Add(new SAPTableItem {PrimaryType = "ROOM HEATERS", SecondaryType = "Gas (including LPG) room heaters", Text = "Gas fire or wall heater, balanced flue", Code = 609, FuelType = FuelType.Gas, ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS});
            SapTableItems.Add(new SAPTableItem {PrimaryType = "ROOM HEATERS", SecondaryType = "Gas (including LPG) room heaters", Text = "Gas fire, closed fronted, fan assisted", Code = 610, FuelType = FuelType.Gas, ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS});
            SapTableItems.Add(new SAPTableItem {PrimaryType = "ROOM HEATERS", SecondaryType = "Gas (including LPG) room heaters", Text = "Condensing gas fire", Code = 611, FuelType = FuelType.Gas, ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS});
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "ROOM HEATERS", SecondaryType = "Gas (including LPG) room heaters", Text = "Decorative Fuel Effect gas fire, open to chimney", Code = 612, FuelType = FuelType.Gas,
                ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS
            });
            // Entries described as secondary heating only are marked as such solely by their Text.
            // Their Active stays true, since the one entry built with Active false is the portable
            // electric heater.
            SapTableItems.Add(new SAPTableItem { PrimaryType = "ROOM HEATERS", SecondaryType = "Gas (including LPG) room heaters", Text = "Flueless gas fire, secondary heating only", Code = 613, FuelType = FuelType.Gas, ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS});


            // Oil room heaters
            SapTableItems.Add(new SAPTableItem { PrimaryType = "ROOM HEATERS", SecondaryType = "Oil room heaters", Text = "Room heater, pre 2000", Code = 621, FuelType = FuelType.Oil, ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS});
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "ROOM HEATERS", SecondaryType = "Oil room heaters", Text = "Room heater, pre 2000, with boiler (no radiators)", Code = 622, FuelType = FuelType.Oil,
                ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS
            });
            SapTableItems.Add(new SAPTableItem {PrimaryType = "ROOM HEATERS", SecondaryType = "Oil room heaters", Text = "Room heater, 2000 or later", Code = 623, FuelType = FuelType.Oil, ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS});
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "ROOM HEATERS", SecondaryType = "Oil room heaters", Text = "Room heater, 2000 or later with boiler (no radiators)", Code = 624, FuelType = FuelType.Oil,
                ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS
            });
            // The bioethanol heater is typed FuelType.Oil, so it is offered the oil fuel list.
            // That list includes the Bioethanol fuel entry alongside heating oil and the
            // biodiesels.
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "ROOM HEATERS", SecondaryType = "Oil room heaters", Text = "Bioethanol heater, secondary heating only", Code = 625, FuelType = FuelType.Oil,
                ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS
            });


            // Solid fuel room heaters
            SapTableItems.Add(new SAPTableItem { PrimaryType = "ROOM HEATERS", SecondaryType = "Solid fuel room heaters", Text = "Open fire in grate", Code = 631, FuelType = FuelType.Solid, ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS});
            // Solid fuel room heaters mirror the solid boilers in fuel but not in controls. They
            // match the same seven Solid fuels, yet take the room heater control set instead of
            // the 21xx boiler set.
            SapTableItems.Add(new SAPTableItem { PrimaryType = "ROOM HEATERS", SecondaryType = "Solid fuel room heaters", Text = "Open fire with back boiler (no radiators)", Code = 632, FuelType = FuelType.Solid, ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS});
            SapTableItems.Add(new SAPTableItem { PrimaryType = "ROOM HEATERS", SecondaryType = "Solid fuel room heaters", Text = "Closed room heater", Code = 633, FuelType = FuelType.Solid, ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS});
            SapTableItems.Add(new SAPTableItem { PrimaryType = "ROOM HEATERS", SecondaryType = "Solid fuel room heaters", Text = "Closed room heater with boiler (no radiators)", Code = 634, FuelType = FuelType.Solid, ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS});
            SapTableItems.Add(new SAPTableItem { PrimaryType = "ROOM HEATERS", SecondaryType = "Solid fuel room heaters", Text = "Stove (pellet fired)", Code = 635, FuelType = FuelType.Solid, ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS});
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "ROOM HEATERS", SecondaryType = "Solid fuel room heaters", Text = "Stove (pellet fired) with boiler (no radiators)", Code = 636, FuelType = FuelType.Solid,
                ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS
            });

            // Electric (direct acting) space heaters
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "ROOM HEATERS", SecondaryType = "Electric (direct acting) room heaters", Text = "Panel, convector or radiant heaters", Code = 691, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS
            });
            // Code 694 is added before 693, so here too the enumeration order differs from the
            // numeric order of the codes.
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "ROOM HEATERS", SecondaryType = "Electric (direct acting) room heaters", Text = "Water- or oil-filled radiators", Code = 694, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS
            });
            // Active = false makes this the only system entry that differs from the true default
            // on SAPTableItem.Active. The entry still stays in the list, so any lookup that
            // ignores Active will still find it.
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "ROOM HEATERS", SecondaryType = "Electric (direct acting) room heaters", Text = "Portable electric heaters", Code = 693, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS, Active = false
            });

            // Electric ceiling heating is the last system entry. Together with the electric
            // underfloor entries, it is the only user of ControlGroup.OTHER_SYSTEMS.
            SapTableItems.Add(new SAPTableItem
            {
                PrimaryType = "OTHER SPACE HEATING SYSTEMS", SecondaryType = "-", Text = "Electric ceiling heating", Code = 701, FuelType = FuelType.Electric,
                ControlGroup = ControlGroup.OTHER_SYSTEMS
            });

            // Heating Fuels
            FuelList.Add(new Fuels {FuelType = FuelType.Gas, Text = "bulk LPG", FuelCode = HeatingFuelType.Bulk_LPG});
            // Each fuel pairs display Text with a HeatingFuelType code. GetFuelCode matches these
            // Text values with an exact, case-sensitive comparison, so "bulk LPG" and "Mains gas"
            // must be supplied with exactly this spelling and capitalisation. SearchFuel returns
            // the same strings unchanged.
            FuelList.Add(new Fuels {FuelType = FuelType.Gas, Text = "Mains gas", FuelCode = HeatingFuelType.Mains_Gas});
            FuelList.Add(new Fuels {FuelType = FuelType.Gas, Text = "Bottle LPG", FuelCode = HeatingFuelType.Bottle_LPG});
            FuelList.Add(new Fuels {FuelType = FuelType.Gas, Text = "LPG subject to Special Condition", FuelCode = HeatingFuelType.LPG_special_condition});
            FuelList.Add(new Fuels {FuelType = FuelType.Oil, Text = "Heating Oil", FuelCode = HeatingFuelType.Heating_Oil});
            FuelList.Add(new Fuels {FuelType = FuelType.Oil, Text = "biodiesel from any biomass source", FuelCode = HeatingFuelType.biodiesel_from_any_biomass_source});
            FuelList.Add(new Fuels {FuelType = FuelType.Oil, Text = "biodiesel from vegetable oil", FuelCode = HeatingFuelType.Biodiesel_from_vegetable_oil_only_not_community});
            FuelList.Add(new Fuels {FuelType = FuelType.Oil, Text = "appliances able to use mineral oil or liquid biofuel", FuelCode = HeatingFuelType.Appliances_able_to_use_mineral_oil_or_liquid_biofuel});
            FuelList.Add(new Fuels {FuelType = FuelType.Oil, Text = "B30K", FuelCode = HeatingFuelType.B30K__not_community});
            FuelList.Add(new Fuels {FuelType = FuelType.Oil, Text = "Bioethanol", FuelCode = HeatingFuelType.Bioethanol});
            FuelList.Add(new Fuels {FuelType = FuelType.Solid, Text = "House Coal", FuelCode = HeatingFuelType.House_Coal});
            FuelList.Add(new Fuels {FuelType = FuelType.Solid, Text = "Anthracite", FuelCode = HeatingFuelType.Anthracite});
            FuelList.Add(new Fuels {FuelType = FuelType.Solid, Text = "Smokeless Coal", FuelCode = HeatingFuelType.Smokeless_Coal});
            FuelList.Add(new Fuels {FuelType = FuelType.Solid, Text = "Wood Logs", FuelCode = HeatingFuelType.Wood_Logs});
            FuelList.Add(new Fuels {FuelType = FuelType.Solid, Text = "wood pellets (bulk supply for main heating)", FuelCode = HeatingFuelType.Bulk_Wood_Pellets});
            FuelList.Add(new Fuels {FuelType = FuelType.Solid, Text = "Wood Chips", FuelCode = HeatingFuelType.Wood_Chips});
            FuelList.Add(new Fuels {FuelType = FuelType.Solid, Text = "Dual Fuel Mineral Wood", FuelCode = HeatingFuelType.Dual_Fuel_Mineral_Wood});
            // This is the only SolidSecondary fuel. Because no system entry carries that FuelType,
            // it is reached only through GetFuelCode, SearchFuel or a filter that asks for
            // SolidSecondary explicitly.
            FuelList.Add(new Fuels {FuelType = FuelType.SolidSecondary, Text = "wood pellets (in bags for secondary heating)", FuelCode = HeatingFuelType.wood_pellets_in_bags_for_secondary_heating});
            // Electricity is the sole Electric fuel. Every electric system entry, whether boiler,
            // heat pump, storage, underfloor, warm air or room heater, therefore resolves to this
            // one choice.
            FuelList.Add(new Fuels {FuelType = FuelType.Electric, Text = "Electricity", FuelCode = HeatingFuelType.electricity});
            // Most community fuel texts use an en dash after "heat from boilers". Because
            // GetFuelCode compares characters exactly, a picker item written with a plain hyphen
            // will not match these entries.
            FuelList.Add(new Fuels {FuelType = FuelType.Community, Text = "heat from boilers – mains gas", FuelCode = HeatingFuelType.Mains_Gas_Community});
            FuelList.Add(new Fuels {FuelType = FuelType.Community, Text = "heat from boilers – LPG", FuelCode = HeatingFuelType.LPG_Community});
            FuelList.Add(new Fuels {FuelType = FuelType.Community, Text = "heat from boilers – oil", FuelCode = HeatingFuelType.Heating_Oil_Community});
            FuelList.Add(new Fuels {FuelType = FuelType.Community, Text = "heat from boilers – B30D", FuelCode = HeatingFuelType.B30D_Community_});
            FuelList.Add(new Fuels {FuelType = FuelType.Community, Text = "heat from boilers – coal", FuelCode = HeatingFuelType.Coal_Community_});
            FuelList.Add(new Fuels {FuelType = FuelType.Community, Text = "heat from electric heat pump", FuelCode = HeatingFuelType.Electricity_Community});
            FuelList.Add(new Fuels {FuelType = FuelType.Community, Text = "heat from boilers – waste combustion", FuelCode = HeatingFuelType.Waste_Combustion_Community});
            FuelList.Add(new Fuels {FuelType = FuelType.Community, Text = "heat from boilers – biomass", FuelCode = HeatingFuelType.Biomass_Community});
            FuelList.Add(new Fuels {FuelType = FuelType.Community, Text = "heat from boilers – biogas (landfill or sewage gas)", FuelCode = HeatingFuelType.Biogas_Community});
            FuelList.Add(new Fuels {FuelType = FuelType.Community, Text = "waste heat from power station", FuelCode = HeatingFuelType.WasteHeat});
            FuelList.Add(new Fuels {FuelType = FuelType.Community, Text = "heat from CHP", FuelCode = HeatingFuelType.CHP_Community});
            FuelList.Add(new Fuels {FuelType = FuelType.Community, Text = "From Heat Network Data", FuelCode = HeatingFuelType.electricity_for_pumping_in_distribution_network});
            // This text uses a plain hyphen where the entries above use an en dash, so it must be
            // matched with the hyphen. The string comparison treats the two kinds of dash as
            // different characters.
            FuelList.Add(new Fuels {FuelType = FuelType.Community, Text = "heat from boilers - biomass (any source)", FuelCode = HeatingFuelType.heat_from_boilers_using_biodiesel_from_any_biomass_source});
            FuelList.Add(new Fuels {FuelType = FuelType.Community, Text = "heat from biodiesel (vegetable only)", FuelCode = HeatingFuelType.biodiesel_from_vegetable_oil_only});


            // Each control group uses its own band of HeatingControlsCode values: 21xx for
            // boilers, 22xx for heat pumps, 23xx for community, 24xx for storage, 25xx for warm
            // air, 26xx for room heaters and 27xx for other systems. ControlGroup is the link to
            // system entries, so filtering ControlList by an entry's ControlGroup yields only that
            // entry's band.
            ControlList.Add(new Control {ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING, Text = "Not applicable (boiler provides DHW only)", HeatingControlsCode = 2100});
            ControlList.Add(new Control {ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING, Text = "No time or thermostatic control of room temperature", HeatingControlsCode = 2101});
            ControlList.Add(new Control {ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING, Text = "Programmer, no room thermostat", HeatingControlsCode = 2102});
            ControlList.Add(new Control {ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING, Text = "Room thermostat only", HeatingControlsCode = 2103});
            ControlList.Add(new Control {ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING, Text = "Programmer and room thermostat", HeatingControlsCode = 2104});
            ControlList.Add(new Control {ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING, Text = "Programmer and at least two room thermostats", HeatingControlsCode = 2105});
            ControlList.Add(new Control {ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING, Text = "Programmer, room thermostat and TRVs", HeatingControlsCode = 2106});
            // Code 2111 is added between 2106 and 2107, so the list order here is not the numeric
            // order of the codes.
            ControlList.Add(new Control {ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING, Text = "TRVs and bypass", HeatingControlsCode = 2111});
            ControlList.Add(new Control {ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING, Text = "Programmer, TRVs and bypass", HeatingControlsCode = 2107});
            ControlList.Add(new Control {ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING, Text = "Programmer, TRVs and boiler energy manager", HeatingControlsCode = 2109});
            ControlList.Add(new Control {ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING, Text = "Time and temperature zone control", HeatingControlsCode = 2110});
            ControlList.Add(new Control {ControlGroup = ControlGroup.BOILER_SYSTEMS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING, Text = "Time and temperature zone control by device in database", HeatingControlsCode = 2112});

            // Heat pump controls reuse much of the boiler wording but carry their own 22xx codes.
            // A control's Text alone therefore does not identify it; ControlGroup or
            // HeatingControlsCode is needed.
            ControlList.Add(new Control {ControlGroup = ControlGroup.HEAT_PUMPS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING, Text = "No time or thermostatic control of room temperature", HeatingControlsCode = 2201});
            ControlList.Add(new Control {ControlGroup = ControlGroup.HEAT_PUMPS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING, Text = "Programmer, no room thermostat", HeatingControlsCode = 2202});
            ControlList.Add(new Control {ControlGroup = ControlGroup.HEAT_PUMPS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING, Text = "Room thermostat only", HeatingControlsCode = 2203});
            ControlList.Add(new Control {ControlGroup = ControlGroup.HEAT_PUMPS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING, Text = "Programmer and room thermostat", HeatingControlsCode = 2204});
            ControlList.Add(new Control {ControlGroup = ControlGroup.HEAT_PUMPS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING, Text = "Programmer and at least two room thermostats", HeatingControlsCode = 2205});
            ControlList.Add(new Control {ControlGroup = ControlGroup.HEAT_PUMPS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING, Text = "Programmer, TRVs and bypass", HeatingControlsCode = 2206});
            ControlList.Add(new Control { ControlGroup = ControlGroup.HEAT_PUMPS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING, Text = "Time and temperature zone control", HeatingControlsCode = 2207});
            ControlList.Add(new Control { ControlGroup = ControlGroup.HEAT_PUMPS_WITH_RADIATORS_OR_UNDERFLOOR_HEATING, Text = "Time and temperature zone control by device in database", HeatingControlsCode = 2208});

            // Community codes are added as 2301 to 2304, then 2307 and 2305, then 2308 to 2310,
            // and finally 2306. Anything that expects ascending codes must sort them first.
            ControlList.Add(new Control {ControlGroup = ControlGroup.COMMUNITY_HEATING_SCHEMES, Text = "Flat rate charging, no thermostatic control of room temperature", HeatingControlsCode = 2301});
            ControlList.Add(new Control {ControlGroup = ControlGroup.COMMUNITY_HEATING_SCHEMES, Text = "Flat rate charging, programmer, no room thermostat", HeatingControlsCode = 2302});
            ControlList.Add(new Control {ControlGroup = ControlGroup.COMMUNITY_HEATING_SCHEMES, Text = "Flat rate charging, room thermostat only", HeatingControlsCode = 2303});
            ControlList.Add(new Control {ControlGroup = ControlGroup.COMMUNITY_HEATING_SCHEMES, Text = "Flat rate charging, programmer and room thermostat", HeatingControlsCode = 2304});
            ControlList.Add(new Control {ControlGroup = ControlGroup.COMMUNITY_HEATING_SCHEMES, Text = "Flat rate charging, TRVs", HeatingControlsCode = 2307});
            ControlList.Add(new Control {ControlGroup = ControlGroup.COMMUNITY_HEATING_SCHEMES, Text = "Flat rate charging, programmer and TRVs", HeatingControlsCode = 2305});
            ControlList.Add(new Control {ControlGroup = ControlGroup.COMMUNITY_HEATING_SCHEMES, Text = "Charging system linked to use of community heating, room thermostat only", HeatingControlsCode = 2308});
            ControlList.Add(new Control { ControlGroup = ControlGroup.COMMUNITY_HEATING_SCHEMES, Text = "Charging system linked to use of community heating, programmer and room thermostat", HeatingControlsCode = 2309 });
            ControlList.Add(new Control {ControlGroup = ControlGroup.COMMUNITY_HEATING_SCHEMES, Text = "Charging system linked to use of community heating, TRVs", HeatingControlsCode = 2310});
            ControlList.Add(new Control {ControlGroup = ControlGroup.COMMUNITY_HEATING_SCHEMES, Text = "Charging system linked to use of community heating, programmer and TRVs", HeatingControlsCode = 2306});

            // Only the storage heater entries map to these three controls. The electric underfloor
            // systems, although also on off-peak tariffs, take the OTHER_SYSTEMS controls instead.
            ControlList.Add(new Control {ControlGroup = ControlGroup.ELECTRIC_STORAGE_SYSTEMS, Text = "Manual charge control", HeatingControlsCode = 2401});
            ControlList.Add(new Control {ControlGroup = ControlGroup.ELECTRIC_STORAGE_SYSTEMS, Text = "Automatic charge control", HeatingControlsCode = 2402});
            ControlList.Add(new Control {ControlGroup = ControlGroup.ELECTRIC_STORAGE_SYSTEMS, Text = "Controls for high heat retention storage", HeatingControlsCode = 2404});

            // This warm air control set serves both the warm air systems and the warm air heat
            // pumps at codes 521 to 524.
            ControlList.Add(new Control {ControlGroup = ControlGroup.WARM_AIR_SYSTEMS, Text = "No thermostatic control of room temperature", HeatingControlsCode = 2501});
            ControlList.Add(new Control {ControlGroup = ControlGroup.WARM_AIR_SYSTEMS, Text = "Programmer, no room thermostat", HeatingControlsCode = 2502});
            ControlList.Add(new Control {ControlGroup = ControlGroup.WARM_AIR_SYSTEMS, Text = "Room thermostat only", HeatingControlsCode = 2503});
            ControlList.Add(new Control {ControlGroup = ControlGroup.WARM_AIR_SYSTEMS, Text = "Programmer and room thermostat", HeatingControlsCode = 2504});
            ControlList.Add(new Control {ControlGroup = ControlGroup.WARM_AIR_SYSTEMS, Text = "Programmer and at least two room thermostats", HeatingControlsCode = 2505});
            ControlList.Add(new Control {ControlGroup = ControlGroup.WARM_AIR_SYSTEMS, Text = "Time and temperature zone control", HeatingControlsCode = 2506});

            // Room heater controls refer to appliance thermostats and to room thermostats in the
            // plural. The same set applies to room heaters of every fuel.
            ControlList.Add(new Control {ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS, Text = "No thermostatic control of room temperature", HeatingControlsCode = 2601});
            ControlList.Add(new Control {ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS, Text = "Appliance thermostats", HeatingControlsCode = 2602});
            ControlList.Add(new Control {ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS, Text = "Programmer and appliance thermostats", HeatingControlsCode = 2603});
            ControlList.Add(new Control {ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS, Text = "Room thermostats only", HeatingControlsCode = 2604});
            ControlList.Add(new Control {ControlGroup = ControlGroup.ROOM_HEATER_SYSTEMS, Text = "Programmer and room thermostats", HeatingControlsCode = 2605});

            // These 27xx controls apply to electric underfloor heating and electric ceiling
            // heating, the only system entries in OTHER_SYSTEMS.
            ControlList.Add(new Control {ControlGroup = ControlGroup.OTHER_SYSTEMS, Text = "No thermostatic control of room temperature", HeatingControlsCode = 2701});
            ControlList.Add(new Control {ControlGroup = ControlGroup.OTHER_SYSTEMS, Text = "Programmer, no room thermostat", HeatingControlsCode = 2702});
            ControlList.Add(new Control {ControlGroup = ControlGroup.OTHER_SYSTEMS, Text = "Room thermostat only", HeatingControlsCode = 2703});
            ControlList.Add(new Control {ControlGroup = ControlGroup.OTHER_SYSTEMS, Text = "Programmer and room thermostat", HeatingControlsCode = 2704});
            ControlList.Add(new Control {ControlGroup = ControlGroup.OTHER_SYSTEMS, Text = "Temperature zone control", HeatingControlsCode = 2705});
            ControlList.Add(new Control {ControlGroup = ControlGroup.OTHER_SYSTEMS, Text = "Time and temperature zone control", HeatingControlsCode = 2706});
        }

        /// <summary>
        /// Creates the tables on the first read and returns the stored object afterwards. The ??
        /// operator calls the constructor only while _instance is null. The assignment inside the
        /// parentheses both stores the new object and yields it as the property's value.
        /// </summary>
        public static Sap Instance => _instance ?? (_instance = new Sap());

        /// <summary>
        /// These are public, non-readonly fields on the shared instance. Any caller can add to,
        /// remove from or replace these collections, and every other caller sees the change because
        /// all of them read the same Sap. ObservableCollection raises CollectionChanged on each
        /// change, so anything subscribed to the collection is notified.
        /// </summary>
        public ObservableCollection<SAPTableItem> SapTableItems = new ObservableCollection<SAPTableItem>();
        /// <summary>
        /// FuelList is the data source for both helpers: GetFuelCode matches against its Text
        /// values, and SearchFuel matches against its FuelCode values.
        /// </summary>
        public ObservableCollection<Fuels> FuelList = new ObservableCollection<Fuels>();
        /// <summary>
        /// No method in Sap reads ControlList; callers use the field directly.
        /// </summary>
        public ObservableCollection<Control> ControlList = new ObservableCollection<Control>();

        /// <summary>
        /// Returns the fuel code whose Text equals the picker's selected item string. It reads
        /// Items by SelectedIndex, so it works from the picker's Items list. Example: if Items
        /// holds "Anthracite" at index 2 and SelectedIndex is 2, the search finds the Anthracite
        /// fuel and returns HeatingFuelType.Anthracite.
        /// </summary>
        public HeatingFuelType GetFuelCode(Picker myPicker)
        {
            // SelectedIndex must be a valid position in Items. A Picker reports -1 when nothing is
            // selected, and -1 is not a valid index into Items, so a selection must exist before
            // this call.
            var selectedValue = myPicker.Items[myPicker.SelectedIndex];
            // Scans FuelList in insertion order and keeps the FuelCode of the first entry whose
            // Text equals the selected string, using an ordinal, case-sensitive comparison. If a
            // later caller adds an entry with duplicate Text, the earlier entry wins.
            var myList = FuelList.Where(b => b.Text.Equals(selectedValue)).Select(b => b.FuelCode).FirstOrDefault();

            // When no Text matches, FirstOrDefault yields default(HeatingFuelType), the enum value
            // 0, instead of null or an exception. The result alone therefore cannot signal a
            // failed lookup.
            return myList;
        }

        /// <summary>
        /// Returns the display Text of the fuel whose numeric FuelCode equals the given code, after
        /// first folding codes 30 through 39 into one value. Example: SearchFuel(35) becomes 99
        /// before the search and returns the Text of the first fuel whose code casts to 99.
        /// SearchFuel(29) and SearchFuel(40) search for their own values unchanged.
        /// </summary>
        public string SearchFuel(int fuelCode)
        {
            // The range is inclusive at both ends, so both 30 and 39 are replaced. The int
            // parameter is passed by value, so the caller's variable is unaffected.
            if (fuelCode >= 30 && fuelCode <= 39) fuelCode = 99;
            // Each FuelCode is cast to int so it can be compared with the integer argument. The
            // first match in FuelList order supplies the Text.
            var myList = FuelList.Where(b => ((int) b.FuelCode).Equals(fuelCode)).Select(b => b.Text).FirstOrDefault();

            // Returns null when no fuel has the code, because FirstOrDefault over strings defaults
            // to null. Callers that display or compare the result must handle that case.
            return myList;
        }

        /// <summary>
        /// Represents one heating system row. PrimaryType and SecondaryType are the two heading
        /// levels, Text is the entry's description and Code its identifier. FuelType and
        /// ControlGroup are the keys that connect the row to FuelList and ControlList.
        /// </summary>
        public class SAPTableItem
        {
            public string PrimaryType { get; set; }
            public string SecondaryType { get; set; }
            public string Text { get; set; }
            /// <summary>
            /// As built here, codes are unique within SapTableItems, and their hundreds digit
            /// follows the heading: 1xx boilers, 2xx heat pumps for radiators, 3xx community, 4xx
            /// storage and underfloor, 5xx warm air and warm air heat pumps, 6xx room heaters, 7xx
            /// other systems.
            /// </summary>
            public int Code { get; set; }
            public FuelType FuelType { get; set; }
            /// <summary>
            /// Defaults to true through the property initializer. Among the entries built here,
            /// only the portable electric heater sets Active = false.
            /// </summary>
            public bool Active { get; set; } = true;
            /// <summary>
            /// Selects the control options: entries with the same ControlGroup share the same set
            /// of Control records, regardless of their fuel or heading.
            /// </summary>
            public ControlGroup ControlGroup { get; set; }
        }

        /// <summary>
        /// Represents one fuel choice. FuelType groups fuels by the same enum that system entries
        /// carry. Text is what GetFuelCode matches and SearchFuel returns. FuelCode is the
        /// HeatingFuelType value exchanged with callers.
        /// </summary>
        public class Fuels
        {
            public FuelType FuelType { get; set; }
            public string Text { get; set; }
            /// <summary>
            /// SearchFuel compares this value as an int, and GetFuelCode returns it as the enum.
            /// </summary>
            public HeatingFuelType FuelCode { get; set; }
        }

        /// <summary>
        /// Represents one heating control option. ControlGroup links it to system entries, and
        /// HeatingControlsCode identifies it within its group's band.
        /// </summary>
        public class Control
        {
            public ControlGroup ControlGroup { get; set; }
            public string Text { get; set; }
            /// <summary>
            /// Stored as a plain int rather than an enum. As built, codes are unique across all
            /// groups, because each group has its own band.
            /// </summary>
            public int HeatingControlsCode { get; set; }
            /// <summary>
            /// The constructor does not set this property, so every Control built here starts at 0.
            /// </summary>
            public int IndexValue { get; set; }
        }
    }
}
