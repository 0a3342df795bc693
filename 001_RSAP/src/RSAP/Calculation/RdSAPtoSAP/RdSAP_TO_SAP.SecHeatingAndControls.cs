/*
 * Converts the secondary heater, electricity tariff, heating controls and boiler interlock parts
 * of the survey held in rdSAPSurvey into fields of the SAPDwelling model that the rest of this
 * partial class fills. Each method reads survey values and writes description strings, codes and
 * efficiencies into SAPDwelling.SecHeating, MainHeating and MainHeating2. Codes the lookups do not
 * list map to an empty string or leave the existing field unchanged, and none of them throws.
 * Electricity reads MainHeating.SGroup and MainHeating2's group and table code, so those must be
 * set before it runs. BoilerInterlock reads the ControlCode values that Controls writes, so
 * Controls must run first.
 */
using RSAP.MyEnums;

namespace RSAP.Calculation.RdSAPtoSAP
{
    public partial class RdSAP_TO_SAP
    {
        /// <summary>
        /// Fills the secondary heating record only when the survey marks a secondary heater as
        /// present; otherwise it writes nothing, and any earlier values in SAPDwelling.SecHeating
        /// remain. The outer switch picks the heater family by code band (601–613 gas, 621–625 oil,
        /// 631–636 solid fuel, 691–694 electric). An inner switch on the same code then sets the
        /// efficiency (SecEff) and the description (MHType). A code outside every band sets only
        /// the group, information source, fuel and table code.
        /// </summary>
        void SecHeating_Spec()
        {
            if (rdSAPSurvey.SecondaryHeating.Present)
            {
                // Every present secondary heater gets this heating group and information source,
                // whatever its code.
                SAPDwelling.SecHeating.HGroup = "Room heaters";
                SAPDwelling.SecHeating.InforSource = "SAP Tables";
                // The survey fuel integer is cast directly to HeatingFuelType. A value for which
                // Fuel has no case is stored as an empty string.
                SAPDwelling.SecHeating.Fuel = Fuel((HeatingEnums.HeatingFuelType)rdSAPSurvey.SecondaryHeating.Fuel);
                // The survey code is stored unchanged. Both switches below then read it back from
                // SAPDwelling rather than from the survey.
                SAPDwelling.SecHeating.SAPTableCode = rdSAPSurvey.SecondaryHeating.Code;
                switch (SAPDwelling.SecHeating.SAPTableCode)
                {
                    case 601:
                    case 602:
                    case 603:
                    case 604:
                    case 605:
                    case 606:
                    case 607:
                    case 608:
                    case 609:
                    case 610:
                    case 611:
                    case 612:
                    case 613:
                        SAPDwelling.SecHeating.SGroup = "Gas (including LPG) room heaters";
                        // From 603 onward, a gas code's efficiency depends on the raw survey fuel
                        // integer: a value of exactly 1 takes the first figure and any other value
                        // takes the second.
                        switch (SAPDwelling.SecHeating.SAPTableCode)
                        {
                            case 601:
                                // Codes 601 and 602 use 50 whatever the fuel value, unlike the gas
                                // codes that follow.
                                SAPDwelling.SecHeating.SecEff = 50;
                                SAPDwelling.SecHeating.MHType = "Gas fire, open flue, pre-1980 (open fronted)";
                                break;
                            case 602:
                                SAPDwelling.SecHeating.SecEff = 50;
                                SAPDwelling.SecHeating.MHType = "Gas fire, open flue, pre-1980 (open fronted), with back boiler unit";
                                break;
                            case 603:
                                // The comparison uses the raw survey fuel integer, not the fuel
                                // description string set above, so a change to Fuel's mapping does
                                // not affect this choice.
                                if (rdSAPSurvey.SecondaryHeating.Fuel == 1)
                                { SAPDwelling.SecHeating.SecEff = 63; }
                                else
                                { SAPDwelling.SecHeating.SecEff = 64; }
                                SAPDwelling.SecHeating.MHType = "Gas fire, open flue, 1980 or later (open fronted),sitting proud of, and sealed to, fireplace opening";
                                break;
                            case 604:
                                if (rdSAPSurvey.SecondaryHeating.Fuel == 1)
                                { SAPDwelling.SecHeating.SecEff = 63; }
                                else
                                { SAPDwelling.SecHeating.SecEff = 64; }
                                SAPDwelling.SecHeating.MHType = "Gas fire, open flue, 1980 or later (open fronted), sitting proud of, and sealed to, fireplace opening, with back boiler unit";
                                break;
                            case 605:
                                if (rdSAPSurvey.SecondaryHeating.Fuel == 1)
                                { SAPDwelling.SecHeating.SecEff = 40; }
                                else
                                { SAPDwelling.SecHeating.SecEff = 41; }
                                SAPDwelling.SecHeating.MHType = "Flush fitting Live Fuel Effect gas fire (open fronted), sealed to fireplace opening";
                                break;
                            case 606:
                                if (rdSAPSurvey.SecondaryHeating.Fuel == 1)
                                { SAPDwelling.SecHeating.SecEff = 40; }
                                else
                                { SAPDwelling.SecHeating.SecEff = 41; }
                                SAPDwelling.SecHeating.MHType = "Flush fitting Live Fuel Effect gas fire (open fronted), sealed to fireplace opening, with back boiler unit";
                                break;
                            case 607:
                                if (rdSAPSurvey.SecondaryHeating.Fuel == 1)
                                { SAPDwelling.SecHeating.SecEff = 45; }
                                else
                                { SAPDwelling.SecHeating.SecEff = 46; }
                                SAPDwelling.SecHeating.MHType = "Flush fitting Live Fuel Effect gas fire (open fronted), fan assisted, sealed to fireplace opening";
                                break;
                            case 609:
                                // Worked example: a balanced flue gas fire (609) with survey fuel
                                // 1 gets SecEff 58, and the same heater with fuel 2 gets 60.
                                if (rdSAPSurvey.SecondaryHeating.Fuel == 1)
                                { SAPDwelling.SecHeating.SecEff = 58; }
                                else
                                { SAPDwelling.SecHeating.SecEff = 60; }
                                SAPDwelling.SecHeating.MHType = "Gas fire or wall heater, balanced flue";
                                break;
                            case 610:
                                if (rdSAPSurvey.SecondaryHeating.Fuel == 1)
                                { SAPDwelling.SecHeating.SecEff = 72; }
                                else
                                { SAPDwelling.SecHeating.SecEff = 73; }
                                SAPDwelling.SecHeating.MHType = "Gas fire, closed fronted, fan assisted";
                                break;
                            case 611:
                                if (rdSAPSurvey.SecondaryHeating.Fuel == 1)
                                { SAPDwelling.SecHeating.SecEff = 85; }
                                else
                                { SAPDwelling.SecHeating.SecEff = 85; }
                                SAPDwelling.SecHeating.MHType = "Condensing gas fire";
                                break;
                            case 612:
                                if (rdSAPSurvey.SecondaryHeating.Fuel == 1)
                                { SAPDwelling.SecHeating.SecEff = 20; }
                                else
                                { SAPDwelling.SecHeating.SecEff = 20; }
                                SAPDwelling.SecHeating.MHType = "Decorative Fuel Effect gas fire, open to chimney";
                                break;
                            case 613:
                                if (rdSAPSurvey.SecondaryHeating.Fuel == 1)
                                { SAPDwelling.SecHeating.SecEff = 90; }
                                else
                                { SAPDwelling.SecHeating.SecEff = 92; }
                                SAPDwelling.SecHeating.MHType = "Flueless gas fire, secondary heating only";
                                break;
                        }
                        break;
                    case 621:
                    case 622:
                    case 623:
                    case 624:
                    case 625:
                        // Oil heaters have one fixed efficiency per code and ignore the fuel
                        // value. The figures step from 55 to 70 across 621–624, and 625 gets 94.
                        SAPDwelling.SecHeating.SGroup = "Oil room heaters";
                        switch (SAPDwelling.SecHeating.SAPTableCode)
                        {
                            case 621:
                                SAPDwelling.SecHeating.SecEff = 55;
                                SAPDwelling.SecHeating.MHType = "Room heater, pre 2000";
                                break;
                            case 622:
                                SAPDwelling.SecHeating.SecEff = 65;
                                SAPDwelling.SecHeating.MHType = "Room heater, pre 2000, with boiler (no radiators)";
                                break;
                            case 623:
                                SAPDwelling.SecHeating.SecEff = 60;
                                SAPDwelling.SecHeating.MHType = "Room heater, 2000 or later";
                                break;
                            case 624:
                                SAPDwelling.SecHeating.SecEff = 70;
                                SAPDwelling.SecHeating.MHType = "Room heater, 2000 or later with boiler (no radiators)";
                                break;
                            case 625:
                                SAPDwelling.SecHeating.SecEff = 94;
                                SAPDwelling.SecHeating.MHType = "Bioethanol heater, secondary heating only";
                                break;
                        }
                        break;
                    case 631:
                    case 632:
                    case 633:
                    case 634:
                    case 635:
                    case 636:
                        SAPDwelling.SecHeating.SGroup = "Solid fuel room heaters";
                        // Every solid fuel code records HETAS as "No" before its efficiency is
                        // chosen; the other bands never write HETAS, so it keeps its earlier value
                        // for them.
                        SAPDwelling.SecHeating.HETAS = "No";
                        switch (SAPDwelling.SecHeating.SAPTableCode)
                        {
                            case 631:
                                SAPDwelling.SecHeating.SecEff = 32;
                                SAPDwelling.SecHeating.MHType = "Open fire in grate";
                                break;
                            case 632:
                                SAPDwelling.SecHeating.SecEff = 50;
                                SAPDwelling.SecHeating.MHType = "Open fire with back boiler (no radiators)";
                                break;
                            case 633:
                                SAPDwelling.SecHeating.SecEff = 60;
                                SAPDwelling.SecHeating.MHType = "Closed room heater";
                                break;
                            case 634:
                                SAPDwelling.SecHeating.SecEff = 65;
                                SAPDwelling.SecHeating.MHType = "Closed room heater with boiler (no radiators)";
                                break;
                            case 635:
                                SAPDwelling.SecHeating.SecEff = 63;
                                SAPDwelling.SecHeating.MHType = "Stove (pellet fired)";
                                break;
                            case 636:
                                SAPDwelling.SecHeating.SecEff = 63;
                                SAPDwelling.SecHeating.MHType = "Stove (pellet fired) with boiler (no radiators)";
                                break;
                        }
                        break;
                    case 691:
                    case 692:
                    case 693:
                    case 694:
                        SAPDwelling.SecHeating.SGroup = "Electric (direct acting) room heaters";
                        // All four electric codes share an efficiency of 100, set once here, so
                        // the inner switch only picks the description.
                        SAPDwelling.SecHeating.SecEff = 100;
                        switch (SAPDwelling.SecHeating.SAPTableCode)
                        {
                            case 691:
                                SAPDwelling.SecHeating.MHType = "Panel, convector or radiant heaters";
                                break;
                            case 692:
                                SAPDwelling.SecHeating.MHType = "Fan heaters";
                                break;
                            case 693:
                                SAPDwelling.SecHeating.MHType = "Portable electric heaters";
                                break;
                            case 694:
                                SAPDwelling.SecHeating.MHType = "Water- or oil-filled radiators";
                                break;
                        }
                        break;

                }
            }
        }

