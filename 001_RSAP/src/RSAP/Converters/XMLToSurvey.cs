/*
 * Fills an existing Survey_Class from an RdSAP report held as an XML string. ConvertToSurvey
 * re-encodes the text as UTF-8, loads it into an XDocument and finds the first RdSAP-Report
 * element. Each report section it finds goes to a private Get method that writes straight into the
 * survey. Numbers pass through Convert calls, which turn a missing element (a null string) into 0,
 * and yes/no flags pass through ConvertYN, which gives false. Coded values are looked up with
 * PickerController against the schema codes. Building parts and main heating entries are matched
 * by position to the survey's existing Extensions and MainHeating lists, and the same survey
 * instance comes back.
 */
using System;
using System.IO;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Linq;

using RSAP.MyEnums;
using RSAP.Pickers;
using RSAP.RdSAP;

namespace RSAP.Converters
{
    /// <summary>
    /// Stateless converter: every value flows from the XDocument into the Survey_Class passed in,
    /// and no field is kept between calls.
    /// </summary>
    public static class XMLToSurvey
    {
        /// <summary>
        /// The caller supplies returnResult already built, with its Extensions and MainHeating
        /// lists present, and gets the same object back after it has been overwritten from the XML;
        /// surveyName becomes the first customer reference.
        /// </summary>
        public static Survey_Class ConvertToSurvey(string xmlData, string surveyName, Survey_Class returnResult)
        {
            // The string is re-encoded as UTF-8 bytes below, so an XML declaration that still says
            // UTF-16 would contradict the bytes the reader actually gets; both spellings are
            // rewritten because Replace is case-sensitive.
            xmlData = xmlData.Replace("UTF-16", "UTF-8");
            xmlData = xmlData.Replace("utf-16", "utf-8");
            XNamespace xd = "http://www.epcregister.com/xsd/rdsap";
            returnResult.General.CustomerReference1 = surveyName;
            // The bytes are written and the stream is rewound to position 0 before the reader is
            // created, otherwise XmlReader would start at the end and see no content.
            MemoryStream stream = new MemoryStream();
            byte[] byteArray = Encoding.UTF8.GetBytes(xmlData);
            stream.Write(byteArray, 0, byteArray.Length);
            stream.Seek(0, SeekOrigin.Begin);
            XmlReader reader = XmlReader.Create(stream);
            XDocument result = XDocument.Load(reader, LoadOptions.None);
            // The root's default namespace replaces the preset one, so every later element name is
            // built in whatever namespace the document itself declares.
            if (result.Root.GetDefaultNamespace() != null) xd = result.Root.GetDefaultNamespace();
            // Every later lookup searches below this first RdSAP-Report element, so data outside
            // it is ignored.
            XElement main = (from arg0 in result.Descendants(xd + "RdSAP-Report")
                             select arg0).FirstOrDefault();
            XElement det = (from arg0 in main.Descendants(xd + "Report-Header")
                            select arg0).FirstOrDefault();
            // The report header supplies disclosure, region, country, RRN, language, inspection
            // date, transaction and tenure.
            if (det != null) GetOther(det, xd, returnResult);
            // The UPRN comes from the first Property element; if that element has no UPRN child,
            // the ?. leaves the UPRN null.
            returnResult.General.UPRN = (from MyNames in main.Descendants(xd + "Property")
                                         select MyNames).FirstOrDefault().Element(xd + "UPRN")?.Value;
            XElement details = (from arg0 in main.Descendants(xd + "SAP-Property-Details")
                                select arg0).FirstOrDefault();
            // GetGeneral passes Extensions-Count to SurveyFunctions.UpdateExtensions, and it runs
            // before the building-part loop below walks returnResult.Extensions, so this order has
            // to be kept.
            if (details != null) GetGeneral(details, xd, returnResult);
            var sbp = (from arg0 in main.Descendants(xd + "SAP-Building-Parts").Descendants(xd + "SAP-Building-Part")
                       select arg0).ToList();
            if (sbp != null)
            {
                // Building part i fills Extensions[i], so the pairing is purely positional; with 3
                // parts and 2 extensions only parts 0 and 1 are read, and with 1 part and 2
                // extensions Extensions[1] keeps its earlier values.
                for (int i = 0; i <= returnResult.Extensions.Count() - 1; i++)
                {
                    if (sbp.Count() > i) GetExtension(sbp[i], xd, returnResult.Extensions[i]);
                }
            }
            XElement cons = (from arg0 in main.Descendants(xd + "SAP-Integral-Conservatory")
                             select arg0).FirstOrDefault();
            // Conservatory details only overwrite the survey when the integral conservatory
            // element exists; GetGeneral has already set the conservatory type either way.
            if (cons != null) GetConservatory(cons, xd, returnResult);
            XElement flat = (from arg0 in main.Descendants(xd + "SAP-Flat-Details")
                             select arg0).FirstOrDefault();
            if (flat != null) GetFlat(flat, xd, returnResult);
            XElement addenda = (from arg0 in main.Descendants(xd + "Addendum")
                                select arg0).FirstOrDefault();
            if (addenda != null) GetAddenda(addenda, xd, returnResult);
            XElement address = (from arg0 in main.Descendants(xd + "Address")
                                select arg0).FirstOrDefault();
            if (address != null) GetAddress(address, xd, returnResult);
            // All Main-Heating elements under Main-Heating-Details are collected in document
            // order, ready for positional pairing with the survey's heating systems.
            var heating = (from arg0 in main.Descendants(xd + "Main-Heating-Details").Descendants(xd + "Main-Heating")
                           select arg0).ToList();
            if (heating != null)
            {
                for (int i = 0; i <= returnResult.MainHeating.Count() - 1; i++)
                {
                    // Heating element i fills MainHeating[i], and both counts are checked, so
                    // extra XML entries are skipped and surplus survey systems are left as they
                    // were.
                    if (returnResult.MainHeating.Count() > i && heating.Count() > i) GetHeating(heating[i], xd, returnResult.MainHeating[i]);
                }
            }
            XElement sapheating = (from arg0 in main.Descendants(xd + "SAP-Heating")
                                   select arg0).FirstOrDefault();
            // One SAP-Heating element feeds two readers: GetSAPHeating takes water and secondary
            // heating, and GetWWHRS takes waste water heat recovery from its descendants.
            if (sapheating != null)
            {
                GetSAPHeating(sapheating, xd, returnResult);
                GetWWHRS(sapheating, xd, returnResult);
            }
            XElement solarwater = (from arg0 in main.Descendants(xd + "Solar-Water-Heating-Details")
                                   select arg0).FirstOrDefault();
            // GetGeneral has already set SolarWater.Present from the Solar-Water-Heating flag; if
            // the details element exists, GetSolarWater sets it to true again and fills the rest.
            if (solarwater != null) GetSolarWater(solarwater, xd, returnResult);
            XElement pv = (from arg0 in main.Descendants(xd + "Photovoltaic-Supply")
                           select arg0).FirstOrDefault();
            // GetPV is given this first Photovoltaic-Supply element and reads a child of the same
            // name inside it for the roof-area percentage.
            if (pv != null) GetPV(pv, xd, returnResult);
            XElement turbines = (from arg0 in main.Descendants(xd + "SAP-Energy-Source")
                                 select arg0).FirstOrDefault();
            // The SAP-Energy-Source section holds meter type, mains gas and wind turbine data.
            if (turbines != null) GetTurbines(turbines, xd, returnResult);
            return returnResult;
        }
        
