/*
 * The state of RdSAP_TO_SAP (the dwelling being built, the building-part notes in Ext, the
 * tariff and immersion overrides the occupancy assessment sets) and the parts of the conversion
 * that no other piece holds: the roofs, the EPC wall descriptions and the water heating, with its
 * community heat network look-up.
 */
using System;
using System.Linq;
using RSAP.Data;
using RSAP.MyEnums;
using RSAP.RdSAP;
using static RSAP.MyEnums.SurveyEnums;

namespace RSAP.Calculation.RdSAPtoSAP
{
    public partial class RdSAP_TO_SAP
    {
        public Dwelling SAPDwelling;
        public Extension_Details Ext = new Extension_Details();
        /// <summary>When set, replaces the electricity tariff worked out from the survey.</summary>
        public string overrideTariff;
        /// <summary>When set, replaces the cylinder immersion type ("Dual" or "Single").</summary>
        public string overrideImmersion;

        private const double Tolerance = 0.000001;
        private const double _tolerance = Tolerance;

        private void SetRoofs()
        {
            System.Collections.Generic.List<Opaques> roofs = new System.Collections.Generic.List<Opaques>();
            foreach (Extension_Class ext in rdSAPSurvey.Extensions.Where(searchExt => rdSAPSurvey.Age.NumberOfExtension >= Convert.ToInt32(searchExt.Identifier)))
            {
                int extNo = Convert.ToInt32(ext.Identifier);
                string extType = extNo == 0 ? "Main" : "Extension " + extNo;
                if (ext.RoofConstruction == (int)RoofsEnums.RoofConstructionCode.Same_dwelling_above) continue;

                // The roof covers the largest storey of the part, less the floor of a room in the roof.
                double area = AppendixS.Instance.Dims.Where(searchDim => searchDim.Extension == extNo && searchDim.Type != 3)
                    .Select(searchDim => searchDim.Area).DefaultIfEmpty(0).Max();
                if (ext.RoofRoom) area = Math.Max(0, area - ext.RoofRoomFloor_Area);

                Opaques roof = new Opaques();
                roof.ExtensionNo = extNo;
                roof.Name = extType + " Roof";
                roof.Type = "Exposed roof";
                roof.Construction = "";
                roof.Area = area;
                roof.UvalueKnown = ext.RoofUValueKnown;
                roof.EPCDesc = Get_EPCDesc_Roof(ext);
                roof.U_Value = ext.RoofConstruction == (int)RoofsEnums.RoofConstructionCode.Another_dwelling_above ? 0 : ext.RoofUValue;
                roofs.Add(roof);

                if (!ext.RoofRoom) continue;
                if (!ext.RoofRoom_Edit)
                {
                    Opaques roomInRoof = new Opaques();
                    roomInRoof.ExtensionNo = extNo;
                    roomInRoof.Name = extType + " Roof Room";
                    roomInRoof.Type = "Roof Room";
                    roomInRoof.Construction = "";
                    roomInRoof.Area = Math.Round(12.5 * Math.Sqrt(ext.RoofRoomFloor_Area / 1.5), 2);
                    roomInRoof.U_Value = AppendixS.Instance.RoofRoomUValue(ext, (CountryCode)rdSAPSurvey.General.Country, "Roof");
                    roomInRoof.EPCDesc = Get_EPCDesc_Roof(ext, true, roomInRoof.U_Value);
                    roofs.Add(roomInRoof);
                }
                else
                {
                    foreach (var element in ext.RoofRoom_FlatCeiling.Select(e => new { e, name = "Flat Ceiling" })
                                 .Concat(ext.RoofRoom_Slope.Select(e => new { e, name = "Slope" })))
                    {
                        if (Math.Abs(element.e.Area) <= _tolerance) continue;
                        Opaques roomInRoof = new Opaques();
                        roomInRoof.ExtensionNo = extNo;
                        roomInRoof.Name = extType + " Roof Room " + element.name;
                        roomInRoof.Type = "Roof Room";
                        roomInRoof.Construction = "";
                        roomInRoof.Area = element.e.Area;
                        roomInRoof.U_Value = element.e.U_Value;
                        roomInRoof.EPCDesc = Get_EPCDesc_Roof(ext, true, element.e.U_Value);
                        roofs.Add(roomInRoof);
                    }
                }
            }

            SAPDwelling.Roofs = roofs.ToArray();
            SAPDwelling.NoofRoofs = SAPDwelling.Roofs.Length;
        }