        /// <summary>
        /// Maps a fuel enum member to the fuel description string stored on the dwelling record.
        /// Several members share one description: both wood pellets in bags members, both dual fuel
        /// members, and nine electricity tariff and grid members all give the same text. Community
        /// members map to "heat from ..." texts rather than plain fuel names. Any member without a
        /// case returns the empty string at the end, including values cast from unexpected survey
        /// integers.
        /// </summary>
        private string Fuel(HeatingEnums.HeatingFuelType FuelType)
        {
            switch (FuelType)
            {
                case HeatingEnums.HeatingFuelType.Bulk_Wood_Pellets:
                    return "wood pellets (bulk supply in bags, for main heating)";
                case HeatingEnums.HeatingFuelType.wood_pellets_in_bags_for_secondary_heating:
                case HeatingEnums.HeatingFuelType.wood_pellets_in_bags_for_secondary_heating2:
                    return "wood pellets (in bags, for secondary heating)";
                case HeatingEnums.HeatingFuelType.Biogas_anaerobic:
                    return "Biogas (including anaerobic digestion)";
                case HeatingEnums.HeatingFuelType._7_hour_tariff_low_rate:
                case HeatingEnums.HeatingFuelType._7_hour_tariff_high_rate:
                case HeatingEnums.HeatingFuelType._10_hour_tariff_low_rate:
                case HeatingEnums.HeatingFuelType._10_hour_tariff_high_rate:
                case HeatingEnums.HeatingFuelType._24_hour_heating_tariff:
                case HeatingEnums.HeatingFuelType.electricity_sold_to_grid:
                case HeatingEnums.HeatingFuelType.electricity_displaced_from_grid:
                case HeatingEnums.HeatingFuelType.electricity_unspecified:
                case HeatingEnums.HeatingFuelType.electricity:
                    // The low rate, high rate, 24-hour, sold, displaced, unspecified and plain
                    // electricity members all map to this one description, so the tariff is not
                    // carried through the fuel string.
                    return "Electricity";
                case HeatingEnums.HeatingFuelType.Mains_Gas:
                    return "mains gas";
                case HeatingEnums.HeatingFuelType.Heating_Oil:
                    return "heating oil";
                case HeatingEnums.HeatingFuelType.Smokeless_Coal:
                    return "manufactured smokeless fuel";
                case HeatingEnums.HeatingFuelType.Waste_Combustion_Community:
                    return "heat from boilers - waste combustion";
                case HeatingEnums.HeatingFuelType.Dual_Fuel_Mineral_Wood:
                case HeatingEnums.HeatingFuelType.Dual_Fuel_Mineral_Wood2:
                    return "dual fuel appliance (mineral and wood)";
                case HeatingEnums.HeatingFuelType.LNG:
                    return "LNG";
                case HeatingEnums.HeatingFuelType.Bulk_LPG:
                    return "bulk LPG";
                case HeatingEnums.HeatingFuelType.Bottle_LPG:
                    return "bottled LPG";
                case HeatingEnums.HeatingFuelType.LPG_special_condition:
                    return "LPG subject to Special Condition 18";
                case HeatingEnums.HeatingFuelType.biodiesel_from_any_biomass_source:
                    return "biodiesel from any biomass source";
                case HeatingEnums.HeatingFuelType.Biodiesel_from_used_cooking_oil_only:
                    return "biodiesel from used cooking oil only";
                case HeatingEnums.HeatingFuelType.Biodiesel_from_vegetable_oil_only_not_community:
                    return "rapeseed oil";
                case HeatingEnums.HeatingFuelType.Appliances_able_to_use_mineral_oil_or_liquid_biofuel:
                    return "appliances able to use mineral oil or liquid biofuel";
                case HeatingEnums.HeatingFuelType.B30K__not_community:
                    return "B30K";
                case HeatingEnums.HeatingFuelType.Bioethanol:
                    return "bioethanol from any biomass source";
                case HeatingEnums.HeatingFuelType.House_Coal:
                    return "house coal";
                case HeatingEnums.HeatingFuelType.Anthracite:
                    return "anthracite";
                case HeatingEnums.HeatingFuelType.Wood_Logs:
                    return "wood logs";
                case HeatingEnums.HeatingFuelType.Wood_Chips:
                    return "wood chips";

                //community fuels
                case HeatingEnums.HeatingFuelType.Mains_Gas_Community:
                    // For the same fuel, the community member gives a different string from the
                    // individual one. For example, Mains_Gas gives "mains gas" but
                    // Mains_Gas_Community gives "heat from boilers - mains gas".
                    return "heat from boilers - mains gas";
                case HeatingEnums.HeatingFuelType.LPG_Community:
                    return "heat from boilers – LPG";
                case HeatingEnums.HeatingFuelType.Heating_Oil_Community:
                    return "heat from boilers – oil";
                case HeatingEnums.HeatingFuelType.B30D_Community_:
                    return "heat from boilers – B30D";
                case HeatingEnums.HeatingFuelType.Coal_Community_:
                    return "heat from boilers – coal";
                // Unlike the other community members, Electricity_Community maps to the heat pump
                // description rather than a boiler description.
                case HeatingEnums.HeatingFuelType.Electricity_Community:
                    return "heat from electric heat pump";
                case HeatingEnums.HeatingFuelType.Biomass_Community:
                    return "heat from boilers – biomass";
                case HeatingEnums.HeatingFuelType.Biogas_Community:
                    return "heat from boilers – biogas";
                case HeatingEnums.HeatingFuelType.WasteHeat:
                    return "waste heat from power stations";
                case HeatingEnums.HeatingFuelType.CHP_Community:
                    return "heat from CHP";
                case HeatingEnums.HeatingFuelType.heat_from_boilers_using_biodiesel_from_any_biomass_source:
                    return "heat from boilers using biodiesel from any biomass source";
                case HeatingEnums.HeatingFuelType.electricity_for_pumping_in_distribution_network:
                    return "from heat network data";
            }
            // Reached for any member without a case. Callers get an empty string rather than an
            // exception, so a blank fuel on the record means an unmapped enum value.
            return "";

        }