        /// <summary>
        /// Reads the report header; each field that is missing goes to the lookup or converter as
        /// null.
        /// </summary>
        private static void GetOther(XElement details, XNamespace ns, Survey_Class survey)
        {
            // The disclosure code is taken from the Related-Party-Disclosure-Number inside the
            // first Related-Party-Disclosure element and mapped through the disclosure picker.
            survey.General.RPD = PickerController.GetEnumValueBySchemaValue(SurveyPickers.RelatedPartyDisclosureCodes, (from arg0 in details.Descendants(ns + "Related-Party-Disclosure")
                                                                                                                         select arg0).FirstOrDefault().Element(ns + "Related-Party-Disclosure-Number")?.Value);
            // The region code becomes a region name through the local table; an unknown or missing
            // code gives its default.
            survey.General.Region = GetRegionBySchemaValue(details.Element(ns + "Region-Code")?.Value);
            // One country lookup is stored both in General and in Info so the two stay the same.
            var country = PickerController.GetEnumValueBySchemaValue(SurveyPickers.CountryCodes, details.Element(ns + "Country-Code")?.Value);
            survey.General.Country = country;
            survey.Info.CountryCode = country;
            survey.General.RRN = details.Element(ns + "RRN")?.Value;
            survey.General.EPCLanguage = PickerController.GetEnumValueBySchemaValue(SurveyPickers.EPCLanguageTypes, details.Element(ns + "Language-Code")?.Value);
            // Convert.ToDateTime returns DateTime.MinValue for a null string, so a missing
            // Inspection-Date is caught by the check that follows.
            survey.Info.InspectionDate = Convert.ToDateTime(details.Element(ns + "Inspection-Date")?.Value);
            // DateTime.MinValue (year 1) is earlier than a date 1000 years ago, so a missing or
            // year-1 date falls back to the current date and time.
            if (survey.Info.InspectionDate < DateTime.Now.AddYears(-1000)) survey.Info.InspectionDate = DateTime.Now;
            survey.General.Transaction = PickerController.GetEnumValueBySchemaValue(SurveyPickers.TransactionTypes, details.Element(ns + "Transaction-Type")?.Value);
            survey.General.Tenure = PickerController.GetEnumValueBySchemaValue(SurveyPickers.TenureTypes, details.Element(ns + "Tenure")?.Value);
        }
        
        /// <summary>
        /// Reads SAP-Property-Details: property type, extension count, glazing, doors, windows,
        /// rooms, lighting, ventilation and the conservatory and solar-water flags.
        /// </summary>
        private static void GetGeneral(XElement details, XNamespace ns, Survey_Class survey)
        {
            survey.General.PropertyType1 = PickerController.GetEnumValueBySchemaValue(SurveyPickers.BuildingTypes, details.Element(ns + "Property-Type")?.Value);
            survey.General.PropertyType2 = PickerController.GetEnumValueBySchemaValue(SurveyPickers.PropertyTypes, details.Element(ns + "Built-Form")?.Value);
            survey.General.FirePlacesCount = Convert.ToInt32(details.Element(ns + "Open-Fireplaces-Count")?.Value);
            // The extension count reaches UpdateExtensions before the caller pairs building parts
            // with Extensions; a missing count is passed as 0.
            SurveyFunctions.UpdateExtensions(survey, Convert.ToInt32(details.Element(ns + "Extensions-Count")?.Value));
            var mg = details.Element(ns + "Multiple-Glazing-Type")?.Value;
            // The schema value "ND" is looked up as "5" in the glazed-type picker; every other
            // value is looked up as it stands.
            if (mg == "ND") mg = "5";
            survey.Openings.WindowMultipleGlazedType = PickerController.GetEnumValueBySchemaValue(WindowsPickers.GlazedTypes, mg);
            survey.Openings.MultipleGlazedProportion = Convert.ToInt32(details.Element(ns + "Multiple-Glazed-Proportion")?.Value);
            survey.Openings.GlazedArea = PickerController.GetEnumValueBySchemaValue(WindowsPickers.WindowsAreas, details.Element(ns + "Glazed-Area")?.Value);
            survey.Openings.DoorCount = Convert.ToInt32(details.Element(ns + "Door-Count")?.Value);
            survey.Openings.InsulatedDoorCount = Convert.ToInt32(details.Element(ns + "Insulated-Door-Count")?.Value);
            survey.Openings.InsulatedUValue = Convert.ToDouble(details.Element(ns + "Insulated-Door-U-Value")?.Value);
            // The U-value, the solar transmittance and the data source below all come from the
            // first Windows-Transmission-Details element; if it is missing, the ?. chain gives
            // null, so the numbers become 0.
            survey.Openings.WindowsUValue = Convert.ToDouble((from arg0 in details.Descendants(ns + "Windows-Transmission-Details")
                                                              select arg0).FirstOrDefault()?.Element(ns + "U-Value")?.Value);
            survey.Openings.WindowSolarTransmittance = Convert.ToDouble((from arg0 in details.Descendants(ns + "Windows-Transmission-Details")
                                                                         select arg0).FirstOrDefault()?.Element(ns + "Solar-Transmittance")?.Value);
            survey.Openings.PercentDraughtProofed = Convert.ToInt32(details.Element(ns + "Percent-Draughtproofed")?.Value);
            survey.Openings.WindowDataSource = PickerController.GetEnumValueBySchemaValue(WindowsPickers.WindowsDataSources, (from arg0 in details.Descendants(ns + "Windows-Transmission-Details")
                                                                                               select arg0).FirstOrDefault()?.Element(ns + "Data-Source")?.Value);
            // The window list is emptied before it is rebuilt, so importing into a survey that
            // already has windows replaces them instead of adding to them.
            survey.Openings.ExtendedWindows.Clear();
            var sww = (from arg0 in details.Descendants(ns + "SAP-Windows").Descendants(ns + "SAP-Window")
                       select arg0).ToList();
            // Each SAP-Window becomes one active ExtendedWindows entry, in document order.
            foreach (var ew in sww)
            {
                // Window orientation uses the PV orientation picker, and the per-window U-value,
                // transmittance and data source come from that window's first
                // Window-Transmission-Details element, each 0 or a null lookup when absent.
                var newew = new Survey_Class.ExtendedWindows() { 
                    ActiveWindow = true, 
                    WindowArea = Convert.ToDouble(ew.Element(ns + "Window-Area")?.Value), 
                    WindowsLoc = PickerController.GetEnumValueBySchemaValue(WindowsPickers.WindowsLocations, ew.Element(ns + "Window-Location")?.Value), 
                    WindowMultipleGlazedType = PickerController.GetEnumValueBySchemaValue(WindowsPickers.GlazedTypes, ew.Element(ns + "Glazing-Type")?.Value), 
                    WindowType = PickerController.GetEnumValueBySchemaValue(WindowsPickers.WindowTypes, ew.Element(ns + "Window-Type")?.Value), 
                    WindowsOrientation = PickerController.GetEnumValueBySchemaValue(PVPickers.Orientations, ew.Element(ns + "Orientation")?.Value), 
                    WindowDataSource = PickerController.GetEnumValueBySchemaValue(WindowsPickers.WindowsDataSources, (from arg0 in ew.Descendants(ns + "Window-Transmission-Details")
                                                                    select arg0).FirstOrDefault()?.Element(ns + "Data-Source")?.Value), 
                    WindowsUValue = Convert.ToDouble((from arg0 in ew.Descendants(ns + "Window-Transmission-Details")
                                                      select arg0).FirstOrDefault()?.Element(ns + "U-Value")?.Value), 
                    WindowSolarTransmittance = Convert.ToDouble((from arg0 in ew.Descendants(ns + "Window-Transmission-Details")
                                                                 select arg0).FirstOrDefault()?.Element(ns + "Solar-Transmittance")?.Value), 
                    GlazingGap = PickerController.GetEnumValueBySchemaValue(WindowsPickers.GlazingGaps, ew.Element(ns + "Glazing-Gap")?.Value), 
                    PVCWindowFrames = ConvertYN(ew.Element(ns + "PVC-Frame")?.Value) };
                survey.Openings.ExtendedWindows.Add(newew);
            }
            // Room counts and lighting counts default to 0 when their elements are absent.
            survey.Age.MHabRooms = Convert.ToInt32(details.Element(ns + "Habitable-Room-Count")?.Value);
            survey.Age.MHeatHabRooms = Convert.ToInt32(details.Element(ns + "Heated-Room-Count")?.Value);
            survey.Age.DimType = PickerController.GetEnumValueBySchemaValue(DimensionsPickers.DimensionTypes, details.Element(ns + "Measurement-Type")?.Value);
            survey.Renewable.FixedLightingOutletsCount = Convert.ToInt32(details.Element(ns + "Fixed-Lighting-Outlets-Count")?.Value);
            survey.Renewable.LowEnergyFixedLightingOutlets = Convert.ToInt32(details.Element(ns + "Low-Energy-Fixed-Lighting-Outlets-Count")?.Value);
            survey.Renewable.LowEnergylightsPercent = Convert.ToInt32(details.Element(ns + "Low-Energy-Lighting")?.Value);
            survey.OtherDetails.VentType = PickerController.GetEnumValueBySchemaValue(VentilationsPickers.VentilationSystemTypes, details.Element(ns + "Mechanical-Ventilation")?.Value);
            // Mechanical ventilation is derived rather than read: any ventilation picker value
            // other than 0 counts as present.
            survey.OtherDetails.MechanicalVentilation = survey.OtherDetails.VentType != 0;
            survey.Conservatory.ConservatoryType = PickerController.GetEnumValueBySchemaValue(ConservatoryPickers.Conservatory_Types, details.Element(ns + "Conservatory-Type")?.Value);
            // Only "y" or "Y" sets the solar water flag here; GetSolarWater may still set it to
            // true later.
            survey.WaterHeating.SolarWater.Present = ConvertYN(details.Element(ns + "Solar-Water-Heating")?.Value);
        }
        