        private string Get_EPCDesc_Wall(Extension_Class ext, bool alternative)
        {
            int construction = alternative ? ext.AltWallConstruction : ext.WallConstruction;
            int insulation = alternative ? ext.AltWallInsulationType : ext.WallInsulation;
            bool uValueKnown = alternative ? ext.AltWallUValueKnown : ext.WallUValueKnown;
            double uValue = alternative ? ext.AltWallUValue : ext.WallUValue;

            if (uValueKnown)
                return "Average thermal transmittance " + uValue.ToString("0.00", System.Globalization.CultureInfo.InvariantCulture) + " W/m²K";

            uValue = AppendixS.Instance.WallUValue(ext, (CountryCode)rdSAPSurvey.General.Country, alternative, null, alternative);

            string s;
            switch ((WallsEnums.WallConstructionCode)construction)
            {
                case WallsEnums.WallConstructionCode.Granite_or_whinstone: s = "Granite or whinstone"; break;
                case WallsEnums.WallConstructionCode.Sandstone: s = "Sandstone"; break;
                case WallsEnums.WallConstructionCode.Solid_brick: s = "Solid brick"; break;
                case WallsEnums.WallConstructionCode.Cavity: s = "Cavity wall"; break;
                case WallsEnums.WallConstructionCode.Timber_frame: s = "Timber frame"; break;
                case WallsEnums.WallConstructionCode.System_built: s = "System built"; break;
                case WallsEnums.WallConstructionCode.Cob_wall: s = "Cob"; break;
                case WallsEnums.WallConstructionCode.Park_Home: s = "Park home wall"; break;
                default: s = "Wall"; break;
            }

            switch ((WallsEnums.WallInsulationCode)insulation)
            {
                case WallsEnums.WallInsulationCode.External:
                case WallsEnums.WallInsulationCode.Unfilled_cavity_external:
                    return s + ", with external insulation";
                case WallsEnums.WallInsulationCode.Internal:
                case WallsEnums.WallInsulationCode.Unfilled_cavity_internal:
                    return s + ", with internal insulation";
                case WallsEnums.WallInsulationCode.Filled_cavity:
                    return s + ", filled cavity";
                case WallsEnums.WallInsulationCode.Filled_cavity_external:
                    return s + ", filled cavity and external insulation";
                case WallsEnums.WallInsulationCode.Filled_cavity_internal:
                    return s + ", filled cavity and internal insulation";
                default:
                    if (uValue > 1.0) return s + ", as built, no insulation (assumed)";
                    if (uValue > 0.6) return s + ", as built, partial insulation (assumed)";
                    return s + ", as built, insulated (assumed)";
            }
        }

        /// <summary>
        /// The water heating system code of a community heat network's heat source type, read as
        /// GetCommunity reads it (1 CHP, 2 boilers, 3 heat pump, 4 and 5 other network heat); 0 when
        /// the type is unknown.
        /// </summary>
        private int GetCommunityWater(string source)
        {
            switch (source)
            {
                case "1":
                    return (int)WaterEnums.WaterCode.Hot_water_only_community_scheme_CHP;
                case "2":
                    return (int)WaterEnums.WaterCode.Hot_water_only_community_scheme_BOilers;
                case "3":
                    return (int)WaterEnums.WaterCode.Hot_water_only_community_scheme_Heatpumps;
                case "4":
                case "5":
                    return (int)WaterEnums.WaterCode.Hot_water_only_community_scheme_Network;
                default:
                    return 0;
            }
        }