        /// <summary>
        /// Chooses the main heating electricity tariff string from the survey meter type. For meter
        /// types 1 and 3, the SAP codes of the first and second main heating systems refine the
        /// choice, and for type 3 the water heating does as well. Types 1 and 3 start from a
        /// default, and later steps overwrite it, so the last step that matches wins. After all of
        /// this, a non-blank overrideTariff replaces the result.
        /// </summary>
        void Electricity()
        {
            // The meter type is a raw survey integer. A value outside 1–5 matches no case and
            // leaves the existing tariff unchanged, apart from the override at the end.
            switch (rdSAPSurvey.OtherDetails.MeterType)
            {
                case 2:
                    SAPDwelling.MainHeating.ElectricityTariff = "standard tariff";
                    break;
                case 1:
                    // Meter type 1 defaults to 7-hour. Codes of the first system that are not
                    // listed in the switch below keep this default.
                    SAPDwelling.MainHeating.ElectricityTariff = "7-hour tariff";
                    // Only the first system's SAP code is checked here. Codes 191 and 192 and the
                    // groups 201–204, 211–227, 521–524 and 691–694 all give 10-hour.
                    switch (rdSAPSurvey.MainHeating[0].SAPCode)
                    {
                        case 191:
                            SAPDwelling.MainHeating.ElectricityTariff = "10-hour tariff";
                            break;
                        case 192:
                            SAPDwelling.MainHeating.ElectricityTariff = "10-hour tariff";
                            break;
                        case 201:
                        case 202:
                        case 203:
                        case 204:
                        case 521:
                        case 522:
                        case 523:
                        case 524:
                        case 691:
                        case 692:
                        case 693:
                        case 694:
                            SAPDwelling.MainHeating.ElectricityTariff = "10-hour tariff";
                            break;
                        case 211:
                        case 212:
                        case 213:
                        case 214:
                        case 215:
                        case 216:
                        case 217:
                        case 218:
                        case 219:
                        case 220:
                        case 221:
                        case 222:
                        case 223:
                        case 224:
                        case 225:
                        case 226:
                        case 227:
                            SAPDwelling.MainHeating.ElectricityTariff = "10-hour tariff";
                            break;
                        // With code 0, the first system changes the tariff only when
                        // SAPDwelling.MainHeating.SGroup is "Heat pumps", so that group must be
                        // filled in before this method is called.
                        case 0:
                            if (SAPDwelling.MainHeating.SGroup == "Heat pumps")
                            {
                                // A heat pump with no table code gets 10-hour. A present second
                                // system with code 193–196, 401–409, 421 or 422 sets it back to
                                // 7-hour.
                                SAPDwelling.MainHeating.ElectricityTariff = "10-hour tariff";
                                if (rdSAPSurvey.MainHeating[1].Present)
                                {
                                    switch (rdSAPSurvey.MainHeating[1].SAPCode)
                                    {
                                        case 193:
                                        case 194:
                                        case 195:
                                        case 196:
                                            SAPDwelling.MainHeating.ElectricityTariff = "7-hour tariff";
                                            break;
                                        case 401:
                                        case 402:
                                        case 403:
                                        case 404:
                                        case 405:
                                        case 406:
                                        case 407:
                                        case 408:
                                        case 409:
                                            SAPDwelling.MainHeating.ElectricityTariff = "7-hour tariff";
                                            break;
                                        case 421:
                                        case 422:
                                            SAPDwelling.MainHeating.ElectricityTariff = "7-hour tariff";
                                            break;
                                    }
                                }
                            }

                            break;
                    }

                    // Runs after the first switch and can overwrite its result. When the second
                    // system is a heat pump with table code 0, the tariff becomes 10-hour, then
                    // drops to 7-hour if the first system's code is in the set 193–196, 401–409,
                    // 421–422. For example, a first code of 191 ends on 10-hour, and a first code
                    // of 405 ends on 7-hour.
                    if (rdSAPSurvey.MainHeating[1].Present)
                    {
                        if (SAPDwelling.MainHeating2.SGroup == "Heat pumps" & SAPDwelling.MainHeating2.SAPTableCode == 0)
                        {
                            SAPDwelling.MainHeating.ElectricityTariff = "10-hour tariff";
                            switch (rdSAPSurvey.MainHeating[0].SAPCode)
                            {
                                case 193:
                                case 194:
                                case 195:
                                case 196:
                                    SAPDwelling.MainHeating.ElectricityTariff = "7-hour tariff";
                                    break;
                                case 401:
                                case 402:
                                case 403:
                                case 404:
                                case 405:
                                case 406:
                                case 407:
                                case 408:
                                case 409:
                                    SAPDwelling.MainHeating.ElectricityTariff = "7-hour tariff";
                                    break;
                                case 421:
                                case 422:
                                    SAPDwelling.MainHeating.ElectricityTariff = "7-hour tariff";
                                    break;
                            }
                        }
                    }
                    break;
                case 3:
                    // Meter type 3 defaults to standard tariff. First system codes 191, 192, 211,
                    // 213, 221, 223, 521 and 523 move it to 10-hour, and 193–196, 401–409, 421 and
                    // 422 move it to 7-hour.
                    SAPDwelling.MainHeating.ElectricityTariff = "standard tariff";
                    switch (rdSAPSurvey.MainHeating[0].SAPCode)
                    {
                        case 191:
                            SAPDwelling.MainHeating.ElectricityTariff = "10-hour tariff";
                            break;
                        case 192:
                            SAPDwelling.MainHeating.ElectricityTariff = "10-hour tariff";
                            break;
                        case 193:
                        case 194:
                        case 195:
                        case 196:
                            SAPDwelling.MainHeating.ElectricityTariff = "7-hour tariff";
                            break;
                        case 211:
                        case 213:
                        case 221:
                        case 223:
                        case 521:
                        case 523:
                            SAPDwelling.MainHeating.ElectricityTariff = "10-hour tariff";
                            break;
                        case 401:
                        case 402:
                        case 403:
                        case 404:
                        case 405:
                        case 406:
                        case 407:
                        case 408:
                        case 409:
                            SAPDwelling.MainHeating.ElectricityTariff = "7-hour tariff";
                            break;
                        case 421:
                        case 422:
                            SAPDwelling.MainHeating.ElectricityTariff = "7-hour tariff";
                            break;
                    }
                    // A present second system with a 7-hour code overrides whatever the first
                    // system chose. For example, first code 211 sets 10-hour, then a second system
                    // code of 405 turns it into 7-hour.
                    if (rdSAPSurvey.MainHeating[1].Present)
                    {
                        switch (rdSAPSurvey.MainHeating[1].SAPCode)
                        {
                            case 193:
                            case 194:
                            case 195:
                            case 196:
                                SAPDwelling.MainHeating.ElectricityTariff = "7-hour tariff";
                                break;
                            case 401:
                            case 402:
                            case 403:
                            case 404:
                            case 405:
                            case 406:
                            case 407:
                            case 408:
                            case 409:
                                SAPDwelling.MainHeating.ElectricityTariff = "7-hour tariff";
                                break;
                            case 421:
                            case 422:
                                SAPDwelling.MainHeating.ElectricityTariff = "7-hour tariff";
                                break;
                        }
                    }

                    // Water heating code 903 with immersion type 1 turns a standard tariff into
                    // 7-hour. A 10-hour result from the steps above is left as it is.
                    switch (rdSAPSurvey.WaterHeating.Code)
                    {
                        case 903:
                            if (rdSAPSurvey.WaterHeating.ImmersionHeatingType == 1)
                                if (SAPDwelling.MainHeating.ElectricityTariff == "7-hour tariff") SAPDwelling.MainHeating.ElectricityTariff = "7-hour tariff";
                            if (rdSAPSurvey.WaterHeating.ImmersionHeatingType == 1)
                                if (SAPDwelling.MainHeating.ElectricityTariff == "standard tariff") SAPDwelling.MainHeating.ElectricityTariff = "7-hour tariff";
                            break;
                    }

                    break;
                case 4:
                    // Meter types 4 and 5 set 24-hour and 18-hour tariffs directly and skip every
                    // system code and water heating check.
                    SAPDwelling.MainHeating.ElectricityTariff = "24-hour tariff";
                    break;
                case 5:
                    SAPDwelling.MainHeating.ElectricityTariff = "18-hour tariff";
                    break;
            }
            // Applied last, so it takes precedence over every meter type rule. A null, empty or
            // whitespace-only override is ignored, and the computed tariff stays.
            if (!string.IsNullOrWhiteSpace(overrideTariff))
            {
                SAPDwelling.MainHeating.ElectricityTariff = overrideTariff;
            }
        }