        /// <summary>
        /// Fills one extension from one SAP-Building-Part: walls, an optional alternative wall,
        /// roof, an optional room in roof, floor and its storeys.
        /// </summary>
        private static void GetExtension(XElement details, XNamespace ns, Extension_Class ext)
        {
            ext.PropAge = PickerController.GetEnumValueBySchemaValue(SurveyPickers.PropertyAges, details.Element(ns + "Construction-Age-Band")?.Value);
            ext.WallConstruction = PickerController.GetEnumValueBySchemaValue(WallsPickers.WallConstructionCodes, details.Element(ns + "Wall-Construction")?.Value);
            ext.WallInsulation = PickerController.GetEnumValueBySchemaValue(WallsPickers.WallInsulationCodes, details.Element(ns + "Wall-Insulation-Type")?.Value);
            ext.WallInsulationThickness = PickerController.GetEnumValueBySchemaValue(WallsPickers.WallInsulationThicknessCodes, details.Element(ns + "Wall-Insulation-Thickness")?.Value);
            ext.PartyWallConstruction = PickerController.GetEnumValueBySchemaValue(WallsPickers.PartyWallConstructionCodes, details.Element(ns + "Party-Wall-Construction")?.Value);
            ext.DryLining = ConvertYN(details.Element(ns + "Wall-Dry-Lined")?.Value);
            ext.WallThicknessMeasured = ConvertYN(details.Element(ns + "Wall-Thickness-Measured")?.Value);
            ext.WallThickness = Convert.ToDouble(details.Element(ns + "Wall-Thickness")?.Value);
            ext.WallUValue = Convert.ToDouble(details.Element(ns + "Wall-U-Value")?.Value);
            // A wall U-value counts as known only when it is above 0; a missing element converts
            // to 0 and so reads as unknown, while "1.7" gives 1.7 and true.
            ext.WallUValueKnown = ext.WallUValue > 0;
            XElement sawt = (from arg0 in details.Descendants(ns + "SAP-Alternative-Wall")
                             select arg0).FirstOrDefault();
            // The alternative wall is read only when its element exists; otherwise the Alt fields
            // keep whatever they held.
            if (sawt != null) GetAlternativeWall(sawt, ns, ext);
            ext.RoofConstruction = PickerController.GetEnumValueBySchemaValue(RoofsPickers.RoofConstructionCodes, details.Element(ns + "Roof-Construction")?.Value);
            ext.RoofInsulation = PickerController.GetEnumValueBySchemaValue(RoofsPickers.RoofInsulationCodes, details.Element(ns + "Roof-Insulation-Location")?.Value);
            // Roof insulation thickness is taken from the first of Roof-, Flat-Roof- or
            // Rafter-Insulation-Thickness that exists; if none exists, the field keeps its earlier
            // value.
            if (details.Element(ns + "Roof-Insulation-Thickness") != null) ext.RoofInsulationThickness = PickerController.GetEnumValueBySchemaValue(RoofsPickers.RoofInsulationThicknessCodes, details.Element(ns + "Roof-Insulation-Thickness")?.Value);
            else if (details.Element(ns + "Flat-Roof-Insulation-Thickness") != null) ext.RoofInsulationThickness = PickerController.GetEnumValueBySchemaValue(RoofsPickers.RoofInsulationThicknessCodes, details.Element(ns + "Flat-Roof-Insulation-Thickness")?.Value);
            else if (details.Element(ns + "Rafter-Insulation-Thickness") != null) ext.RoofInsulationThickness = PickerController.GetEnumValueBySchemaValue(RoofsPickers.RoofInsulationThicknessCodes, details.Element(ns + "Rafter-Insulation-Thickness")?.Value);
            ext.RoofUValue = Convert.ToDouble(details.Element(ns + "Roof-U-Value")?.Value);
            // As with walls, a roof U-value of 0 or a missing one marks the roof U-value as
            // unknown.
            ext.RoofUValueKnown = ext.RoofUValue > 0;
            XElement rrd = (from arg0 in details.Descendants(ns + "SAP-Room-In-Roof")
                            select arg0).FirstOrDefault();
            // Room-in-roof data is read only when a SAP-Room-In-Roof element exists under this
            // building part.
            if (rrd != null) GetRoofRoom(rrd, ns, ext);
            ext.LowestFloor = PickerController.GetEnumValueBySchemaValue(FloorsPickers.LowestFloorTypes, details.Element(ns + "Floor-Heat-Loss")?.Value);
            // Floor construction and floor insulation come from the first SAP-Floor-Dimension
            // element of the part.
            ext.FloorConstruction = PickerController.GetEnumValueBySchemaValue(FloorsPickers.FloorConstructionCodes, (from arg0 in details.Descendants(ns + "SAP-Floor-Dimension")
                                                                                                                     select arg0).FirstOrDefault().Element(ns + "Floor-Construction")?.Value);
            ext.FloorInsulation = PickerController.GetEnumValueBySchemaValue(FloorsPickers.FloorInsulationCodes, (from arg0 in details.Descendants(ns + "SAP-Floor-Dimension")
                                                                                                                  select arg0).FirstOrDefault().Element(ns + "Floor-Insulation")?.Value);
            ext.FloorInsulationThickness = PickerController.GetEnumValueBySchemaValue(FloorsPickers.FloorInsulationThicknessCodes, details.Element(ns + "Floor-Insulation-Thickness")?.Value);
            ext.FloorUValue = Convert.ToDouble(details.Element(ns + "Floor-U-Value")?.Value);
            // As with walls and roof, a floor U-value above 0 sets the known flag.
            ext.FloorUValueKnown = ext.FloorUValue > 0;
            var sfd = (from arg0 in details.Descendants(ns + "SAP-Floor-Dimension")
                       select arg0).ToList();
            // The storey count is set from the number of SAP-Floor-Dimension elements before the
            // loop, so storey i is filled from floor dimension i.
            SurveyFunctions.UpdateStoreys(ext, sfd.Count());
            if (sfd != null)
            {
                for (int i = 0; i <= ext.Storey.Count() - 1; i++)
                {
                    if (ext.Storey.Count() > i) GetFloorDims(sfd[i], ns, ext.Storey[i]);
                }
            }
        }
        