        private void Water_Spec()
        {
            Survey_Class.WaterHeating_Class water = rdSAPSurvey.WaterHeating;
            Water sapWater = SAPDwelling.Water;

            // When SecondaryHeatingCheck has moved the main system to secondary heating, water
            // heated by the main system now comes from the secondary system.
            int code = water.Code;
            if (Ext.DoneHeatingSwap && code == (int)WaterEnums.WaterCode.From_main_heating_system)
                code = (int)WaterEnums.WaterCode.From_secondary_system;

            sapWater.SystemRef = code;
            sapWater.System = ((WaterEnums.WaterCode)code).ToString().Replace('_', ' ');
            Ext.IsCPSU = false;

            switch (code)
            {
                case (int)WaterEnums.WaterCode.From_main_heating_system:
                    sapWater.Fuel = SAPDwelling.MainHeating.Fuel;
                    Ext.IsCPSU = IsCPSU(SAPDwelling.MainHeating);
                    break;
                case (int)WaterEnums.WaterCode.From_second_main_system:
                    sapWater.Fuel = SAPDwelling.MainHeating2.Fuel;
                    Ext.IsCPSU = IsCPSU(SAPDwelling.MainHeating2);
                    break;
                case (int)WaterEnums.WaterCode.From_secondary_system:
                    sapWater.Fuel = SAPDwelling.SecHeating.Fuel;
                    break;
                case (int)WaterEnums.WaterCode.Electric_immersion:
                case (int)WaterEnums.WaterCode.Electric_instantaneous_at_point_of_use:
                case (int)WaterEnums.WaterCode.Electric_heat_pump_for_water_heating_only:
                case (int)WaterEnums.WaterCode.No_WaterPresent:
                    sapWater.Fuel = "Electricity";
                    break;
                case (int)WaterEnums.WaterCode.Hot_water_only_community_scheme_BOilers:
                case (int)WaterEnums.WaterCode.Hot_water_only_community_scheme_CHP:
                case (int)WaterEnums.WaterCode.Hot_water_only_community_scheme_Heatpumps:
                case (int)WaterEnums.WaterCode.Hot_water_only_community_scheme_Network:
                    sapWater.Fuel = Fuel((HeatingEnums.HeatingFuelType)water.Fuel);
                    sapWater.HWSComm.FromDatabase = water.CommunityNetworkIndexNumber != 0;
                    sapWater.HWSComm.CylinderInDwelling = water.CylinderSize > (int)WaterEnums.WaterCylinderSize.No_Cylinder;
                    if (sapWater.HWSComm.FromDatabase) WriteCommunityWaterDatabase();
                    break;
                default:
                    sapWater.Fuel = Fuel((HeatingEnums.HeatingFuelType)water.Fuel);
                    break;
            }

            // The cylinder: RdSAP sizes, and the assumed insulation when there is no access.
            Cylinder cylinder = sapWater.Cylinder;
            switch ((WaterEnums.WaterCylinderSize)water.CylinderSize)
            {
                case WaterEnums.WaterCylinderSize.Normal: cylinder.Volume = 110; break;
                case WaterEnums.WaterCylinderSize.Medium: cylinder.Volume = 160; break;
                case WaterEnums.WaterCylinderSize.Large: cylinder.Volume = 210; break;
                case WaterEnums.WaterCylinderSize.Specified: cylinder.Volume = water.SolarWater.TotalStorevalue; break;
                case WaterEnums.WaterCylinderSize.No_Access: cylinder.Volume = 110; break;
                default: cylinder.Volume = 0; break;
            }
            if (water.CylinderSize == (int)WaterEnums.WaterCylinderSize.No_Access)
            {
                int age = rdSAPSurvey.Extensions[0].PropAge;
                cylinder.Insulation = age <= (int)PropertyAge.F ? "Loose jacket" : "Factory insulated";
                cylinder.InsThick = age <= (int)PropertyAge.F ? 12 : age <= (int)PropertyAge.H ? 25 : 38;
            }
            else
            {
                switch ((WaterEnums.WaterInsulationType)water.CylinderInsulationType)
                {
                    case WaterEnums.WaterInsulationType.Foam: cylinder.Insulation = "Factory insulated"; break;
                    case WaterEnums.WaterInsulationType.Jacket: cylinder.Insulation = "Loose jacket"; break;
                    default: cylinder.Insulation = "None"; break;
                }
                int[] thicknesses = { 0, 12, 25, 38, 50, 80, 120, 160 };
                cylinder.InsThick = water.CylinderInsulationThickness >= 0 && water.CylinderInsulationThickness < thicknesses.Length
                    ? thicknesses[water.CylinderInsulationThickness] : 0;
            }
            cylinder.InHeatedSpace = true;
            cylinder.Thermostat = water.CylinderThermostat;
            cylinder.Timed = water.TimedSeparately;
            if (water.ImmersionHeatingType == (int)WaterEnums.WaterImmersionHeatingType.Dual) cylinder.Immersion = "Dual";
            else if (water.ImmersionHeatingType == (int)WaterEnums.WaterImmersionHeatingType._Single) cylinder.Immersion = "Single";
            if (!string.IsNullOrWhiteSpace(overrideImmersion)) cylinder.Immersion = overrideImmersion;

            // Solar water heating, with the RdSAP defaults when the collector is not detailed.
            Survey_Class.WaterHeating_Class.SolarWater_Class solar = water.SolarWater;
            if (solar != null && solar.Present)
            {
                sapWater.Solar.Inlcude = true;
                sapWater.Solar.Pumped = solar.WaterPump != (int)SolarEnums.SolarWaterPumpType.PV_powered;
                sapWater.Solar.SolarSeperate = !solar.Combined;
                sapWater.Solar.ShowerType = ((SolarEnums.ShowerType)solar.ShowerType).ToString().Replace('_', ' ');
                if (solar.Details)
                {
                    sapWater.Solar.SolarType = ((SolarEnums.SolarCollectorType)solar.CollectorType).ToString().Replace('_', ' ');
                    sapWater.Solar.SolarArea = solar.ApertureArea;
                    sapWater.Solar.SolarZero = solar.Efficiency;
                    sapWater.Solar.SolarHLoss = solar.HeatLoss;
                    sapWater.Solar.SolarHLoss2 = solar.SecondOrderHeatLoss;
                    sapWater.Solar.SolarVolume = solar.StoreVolume;
                    string[] tilts = { "", "Horizontal", "30°", "45°", "60°", "Vertical" };
                    string[] orientations = { "", "North", "North East", "East", "South East", "South", "South West", "West", "North West" };
                    string[] overshading = { "", "None or very little", "Modest", "Significant", "Heavy" };
                    sapWater.Solar.SolarTilt = solar.Pitch > 0 && solar.Pitch < tilts.Length ? tilts[solar.Pitch] : "30°";
                    sapWater.Solar.SolarOrientation = solar.Orientation > 0 && solar.Orientation < orientations.Length ? orientations[solar.Orientation] : "South";
                    sapWater.Solar.SolarOvershading = solar.Overshading > 0 && solar.Overshading < overshading.Length ? overshading[solar.Overshading] : "Modest";
                }
                else
                {
                    sapWater.Solar.SolarType = "Flat Panel";
                    sapWater.Solar.SolarArea = 3;
                    sapWater.Solar.SolarTilt = "30°";
                    sapWater.Solar.SolarOrientation = "South";
                    sapWater.Solar.SolarOvershading = "Modest";
                    sapWater.Solar.SolarVolume = 75;
                }
            }
        }

        private static bool IsCPSU(MainHeating heating)
        {
            if (heating == null) return false;
            if (heating.SAPTableCode == 0) return Calculation_2012.Calc2012.SEDBUK(heating.SEDBUK)?.Type == "3";
            return (heating.BSubGroup ?? "").Contains("CPSU") || (heating.MHType ?? "").Contains("CPSU");
        }
    }
}
