/*
 * Turns one surveyed RdSAP heating entry into a MainHeating record for the SAP calculation, and
 * maps an emitter type to the text label that record stores. Heating_Both_Spec first copies the
 * SAP code, the SEDBUK lookup, the MCS flag and the emitter label. It then switches on the SAP
 * code to fill group, subgroup, type name, efficiency and pump or community-heating details from
 * fixed tables. Emmiter is called from that method with rdSAPSurvey, and reads the survey's first
 * extension only when the emitter is neither radiators nor fan coil units. Codes the switch does
 * not list leave the record with just the shared fields set before it.
 */
using RSAP.MyEnums;
using System;

namespace RSAP.Calculation.RdSAPtoSAP
{
    public partial class RdSAP_TO_SAP
    {
        /// <summary>
        /// Builds and returns a new MainHeating for one heating entry, reading heatingSystem but
        /// never assigning to it. The result depends on heatingSystem.SAPCode, on SecondaryType for
        /// code 0, and on Fuel for gas room heaters and community CHP. It also depends on the
        /// members NoPump and rdSAPSurvey.
        /// </summary>
        private MainHeating Heating_Both_Spec(RSAP.RdSAP.Heating_Class heatingSystem)
        {
            // core.Boiler and core.CommunityH are dereferenced below without null checks, so this
            // constructor must provide both sub-objects.
            MainHeating core = new MainHeating();
            // The outer switch reads this copy. Community cases 301, 302 and 304 later overwrite
            // it with 306, 307 and 309, while the inner switches keep reading the untouched
            // heatingSystem.SAPCode.
            core.SAPTableCode = heatingSystem.SAPCode;
            // The boiler code is turned into a string before the lookup, and SEDBUK is assigned
            // for every entry before the SAP code is examined.
            core.SEDBUK = Functions.SEDBUKFull((heatingSystem.BoilerCode.ToString()));
            // Default source. Cases 0 and 310 replace it with "Boiler Database", and several table
            // cases assign the same value again.
            core.InforSource = "SAP Tables";
            // The integer EmitterType is cast straight to the enum with no range check, so an
            // undefined number falls through to Emmiter's underfloor branch.
            core.Emitter = Emmiter((HeatingEnums.HeatingEmitterType)heatingSystem.EmitterType, rdSAPSurvey);
            // The MCS installation flag is copied unchanged for every code.
            core.MCSCert = heatingSystem.MCSInstalled;
            // There is no default case, so an unlisted code such as 162 or 305 returns core with
            // only the fields set above.
            switch (core.SAPTableCode)
            {
                // Code 0 takes the appliance from the boiler database rather than the SAP tables.
                // Group and pump are set here, and SecondaryType then selects the subgroup.
                case 0:
                    core.InforSource = "Boiler Database";
                    core.HGroup = "Central heating systems with radiators or underfloor heating";
                    // Boiler-database entries assume a pump by default; the checks below may turn
                    // it off.
                    core.Boiler.PumpHP = "Yes";
                    // Both flags are evaluated with the non-short-circuit &. The pump is marked
                    // absent only when NoPump is set and this entry is the main heating system;
                    // for example, NoPump true with MainHeating false keeps "Yes".
                    if (NoPump & heatingSystem.MainHeating) core.Boiler.PumpHP = "No";

                    // SecondaryType values not listed here, such as 3 or 5, leave SGroup unset by
                    // this method.
                    switch (heatingSystem.SecondaryType)
                    {
                        case 1: core.SGroup = "Micro-cogeneration (micro-CHP)"; break;
                        case 2: core.SGroup = "Solid fuel boilers"; break;
                        // Codes 4 and 13 share the heat pump subgroup.
                        case 4:
                        case 13: core.SGroup = "Heat pumps"; break;
                        case 0: core.SGroup = "Gas boilers and oil boilers"; break;
                        // Secondary type 9 overrides both the group chosen above and the pump
                        // flag, so warm air ends with PumpHP "No" even when NoPump is false.
                        case 9: core.Boiler.PumpHP = "No"; core.HGroup = "Warm air systems (Not heat pump)"; core.SGroup = "Warm air"; break;
                    }
                    break;
                // Gas boilers from 1998 onward. The shared group and subgroup are set for the
                // whole 101–109 range, and the inner switch then names the type.
                case 101:
                case 102:
                case 103:
                case 104:
                case 105:
                case 106:
                case 107:
                case 108:
                case 109:
                    // These group fields and PumpHP are written for all nine codes, whether or not
                    // they get a name below.
                    core.HGroup = "Central heating systems with radiators or underfloor heating";
                    core.SGroup = "Gas boilers and oil boilers";
                    core.BSubGroup = "Gas boilers (including LPG) 1998 or later";
                    core.InforSource = "SAP Tables";
                    core.Boiler.PumpHP = "Yes";

                    // Only seven of the nine codes get an MHType; 106 and 108 keep whatever MHType
                    // the new MainHeating started with.
                    switch (heatingSystem.SAPCode)
                    {
                        case 101:
                            core.MHType = "Regular non-condensing with automatic ignition";
                            break;
                        case 102:
                            core.MHType = "Regular condensing with automatic ignition";
                            break;
                        case 103:
                            core.MHType = "Non-condensing combi with automatic ignition";
                            break;
                        case 104:
                            core.MHType = "Condensing combi with automatic ignition";
                            break;
                        case 105:
                            core.MHType = "Regular non-condensing with permanent pilot light";
                            break;
                        case 107:
                            core.MHType = "Non-condensing combi with permanent pilot light";
                            break;
                        case 109:
                            core.MHType = "Back boiler to radiators";
                            break;
                    }
                    break;
                // Pre-1998 gas boilers with a fan-assisted flue. Code 110 is accepted, but it gets
                // no MHType from the inner switch.
                case 110:
                case 111:
                case 112:
                case 113:
                case 114:
                    core.HGroup = "Central heating systems with radiators or underfloor heating";
                    core.SGroup = "Gas boilers and oil boilers";
                    core.BSubGroup = "Gas boilers (including LPG) pre-1998, with fan-assisted flue";
                    core.Boiler.PumpHP = "Yes";
                    switch (heatingSystem.SAPCode)
                    {
                        case 111:
                            core.MHType = "Regular, high or unknown thermal capacity";
                            break;
                        case 112:
                            core.MHType = "Combi";
                            break;
                        case 113:
                            core.MHType = "Condensing combi";
                            break;
                        case 114:
                            core.MHType = "Regular, condensing";
                            break;
                    }
                    break;
                case 115:
                case 116:
                case 117:
                case 118:
                case 119:
                    core.HGroup = "Central heating systems with radiators or underfloor heating";
                    core.SGroup = "Gas boilers and oil boilers";
                    core.BSubGroup = "Gas boilers (including LPG) pre-1998, with balanced or open flue";
                    // This range is the only one that sets a flue type on the boiler.
                    core.Boiler.FlueType = "Open";
                    core.Boiler.PumpHP = "Yes";

                    switch (heatingSystem.SAPCode)
                    {
                        case 115:
                            core.MHType = "Regular, wall mounted";
                            break;
                        case 116:
                            core.MHType = "Regular, floor mounted, pre 1979";
                            break;
                        case 117:
                            core.MHType = "Regular, floor mounted, 1979 to 1997";
                            break;
                        case 118:
                            core.MHType = "Combi";
                            break;
                        case 119:
                            core.MHType = "Back boiler to radiators";
                            break;
                    }
                    break;
                // CPSU range. Only 120 and 121 receive a type name; 122 and 123 keep the group
                // settings alone.
                case 120:
                case 121:
                case 122:
                case 123:
                    core.HGroup = "Central heating systems with radiators or underfloor heating";
                    core.SGroup = "Gas boilers and oil boilers";
                    core.BSubGroup = "Combined Primary Storage Units (CPSU) (mains gas and LPG)";
                    core.Boiler.PumpHP = "Yes";

                    // Same pattern as the other boiler ranges: shared fields first, then a name
                    // for the two codes listed.
                    switch (heatingSystem.SAPCode)
                    {
                        case 120:
                            core.MHType = "With automatic ignition (non-condensing)";
                            break;
                        case 121:
                            core.MHType = "With automatic ignition (condensing)";
                            break;
                    }
                    break;
                // Oil boilers 124–132; code 124 gets no MHType here. None of the gas or oil boiler
                // ranges sets MainEff, unlike the solid fuel and electric ranges below.
                case 124:
                case 125:
                case 126:
                case 127:
                case 128:
                case 129:
                case 130:
                case 131:
                case 132:
                    core.HGroup = "Central heating systems with radiators or underfloor heating";
                    core.SGroup = "Gas boilers and oil boilers";
                    core.BSubGroup = "Oil boilers";
                    core.Boiler.PumpHP = "Yes";

                    switch (heatingSystem.SAPCode)
                    {
                        case 125:
                            core.MHType = "Standard oil boiler 1985 to 1997";
                            break;
                        case 126:
                            core.MHType = "Standard oil boiler, 1998 or later";
                            break;
                        case 127:
                            core.MHType = "Condensing";
                            break;
                        case 128:
                            core.MHType = "Combi, pre-1998";
                            break;
                        case 129:
                            core.MHType = "Combi, 1998 or later";
                            break;
                        case 130:
                            core.MHType = "Condensing combi";
                            break;
                        case 131:
                            core.MHType = "Oil room heater with boiler to radiators, pre 2000";
                            break;
                        case 132:
                            core.MHType = "Oil room heater with boiler to radiators, 2000 or later";
                            break;
                    }
                    break;
                // Gas range cooker boilers; only 133, 134 and 136 are named.
                case 133:
                case 134:
                case 135:
                case 136:
                case 137:
                case 138:
                    core.HGroup = "Central heating systems with radiators or underfloor heating";
                    core.SGroup = "Gas boilers and oil boilers";
                    core.BSubGroup = "Range cooker boilers (mains gas and LPG)";
                    core.Boiler.PumpHP = "Yes";

                    switch (heatingSystem.SAPCode)
                    {
                        case 133:
                            core.MHType = "Single burner with permanent pilot";
                            break;
                        case 134:
                            core.MHType = "Single burner with automatic ignition";
                            break;
                        case 136:
                            core.MHType = "Twin burner with automatic ignition (non-condensing) pre 1998";
                            break;
                    }
                    break;
                // Oil range cooker boilers; both codes are named.
                case 139:
                case 140:
                    core.HGroup = "Central heating systems with radiators or underfloor heating";
                    core.SGroup = "Gas boilers and oil boilers";
                    core.BSubGroup = "Range cooker boilers (oil)";
                    core.Boiler.PumpHP = "Yes";

                    switch (heatingSystem.SAPCode)
                    {
                        case 139:
                            core.MHType = "Single burner";
                            break;
                        case 140:
                            core.MHType = "Twin burner (non-condensing) pre 1998";
                            break;
                    }
                    break;
                // Solid fuel boilers carry a fixed MainEff from the table, and the subgroup is
                // cleared.
                case 151:
                case 152:
                case 153:
                case 154:
                case 155:
                case 156:
                case 157:
                case 158:
                case 159:
                case 160:
                case 161:
                    core.HGroup = "Central heating systems with radiators or underfloor heating";
                    core.SGroup = "Solid fuel boilers";
                    core.BSubGroup = "";
                    core.Boiler.PumpHP = "Yes";

                    // Efficiency depends on where the boiler sits. For example, manual feed is 60
                    // in heated space (151) and 55 in unheated space (152). Codes 157 and 161 get
                    // neither a type nor an efficiency.
                    switch (heatingSystem.SAPCode)
                    {
                        case 151:
                            core.MHType = "Manual feed independent boiler in heated space";
                            core.MainEff = 60;
                            break;
                        case 152:
                            core.MHType = "Manual feed independent boiler in unheated space";
                            core.MainEff = 55;
                            break;
                        case 153:
                            core.MHType = "Auto (gravity) feed independent boiler in heated space";
                            core.MainEff = 65;
                            break;
                        case 154:
                            core.MHType = "Auto (gravity) feed independent boiler in unheated space";
                            core.MainEff = 60;
                            break;
                        case 155:
                            core.MHType = "Wood chip/pellet independent boiler";
                            core.MainEff = 63;
                            break;
                        case 156:
                            core.MHType = "Open fire with back boiler to radiators";
                            core.MainEff = 55;
                            break;
                        case 158:
                            core.MHType = "Closed roomheater with boiler to radiators";
                            core.MainEff = 65;
                            break;
                        case 159:
                            core.MHType = "Stove (pellet fired) with boiler to radiators";
                            core.MainEff = 63;
                            break;
                        case 160:
                            core.MHType = "Range cooker boiler (integral oven and boiler)";
                            core.MainEff = 45;
                            break;
                    }
                    break;
                // Electric boilers use MainEff 100 wherever it is set; code 194 gets no type or
                // efficiency.
                case 191:
                case 192:
                case 193:
                case 194:
                case 195:
                    core.HGroup = "Central heating systems with radiators or underfloor heating";
                    core.SGroup = "Electric boilers";
                    core.BSubGroup = "";
                    core.Boiler.PumpHP = "Yes";

                    switch (heatingSystem.SAPCode)
                    {
                        case 191:
                            core.MHType = "Direct acting electric boiler";
                            core.MainEff = 100;
                            break;
                        case 192:
                            core.MHType = "Electric CPSU";
                            core.MainEff = 100;
                            break;
                        case 193:
                            core.MHType = "Electric dry core storage boiler";
                            core.MainEff = 100;
                            break;
                        case 195:
                            core.MHType = "Electric water storage boiler";
                            core.MainEff = 100;
                            break;
                    }
                    break;
                // Wet heat pumps store efficiencies above 100 in the same MainEff field, from 320
                // for ground-to-water (201) down to 250 for air-to-water (204).
                case 201:
                case 202:
                case 203:
                case 204:
                    core.HGroup = "Central heating systems with radiators or underfloor heating";
                    core.SGroup = "Heat pumps";
                    core.BSubGroup = "";
                    core.Boiler.PumpHP = "Yes";

                    switch (heatingSystem.SAPCode)
                    {
                        case 201:
                            core.MHType = "Ground-to-water heat pump (electric)";
                            core.MainEff = 320;
                            break;
                        case 202:
                            core.MHType = "Ground-to-water heat pump with auxiliary heater (electric)";
                            core.MainEff = 300;
                            break;
                        case 203:
                            core.MHType = "Water-to-water heat pump (electric)";
                            core.MainEff = 300;
                            break;
                        case 204:
                            core.MHType = "Air-to-water heat pump (electric)";
                            core.MainEff = 250;
                            break;
                    }
                    break;
                // The three fixed-table community cases rewrite SAPTableCode (301→306, 302→307,
                // 304→309), so later steps see the remapped code while heatingSystem keeps its
                // survey code.
                case 301:
                    // Community Boilers
                    core.HGroup = "Community heating schemes";
                    core.InforSource = "SAP Tables";
                    core.MHType = "Community boilers";
                    core.SAPTableCode = 306;
                    // One heat source supplies the whole load, at fraction 1 and efficiency 80,
                    // with no additional sources.
                    core.CommunityH.Boiler1Efficiency = 80;
                    core.CommunityH.Boiler1HeatFraction = 1;
                    core.CommunityH.HeatDSystem = "Piping<=1990, pre-insulated, low temp, full flow";
                    core.CommunityH.NoOfAdditionalHeatSources = 0;
                    break;
                // Community CHP splits the heat between the CHP unit and one boiler source.
                case 302:
                    // Community CHP
                    core.HGroup = "Community heating schemes";
                    core.InforSource = "SAP Tables";
                    core.MHType = "Community CHP";
                    core.SAPTableCode = 307;
                    // The CHP unit supplies 0.35 of the heat at efficiency 50. HeatSource1
                    // supplies the remaining 0.65, so the two fractions sum to 1, and
                    // NoOfAdditionalHeatSources is 1 to match.
                    core.CommunityH.Boiler1Efficiency = 50;
                    core.CommunityH.Boiler1HeatFraction = 0.35;
                    core.CommunityH.HeatDSystem = "Piping<=1990, pre-insulated, low temp, full flow";
                    core.CommunityH.NoOfAdditionalHeatSources = 1;

                    core.CommunityH.HeatToPowerRatio = 25;
                    // The added source is given type 306, the same code the community boilers case
                    // uses for its remapped SAPTableCode.
                    core.CommunityH.HeatSource1.Type = 306;
                    // Only this additional source takes its fuel from the survey, through the Fuel
                    // mapping of the cast fuel number; the CHP unit's own fuel is not set here.
                    core.CommunityH.HeatSource1.Fuel = Fuel((HeatingEnums.HeatingFuelType)heatingSystem.Fuel);
                    core.CommunityH.HeatSource1.HeatFraction = 0.65;
                    core.CommunityH.HeatSource1.Efficiency = 80;
                    break;
                // Community heat pump from the tables: a single source at efficiency 300 covers
                // the full load, and the code is remapped to 309.
                case 304:
                    // Community heat pump
                    core.HGroup = "Community heating schemes";
                    core.InforSource = "SAP Tables";
                    core.MHType = "Community heat pump";
                    core.SAPTableCode = 309;
                    core.CommunityH.Boiler1Efficiency = 300;
                    core.CommunityH.Boiler1HeatFraction = 1;
                    core.CommunityH.HeatDSystem = "Piping<=1990, pre-insulated, low temp, full flow";
                    core.CommunityH.NoOfAdditionalHeatSources = 0;
                    break;
                // Code 310 keeps its number and takes the scheme's data from the database through
                // WriteCommunityDatabase.
                case 310:
                    core.HGroup = "Community heating schemes";
                    core.SGroup = "Community heat network";
                    core.InforSource = "Boiler Database";
                    core.MHType = "Community heat pump";
                    core.SAPTableCode = 310;
                    // core is passed by ref, so the call may replace the object as well as fill
                    // it, and the group and type fields set above may change. The distribution
                    // system is assigned afterwards, so it overrides any value the call writes.
                    WriteCommunityDatabase(ref core);
                    core.CommunityH.HeatDSystem = "Piping<=1990, pre-insulated, low temp, full flow";
                    break;
                // Electric storage heaters share the off-peak subgroup. Only 401, 402, 404, 408
                // and 409 get a type name. No storage, underfloor, warm air or room heater case
                // sets Boiler.PumpHP.
                case 401:
                case 402:
                case 403:
                case 404:
                case 405:
                case 406:
                case 407:
                case 408:
                case 409:
                    core.HGroup = "Electric storage systems";
                    core.SGroup = "Off-peak tariffs";
                    core.BSubGroup = "";
                    // The efficiency is written for all nine codes, even those that get no type
                    // name.
                    core.MainEff = 100;

                    switch (heatingSystem.SAPCode)
                    {
                        case 401:
                            core.MHType = "Old (large volume) storage heaters";
                            break;
                        case 402:
                            core.MHType = "Modern (slimline) storage heaters";
                            break;
                        case 404:
                            core.MHType = "Fan storage heaters";
                            break;
                        case 408:
                            core.MHType = "Integrated storage+direct-acting heater";
                            break;
                        case 409:
                            core.MHType = "High heat retention storage heaters";
                            break;
                    }
                    break;
                // Electric underfloor heating. The tariff subgroup is chosen per code inside the
                // inner switch, so 423 and 425 end with no SGroup or MHType from this method.
                case 421:
                case 422:
                case 423:
                case 424:
                case 425:
                    core.HGroup = "Electric underfloor heating";
                    core.BSubGroup = "";
                    core.MainEff = 100;

                    switch (heatingSystem.SAPCode)
                    {
                        case 421:
                            core.MHType = "In concrete slab (off-peak only)";
                            core.SGroup = "Off-peak tariffs";
                            break;
                        case 422:
                            core.MHType = "Integrated (storage+direct-acting)";
                            core.SGroup = "Off-peak tariffs";
                            break;
                        case 424:
                            core.MHType = "In screed above insulation";
                            core.SGroup = "Standard tariff";
                            break;
                    }
                    break;
                // Gas warm air with a fan-assisted flue: of 501–505, only 502 gets a type and an
                // efficiency (76).
                case 501:
                case 502:
                case 503:
                case 504:
                case 505: // "Warm air systems"
                    core.HGroup = "Warm air systems";
                    core.SGroup = "Gas-fired warm air with fan-assisted flue";
                    core.BSubGroup = "";

                    switch (heatingSystem.SAPCode)
                    {
                        case 502:
                            core.MHType = "Ducted, on-off control, 1998 or later";
                            core.MainEff = 76;
                            break;
                    }
                    break;
                // Gas warm air with an open or balanced flue. 506, 510 and 511 are named, with
                // efficiency 70, 85 and 81; 507–509 keep only the group fields.
                case 506:
                case 507:
                case 508:
                case 509:
                case 510:
                case 511: // "Warm air systems"
                    core.HGroup = "Warm air systems";
                    core.SGroup = "Gas fired warm air with balanced or open flue";
                    core.BSubGroup = "";

                    switch (heatingSystem.SAPCode)
                    {
                        case 506:
                            core.MHType = "Ducted or stub-ducted, on-off control, pre 1998";
                            core.MainEff = 70;
                            break;
                        case 510:
                            core.MHType = "Ducted or stub-ducted with flue heat recovery";
                            core.MainEff = 85;
                            break;
                        case 511:
                            core.MHType = "Condensing";
                            core.MainEff = 81;
                            break;
                    }
                    break;
                // Single-code cases 512 and 515 need no inner switch.
                case 512:
                    core.HGroup = "Warm air systems";
                    core.SGroup = "Oil-fired warm air";
                    core.BSubGroup = "";
                    core.MHType = "Ducted output";
                    core.MainEff = 70;
                    break;   //"Warm air systems"

                // Electric warm air uses MainEff 100, like the other direct electric systems in
                // this switch.
                case 515:
                    core.HGroup = "Warm air systems";
                    core.SGroup = "Electric warm air";
                    core.BSubGroup = "";
                    core.MHType = "Electricaire system";
                    core.MainEff = 100;
                    break;

                // Warm air heat pumps: ground and water source get 230 and air-to-air gets 170,
                // while 525–527 get no type or efficiency.
                case 521:
                case 522:
                case 523:
                case 524:
                case 525:
                case 526:
                case 527:
                    core.HGroup = "Warm air systems";
                    core.SGroup = "Heat pumps";
                    core.BSubGroup = "";

                    switch (heatingSystem.SAPCode)
                    {
                        case 521:
                            core.MHType = "Ground-to-air heat pump (electric)";
                            core.MainEff = 230;
                            break;
                        case 522:
                            core.MHType = "Ground-to-air heat pump with auxiliary heater (electric)";
                            core.MainEff = 230;
                            break;
                        case 523:
                            core.MHType = "Water-to-air heat pump (electric)";
                            core.MainEff = 230;
                            break;
                        case 524:
                            core.MHType = "Air-to-air heat pump (electric)";
                            core.MainEff = 170;
                            break;
                    }
                    break;
                // Gas room heaters. The efficiency pair depends on fuel: the first value applies
                // when heatingSystem.Fuel is 1, and the second applies for any other fuel number.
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
                case 613: // "Room heaters"
                    core.HGroup = "Room heaters";
                    core.SGroup = "Gas (including LPG) room heaters";
                    core.BSubGroup = "";

                    // Code 608 is in the outer range but absent here, so it keeps only the group
                    // fields.
                    switch (heatingSystem.SAPCode)
                    {
                        case 601:
                            core.MainEff = 50;
                            core.MHType = "Gas fire, open flue, pre-1980 (open fronted)";
                            break;
                        case 602:
                            core.MainEff = 50;
                            core.MHType = "Gas fire, open flue, pre-1980 (open fronted), with back boiler unit";
                            break;
                        case 603:
                            // For example, code 603 with Fuel 1 gives 63, while Fuel 2 or any
                            // other value gives 64.
                            if (heatingSystem.Fuel == 1) core.MainEff = 63; else core.MainEff = 64;
                            core.MHType = "Gas fire, open flue, 1980 or later (open fronted),sitting proud of, and sealed to, fireplace opening";
                            break;
                        case 604:
                            if (heatingSystem.Fuel == 1) core.MainEff = 63; else core.MainEff = 64;
                            core.MHType = "Gas fire, open flue, 1980 or later (open fronted), sitting proud of, and sealed to, fireplace opening, with back boiler unit";
                            break;
                        case 605:
                            if (heatingSystem.Fuel == 1) core.MainEff = 40; else core.MainEff = 41;
                            core.MHType = "Flush fitting Live Fuel Effect gas fire (open fronted), sealed to fireplace opening";
                            break;
                        case 606:
                            if (heatingSystem.Fuel == 1) core.MainEff = 40; else core.MainEff = 41;
                            core.MHType = "Flush fitting Live Fuel Effect gas fire (open fronted), sealed to fireplace opening, with back boiler unit";
                            break;
                        case 607:
                            if (heatingSystem.Fuel == 1) core.MainEff = 45; else core.MainEff = 46;
                            core.MHType = "Flush fitting Live Fuel Effect gas fire (open fronted), fan assisted, sealed to fireplace opening";
                            break;
                        case 609:
                            if (heatingSystem.Fuel == 1) core.MainEff = 58; else core.MainEff = 60;
                            core.MHType = "Gas fire or wall heater, balanced flue";
                            break;
                        case 610:
                            if (heatingSystem.Fuel == 1) core.MainEff = 72; else core.MainEff = 73;
                            core.MHType = "Gas fire, closed fronted, fan assisted";
                            break;
                        case 611:
                            // Both branches give 85 here, and 20 for code 612, so fuel does not
                            // change these two.
                            if (heatingSystem.Fuel == 1) core.MainEff = 85; else core.MainEff = 85;
                            core.MHType = "Condensing gas fire";
                            break;
                        case 612:
                            if (heatingSystem.Fuel == 1) core.MainEff = 20; else core.MainEff = 20;
                            core.MHType = "Decorative Fuel Effect gas fire, open to chimney";
                            break;
                        case 613:
                            if (heatingSystem.Fuel == 1) core.MainEff = 90; else core.MainEff = 92;
                            core.MHType = "Flueless gas fire, secondary heating only";
                            break;
                    }
                    break;
                case 621:
                case 622:
                case 623:
                case 624:
                case 625:
                    core.HGroup = "Room heaters";
                    core.SGroup = "Oil room heaters";
                    core.BSubGroup = "";

                    // Oil room heaters use one efficiency regardless of fuel. Versions with a
                    // boiler score higher than those without, for example 55 for 621 against 65
                    // for 622.
                    switch (heatingSystem.SAPCode)
                    {
                        case 621:
                            core.MainEff = 55;
                            core.MHType = "Room heater, pre 2000";
                            break;
                        case 622:
                            core.MainEff = 65;
                            core.MHType = "Room heater, pre 2000, with boiler (no radiators)";
                            break;
                        case 623:
                            core.MainEff = 60;
                            core.MHType = "Room heater, 2000 or later";
                            break;
                        case 624:
                            core.MainEff = 70;
                            core.MHType = "Room heater, 2000 or later with boiler (no radiators)";
                            break;
                        case 625:
                            core.MainEff = 94;
                            core.MHType = "Bioethanol heater, secondary heating only";
                            break;
                    }
                    break;
                // Solid fuel room heaters, from open fire to pellet stove.
                case 631:
                case 632:
                case 633:
                case 634:
                case 635:
                case 636: // Room heaters
                    core.HGroup = "Room heaters";
                    core.SGroup = "Solid fuel room heaters";
                    // HETAS is set to "No" only in this range; no other case writes it.
                    core.HETAS = "No";
                    core.BSubGroup = "";

                    // Open fires sit lowest at 32 and closed heaters with a boiler highest at 65,
                    // while both pellet stove codes share 63.
                    switch (heatingSystem.SAPCode)
                    {
                        case 631:
                            core.MainEff = 32;
                            core.MHType = "Open fire in grate";
                            break;
                        case 632:
                            core.MainEff = 50;
                            core.MHType = "Open fire with back boiler (no radiators)";
                            break;
                        case 633:
                            core.MainEff = 60;
                            core.MHType = "Closed room heater";
                            break;
                        case 634:
                            core.MainEff = 65;
                            core.MHType = "Closed room heater with boiler (no radiators)";
                            break;
                        case 635:
                            core.MainEff = 63;
                            core.MHType = "Stove (pellet fired)";
                            break;
                        case 636:
                            core.MainEff = 63;
                            core.MHType = "Stove (pellet fired) with boiler (no radiators)";
                            break;
                    }
                    break;
                // Direct electric room heaters get MainEff 100 once for the whole range, ahead of
                // the type names.
                case 691:
                case 692:
                case 693:
                case 694:
                    core.HGroup = "Room heaters";
                    core.SGroup = "Electric (direct acting) room heaters";
                    core.MainEff = 100;
                    core.BSubGroup = "";

                    switch (heatingSystem.SAPCode)
                    {
                        case 691:
                            core.MHType = "Panel, convector or radiant heaters";
                            break;
                        case 692:
                            core.MHType = "Fan heaters";
                            break;
                        case 693:
                            core.MHType = "Portable electric heaters";
                            break;
                        case 694:
                            core.MHType = "Water- or oil-filled radiators";
                            break;
                    }
                    break;
                // Codes 699 and 701 set only the efficiency; group, subgroup and type stay unset
                // by this method.
                case 699:
                    core.MainEff = 100;
                    break;
                case 701:
                    core.MainEff = 100;
                    break;

                // Heat pump codes 211–227 set group, subgroup, efficiency and pump flag, but no
                // MHType. Electric ground and water source drop from 230 (211, 213) to 170 (221,
                // 223), while air source is 170 in both cases (214, 224).
                case 211:
                    core.MainEff = 230;
                    core.HGroup = "Electric heat pumps";
                    core.SGroup = "Ground source heat pumps with flow temperature <= 35°C";
                    core.Boiler.PumpHP = "Yes";
                    break;
                case 213:
                    core.MainEff = 230;
                    core.HGroup = "Electric heat pumps";
                    core.SGroup = "Water source heat pumps with flow temperature <= 35°C";
                    core.Boiler.PumpHP = "Yes";
                    break;
                case 214:
                    core.MainEff = 170;
                    core.HGroup = "Electric heat pumps";
                    core.SGroup = "Air source heat pumps with flow temperature <= 35°C";
                    core.Boiler.PumpHP = "Yes";
                    break;

                case 221:
                    core.MainEff = 170;
                    core.HGroup = "Electric heat pumps";
                    core.SGroup = "Ground source heat pumps in other cases";
                    core.Boiler.PumpHP = "Yes";
                    break;
                case 223:
                    core.MainEff = 170;
                    core.HGroup = "Electric heat pumps";
                    core.SGroup = "Water source heat pumps in other cases";
                    core.Boiler.PumpHP = "Yes";
                    break;
                case 224:
                    core.MainEff = 170;
                    core.HGroup = "Electric heat pumps";
                    core.SGroup = "Air source heat pumps in other cases";
                    core.Boiler.PumpHP = "Yes";
                    break;

                // Gas-fired heat pumps use lower figures than the electric ones: 120 or 110 at low
                // flow temperature, and 84 or 77 otherwise.
                case 215:
                    core.MainEff = 120;
                    core.HGroup = "Gas-fired heat pumps";
                    core.SGroup = "Ground source heat pumps with flow temperature <= 35°C";
                    core.Boiler.PumpHP = "Yes";
                    break;
                case 216:
                    core.MainEff = 120;
                    core.HGroup = "Gas-fired heat pumps";
                    core.SGroup = "Water source heat pumps with flow temperature <= 35°C";
                    core.Boiler.PumpHP = "Yes";
                    break;
                case 217:
                    core.MainEff = 110;
                    core.HGroup = "Gas-fired heat pumps";
                    core.SGroup = "Air source heat pumps with flow temperature <= 35°C";
                    core.Boiler.PumpHP = "Yes";
                    break;

                case 225:
                    core.MainEff = 84;
                    core.HGroup = "Gas-fired heat pumps";
                    core.SGroup = "Ground source heat pumps in other cases";
                    core.Boiler.PumpHP = "Yes";
                    break;
                case 226:
                    core.MainEff = 84;
                    core.HGroup = "Gas-fired heat pumps";
                    core.SGroup = "Water source heat pumps in other cases";
                    core.Boiler.PumpHP = "Yes";
                    break;
                case 227:
                    core.MainEff = 77;
                    core.HGroup = "Gas-fired heat pumps";
                    core.SGroup = "Air source heat pumps in other cases";
                    core.Boiler.PumpHP = "Yes";
                    break;
            }
            // The record is returned even when no case matched.
            return core;
        }