        /// <summary>
        /// Called only when a SAP-Alternative-Wall element exists, so it starts by marking the
        /// alternative wall as present.
        /// </summary>
        private static void GetAlternativeWall(XElement details, XNamespace ns, Extension_Class ext)
        {
            ext.AltPresent = true;
            ext.AltWallConstruction = PickerController.GetEnumValueBySchemaValue(WallsPickers.WallConstructionCodes, details.Element(ns + "Wall-Construction")?.Value);
            ext.AltWallInsulationType = PickerController.GetEnumValueBySchemaValue(WallsPickers.WallInsulationCodes, details.Element(ns + "Wall-Insulation-Type")?.Value);
            ext.AltWallInsulationThickness = PickerController.GetEnumValueBySchemaValue(WallsPickers.WallInsulationThicknessCodes, details.Element(ns + "Wall-Insulation-Thickness")?.Value);
            // Unlike the main wall, dry lining and shelter are stored here as 1 or 0; "Y" gives 1,
            // while "N" or a missing element gives 0.
            ext.AltWallDryLined = ConvertYN(details.Element(ns + "Wall-Dry-Lined")?.Value) ? 1 : 0;
            ext.AltWallThicknessMeasured = ConvertYN(details.Element(ns + "Wall-Thickness-Measured")?.Value);
            ext.AltWallThickness = Convert.ToDouble(details.Element(ns + "Wall-Thickness")?.Value);
            ext.AltWallUValue = Convert.ToDouble(details.Element(ns + "Wall-U-Value")?.Value);
            // The alternative wall U-value counts as known only when it is above 0.
            ext.AltWallUValueKnown = ext.AltWallUValue > 0;
            ext.AltWallArea = Convert.ToDouble(details.Element(ns + "Wall-Area")?.Value);
            ext.AltShelteredWall = ConvertYN(details.Element(ns + "Sheltered-Wall")?.Value) ? 1 : 0;
        }
        
        /// <summary>
        /// Called only when a SAP-Room-In-Roof element exists, so it starts by marking the room in
        /// roof as present.
        /// </summary>
        private static void GetRoofRoom(XElement details, XNamespace ns, Extension_Class ext)
        {
            ext.RoofRoom = true;
            ext.RoofRoomFloor_Area = Convert.ToDouble(details.Element(ns + "Floor-Area")?.Value);
            ext.RoofAge = PickerController.GetEnumValueBySchemaValue(SurveyPickers.PropertyAges, details.Element(ns + "Construction-Age-Band")?.Value);
            ext.RoomRoofConnected = ConvertYN(details.Element(ns + "Roof-Room-Connected")?.Value);
            var ins = details.Element(ns + "Insulation")?.Value;
            // Insulation codes "3", "4" and "5" all set the room-in-roof insulation to 3 and keep
            // the original code as the sloping-thickness value; so "4" gives insulation 3 plus the
            // slope thickness looked up from "4". Any other value, null included, goes through the
            // room-in-roof insulation picker.
            switch (ins)
            {
                
                case "3":
                case "4":
                case "5":
                    ext.RoofRoom_Insulation = 3;
                    ext.RoomRoofInsulationAtSlope = PickerController.GetEnumValueBySchemaValue(RoofsPickers.RoofRoomSlopingThicknessCodes, ins);
                    break;
                default:
                    ext.RoofRoom_Insulation = PickerController.GetEnumValueBySchemaValue(RoofsPickers.RoofRoomInsulationCodes, ins);
                    break;
            }
            ext.RoofRoom_Tickness = PickerController.GetEnumValueBySchemaValue(RoofsPickers.RoofInsulationThicknessCodes, details.Element(ns + "Roof-Insulation-Thickness")?.Value);
            XElement rrid = (from arg0 in details.Descendants(ns + "Room-In-Roof-Details")
                             select arg0).FirstOrDefault();
            // The detailed element switches the room into edit mode and fills two flat-ceiling,
            // two stud-wall, two slope and two gable-wall surfaces; any area or U-value missing
            // here becomes 0.
            if (rrid != null)
            {
                ext.RoofRoom_Edit = true;
                // Indexes 0 and 1 are written directly, so each of these four arrays has to hold
                // at least two entries already.
                ext.RoofRoom_FlatCeiling[0].Area = Convert.ToDouble(rrid.Element(ns + "Flat-Ceiling-Area-1")?.Value);
                ext.RoofRoom_FlatCeiling[0].U_Value = Convert.ToDouble(rrid.Element(ns + "Flat-Ceiling-U-Value-1")?.Value);
                ext.RoofRoom_FlatCeiling[1].Area = Convert.ToDouble(rrid.Element(ns + "Flat-Ceiling-Area-2")?.Value);
                ext.RoofRoom_FlatCeiling[1].U_Value = Convert.ToDouble(rrid.Element(ns + "Flat-Ceiling-U-Value-2")?.Value);
                ext.RoofRoom_StudWall[0].Area = Convert.ToDouble(rrid.Element(ns + "Stud-Wall-Area-1")?.Value);
                ext.RoofRoom_StudWall[0].U_Value = Convert.ToDouble(rrid.Element(ns + "Stud-Wall-U-Value-1")?.Value);
                ext.RoofRoom_StudWall[1].Area = Convert.ToDouble(rrid.Element(ns + "Stud-Wall-Area-2")?.Value);
                ext.RoofRoom_StudWall[1].U_Value = Convert.ToDouble(rrid.Element(ns + "Stud-Wall-U-Value-2")?.Value);
                ext.RoofRoom_Slope[0].Area = Convert.ToDouble(rrid.Element(ns + "Slope-Area-1")?.Value);
                ext.RoofRoom_Slope[0].U_Value = Convert.ToDouble(rrid.Element(ns + "Slope-U-Value-1")?.Value);
                ext.RoofRoom_Slope[1].Area = Convert.ToDouble(rrid.Element(ns + "Slope-Area-2")?.Value);
                ext.RoofRoom_Slope[1].U_Value = Convert.ToDouble(rrid.Element(ns + "Slope-U-Value-2")?.Value);
                ext.RoofRoom_GableWall[0].Area = Convert.ToDouble(rrid.Element(ns + "Gable-Wall-Area-1")?.Value);
                ext.RoofRoom_GableWall[0].U_Value = Convert.ToDouble(rrid.Element(ns + "Gable-Wall-U-Value-1")?.Value);
                ext.RoofRoom_GableWall[1].Area = Convert.ToDouble(rrid.Element(ns + "Gable-Wall-Area-2")?.Value);
                ext.RoofRoom_GableWall[1].U_Value = Convert.ToDouble(rrid.Element(ns + "Gable-Wall-U-Value-2")?.Value);
            }
        }
        