        /// <summary>
        /// Copies each main heating system's control code from the survey together with its
        /// description, product index number and weather compensator index number. The first system
        /// is always processed. The second is processed only when its survey control code is
        /// non-zero; with zero, MainHeating2's control fields keep whatever they held.
        /// BoilerInterlock later decides the interlock from the ControlCode values written here.
        /// </summary>
        void Controls()
        {
            SAPDwelling.MainHeating.ControlCode = rdSAPSurvey.MainHeating[0].ControlsCode;
            // The description comes from GetControlText, so a code it does not list stores an
            // empty string instead of failing.
            SAPDwelling.MainHeating.Controls = GetControlText(SAPDwelling.MainHeating.ControlCode);
            // A blank index number leaves any existing ControlCodePCDF in place rather than
            // clearing it.
            if (!string.IsNullOrWhiteSpace(rdSAPSurvey.MainHeating[0].ControlsIndexNumber))
            {
                SAPDwelling.MainHeating.ControlCodePCDF = rdSAPSurvey.MainHeating[0].ControlsIndexNumber;
            }

            // Only the first system also sets LoadWeather on its boiler. The second system below
            // copies the compensator index number without setting that flag.
            if (rdSAPSurvey.MainHeating[0].HasWeatherCompensator)
            {
                SAPDwelling.MainHeating.ControlCodePCDFWeather = rdSAPSurvey.MainHeating[0].WeatherCompensatorIndexNumber;
                SAPDwelling.MainHeating.Boiler.LoadWeather = true;
            }


            if (rdSAPSurvey.MainHeating[1].ControlsCode != 0)
            {
                // The second system's description also comes from GetControlText, so an unlisted
                // non-zero code gives a control code with an empty description.
                SAPDwelling.MainHeating2.ControlCode = rdSAPSurvey.MainHeating[1].ControlsCode;
                SAPDwelling.MainHeating2.Controls = GetControlText(SAPDwelling.MainHeating2.ControlCode);
                if (!string.IsNullOrWhiteSpace(rdSAPSurvey.MainHeating[1].ControlsIndexNumber))
                {
                    SAPDwelling.MainHeating2.ControlCodePCDF = rdSAPSurvey.MainHeating[1].ControlsIndexNumber;
                }

                if (rdSAPSurvey.MainHeating[1].HasWeatherCompensator)
                {
                    SAPDwelling.MainHeating2.ControlCodePCDFWeather = rdSAPSurvey.MainHeating[1].WeatherCompensatorIndexNumber;
                }
            }
        }