        /// <summary>
        /// Maps an emitter type to the emitter label stored on MainHeating. Radiators and fan coil
        /// units map directly without reading the survey. Every other enum value, including an
        /// out-of-range number cast to the enum, is treated as underfloor heating. The pipe
        /// construction is then inferred from the first extension's lowest floor, floor
        /// construction, wall construction and property age.
        /// </summary>
        public static string Emmiter(RSAP.MyEnums.HeatingEnums.HeatingEmitterType emmiterType, RSAP.RdSAP.Survey_Class localRdSAPSurvey)
        {
            // Stays at this starting value when LowestFloor is 5 and FloorConstruction is not 1 to
            // 4.
            string res = "";
            if (emmiterType == HeatingEnums.HeatingEmitterType.Radiators)
            {
                // Neither the radiator label nor the fan coil label depends on the survey, so a
                // null survey is tolerated on these two paths.
                res = "Systems with radiators";
            }
            else if (emmiterType == HeatingEnums.HeatingEmitterType.Fan_Coil_Units)
            {
                res = "Fan coil units";
            }
            else
            {
                // Needs localRdSAPSurvey non-null with at least one entry in Extensions. Only
                // element 0 is examined, whatever other extensions the survey holds.
                switch (localRdSAPSurvey.Extensions[0].LowestFloor)
                {
                    case 5:
                        // Within LowestFloor 5, the floor construction picks the pipe placement;
                        // values outside 1–4 match no case.
                        switch (localRdSAPSurvey.Extensions[0].FloorConstruction)
                        {
                            // Floor construction 1 falls back on age: bands 1–2 give timber, 3–5
                            // give concrete slab, and any other age gives screed.
                            case 1:

                                switch (localRdSAPSurvey.Extensions[0].PropAge)
                                {
                                    case 1:
                                    case 2:
                                        res = "Underfloor heating, pipes in insulated timber floor";
                                        break;
                                    case 3:
                                    case 4:
                                    case 5:
                                        res = "Underfloor heating, pipes in concrete slab";
                                        break;
                                    default:
                                        res = "Underfloor heating, pipes in screed above insulation";
                                        break;
                                }
                                break;
                            // Constructions 3 and 4 fix the answer regardless of age.
                            case 3:
                                res = "Underfloor heating, pipes in insulated timber floor";
                                break;
                            case 4:
                                res = "Underfloor heating, pipes in screed above insulation";
                                break;
                            // Construction 2 never yields timber: age bands 1–5 give concrete slab
                            // and the rest give screed.
                            case 2:
                                switch (localRdSAPSurvey.Extensions[0].PropAge)
                                {
                                    case 1:
                                    case 2:
                                    case 3:
                                    case 4:
                                    case 5:
                                        res = "Underfloor heating, pipes in concrete slab";
                                        break;
                                    default:
                                        res = "Underfloor heating, pipes in screed above insulation";
                                        break;
                                }
                                break;
                        }
                        break;
                    // Any other LowestFloor value, including 0, checks the wall construction first
                    // and otherwise uses the same age bands as floor construction 2.
                    default:
                        // Wall construction 5 overrides age and always yields timber on this
                        // branch.
                        if (localRdSAPSurvey.Extensions[0].WallConstruction == 5)
                        {
                            res = "Underfloor heating, pipes in insulated timber floor";
                        }
                        else
                        {
                            // For example, LowestFloor 2, WallConstruction 3 and PropAge 7 give
                            // "Underfloor heating, pipes in screed above insulation"; PropAge 4
                            // would give concrete slab.
                            switch (localRdSAPSurvey.Extensions[0].PropAge)
                            {
                                case 1:
                                case 2:
                                case 3:
                                case 4:
                                case 5:
                                    res = "Underfloor heating, pipes in concrete slab";
                                    break;
                                default:
                                    res = "Underfloor heating, pipes in screed above insulation";
                                    break;
                            }
                        }
                        break;
                }
            }
            // Returns a label for radiators, fan coil units and every underfloor path except the
            // unmatched floor construction noted above.
            return res;
        }
    }
}