        /// <summary>
        /// Copies one floor dimension into a storey; any of the four measurements that is missing
        /// becomes 0.
        /// </summary>
        private static void GetFloorDims(XElement details, XNamespace ns, Extension_Class.Storey_Details storey)
        {
            storey.Area = Convert.ToDouble(details.Element(ns + "Total-Floor-Area")?.Value);
            storey.Height = Convert.ToDouble(details.Element(ns + "Room-Height")?.Value);
            storey.Perimeter = Convert.ToDouble(details.Element(ns + "Heat-Loss-Perimeter")?.Value);
            storey.PartyWall = Convert.ToDouble(details.Element(ns + "Party-Wall-Length")?.Value);
        }
        
        /// <summary>
        /// Called only when an integral conservatory element exists; room height is mapped as a
        /// code, not read as a number.
        /// </summary>
        private static void GetConservatory(XElement details, XNamespace ns, Survey_Class survey)
        {
            survey.Conservatory.DoubleGlazed = ConvertYN(details.Element(ns + "Double-Glazed")?.Value);
            survey.Conservatory.FloorArea = Convert.ToDouble(details.Element(ns + "Floor-Area")?.Value);
            survey.Conservatory.GlazedPerimeter = Convert.ToDouble(details.Element(ns + "Glazed-Perimeter")?.Value);
            survey.Conservatory.RoomHeight = PickerController.GetEnumValueBySchemaValue(ConservatoryPickers.RoomHeightCodes, details.Element(ns + "Room-Height")?.Value);
        }
        
        private static void GetFlat(XElement details, XNamespace ns, Survey_Class survey)
        {
            // TopStorey holds text, so the flag is stored as "True" or "False", from
            // bool.ToString.
            survey.Flat_Maisonette.TopStorey = ConvertYN(details.Element(ns + "Top-Storey")?.Value).ToString();
            survey.Flat_Maisonette.Level = PickerController.GetEnumValueBySchemaValue(FlatsPickers.FlatLevelTypes, details.Element(ns + "Level")?.Value);
            survey.Flat_Maisonette.FlatLocation = PickerController.GetEnumValueBySchemaValue(FlatsPickers.FlatLocationTypes, details.Element(ns + "Flat-Location")?.Value);
            survey.Flat_Maisonette.HeatLossCorridor = PickerController.GetEnumValueBySchemaValue(FlatsPickers.HeatLossCorridorTypes, details.Element(ns + "Heat-Loss-Corridor")?.Value);
            // A missing corridor length becomes 0.
            survey.Flat_Maisonette.UnHeatedCorridorLength = Convert.ToDouble(details.Element(ns + "Unheated-Corridor-Length")?.Value);
        }
        
        /// <summary>
        /// Called only when an Addendum element exists, which is enough to set the addendum flag.
        /// </summary>
        private static void GetAddenda(XElement details, XNamespace ns, Survey_Class survey)
        {
            survey.Addendums.Addendum = true;
            var ads = (from arg0 in details.Descendants(ns + "Addendum-Number")
                       select arg0).ToList();
            foreach (var adds in ads)
            {
                // Every Addendum-Number under the element is added as an integer to whatever
                // AddendumList already holds.
                survey.Addendums.AddendumList.Add(Convert.ToInt32(adds?.Value));
            }
            // Each addendum flag is true only for "y" or "Y".
            survey.Addendums.AddendumCavityFilled = ConvertYN(details.Element(ns + "Cavity-Fill-Recommended")?.Value);
            survey.Addendums.AddendumStoneWall = ConvertYN(details.Element(ns + "Stone-Walls")?.Value);
            survey.Addendums.AddendumSystemBuild = ConvertYN(details.Element(ns + "System-Build")?.Value);
            survey.Addendums.AddendumIssueAcess = ConvertYN(details.Element(ns + "Access-Issues")?.Value);
            survey.Addendums.AddendumHighExp = ConvertYN(details.Element(ns + "High-Exposure")?.Value);
            survey.Addendums.AddendumNarrowCavity = ConvertYN(details.Element(ns + "Narrow-Cavities")?.Value);
        }
        
        /// <summary>
        /// Copies the address lines, with Post-Town stored as the city; missing lines stay null.
        /// </summary>
        private static void GetAddress(XElement details, XNamespace ns, Survey_Class survey)
        {
            survey.General.AddressLine1 = details.Element(ns + "Address-Line-1")?.Value;
            survey.General.AddressLine2 = details.Element(ns + "Address-Line-2")?.Value;
            survey.General.City = details.Element(ns + "Post-Town")?.Value;
            survey.General.PostCode = details.Element(ns + "Postcode")?.Value;
        }
        