        /// <summary>
        /// Maps a heating control code to its description text. The codes fall into bands by
        /// hundreds: 2101–2112, 2201–2208, 2301–2312, 2401–2404, 2501–2506, 2601–2605 and
        /// 2701–2706. The same text can appear in several bands; for example, 2103, 2203, 2503 and
        /// 2703 all return "Room thermostat only". Codes without a case, including 0, return an
        /// empty string.
        /// </summary>
        string GetControlText(int Code)
        {
            switch (Code)
            {
                case 2101:
                    return "No time or thermostatic control of room temperature";
                case 2102:
                    return "Programmer, no room thermostat";
                case 2103:
                    return "Room thermostat only";
                case 2104:
                    return "Programmer and room thermostat";
                case 2105:
                    return "Programmer and at least two room thermostats";
                case 2106:
                    return "Programmer, room thermostat and TRVs";
                case 2107:
                    return "Programmer, TRVs and bypass";
                case 2109:
                    return "Programmer, TRVs and boiler energy manager";
                case 2110:
                    return "Time and temperature zone control by suitable arrangement of plumbing and electrical services";
                case 2112:
                    return "Time and temperature zone control by device in database";
                case 2201:
                    return "No time or thermostatic control of room temperature";
                case 2202:
                    return "Programmer, no room thermostat";
                case 2203:
                    return "Room thermostat only";
                case 2204:
                    return "Programmer and room thermostat";
                case 2205:
                    return "Programmer and at least two room thermostats";
                case 2206:
                    return "Programmer, TRVs and bypass";
                case 2207:
                    return "Time and temperature zone control by suitable arrangement of plumbing and electrical services";
                case 2208:
                    return "Time and temperature zone control by device in database";
                case 2301:
                    return "Flat rate charging, no thermostatic control of room temperature";
                case 2302:
                    return "Flat rate charging, programmer, no room thermostat";
                case 2303:
                    return "Flat rate charging, room thermostat only";
                case 2304:
                    return "Flat rate charging, programmer and room thermostat";
                case 2305:
                    return "Flat rate charging*, programmer and TRVs";
                case 2311:
                    return "Flat rate charging*, programmer and at least two room thermostats";
                case 2308:
                    return "Charging system linked to use of community heating, room thermostat only";
                case 2309:
                    return "Charging system linked to use of community heating, programmer and room thermostat";
                case 2310:
                    return "Charging system linked to use of community heating, TRVs";
                // The cases are not in numeric order (2306 comes after 2310). A switch matches by
                // value, so reordering them does not change any result.
                case 2306:
                    return "Charging system linked to use of community heating, programmer and TRVs";
                case 2312:
                    return "Charging system linked to use of community heating, programmer and at least two room thermostats";
                case 2401:
                    return "Manual charge control";
                case 2402:
                    return "Automatic charge control";
                case 2404:
                    return "Controls for high heat retention storage heaters";
                case 2501:
                    return "No time or thermostatic control of room temperature";
                case 2502:
                    return "Programmer, no room thermostat";
                case 2503:
                    return "Room thermostat only";
                case 2504:
                    return "Programmer and room thermostat";
                case 2505:
                    return "Programmer and at least two room thermostats";
                case 2506:
                    return "Time and temperature zone control";
                case 2601:
                    return "No thermostatic control of room temperature";
                case 2602:
                    return "Appliance thermostats";
                case 2603:
                    return "Programmer and appliance thermostats";
                case 2604:
                    return "Room thermostats only";
                case 2605:
                    return "Programmer and room thermostats";
                case 2701:
                    return "No time or thermostatic control of room temperature";
                case 2702:
                    return "Programmer, no room thermostat";
                case 2703:
                    return "Room thermostat only";
                case 2704:
                    return "Programmer and room thermostat";
                case 2705:
                    return "Temperature zone control";
                case 2706:
                    return "Time and temperature zone control";
            }
            // An empty string signals an unknown code. Controls stores it as the description
            // without further checks.
            return "";

        }