        /// <summary>
        /// Fills one heating system from one Main-Heating element; the system is marked present
        /// first and may be turned off below.
        /// </summary>
        private static void GetHeating(XElement details, XNamespace ns, Heating_Class heatingSystem)
        {
            heatingSystem.Present = true;
            // The schema stores the fraction as a proportion and the survey as a percentage: "0.6"
            // gives 60, and a missing fraction gives 0.
            heatingSystem.Fraction = Convert.ToDouble(details.Element(ns + "Main-Heating-Fraction")?.Value) * 100;
            heatingSystem.DataSource = PickerController.GetEnumValueBySchemaValue(HeatingPickers.HeatingDataSources, details.Element(ns + "Main-Heating-Data-Source")?.Value);
            heatingSystem.BoilerCode = Convert.ToInt32(details.Element(ns + "Main-Heating-Index-Number")?.Value);
            heatingSystem.SAPCode = Convert.ToInt32(details.Element(ns + "SAP-Main-Heating-Code")?.Value);
            // Some SAP heating codes are replaced by others before storage: 306 becomes 301, 307
            // becomes 302, 309 becomes 304, 201, 202 and 522 become 221, 203 becomes 223 and 204
            // becomes 224. Code 699 stays as it is but marks the system as not present. Any other
            // code is kept.
            switch (heatingSystem.SAPCode)
            {
                
                case 306:
                    heatingSystem.SAPCode = 301;
                    break;
                case 307:
                    heatingSystem.SAPCode = 302;
                    break;
                case 309:
                    heatingSystem.SAPCode = 304;
                    break;
                case 201:
                case 202:
                case 522:
                    heatingSystem.SAPCode = 221;
                    break;
                case 203:
                    heatingSystem.SAPCode = 223;
                    break;
                case 204:
                    heatingSystem.SAPCode = 224;
                    break;
                case 699:
                    heatingSystem.Present = false;
                    heatingSystem.SAPCode = 699;
                    break;
            }
            heatingSystem.ControlsCode = Convert.ToInt32(details.Element(ns + "Main-Heating-Control")?.Value);
            // Fuel goes through HeatingEnums.GetFuelFromSchema; a missing fuel type is passed in
            // as 0.
            heatingSystem.Fuel = (int)HeatingEnums.GetFuelFromSchema(Convert.ToInt32(details.Element(ns + "Main-Fuel-Type")?.Value));
            heatingSystem.EmitterType = PickerController.GetEnumValueBySchemaValue(HeatingPickers.HeatingEmitterTypes, details.Element(ns + "Heat-Emitter-Type")?.Value);
            var metype = Convert.ToInt32(details.Element(ns + "Main-Heating-Category")?.Value);
            // With data source 1 the secondary type comes from a product-table search on the
            // boiler index number; otherwise it follows the heating category, where 2 gives 0, 3
            // gives 1, 4 or 5 gives 4, and anything else, a missing category (0) included, gives
            // 2.
            if (heatingSystem.DataSource == 1)
            {
                heatingSystem.SecondaryType = GetSecondaryType(heatingSystem.BoilerCode.ToString());
            }
            else
            {
                switch (metype)
                {
                    
                    case 2:
                        heatingSystem.SecondaryType = 0;
                        break;
                    case 3:
                        heatingSystem.SecondaryType = 1;
                        break;
                    case 4:
                    case 5:
                        heatingSystem.SecondaryType = 4;
                        break;
                    default:
                        heatingSystem.SecondaryType = 2;
                        break;
                }
            }
            heatingSystem.BoilerFlueType = PickerController.GetEnumValueBySchemaValue(HeatingPickers.HeatingBoilerFlueTypes, details.Element(ns + "Boiler-Flue-Type")?.Value);
            heatingSystem.FanFluePresent = ConvertYN(details.Element(ns + "Fan-Flue-Present")?.Value);
            heatingSystem.PumpAge = PickerController.GetEnumValueBySchemaValue(HeatingPickers.PumpAges, details.Element(ns + "Central-Heating-Pump-Age")?.Value);
            heatingSystem.FlowTemp = PickerController.GetEnumValueBySchemaValue(HeatingPickers.FlowTemperatures, details.Element(ns + "Emitter-Temperature")?.Value);
            heatingSystem.MCSInstalled = ConvertYN(details.Element(ns + "MCS-Installed-Heat-Pump")?.Value);
            heatingSystem.ControlsIndexNumber= details.Element(ns + "Compensating-Controller-Index-Number")?.Value;
            heatingSystem.WeatherCompensatorIndexNumber= details.Element(ns + "TTZC-Index-Number")?.Value;
            // A weather compensator counts as present whenever the TTZC index number is not null,
            // empty or blank.
            heatingSystem.HasWeatherCompensator = !string.IsNullOrWhiteSpace(heatingSystem.WeatherCompensatorIndexNumber);
            heatingSystem.CommunityNetworkIndex = Convert.ToInt32(details.Element(ns +  "Community-Heat-Network-Index-Number")?.Value);
            // A community heat network index above 0 overrides the SAP code, the data source and
            // the boiler code with the network index. This runs after the code switch and the
            // secondary-type choice, so those used the values read from the XML.
            if (heatingSystem.CommunityNetworkIndex>0)
            {
                heatingSystem.SAPCode = 301;
                heatingSystem.DataSource = 2;
                heatingSystem.BoilerCode = heatingSystem.CommunityNetworkIndex;
            }
            heatingSystem.HasFGHRS = ConvertYN(details.Element(ns + "Has-FGHRS")?.Value);
            heatingSystem.FGHRSIndexNum = Convert.ToInt32(details.Element(ns + "FGHRS-Index-Number")?.Value);
            heatingSystem.FGHRPVPitch = PickerController.GetEnumValueBySchemaValue(PVPickers.PitchTypes, details.Element(ns + "FGHRS-PV-Pitch")?.Value);
            heatingSystem.FGHRPVOvershading = PickerController.GetEnumValueBySchemaValue(PVPickers.OvershadingTypes, details.Element(ns + "FGHRS-PV-Overshading")?.Value);
            heatingSystem.FGHRPVOrientation = PickerController.GetEnumValueBySchemaValue(PVPickers.Orientations, details.Element(ns + "FGHRS-PV-Orientation")?.Value);
            heatingSystem.FGHRPVPeakPower = Convert.ToDouble(details.Element(ns + "FGHRS-PV-Peak-Power")?.Value);
            // The FGHRS PV entry is included only when its peak power is above 0.
            heatingSystem.FGHRPVInclude = heatingSystem.FGHRPVPeakPower > 0;
            var shs = (from arg0 in details.Descendants(ns + "Storage-Heaters").Descendants(ns + "Storage-Heater")
                       select arg0).ToList();
            // Each Storage-Heater becomes one entry added to the system's existing StorageHeaters
            // list, with a missing heater count read as 0.
            foreach (var sh in shs)
            {
                var nsh = new Heating_Class.StorageHeater() {  
                    Index_Number = sh.Element(ns + "Index-Number")?.Value, 
                    Number_Of_Heaters = Convert.ToInt32(sh.Element(ns + "Number-Of-Heaters")?.Value) };
                heatingSystem.StorageHeaters.Add(nsh);
            }
        }
        
        /// <summary>
        /// Finds the product table that holds an index number and returns a secondary type for it.
        /// The code is first normalised by SEDBUKFull, then searched in this order: boilers by
        /// GCNumber give 0, heat pumps by ID give 13 when their emitter type is 4 and 4 otherwise,
        /// CHPs give 1, warm air units give 9 and solid-fuel boilers give 2. The first table that
        /// matches wins, so a code in both the heat pump and CHP tables gives a heat pump result; a
        /// code found nowhere gives -1.
        /// </summary>
        private static Int32 GetSecondaryType(string boilerCode)
        {
            boilerCode = Calculation.Functions.SEDBUKFull(boilerCode);
            var ssed = (from arg0 in PCDFData.PCDF.Instance.Boilers
                        where arg0.GCNumber == boilerCode
                        select arg0).FirstOrDefault();
            if (ssed != null) return 0;
            var hs = (from arg0 in PCDFData.PCDF.Instance.HeatPumps
                      where arg0.ID == boilerCode
                      select arg0).FirstOrDefault();
            if (hs != null)
            {
                if (hs.Emitter_Type == 4) return 13;
                else return 4;
            }
            var chp = (from arg0 in PCDFData.PCDF.Instance.CHPs
                       where arg0.ID == boilerCode
                       select arg0).FirstOrDefault();
            if (chp != null) return 1;
            var warm = (from arg0 in PCDFData.PCDF.Instance.WarmAirs
                        where arg0.ID == boilerCode
                        select arg0).FirstOrDefault();
            if (warm != null) return 9;
            var solid = (from arg0 in PCDFData.PCDF.Instance.Solid_Boilers
                         where arg0.ID == boilerCode
                         select arg0).FirstOrDefault();
            if (solid != null) return 2;
            return -1;
        }
        
        /// <summary>
        /// Reads water heating, cylinder, immersion, air conditioning and secondary heating values
        /// from the SAP-Heating element.
        /// </summary>
        private static void GetSAPHeating(XElement details, XNamespace ns, Survey_Class survey)
        {
            survey.WaterHeating.Code = Convert.ToInt32(details.Element(ns + "Water-Heating-Code")?.Value);
            survey.WaterHeating.Fuel = (int)HeatingEnums.GetFuelFromSchema(Convert.ToInt32(details.Element(ns + "Water-Heating-Fuel")?.Value));
            survey.WaterHeating.CylinderSize = PickerController.GetEnumValueBySchemaValue(WaterPickers.WaterCylinderSizes, details.Element(ns + "Cylinder-Size")?.Value);
            survey.WaterHeating.CylinderInsulationType = PickerController.GetEnumValueBySchemaValue(WaterPickers.WaterInsulationTypes, details.Element(ns + "Cylinder-Insulation-Type")?.Value);
            survey.WaterHeating.CylinderInsulationThickness = PickerController.GetEnumValueBySchemaValue(WaterPickers.WaterThicknesses, details.Element(ns + "Cylinder-Insulation-Thickness")?.Value);
            survey.WaterHeating.CylinderThermostat = ConvertYN(details.Element(ns + "Cylinder-Thermostat")?.Value);
            // A missing community hot-water network index becomes 0.
            survey.WaterHeating.CommunityNetworkIndexNumber = Convert.ToInt32(details.Element(ns + "Community-DHW-Network-Index-Number")?.Value);
            survey.WaterHeating.ImmersionHeatingType = PickerController.GetEnumValueBySchemaValue(WaterPickers.WaterImmersionHeatingTypes, details.Element(ns + "Immersion-Heating-Type")?.Value);
            survey.OtherDetails.SpaceCooling = ConvertYN(details.Element(ns + "Has-Fixed-Air-Conditioning")?.Value);
            survey.SecondaryHeating.Code = Convert.ToInt32(details.Element(ns + "Secondary-Heating-Type")?.Value);
            // Secondary heating counts as present only when its code is above 0, and
            // ConfirmNoSecondary is always set to the opposite, so a missing code gives Present
            // false and ConfirmNoSecondary true.
            survey.SecondaryHeating.Present = survey.SecondaryHeating.Code>0;
            survey.SecondaryHeating.Fuel = (int)HeatingEnums.GetFuelFromSchema(Convert.ToInt32(details.Element(ns + "Secondary-Fuel-Type")?.Value));
            survey.SecondaryHeating.ConfirmNoSecondary = !survey.SecondaryHeating.Present; 
        }
        
        /// <summary>
        /// Rebuilds the waste water heat recovery systems from the optional instantaneous and
        /// storage elements under SAP-Heating.
        /// </summary>
        private static void GetWWHRS(XElement details, XNamespace ns, Survey_Class survey)
        {
            XElement instw = (from arg0 in details.Descendants(ns + "Instantaneous-WWHRS")
                              select arg0).FirstOrDefault();
            // With no Instantaneous-WWHRS element, instw is null, the ?. chains give null and all
            // three room counts become 0.
            survey.WaterHeating.WWHRS.RoomsWithBathAndOrShower = Convert.ToInt32(instw?.Element(ns + "Rooms-With-Bath-And-Or-Shower")?.Value);
            survey.WaterHeating.WWHRS.RoomsWithMixedShowerNoBath = Convert.ToInt32(instw?.Element(ns + "Rooms-With-Mixer-Shower-No-Bath")?.Value);
            survey.WaterHeating.WWHRS.RoomsWithBathAndShower = Convert.ToInt32(instw?.Element(ns + "Rooms-With-Bath-And-Mixer-Shower")?.Value);
            // The system list is emptied first, so it ends up holding only the systems found in
            // this XML.
            survey.WaterHeating.WWHRS.System.Clear();
            var ind = Convert.ToInt32(instw?.Element(ns + "WWHRS-Index-Number1")?.Value);
            // An instantaneous system is recorded only when its first index number is above 0; the
            // second system is read only inside that branch, so a second index is ignored whenever
            // the first is missing or 0.
            if (ind > 0)
            {
                survey.WaterHeating.WWHRS.WWHRSType = 2;
                var sys = new Survey_Class.WaterHeating_Class.WWHRS_Class.System_Class() {
                    IndexNum = ind, 
                    MixedShowerWithSystemWithBath = Convert.ToInt32(instw.Element(ns + "Mixer-Showers-With-System1-With-Bath")?.Value), 
                    MixedShowerWithSystemWithoutBath = Convert.ToInt32(instw.Element(ns + "Mixer-Showers-With-System1-Without-Bath")?.Value) };
                survey.WaterHeating.WWHRS.System.Add(sys);
                var ind2 = Convert.ToInt32(instw.Element(ns + "WWHRS-Index-Number2")?.Value);
                if (ind2 > 0)
                {
                    var sys2 = new Survey_Class.WaterHeating_Class.WWHRS_Class.System_Class() {
                        IndexNum = ind2, 
                        MixedShowerWithSystemWithBath = Convert.ToInt32(instw.Element(ns + "Mixer-Showers-With-System2-With-Bath")?.Value), 
                        MixedShowerWithSystemWithoutBath = Convert.ToInt32(instw.Element(ns + "Mixer-Showers-With-System2-Without-Bath")?.Value) };
                    survey.WaterHeating.WWHRS.System.Add(sys2);
                }
            }
            XElement storeWHRS = (from arg0 in details.Descendants(ns + "Storage-WWHRS")
                                  select arg0).FirstOrDefault();
            // A storage system with an index above 0 sets the type to 1 and is added after any
            // instantaneous systems, so when both exist the list holds all of them and WWHRSType
            // ends as 1.
            if (storeWHRS != null)
            {
                ind = Convert.ToInt32(storeWHRS.Element(ns + "WWHRS-Index-Number")?.Value);
                if (ind > 0)
                {
                    survey.WaterHeating.WWHRS.WWHRSType = 1;
                    var sys = new Survey_Class.WaterHeating_Class.WWHRS_Class.System_Class() {
                        IndexNum = ind, 
                        StorageShowersAndBathsInUse = Convert.ToInt32(storeWHRS.Element(ns + "Showers-And-Baths-To-WWHRS")?.Value), 
                        StorageTotalShowers = Convert.ToInt32(storeWHRS.Element(ns + "Total-Showers-And-Baths")?.Value) };
                    survey.WaterHeating.WWHRS.System.Add(sys);
                    // Store volume is set only alongside a storage system with a valid index.
                    survey.WaterHeating.WWHRS.StorageVolume = Convert.ToInt32(storeWHRS.Element(ns + "WWHRS-Store-Volume")?.Value);
                }
            }
        }
        
        /// <summary>
        /// Called only when Solar-Water-Heating-Details exists, so solar water is marked present
        /// regardless of the flag GetGeneral read.
        /// </summary>
        private static void GetSolarWater(XElement details, XNamespace ns, Survey_Class survey)
        {
            survey.WaterHeating.SolarWater.Present = true;
            survey.WaterHeating.SolarWater.DataSource = PickerController.GetEnumValueBySchemaValue(HeatingPickers.CollectorDataSources, details.Element(ns + "Solar-Panel-Collector-Data-Source")?.Value);
            survey.WaterHeating.SolarWater.Orientation = PickerController.GetEnumValueBySchemaValue(PVPickers.Orientations, details.Element(ns + "Solar-Panel-Collector-Orientation")?.Value);
            survey.WaterHeating.SolarWater.Pitch = PickerController.GetEnumValueBySchemaValue(PVPickers.PitchTypes, details.Element(ns + "Solar-Panel-Collector-Pitch")?.Value);
            survey.WaterHeating.SolarWater.Overshading = PickerController.GetEnumValueBySchemaValue(PVPickers.OvershadingTypes, details.Element(ns + "Solar-Panel-Collector-Overshading")?.Value);
            survey.WaterHeating.SolarWater.WaterPump = PickerController.GetEnumValueBySchemaValue(SolarPickers.SolarWaterPumpTypes, details.Element(ns + "Solar-Water-Pump")?.Value);
            survey.WaterHeating.SolarWater.ShowerType = PickerController.GetEnumValueBySchemaValue(SolarPickers.ShowerTypes, details.Element(ns + "Shower-Types")?.Value);
            // Solar details count as given only when the pitch lookup returns a value above 0.
            survey.WaterHeating.SolarWater.Details = survey.WaterHeating.SolarWater.Pitch > 0;
            // The aperture area, collector type, efficiency and both loss coefficients all come
            // from the first Solar-Collector-Details element; if it is missing, each becomes 0.
            survey.WaterHeating.SolarWater.ApertureArea = Convert.ToDouble((from arg0 in details.Descendants(ns + "Solar-Collector-Details")
                                                                            select arg0).FirstOrDefault()?.Element(ns + "Aperture-Area")?.Value);
            survey.WaterHeating.SolarWater.CollectorType = Convert.ToInt32((from arg0 in details.Descendants(ns + "Solar-Collector-Details")
                                                                            select arg0).FirstOrDefault()?.Element(ns + "Collector-Type")?.Value);
            survey.WaterHeating.SolarWater.Efficiency = Convert.ToDouble((from arg0 in details.Descendants(ns + "Solar-Collector-Details")
                                                                          select arg0).FirstOrDefault()?.Element(ns + "Zero-Loss-Efficiency")?.Value);
            survey.WaterHeating.SolarWater.HeatLoss = Convert.ToDouble((from arg0 in details.Descendants(ns + "Solar-Collector-Details")
                                                                        select arg0).FirstOrDefault()?.Element(ns + "Linear-Heat-Loss-Coefficient")?.Value);
            survey.WaterHeating.SolarWater.SecondOrderHeatLoss = Convert.ToDouble((from arg0 in details.Descendants(ns + "Solar-Collector-Details")
                                                                                   select arg0).FirstOrDefault()?.Element(ns + "Second-Order-Heat-Loss-Coefficient")?.Value);
            // Collector details count as known only when the aperture area is above 0.
            survey.WaterHeating.SolarWater.CollectorDetailsKnown = survey.WaterHeating.SolarWater.ApertureArea > 0;
            survey.WaterHeating.SolarWater.StoreDetailsKnown = ConvertYN(details.Element(ns + "Store-Volume-Details-Known")?.Value);
            // Store values come from the first Solar-Volume-Details element; if it is missing, the
            // volumes become 0 and Combined becomes false.
            survey.WaterHeating.SolarWater.TotalStorevalue = Convert.ToInt32((from arg0 in details.Descendants(ns + "Solar-Volume-Details")
                                                                              select arg0).FirstOrDefault()?.Element(ns + "Total-Store-Volume")?.Value);
            survey.WaterHeating.SolarWater.StoreVolume = Convert.ToDouble((from arg0 in details.Descendants(ns + "Solar-Volume-Details")
                                                                           select arg0).FirstOrDefault()?.Element(ns + "Dedicated-Solar-Volume")?.Value);
            survey.WaterHeating.SolarWater.Combined = ConvertYN((from arg0 in details.Descendants(ns + "Solar-Volume-Details")
                                                                 select arg0).FirstOrDefault()?.Element(ns + "Combined-Cylinder")?.Value);
        }
        