        void SpaceCooling()
        {
            if (rdSAPSurvey.OtherDetails.SpaceCooling)
            {
            }
        }

        /// <summary>
        /// Decides for each boiler system whether it has a boiler interlock, stored as "Yes" or
        /// "No" in Boiler.BILock. For a system with SAP table code below 150, control codes
        /// 2103–2106, 2109, 2110 and 2112 give "Yes". The exception is when the water system
        /// reference matches and a cylinder with volume above zero has no thermostat, which gives
        /// "No". Any other control code gives "No". A table code of 150 or more leaves BILock
        /// unchanged.
        /// </summary>
        void BoilerInterlock()
        {
            // Worked example: table code 101 with control 2104, water system 901 and cylinder
            // volume 120 gives "No" without a cylinder thermostat. It gives "Yes" with one, or
            // when the volume is 0.
            if (SAPDwelling.MainHeating.SAPTableCode < 150)
            {
                switch (SAPDwelling.MainHeating.ControlCode)
                {
                    case 2103:
                    case 2104:
                    case 2105:
                    case 2106:
                    case 2109:
                    case 2110:
                    case 2112:
                        // For the first system, the cylinder is considered only with water system
                        // reference 901. Any other reference gives "Yes" straight away.
                        if (SAPDwelling.Water.SystemRef == 901)
                        {
                            if (SAPDwelling.Water.Cylinder.Volume > 0)
                            {
                                if (SAPDwelling.Water.Cylinder.Thermostat)
                                {
                                    SAPDwelling.MainHeating.Boiler.BILock = "Yes";
                                }
                                else
                                {
                                    SAPDwelling.MainHeating.Boiler.BILock = "No";
                                }

                            }
                            else
                            {

                                // A volume of zero or less counts as no cylinder, so the
                                // thermostat is not checked and the result is "Yes".
                                SAPDwelling.MainHeating.Boiler.BILock = "Yes";

                            }

                        }
                        else
                        {
                            SAPDwelling.MainHeating.Boiler.BILock = "Yes";
                        }
                        break;
                    default:
                        // Any control code outside the listed set, including 0 from an empty
                        // survey entry, gives "No" for a table code below 150.
                        SAPDwelling.MainHeating.Boiler.BILock = "No";
                        break;
                }
            }

            // Checked after the table code rule. When Ext.IsCPSU is true, it forces "Yes" on the
            // first system whatever its table code or control code. It does not touch the second
            // system.
            if (Ext.IsCPSU) SAPDwelling.MainHeating.Boiler.BILock = "Yes";

            // The second system is assessed only when IncludeMainHeating2 is set; otherwise its
            // BILock keeps its earlier value.
            if (SAPDwelling.IncludeMainHeating2)
            {
                if (SAPDwelling.MainHeating2.SAPTableCode < 150)
                {
                    switch (SAPDwelling.MainHeating2.ControlCode)
                    {
                        case 2103:
                        case 2104:
                        case 2105:
                        case 2106:
                        case 2109:
                        case 2110:
                        case 2112:
                            // The second system considers the cylinder only for water system
                            // reference 914, where the first system uses 901. The volume and
                            // thermostat rules are the same.
                            if (SAPDwelling.Water.SystemRef == 914)
                            {
                                if (SAPDwelling.Water.Cylinder.Volume > 0)
                                {
                                    if (SAPDwelling.Water.Cylinder.Thermostat)
                                    {
                                        SAPDwelling.MainHeating2.Boiler.BILock = "Yes";
                                    }
                                    else
                                    {
                                        SAPDwelling.MainHeating2.Boiler.BILock = "No";
                                    }

                                }
                                else
                                {
                                    SAPDwelling.MainHeating2.Boiler.BILock = "Yes";

                                }

                            }
                            else
                            {
                                SAPDwelling.MainHeating2.Boiler.BILock = "Yes";
                            }
                            break;
                        default:
                            // As with the first system, an unlisted control code gives "No" only
                            // while the table code is below 150.
                            SAPDwelling.MainHeating2.Boiler.BILock = "No";
                            break;
                    }
                }
            }

        }

    }
}