        /// <summary>
        /// Rebuilds the PV arrays and sets the PV flags from them and from the roof-area
        /// percentage.
        /// </summary>
        private static void GetPV(XElement details, XNamespace ns, Survey_Class survey)
        {
            // A missing roof-area percentage becomes 0, and PV is then marked present only if at
            // least one array is read below.
            survey.Renewable.PVPercentRoofArea = Convert.ToInt32(details.Element(ns + "Photovoltaic-Supply")?.Value);
            survey.Renewable.PhotovoltaicSupplyPresent = survey.Renewable.PVPercentRoofArea>0;
            // The array list is emptied first, so only arrays from this XML remain.
            survey.Renewable.PVArray.Clear();
            var pvs = (from arg0 in details.Descendants(ns + "PV-Arrays").Descendants(ns + "PV-Array")
                       select arg0).ToList();
            foreach (var pv in pvs)
            {
                // sometimes there is bad info
                try
                {
                    var newpv = new Survey_Class.Renewable_Class.PVArray_Class() {
                        ConnectedTo = ConvertYN(pv.Element(ns + "PV-Connection")?.Value),
                        Orientation = PickerController.GetEnumValueBySchemaValue(PVPickers.Orientations, pv.Element(ns + "Orientation")?.Value),
                        Pitch = PickerController.GetEnumValueBySchemaValue(PVPickers.PitchTypes, pv.Element(ns + "Pitch")?.Value),
                        Overshading = PickerController.GetEnumValueBySchemaValue(PVPickers.OvershadingTypes, pv.Element(ns + "Overshading")?.Value),
                        PeakPower = Convert.ToDouble(pv.Element(ns + "Peak-Power")?.Value),
                        Present = true
                    };
                    survey.Renewable.PVArray.Add(newpv);
                }
                catch (Exception e)
                {
                    // The exception is only written to the console; nothing is rethrown, and the
                    // converted survey simply has one array fewer.
                    Console.WriteLine(e);
                    
                }

            }
            // The details flag and the PV count both come from the arrays actually added, not from
            // the number of PV-Array elements in the XML.
            survey.Renewable.PVDetails = survey.Renewable.PVArray.Count() > 0;
            survey.Renewable.NoofPvs = survey.Renewable.PVArray.Count();
            // PV counts as present when either the roof percentage is above 0 or at least one
            // array was read.
            if (!survey.Renewable.PhotovoltaicSupplyPresent) survey.Renewable.PhotovoltaicSupplyPresent = survey.Renewable.NoofPvs>0;
        }
        
        /// <summary>
        /// Reads meter type, mains gas and wind turbine data from the SAP-Energy-Source element.
        /// </summary>
        private static void GetTurbines(XElement details, XNamespace ns, Survey_Class survey)
        {
            survey.OtherDetails.MeterType = PickerController.GetEnumValueBySchemaValue(HeatingPickers.Meters, details.Element(ns + "Meter-Type")?.Value);
            survey.OtherDetails.MainGas = ConvertYN(details.Element(ns + "Mains-Gas")?.Value);
            survey.Renewable.WindTurbinesTerrainType = PickerController.GetEnumValueBySchemaValue(SurveyPickers.TerrainTypes, details.Element(ns + "Wind-Turbines-Terrain-Type")?.Value);
            survey.Renewable.WindTurbinesCount = Convert.ToInt32(details.Element(ns + "Wind-Turbines-Count")?.Value);
            // Present and Details are set by different tests: a count element of "0" gives Present
            // false but Details true, while a missing count element gives both false.
            survey.Renewable.WindTurbinePresent = survey.Renewable.WindTurbinesCount >0;
            survey.Renewable.WindTurbineDetails = details.Element(ns + "Wind-Turbines-Count") != null;
            // A missing hub height or rotor diameter becomes 0.
            survey.Renewable.WindTurbineHubHeight = Convert.ToDouble(details.Element(ns + "Hub-Height")?.Value);
            survey.Renewable.WindTurbineRotoDiameter = Convert.ToDouble(details.Element(ns + "Rotor-Diameter")?.Value);
        }
        
        /// <summary>
        /// Maps a schema yes/no value to a bool: only "y" or "Y" gives true, so "N", "yes", an
        /// empty string and null all give false.
        /// </summary>
        private static bool ConvertYN(string value)
        {
            if (string.IsNullOrWhiteSpace(value)) return false;
            return value.ToLower() == "y";
        }
        
        /// <summary>
        /// Turns a schema region code into a region name using a fixed table for codes "1" to "24".
        /// </summary>
        private static string GetRegionBySchemaValue(string value)
        {
            switch (value)
            {
                
                case "1":
                    return "Borders";
                case "2":
                    return "East Anglia";
                case "3":
                    return "East Pennines";
                case "4":
                    return "East Scotland";
                case "5":
                    return "Highland";
                case "6":
                    return "Midlands";
                case "7":
                    return "North East England";
                case "8":
                    return "North East Scotland";
                case "9":
                    return "North West England";
                case "10":
                    return "Northern Ireland";
                case "11":
                    return "Orkney";
                case "12":
                    return "Severn valley";
                case "13":
                    return "Shetland";
                case "14":
                    return "South East England";
                case "15":
                    return "South West England";
                case "16":
                    return "South England";
                case "17":
                    return "Thames valley";
                case "18":
                    return "Wales";
                case "19":
                    return "West Pennines";
                case "20":
                    return "West Scotland";
                case "21":
                    return "Western Isles";
                case "22":
                    return "Jersey";
                case "23":
                    return "Guernsey";
                case "24":
                    return "Isle of Man";
                // Any code not in the table, null included, gives "East Pennines", the same name
                // as code "3".
                default:
                    return "East Pennines";
            }
        }
    }
}
