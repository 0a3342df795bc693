/*
 * Turns an RdSAP survey serialized as XML into a filled Survey_Class and hands it to listeners
 * through the SurveyCompleted event. ConvertToSurvey parses the text and stores the RdSAP element
 * and both namespaces in static fields. FindSurveyType then checks the active session's open
 * surveys for the same RdSAP ID, and asks the service for the stored survey only when no open
 * survey matches. The service callback builds an empty survey shaped by the stored survey type,
 * CreateSurveyClass copies each XML section into it through the per-section reader methods, and
 * the event is raised. Every step reads the same static fields, so one conversion must reach its
 * callback before the next one starts.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Xml.Linq;

using RSAP.RdSAP;
using RSAP.Classes;
using RSAP.Services;

namespace RSAP.Converters
{
    /// <summary>
    /// All converter state lives in static fields shared by every caller. The methods pass the
    /// namespace and target objects as parameters, but the source element and the survey being
    /// built are always taken from those shared fields.
    /// </summary>
    public static class sts2ToSurvey
    {
        /// <summary>
        /// Namespace used only to find the RdSAP element. ConvertToSurvey overwrites it from the
        /// parsed document before reading it, so this initializer matters only until the first
        /// call.
        /// </summary>
        private static XNamespace root = "http://schemas.datacontract.org/2004/07/MelnemexServices";
        /// <summary>
        /// Namespace for every section and field element below RdSAP. It is replaced only when the
        /// RdSAP element has a d2p1 prefix in scope. Otherwise the value from this initializer, or
        /// from the previous conversion, stays in force.
        /// </summary>
        private static XNamespace d2p1 = "http://schemas.datacontract.org/2004/07/MelnemexServices";

        //Details from XEL that will build Survey Class
        private static XElement rdsapData;

        //Survey class created to hold the details:
        private static Survey_Class CreatedSurvey;
        /// <summary>
        /// Raised once per service reply, with the filled Survey_Class as sender and
        /// EventArgs.Empty as arguments, so handlers must cast sender to reach the survey. When the
        /// RdSAP ID already matches an open survey, no request is sent and the event is never
        /// raised for that call.
        /// </summary>
        public static event EventHandler SurveyCompleted;

        #region Public Voids
        
        /// <summary>
        /// Entry point for a conversion. The work finishes asynchronously, so this returns before
        /// any survey exists, and the result arrives only through SurveyCompleted.
        /// </summary>
        public static void ConvertToSurvey(string xmlData)
        {
            // XDocument.Parse throws XmlException on malformed text, and it does so before any
            // static field is changed.
            XDocument doc = XDocument.Parse(xmlData);

            // GetDefaultNamespace returns XNamespace.None rather than null when no default is
            // declared. This branch therefore always runs, and root becomes the empty namespace
            // for a document without an xmlns.
            if (doc.Root.GetDefaultNamespace() != null)
                root = doc.Root.GetDefaultNamespace();

            // Takes the first RdSAP element at any depth, in document order. When there is none,
            // rdsapData is null and the prefix lookup on the next statement throws
            // NullReferenceException.
            rdsapData = (from c in doc.Descendants(root + "RdSAP")
                         select c).FirstOrDefault();

            // GetNamespaceOfPrefix searches this element and its ancestors for a d2p1 declaration
            // and returns null when none is in scope, which leaves d2p1 unchanged.
            if (rdsapData.GetNamespaceOfPrefix("d2p1") != null)
                d2p1 = rdsapData.GetNamespaceOfPrefix("d2p1");
            
            // Must run after rdsapData and d2p1 are assigned, because the ID lookup reads them now
            // and CreateSurveyClass reads them again when the reply arrives.
            FindSurveyType(); 
        }

        /// <summary>
        /// Copies each section of rdsapData into CreatedSurvey. CreatedSurvey must already be
        /// constructed and rdsapData set, which the service callback arranges. A section missing
        /// from the XML leaves the constructor's values untouched. Age is read before Extensions
        /// because GetAge resizes the extension list that the extension loop walks.
        /// </summary>
        public static void CreateSurveyClass()
        {
            //Age
            var ageDetails = (from c in rdsapData.Descendants(d2p1 + "Age")
                              select c).FirstOrDefault();

            // GetAge calls SurveyFunctions.UpdateExtensions, which sets how many Extension_Class
            // entries CreatedSurvey holds when the loop below runs.
            if (ageDetails != null)
                GetAge(ageDetails, d2p1, CreatedSurvey);

            //Conservatory
            var ConservatoryDetails = (from c in rdsapData.Descendants(d2p1 + "Conservatory")
                                       select c).FirstOrDefault();

            // Like every single-section lookup here, Descendants searches all depths and
            // FirstOrDefault keeps the first match in document order, so only one Conservatory
            // element is ever read.
            if (ConservatoryDetails != null)
                GetConservatory(ConservatoryDetails, d2p1, CreatedSurvey);

            //Extensions
            var ExtensionsDetails = (from c in rdsapData.Descendants(d2p1 + "Extensions").Descendants(d2p1 + "Extension_Class")
                                     select c).ToList();

            // ToList never returns null, so this block always runs. An empty list leaves every
            // extension as constructed.
            if (ExtensionsDetails != null)
            {
                // Walks the survey's extensions, not the XML list, and pairs them by position.
                // Example: UpdateExtensions left 2 entries and the XML holds 3 Extension_Class
                // elements, so elements 0 and 1 are read and the third is ignored. With only 1
                // element, the second extension keeps its constructed values.
                for (int i = 0; i <= CreatedSurvey.Extensions.Count() - 1; i++)
                {
                    // Stops indexing past the end of the XML list when the survey holds more
                    // extensions than the XML provides.
                    if (ExtensionsDetails.Count() > i)
                        GetExtension(ExtensionsDetails[i], d2p1, CreatedSurvey.Extensions[i]);
                }
            }

            //Flat_Maisonette
            var Flat_Maisonette = (from c in rdsapData.Descendants(d2p1 + "Flat_Maisonette")
                                   select c).FirstOrDefault();

            if (Flat_Maisonette != null)
                GetFlat(Flat_Maisonette, d2p1, CreatedSurvey);

            //General
            var GeneralDetails = (from c in rdsapData.Descendants(d2p1 + "General")
                                  select c).FirstOrDefault();

            // GetGeneral overwrites General.RdSapID and General.ErrorsFound with the XML values,
            // replacing whatever the constructor set.
            if (GeneralDetails != null)
                GetGeneral(GeneralDetails, d2p1, CreatedSurvey);

            //Info
            var InfoDetails = (from c in rdsapData.Descendants(d2p1 + "Info")
                               select c).FirstOrDefault();

            // GetInfo writes Info.SurveyType from the XML after the survey has already been shaped
            // from the stored survey's type. The field then reflects the XML, while the structure
            // reflects the type used for construction.
            if (InfoDetails != null)
                GetInfo(InfoDetails, d2p1, CreatedSurvey);

            //Heating
            var HeatingDetails = (from c in rdsapData.Descendants(d2p1 + "MainHeating").Descendants(d2p1 + "Heating_Class")
                                  select c).ToList();
            // Always true, since ToList never yields null; an empty list skips the loop.
            if (HeatingDetails != null)
            {
                // Unlike the extension loop, this walks the XML list and fills only heating
                // systems that already exist. MainHeating is never resized, so with 3
                // Heating_Class elements and 2 systems, the third element is dropped.
                for (int i = 0; i <= HeatingDetails.Count() - 1; i++)
                {
                    if(CreatedSurvey.MainHeating.Count()> i)
                        GetHeating(HeatingDetails[i], d2p1, CreatedSurvey.MainHeating[i]);
                }
            }
       

            //Openings
            var OpeningsDetails = (from c in rdsapData.Descendants(d2p1 + "Openings")
                                   select c).FirstOrDefault();

            // GetOpenings appends extended windows to the list the constructor created instead of
            // replacing it.
            if (OpeningsDetails != null)
                GetOpenings(OpeningsDetails, d2p1, CreatedSurvey);

            //OtherDetails
            var OtherDetails = (from c in rdsapData.Descendants(d2p1 + "OtherDetails")
                                select c).FirstOrDefault();

            if (OtherDetails != null)
                GetOtherDetails(OtherDetails, d2p1, CreatedSurvey);

            //Renewables
            var RenewablesDetails = (from c in rdsapData.Descendants(d2p1 + "Renewable")
                                     select c).FirstOrDefault();

            // Searches for the singular name Renewable, and only the first occurrence is read.
            if (RenewablesDetails != null)
                GetRenewable(RenewablesDetails, d2p1, CreatedSurvey);

            //Secondary Heating
            var SecondaryHeatingDeatils = (from c in rdsapData.Descendants(d2p1 + "SecondaryHeating")
                                           select c).FirstOrDefault();

            if (SecondaryHeatingDeatils != null)
                GetSecondaryHeating(SecondaryHeatingDeatils, d2p1, CreatedSurvey);

            //Water Heating
            var WaterHeatingDetails = (from c in rdsapData.Descendants(d2p1 + "WaterHeating")
                                       select c).FirstOrDefault();

            // GetWater also reads the nested SolarWater and WWHRS sections, which is why neither
            // has a lookup of its own here.
            if (WaterHeatingDetails != null)
                GetWater(WaterHeatingDetails, d2p1, CreatedSurvey);
        }

        #endregion
        #region STS Reading
        /// <summary>
        /// Decides whether a service request is needed. When a survey already open in the active
        /// session has the same RdSAP ID, the conversion ends here with no callback and no event.
        /// </summary>
        private static void FindSurveyType()
        {
            // Reads only the direct RdSAPID child. When that child is missing, Convert.ToString
            // returns null, which never equals any ID's text, so the service is then asked with a
            // null ID.
            string rdSAPID = Convert.ToString(rdsapData.Element(d2p1 + "RdSAPID")?.Value);

            // Reads the live list held by the LocalData singleton. LocalUserDetails and
            // ActiveSession must both be set, or this line throws.
            List<RdSAP.Survey_Class> current = LocalData.Instance.LocalUserDetails.ActiveSession.OpenSurveys;

            // Compares as text because the XML value is a string and RdSapID is converted with
            // ToString. Example: an XML value of "0042" does not match an open survey whose
            // RdSapID is 42, since 42.ToString() gives "42".
            RdSAP.Survey_Class matchingSurvey = current.Where(b => b.General.RdSapID.ToString() == rdSAPID).FirstOrDefault();

            if (matchingSurvey == null)
            {

                // Removing the handler before adding it keeps exactly one subscription. Without
                // this, repeated conversions would run the callback several times for each reply.
                // Removing a handler that was never added has no effect.
                MelnemexService.Instance.ServiceClient.Get_Survey_DetailsCompleted -= ServiceClient_Get_Survey_DetailsCompleted;
                MelnemexService.Instance.ServiceClient.Get_Survey_DetailsCompleted += ServiceClient_Get_Survey_DetailsCompleted;
                // Returns at once, and the reply is delivered later to the handler above. By then
                // the handler reads whatever rdsapData and d2p1 hold at that moment.
                MelnemexService.Instance.ServiceClient.Get_Survey_DetailsAsync(rdSAPID, MelnemexService.Instance.ServiceSecurity);
            }
        }

        /// <summary>
        /// Runs when the service replies, possibly long after ConvertToSurvey returned. It builds a
        /// fresh survey, fills it from the stored XML, and raises SurveyCompleted.
        /// </summary>
        private static void ServiceClient_Get_Survey_DetailsCompleted(object sender, Get_Survey_DetailsCompletedEventArgs e)
        {
            // A reply counts as usable only when there is no error and the server's
            // General.ErrorsFound is null or empty. Because of the short-circuit, e.Result is read
            // only when e.Error is null, and the null-conditional chain covers a missing Result or
            // General.
            var savedSurvey = e.Error == null && string.IsNullOrEmpty(e.Result?.General?.ErrorsFound) ? e.Result : null;

            // Only the survey type is taken from the stored survey; every field value comes from
            // the XML afterwards. Without a usable reply, the parameterless constructor supplies
            // the default shape.
            CreatedSurvey = savedSurvey != null ? SurveyFunctions.SurveyConstructor(savedSurvey.Info.SurveyType) : SurveyFunctions.SurveyConstructor();

            // Relies on rdsapData and d2p1 still holding the document passed to ConvertToSurvey.
            CreateSurveyClass();

            // The survey travels as the event's sender, and the null-conditional call skips
            // raising the event when nobody is subscribed.
            SurveyCompleted?.Invoke(CreatedSurvey, EventArgs.Empty);
        }

        /// <summary>
        /// Fills the Age section and then resizes the extension list, which CreateSurveyClass
        /// relies on before it reads any extension.
        /// </summary>
        private static void GetAge(XElement details, XNamespace ns, Survey_Class survey)
        {
            // A missing element yields null, and Convert.ToInt32(null) gives 0. An element that is
            // present but empty yields "", and Convert.ToInt32("") throws FormatException. This
            // holds for every numeric read in this class.
            survey.Age.DimType = Convert.ToInt32(details.Element(ns + "DimType")?.Value);
            survey.Age.MHabRooms = Convert.ToInt32(details.Element(ns + "MHabRooms")?.Value);
            survey.Age.MHeatHabRooms = Convert.ToInt32(details.Element(ns + "MHeatHabRooms")?.Value);

            // A missing NumberOfExtension yields 0, which is passed to UpdateExtensions unchanged.
            // Text with a decimal part, such as "2.0", throws FormatException.
            int noOfExtns = Convert.ToInt32(details.Element(ns + "NumberOfExtension")?.Value);

            //Set the correct number of extensions in the survey
            SurveyFunctions.UpdateExtensions(survey, noOfExtns);

        }

        /// <summary>
        /// FloorArea, GlazedPerimeter and RoomHeight are read as Int32, so text such as "12.5"
        /// throws FormatException instead of being rounded.
        /// </summary>
        private static void GetConservatory(XElement details, XNamespace ns, Survey_Class survey)
        {
            survey.Conservatory.ConservatoryType = Convert.ToInt32(details.Element(ns + "ConservatoryType")?.Value);
            // Convert.ToBoolean accepts only "true" or "false" text, ignoring case and surrounding
            // white space, and turns a missing element into false. Text such as "1" or "0" throws
            // FormatException, in every boolean read here.
            survey.Conservatory.DoubleGlazed = Convert.ToBoolean(details.Element(ns + "DoubleGlazed")?.Value);
            survey.Conservatory.FloorArea = Convert.ToInt32(details.Element(ns + "FloorArea")?.Value);
            survey.Conservatory.GlazedPerimeter = Convert.ToInt32(details.Element(ns + "GlazedPerimeter")?.Value);
            survey.Conservatory.RoomHeight = Convert.ToInt32(details.Element(ns + "RoomHeight")?.Value);
        }

        /// <summary>
        /// Fills one extension in three steps: it sizes the storeys, copies every scalar field, and
        /// rebuilds the four roof-room lists, each from its own XML container.
        /// </summary>
        private static void GetExtension(XElement details, XNamespace ns, Extension_Class extension)
        {
            //Set the correct number of storeys in the survey
            int noOfStories = Convert.ToInt32(details.Element(ns + "Storeys")?.Value);
            // Must precede the storey loop, which walks extension.Storey and so depends on the
            // count set here.
            SurveyFunctions.UpdateStoreys(extension, noOfStories);

            //Storeys
            var story = (from c in details.Descendants(ns + "Storey").Descendants(ns + "Extension_Class.Storey_Details")
                         select c).ToList();

            if (story != null)
            {
                // Pairs storeys with XML elements by position, the same way extensions are paired.
                // Example: Storeys is 2 and there are three Storey_Details elements, so only the
                // first two are read.
                for (int i = 0; i <= extension.Storey.Count - 1; i++)
                {
                    if (story.Count() > i)
                        GetStoreys(story[i], ns, extension.Storey[i]);
                }
            }
            // Each missing element in the scalar fields below becomes 0 or false. Double values
            // such as FloorUValue are parsed with the current culture, so whether "0.25" reads
            // correctly depends on the decimal separator in force.
            extension.PropAge = Convert.ToInt32(details.Element(ns + "PropAge")?.Value);
            extension.RoofAge = Convert.ToInt32(details.Element(ns + "RoofAge")?.Value);

            extension.RoofRoom = Convert.ToBoolean(details.Element(ns + "RoofRoom")?.Value);
            extension.LowestFloor = Convert.ToInt32(details.Element(ns + "LowestFloor")?.Value);
            extension.FloorConstruction = Convert.ToInt32(details.Element(ns + "FloorConstruction")?.Value);
            extension.FloorInsulation = Convert.ToInt32(details.Element(ns + "FloorInsulation")?.Value);
            extension.FloorInsulationThickness = Convert.ToInt32(details.Element(ns + "FloorInsulationThickness")?.Value);
            extension.FloorUValueKnown = Convert.ToBoolean(details.Element(ns + "FloorUValueKnown")?.Value);
            extension.FloorUValue = Convert.ToDouble(details.Element(ns + "FloorUValue")?.Value);

            extension.WallConstruction = Convert.ToInt32(details.Element(ns + "WallConstruction")?.Value);
            extension.WallInsulation = Convert.ToInt32(details.Element(ns + "WallInsulation")?.Value);
            extension.DryLining = Convert.ToBoolean(details.Element(ns + "DryLining")?.Value);
            extension.WallThickness = Convert.ToDouble(details.Element(ns + "WallThickness")?.Value);
            extension.WallThicknessMeasured = Convert.ToBoolean(details.Element(ns + "WallThicknessMeasured")?.Value);
            extension.WallInsulationThickness = Convert.ToInt32(details.Element(ns + "WallInsulationThickness")?.Value);
            extension.WallUValueKnown = Convert.ToBoolean(details.Element(ns + "WallUValueKnown")?.Value);
            extension.WallUValue = Convert.ToDouble(details.Element(ns + "WallUValue")?.Value);

            extension.AltPresent = Convert.ToBoolean(details.Element(ns + "AltPresent")?.Value);
            extension.AltWallConstruction = Convert.ToInt32(details.Element(ns + "AltWallConstruction")?.Value);
            extension.AltWallInsulationType = Convert.ToInt32(details.Element(ns + "AltWallInsulationType")?.Value);
            extension.AltWallArea = Convert.ToDouble(details.Element(ns + "AltWallArea")?.Value);
            extension.AltWallThickness = Convert.ToDouble(details.Element(ns + "AltWallThickness")?.Value);
            extension.AltWallThicknessMeasured = Convert.ToBoolean(details.Element(ns + "AltWallThicknessMeasured")?.Value);
            extension.AltWallUValue = Convert.ToDouble(details.Element(ns + "AltWallUValue")?.Value);
            extension.AltWallInsulationThickness = Convert.ToInt32(details.Element(ns + "AltWallInsulationThickness")?.Value);
            // AltWallDryLined and AltShelteredWall are integers here, while DryLining is a
            // boolean, so their XML text must be numeric.
            extension.AltWallDryLined = Convert.ToInt32(details.Element(ns + "AltWallDryLined")?.Value);
            extension.AltShelteredWall = Convert.ToInt32(details.Element(ns + "AltShelteredWall")?.Value);
            extension.AltWallUValueKnown = Convert.ToBoolean(details.Element(ns + "AltWallUValueKnown")?.Value);
            extension.PartyWallConstruction = Convert.ToInt32(details.Element(ns + "PartyWallConstruction")?.Value);

            extension.RoofConstruction = Convert.ToInt32(details.Element(ns + "RoofConstruction")?.Value);
            extension.RoofInsulationThickness = Convert.ToInt32(details.Element(ns + "RoofInsulationThickness")?.Value);
            extension.RoofInsulation = Convert.ToInt32(details.Element(ns + "RoofInsulation")?.Value);
            extension.RafterInsulationThickness = Convert.ToInt32(details.Element(ns + "RafterInsulationThickness")?.Value);
            extension.FlatRoofInsulationThickness = Convert.ToInt32(details.Element(ns + "FlatRoofInsulationThickness")?.Value);
            extension.RoofUValueKnown = Convert.ToBoolean(details.Element(ns + "RoofUValueKnown")?.Value);
            extension.RoofUValue = Convert.ToDouble(details.Element(ns + "RoofUValue")?.Value);

            extension.RoofRoomFloor_Area = Convert.ToDouble(details.Element(ns + "RoofRoomFloor_Area")?.Value);
            extension.RoofRoom_Insulation = Convert.ToInt32(details.Element(ns + "RoofRoom_Insulation")?.Value);
            extension.RoofRoom_Tickness = Convert.ToInt32(details.Element(ns + "RoofRoom_Tickness")?.Value);
            extension.RoofRoom_Edit = Convert.ToBoolean(details.Element(ns + "RoofRoom_Edit")?.Value);
            extension.RoomRoofConnected = Convert.ToBoolean(details.Element(ns + "RoomRoofConnected")?.Value);
            extension.RoomRoofInsulationAtSlope = Convert.ToInt32(details.Element(ns + "RoomRoofInsulationAtSlope")?.Value);
            
            // Descendants matches Roof_Area elements at any depth under RoofRoom_FlatCeiling.
            var RoofRoom_FlatCeiling = (from c in details.Descendants(ns + "RoofRoom_FlatCeiling").Descendants(ns + "Extension_Class.Roof_Area")
                                        select c).ToList();

            if (RoofRoom_FlatCeiling != null)
            {
                // Clearing first makes the list's count match the XML exactly. Example: three
                // Roof_Area elements give three entries, and a missing or empty container leaves
                // the list empty.
                extension.RoofRoom_FlatCeiling.Clear();
                //RoofRoom Detail
                foreach (XElement details_RoofRoom in RoofRoom_FlatCeiling)
                {
                    // A new Roof_Area is created for each element, so entries never share an
                    // instance.
                    var roofRoom = new Extension_Class.Roof_Area();
                    GetRoofRoomPart(details_RoofRoom, ns, roofRoom);
                    extension.RoofRoom_FlatCeiling.Add(roofRoom);
                }
            }
            //StudWall
            var RoofRoom_StudWall = (from c in details.Descendants(ns + "RoofRoom_StudWall").Descendants(ns + "Extension_Class.Roof_Area")
                                     select c).ToList();

            if (RoofRoom_StudWall != null)
            {
                // The list is cleared and rebuilt the same way as the flat ceiling list, so its
                // length comes from the XML alone.
                extension.RoofRoom_StudWall.Clear();
                //RoofRoom Detail
                foreach (XElement details_RoofRoom in RoofRoom_StudWall)
                {
                    var roofRoom = new Extension_Class.Roof_Area();
                    GetRoofRoomPart(details_RoofRoom, ns, roofRoom);
                    extension.RoofRoom_StudWall.Add(roofRoom);
                }
            }
            //Roof Slope
            var RoofRoom_Slope = (from c in details.Descendants(ns + "RoofRoom_Slope").Descendants(ns + "Extension_Class.Roof_Area")
                                  select c).ToList();

            if (RoofRoom_Slope != null)
            {
                // The list is cleared and rebuilt, with one new Roof_Area per
                // Extension_Class.Roof_Area element under RoofRoom_Slope.
                extension.RoofRoom_Slope.Clear();
                //RoofRoom Detail
                foreach (XElement details_RoofRoom in RoofRoom_Slope)
                {
                    var roofRoom = new Extension_Class.Roof_Area();
                    GetRoofRoomPart(details_RoofRoom, ns, roofRoom);
                    extension.RoofRoom_Slope.Add(roofRoom);
                }
            }
            //gable wall
            var RoofRoom_GableWall = (from c in details.Descendants(ns + "RoofRoom_GableWall").Descendants(ns + "Extension_Class.Roof_Area")
                                      select c).ToList();

            if (RoofRoom_GableWall != null)
            {
                // The list is cleared and rebuilt, so gable wall entries from the constructor
                // never survive.
                extension.RoofRoom_GableWall.Clear();
                //Gable Detail
                foreach (XElement details_RoofRoom in RoofRoom_GableWall)
                {
                    var roofRoom = new Extension_Class.Roof_Area();
                    GetRoofRoomPart(details_RoofRoom, ns, roofRoom);
                    extension.RoofRoom_GableWall.Add(roofRoom);
                }
            }
        }

        /// <summary>
        /// All four storey measurements are Doubles, and each missing one becomes 0.
        /// </summary>
        private static void GetStoreys(XElement details, XNamespace ns, Extension_Class.Storey_Details story)
        {
            story.Area = Convert.ToDouble(details.Element(ns + "Area")?.Value);
            story.Height = Convert.ToDouble(details.Element(ns + "Height")?.Value);
            story.Perimeter = Convert.ToDouble(details.Element(ns + "Perimeter")?.Value);
            story.PartyWall = Convert.ToDouble(details.Element(ns + "PartyWall")?.Value);
        }

        /// <summary>
        /// Shared by all four roof-room lists; each part carries only an area and a U-value.
        /// </summary>
        private static void GetRoofRoomPart(XElement details, XNamespace ns, Extension_Class.Roof_Area roofRoomPart)
        {
            roofRoomPart.Area = Convert.ToDouble(details.Element(ns + "Area")?.Value);
            roofRoomPart.U_Value = Convert.ToDouble(details.Element(ns + "U_Value")?.Value);
        }

        /// <summary>
        /// TopStorey is kept as a string and stays null when missing, since Convert.ToString
        /// returns a null string unchanged. The other fields fall back to 0.
        /// </summary>
        private static void GetFlat(XElement details, XNamespace ns, Survey_Class survey)
        {
            survey.Flat_Maisonette.HeatLossCorridor = Convert.ToInt32(details.Element(ns + "HeatLossCorridor")?.Value);
            survey.Flat_Maisonette.UnHeatedCorridorLength = Convert.ToDouble(details.Element(ns + "UnHeatedCorridorLength")?.Value);
            survey.Flat_Maisonette.Level = Convert.ToInt32(details.Element(ns + "Level")?.Value);
            survey.Flat_Maisonette.FlatLocation = Convert.ToInt32(details.Element(ns + "FlatLocation")?.Value);
            survey.Flat_Maisonette.TopStorey = Convert.ToString(details.Element(ns + "TopStorey")?.Value);
        }

        /// <summary>
        /// String fields stay null when their element is missing, while numeric and boolean fields
        /// fall back to 0 and false.
        /// </summary>
        private static void GetGeneral(XElement details, XNamespace ns, Survey_Class survey)
        {
            survey.General.InspectionDate = Convert.ToString(details.Element(ns + "InspectionDate")?.Value);
            survey.General.PropertyType1 = Convert.ToInt32(details.Element(ns + "PropertyType1")?.Value);
            survey.General.PropertyType2 = Convert.ToInt32(details.Element(ns + "PropertyType2")?.Value);
            survey.General.Transaction = Convert.ToInt32(details.Element(ns + "Transaction")?.Value);
            survey.General.Tenure = Convert.ToInt32(details.Element(ns + "Tenure")?.Value);
            survey.General.Country = Convert.ToInt32(details.Element(ns + "Country")?.Value);
            survey.General.AddressLine1 = Convert.ToString(details.Element(ns + "AddressLine1")?.Value);
            survey.General.AddressLine2 = Convert.ToString(details.Element(ns + "AddressLine2")?.Value);
            survey.General.AddressLine3 = Convert.ToString(details.Element(ns + "AddressLine3")?.Value);
            survey.General.City = Convert.ToString(details.Element(ns + "City")?.Value);
            survey.General.PostCode = Convert.ToString(details.Element(ns + "PostCode")?.Value);
            survey.General.UPRN = Convert.ToString(details.Element(ns + "UPRN")?.Value);
            survey.General.RRN = Convert.ToString(details.Element(ns + "RRN")?.Value);
            survey.General.RdSapID = Convert.ToInt32(details.Element(ns + "RdSapID")?.Value);
            survey.General.EPCLanguage = Convert.ToInt32(details.Element(ns + "EPCLanguage")?.Value);
            survey.General.CustomerReference1 = Convert.ToString(details.Element(ns + "CustomerReference1")?.Value);
            survey.General.CustomerReference2 = Convert.ToString(details.Element(ns + "CustomerReference2")?.Value);
            survey.General.CustomerReference3 = Convert.ToString(details.Element(ns + "CustomerReference3")?.Value);
            survey.General.MultipleCertification = Convert.ToBoolean(details.Element(ns + "MultipleCertification")?.Value);
            survey.General.FirePlacesCount = Convert.ToInt32(details.Element(ns + "FirePlacesCount")?.Value);
            survey.General.RPD = Convert.ToInt32(details.Element(ns + "RPD")?.Value);
            survey.General.Region = Convert.ToString(details.Element(ns + "Region")?.Value);
            survey.General.NoHeating = Convert.ToBoolean(details.Element(ns + "NoHeating")?.Value);
            // A missing LastUPdated gives DateTime.MinValue. Present text is parsed with the
            // current culture, and text it cannot read throws FormatException.
            survey.General.LastUPdated = Convert.ToDateTime(details.Element(ns + "LastUPdated")?.Value);
            survey.General.ClientEmail = Convert.ToString(details.Element(ns + "ClientEmail")?.Value);
            survey.General.ErrorsFound = Convert.ToString(details.Element(ns + "ErrorsFound")?.Value);
            survey.General.Revison = Convert.ToInt32(details.Element(ns + "Revison")?.Value);
        }

        /// <summary>
        /// Copies the Info section's account, software and date fields; the three dates follow the
        /// same missing-gives-MinValue rule as LastUPdated.
        /// </summary>
        private static void GetInfo(XElement details, XNamespace ns, Survey_Class survey)
        {
            survey.Info.FirstName = Convert.ToString(details.Element(ns + "FirstName")?.Value);
            survey.Info.SecondName = Convert.ToString(details.Element(ns + "SecondName")?.Value);
            survey.Info.Email = Convert.ToString(details.Element(ns + "Email")?.Value);
            survey.Info.UserID = Convert.ToInt32(details.Element(ns + "UserID")?.Value);
            survey.Info.UserName = Convert.ToString(details.Element(ns + "UserName")?.Value);
            survey.Info.Password = Convert.ToString(details.Element(ns + "Password")?.Value);

            survey.Info.Assessment = Convert.ToString(details.Element(ns + "Assessment")?.Value);
            survey.Info.Softwaretype = Convert.ToString(details.Element(ns + "Softwaretype")?.Value);
            survey.Info.Cloning = Convert.ToBoolean(details.Element(ns + "Cloning")?.Value);
            survey.Info.CloningType = Convert.ToString(details.Element(ns + "CloningType")?.Value);
            survey.Info.CloningReference = Convert.ToString(details.Element(ns + "CloningReference")?.Value);
            survey.Info.SoftwareVersion = Convert.ToString(details.Element(ns + "SoftwareVersion")?.Value);
            survey.Info.SAPVersion = Convert.ToString(details.Element(ns + "SAPVersion")?.Value);
            survey.Info.BEDFRevisionNumber = Convert.ToString(details.Element(ns + "BEDFRevisionNumber")?.Value);
            survey.Info.Schemaversion = Convert.ToString(details.Element(ns + "Schemaversion")?.Value);
            survey.Info.ExternalDefRevisionNo = Convert.ToString(details.Element(ns + "ExternalDefRevisionNo")?.Value);
            survey.Info.CountryCode = Convert.ToInt32(details.Element(ns + "CountryCode")?.Value);
            survey.Info.RegistrationDate = Convert.ToDateTime(details.Element(ns + "RegistrationDate")?.Value);
            survey.Info.CompletionDate = Convert.ToDateTime(details.Element(ns + "CompletionDate")?.Value);
            survey.Info.InspectionDate = Convert.ToDateTime(details.Element(ns + "InspectionDate")?.Value);
            survey.Info.Success = Convert.ToInt32(details.Element(ns + "Success")?.Value);
            // This is the XML's survey type, written after construction; the structure was built
            // from the stored survey's type instead.
            survey.Info.SurveyType = Convert.ToInt32(details.Element(ns + "SurveyType")?.Value);
            survey.Info.RecommendHeatedSurvey = Convert.ToBoolean(details.Element(ns + "RecommendHeatedSurvey")?.Value);
            survey.Info.OAEnabled = Convert.ToBoolean(details.Element(ns + "OAEnabled")?.Value);
            survey.Info.GDEnabled = Convert.ToBoolean(details.Element(ns + "GDEnabled")?.Value);
            survey.Info.ECOEnabled = Convert.ToBoolean(details.Element(ns + "ECOEnabled")?.Value);
            survey.Info.GUID = Convert.ToString(details.Element(ns + "GUID")?.Value);
        }

        /// <summary>
        /// Fills one existing heating system. Storage heaters from the XML are appended to the ones
        /// the system already holds.
        /// </summary>
        private static void GetHeating(XElement details, XNamespace ns, Heating_Class heatingSystem)
        {
            heatingSystem.Fraction = Convert.ToDouble(details.Element(ns + "Fraction")?.Value);
            heatingSystem.Present = Convert.ToBoolean(details.Element(ns + "Present")?.Value);
            heatingSystem.DataSource = Convert.ToInt32(details.Element(ns + "DataSource")?.Value);
            heatingSystem.BoilerCode = Convert.ToInt32(details.Element(ns + "BoilerCode")?.Value);
            heatingSystem.HeatingDesc = Convert.ToString(details.Element(ns + "HeatingDesc")?.Value);
            heatingSystem.SAPCode = Convert.ToInt32(details.Element(ns + "SAPCode")?.Value);
            heatingSystem.PrimaryType = Convert.ToInt32(details.Element(ns + "PrimaryType")?.Value);
            heatingSystem.SecondaryType = Convert.ToInt32(details.Element(ns + "SecondaryType")?.Value);
            heatingSystem.ControlsCode = Convert.ToInt32(details.Element(ns + "ControlsCode")?.Value);
            heatingSystem.ControlsIndexNumber = Convert.ToString(details.Element(ns + "ControlsIndexNumber")?.Value);
            heatingSystem.WeatherCompensatorIndexNumber = Convert.ToString(details.Element(ns + "WeatherCompensatorIndexNumber")?.Value);
            heatingSystem.HasWeatherCompensator = Convert.ToBoolean(details.Element(ns + "HasWeatherCompensator")?.Value);
            heatingSystem.FanFluePresent = Convert.ToBoolean(details.Element(ns + "FanFluePresent")?.Value);
            heatingSystem.BoilerFlueType = Convert.ToInt32(details.Element(ns + "BoilerFlueType")?.Value);
            heatingSystem.EmitterType = Convert.ToInt32(details.Element(ns + "EmitterType")?.Value);
            heatingSystem.Fuel = Convert.ToInt32(details.Element(ns + "Fuel")?.Value);
            heatingSystem.PumpAge = Convert.ToInt32(details.Element(ns + "PumpAge")?.Value);
            heatingSystem.MCSInstalled = Convert.ToBoolean(details.Element(ns + "MCSInstalled")?.Value);
            heatingSystem.FlowTemp = Convert.ToInt32(details.Element(ns + "FlowTemp")?.Value);
            heatingSystem.CommunityNetworkIndex = Convert.ToInt32(details.Element(ns + "CommunityNetworkIndex")?.Value);
            heatingSystem.HETASApproved = Convert.ToBoolean(details.Element(ns + "HETASApproved")?.Value);
            heatingSystem.BoilerInterlock = Convert.ToBoolean(details.Element(ns + "BoilerInterlock")?.Value);
            heatingSystem.HasFGHRS = Convert.ToBoolean(details.Element(ns + "HasFGHRS")?.Value);
            heatingSystem.FGHRSIndexNum = Convert.ToInt32(details.Element(ns + "FGHRSIndexNum")?.Value);
            heatingSystem.FGHRPVOrientation = Convert.ToInt32(details.Element(ns + "FGHRPVOrientation")?.Value);
            heatingSystem.FGHRPVPitch = Convert.ToInt32(details.Element(ns + "FGHRPVPitch")?.Value);
            // FGHRPVPeakPower is the only Double among the FGHRS fields; the others are integers
            // or booleans.
            heatingSystem.FGHRPVPeakPower = Convert.ToDouble(details.Element(ns + "FGHRPVPeakPower")?.Value);
            heatingSystem.FGHRPVOvershading = Convert.ToInt32(details.Element(ns + "FGHRPVOvershading")?.Value);
            heatingSystem.FGHRPVInclude = Convert.ToBoolean(details.Element(ns + "FGHRPVInclude")?.Value);

            var StorageHeater = (from c in details.Descendants(ns + "StorageHeaters").Descendants(ns + "Heating_Class.StorageHeater")
                                 select c).ToList();
            // Always true; an empty list adds nothing.
            if (StorageHeater != null)
            {
                foreach (XElement storageDetails in StorageHeater)
                {
                    var NewSH = new Heating_Class.StorageHeater();
                    GetStorageHeaters(storageDetails, ns, NewSH);
                    // The list is not cleared beforehand, so the system ends with its constructed
                    // storage heaters plus one per XML element.
                    heatingSystem.StorageHeaters.Add(NewSH);
                }
            }
        }

        /// <summary>
        /// Number_Of_Heaters is an integer, and the four name and index fields stay null when
        /// missing.
        /// </summary>
        private static void GetStorageHeaters(XElement details, XNamespace ns, Heating_Class.StorageHeater storageHeater)
        {
            storageHeater.Number_Of_Heaters = Convert.ToInt32(details.Element(ns + "Number_Of_Heaters")?.Value);
            storageHeater.Index_Number = Convert.ToString(details.Element(ns + "Index_Number")?.Value);
            storageHeater.ManuName = Convert.ToString(details.Element(ns + "ManuName")?.Value);
            storageHeater.BrandName = Convert.ToString(details.Element(ns + "BrandName")?.Value);
            storageHeater.ModelName = Convert.ToString(details.Element(ns + "ModelName")?.Value);
        }

        /// <summary>
        /// Copies the Openings scalars and then appends one extended window per XML element.
        /// </summary>
        private static void GetOpenings(XElement details, XNamespace ns, Survey_Class survey)
        {
            survey.Openings.WindowMultipleGlazedType = Convert.ToInt32(details.Element(ns + "WindowMultipleGlazedType")?.Value);
            survey.Openings.PVCWindowFrames = Convert.ToBoolean(details.Element(ns + "PVCWindowFrames")?.Value);
            survey.Openings.GlazingGap = Convert.ToInt32(details.Element(ns + "GlazingGap")?.Value);
            survey.Openings.WindowsUValue = Convert.ToDouble(details.Element(ns + "WindowsUValue")?.Value);
            survey.Openings.WindowSolarTransmittance = Convert.ToDouble(details.Element(ns + "WindowSolarTransmittance")?.Value);
            survey.Openings.WindowDataSource = Convert.ToInt32(details.Element(ns + "WindowDataSource")?.Value);
            // GlazedArea is read as Int32 here, while GetExtendedWindows reads the same element
            // name as Double, so a value such as "12.5" throws here.
            survey.Openings.GlazedArea = Convert.ToInt32(details.Element(ns + "GlazedArea")?.Value);
            survey.Openings.MultipleGlazedProportion = Convert.ToDouble(details.Element(ns + "MultipleGlazedProportion")?.Value);
            survey.Openings.PercentDraughtProofed = Convert.ToDouble(details.Element(ns + "PercentDraughtProofed")?.Value);
            survey.Openings.DoorCount = Convert.ToInt32(details.Element(ns + "DoorCount")?.Value);
            survey.Openings.InsulatedDoorCount = Convert.ToInt32(details.Element(ns + "InsulatedDoorCount")?.Value);
            survey.Openings.InsulatedUValue = Convert.ToDouble(details.Element(ns + "InsulatedUValue")?.Value);
            //Extended Windows
            var ExtendedWindows = (from c in details.Descendants(ns + "ExtendedWindows").Descendants(ns + "Survey_Class.ExtendedWindows")
                                   select c).ToList();
            if (ExtendedWindows != null)
            {
                foreach (XElement extendedWindowDetails in ExtendedWindows)
                {
                    // A new window is created for each element and added after the existing
                    // entries.
                    var NewExtWindow = new Survey_Class.ExtendedWindows();
                    GetExtendedWindows(extendedWindowDetails, ns, NewExtWindow);
                    survey.Openings.ExtendedWindows.Add(NewExtWindow);
                }
            }
        }

        /// <summary>
        /// Fills one extended window, taking its area from GlazedArea first and falling back to
        /// WindowArea.
        /// </summary>
        private static void GetExtendedWindows(XElement details, XNamespace ns, Survey_Class.ExtendedWindows window)
        {
            window.WindowMultipleGlazedType = Convert.ToInt32(details.Element(ns + "WindowMultipleGlazedType")?.Value);
            window.PVCWindowFrames = Convert.ToBoolean(details.Element(ns + "PVCWindowFrames")?.Value);
            window.GlazingGap = Convert.ToInt32(details.Element(ns + "GlazingGap")?.Value);
            window.WindowsUValue = Convert.ToDouble(details.Element(ns + "WindowsUValue")?.Value);
            window.WindowSolarTransmittance = Convert.ToDouble(details.Element(ns + "WindowSolarTransmittance")?.Value);
            window.WindowDataSource = Convert.ToInt32(details.Element(ns + "WindowDataSource")?.Value);

            // Example: when GlazedArea is missing it reads 0, so WindowArea is read instead, say
            // 1.8. When GlazedArea is 2.4, the WindowArea element is ignored. A negative
            // GlazedArea also falls back.
            window.WindowArea = Convert.ToDouble(details.Element(ns + "GlazedArea")?.Value);
            if (window.WindowArea <= 0)
                window.WindowArea = Convert.ToDouble(details.Element(ns + "WindowArea")?.Value);

            window.WindowsLoc = Convert.ToInt32(details.Element(ns + "WindowsLoc")?.Value);
            window.WindowType = Convert.ToInt32(details.Element(ns + "WindowType")?.Value);
            window.WindowsOrientation = Convert.ToInt32(details.Element(ns + "WindowsOrientation")?.Value);
            window.ActiveWindow = Convert.ToBoolean(details.Element(ns + "ActiveWindow")?.Value);
        }

        /// <summary>
        /// Five Other Details fields; VentType and MeterType are integers, the rest booleans.
        /// </summary>
        private static void GetOtherDetails(XElement details, XNamespace ns, Survey_Class survey)
        {
            survey.OtherDetails.MeterType = Convert.ToInt32(details.Element(ns + "MeterType")?.Value);
            survey.OtherDetails.MainGas = Convert.ToBoolean(details.Element(ns + "MainGas")?.Value);
            survey.OtherDetails.SpaceCooling = Convert.ToBoolean(details.Element(ns + "SpaceCooling")?.Value);
            survey.OtherDetails.MechanicalVentilation = Convert.ToBoolean(details.Element(ns + "MechanicalVentilation")?.Value);
            survey.OtherDetails.VentType = Convert.ToInt32(details.Element(ns + "VentType")?.Value);
        }

        /// <summary>
        /// Copies the Renewable scalars and then rebuilds the PV array list from the XML.
        /// </summary>
        private static void GetRenewable(XElement details, XNamespace ns, Survey_Class survey)
        {
            survey.Renewable.WindTurbinesTerrainType = Convert.ToInt32(details.Element(ns + "WindTurbinesTerrainType")?.Value);
            survey.Renewable.WindTurbinePresent = Convert.ToBoolean(details.Element(ns + "WindTurbinePresent")?.Value);
            survey.Renewable.WindTurbineDetails = Convert.ToBoolean(details.Element(ns + "WindTurbineDetails")?.Value);
            survey.Renewable.WindTurbinesCount = Convert.ToInt32(details.Element(ns + "WindTurbinesCount")?.Value);
            survey.Renewable.WindTurbineRotoDiameter = Convert.ToDouble(details.Element(ns + "WindTurbineRotoDiameter")?.Value);
            survey.Renewable.WindTurbineHubHeight = Convert.ToDouble(details.Element(ns + "WindTurbineHubHeight")?.Value);
            // FixedLightingOutletsCount and LowEnergyFixedLightingOutlets are read as Doubles, so
            // decimal text is accepted here.
            survey.Renewable.FixedLightingOutletsCount = Convert.ToDouble(details.Element(ns + "FixedLightingOutletsCount")?.Value);
            survey.Renewable.LowEnergyFixedLightingOutlets = Convert.ToDouble(details.Element(ns + "LowEnergyFixedLightingOutlets")?.Value);
            survey.Renewable.PhotovoltaicSupplyPresent = Convert.ToBoolean(details.Element(ns + "PhotovoltaicSupplyPresent")?.Value);
            survey.Renewable.PVPercentRoofArea = Convert.ToDouble(details.Element(ns + "PVPercentRoofArea")?.Value);
            survey.Renewable.NoofPvs = Convert.ToInt32(details.Element(ns + "NoofPvs")?.Value);
            survey.Renewable.PVDetails = Convert.ToBoolean(details.Element(ns + "PVDetails")?.Value);
            survey.Renewable.LowEnergylightsPercent = Convert.ToDouble(details.Element(ns + "LowEnergylightsPercent")?.Value);
            survey.Renewable.PVConnectedTo = Convert.ToBoolean(details.Element(ns + "PVConnectedTo")?.Value);

            var PVArray = (from c in details.Descendants(ns + "PVArray").Descendants(ns + "Survey_Class.Renewable_Class.PVArray_Class")
                           select c).ToList();

            if (PVArray != null)
            {
                // Clearing first makes PVArray hold exactly one entry per XML element, and none
                // when the container is missing.
                survey.Renewable.PVArray.Clear();
                foreach (XElement pvDetails in PVArray)
                {
                    var PVSystem = new Survey_Class.Renewable_Class.PVArray_Class();
                    GetPVArrays(pvDetails, ns, PVSystem);
                    survey.Renewable.PVArray.Add(PVSystem);
                }
            }
        }

        /// <summary>
        /// Orientation, Pitch and Overshading are integers, and PeakPower is a Double.
        /// </summary>
        private static void GetPVArrays(XElement details, XNamespace ns, Survey_Class.Renewable_Class.PVArray_Class pvSystem)
        {
            pvSystem.Orientation = Convert.ToInt32(details.Element(ns + "Orientation")?.Value);
            pvSystem.Pitch = Convert.ToInt32(details.Element(ns + "Pitch")?.Value);
            pvSystem.Overshading = Convert.ToInt32(details.Element(ns + "Overshading")?.Value);
            pvSystem.PeakPower = Convert.ToDouble(details.Element(ns + "PeakPower")?.Value);
            pvSystem.Present = Convert.ToBoolean(details.Element(ns + "Present")?.Value);
            pvSystem.ConnectedTo = Convert.ToBoolean(details.Element(ns + "ConnectedTo")?.Value);
        }

        /// <summary>
        /// Reads only Present, Fuel and Code; the rest of SecondaryHeating keeps its constructed
        /// values.
        /// </summary>
        private static void GetSecondaryHeating(XElement details, XNamespace ns, Survey_Class survey)
        {
            survey.SecondaryHeating.Present = Convert.ToBoolean(details.Element(ns + "Present")?.Value);
            survey.SecondaryHeating.Fuel = Convert.ToInt32(details.Element(ns + "Fuel")?.Value);
            survey.SecondaryHeating.Code = Convert.ToInt32(details.Element(ns + "Code")?.Value);
        }

        /// <summary>
        /// Copies the water heating scalars and then reads the nested SolarWater and WWHRS
        /// sections, each only when present. These two lookups use the d2p1 field, which is the
        /// same namespace CreateSurveyClass passes in as ns.
        /// </summary>
        private static void GetWater(XElement details, XNamespace ns, Survey_Class survey)
        {
            survey.WaterHeating.Code = Convert.ToInt32(details.Element(ns + "Code")?.Value);
            survey.WaterHeating.CommunityNetworkIndexNumber = Convert.ToInt32(details.Element(ns + "CommunityNetworkIndexNumber")?.Value);
            survey.WaterHeating.Fuel = Convert.ToInt32(details.Element(ns + "Fuel")?.Value);
            survey.WaterHeating.CylinderSize = Convert.ToInt32(details.Element(ns + "CylinderSize")?.Value);
            survey.WaterHeating.CylinderInsulationType = Convert.ToInt32(details.Element(ns + "CylinderInsulationType")?.Value);
            survey.WaterHeating.CylinderInsulationThickness = Convert.ToInt32(details.Element(ns + "CylinderInsulationThickness")?.Value);
            survey.WaterHeating.ImmersionHeatingType = Convert.ToInt32(details.Element(ns + "ImmersionHeatingType")?.Value);
            survey.WaterHeating.CylinderThermostat = Convert.ToBoolean(details.Element(ns + "CylinderThermostat")?.Value);
            survey.WaterHeating.TimedSeparately = Convert.ToBoolean(details.Element(ns + "TimedSeparately")?.Value);
            //Solar Water heading
            var SolarWater = (from c in details.Descendants(d2p1 + "SolarWater")
                              select c).FirstOrDefault();

            // Only the first SolarWater element below WaterHeating is read.
            if (SolarWater != null)
                GetSolarWater(SolarWater, d2p1, survey);
            //WWHR
            var WWHR = (from c in details.Descendants(d2p1 + "WWHRS")
                        select c).FirstOrDefault();

            if (WWHR != null)
                GetWWHR(WWHR, d2p1, survey);
        }

        /// <summary>
        /// Writes into the SolarWater object already held by the survey's WaterHeating, so that
        /// object must exist before this runs.
        /// </summary>
        private static void GetSolarWater(XElement details, XNamespace ns, Survey_Class survey)
        {
            survey.WaterHeating.SolarWater.Present = Convert.ToBoolean(details.Element(ns + "Present")?.Value);
            survey.WaterHeating.SolarWater.Details = Convert.ToBoolean(details.Element(ns + "Details")?.Value);
            survey.WaterHeating.SolarWater.CollectorType = Convert.ToInt32(details.Element(ns + "CollectorType")?.Value);
            survey.WaterHeating.SolarWater.Orientation = Convert.ToInt32(details.Element(ns + "Orientation")?.Value);
            survey.WaterHeating.SolarWater.Pitch = Convert.ToInt32(details.Element(ns + "Pitch")?.Value);
            survey.WaterHeating.SolarWater.Overshading = Convert.ToInt32(details.Element(ns + "Overshading")?.Value);
            survey.WaterHeating.SolarWater.PeakPower = Convert.ToDouble(details.Element(ns + "PeakPower")?.Value);
            survey.WaterHeating.SolarWater.ApertureArea = Convert.ToDouble(details.Element(ns + "ApertureArea")?.Value);
            survey.WaterHeating.SolarWater.Efficiency = Convert.ToDouble(details.Element(ns + "Efficiency")?.Value);
            survey.WaterHeating.SolarWater.HeatLoss = Convert.ToDouble(details.Element(ns + "HeatLoss")?.Value);
            survey.WaterHeating.SolarWater.SecondOrderHeatLoss = Convert.ToDouble(details.Element(ns + "SecondOrderHeatLoss")?.Value);
            survey.WaterHeating.SolarWater.StoreDetailsKnown = Convert.ToBoolean(details.Element(ns + "StoreDetailsKnown")?.Value);
            survey.WaterHeating.SolarWater.Combined = Convert.ToBoolean(details.Element(ns + "Combined")?.Value);
            survey.WaterHeating.SolarWater.StoreVolume = Convert.ToDouble(details.Element(ns + "StoreVolume")?.Value);
            survey.WaterHeating.SolarWater.WaterPump = Convert.ToInt32(details.Element(ns + "WaterPump")?.Value);
            survey.WaterHeating.SolarWater.DataSource = Convert.ToInt32(details.Element(ns + "DataSource")?.Value);
            survey.WaterHeating.SolarWater.TotalStorevalue = Convert.ToInt32(details.Element(ns + "TotalStorevalue")?.Value);
            survey.WaterHeating.SolarWater.ShowerType = Convert.ToInt32(details.Element(ns + "ShowerType")?.Value);
            survey.WaterHeating.SolarWater.CollectorDetailsKnown = Convert.ToBoolean(details.Element(ns + "CollectorDetailsKnown")?.Value);
        }

        /// <summary>
        /// Copies the WWHRS scalars and then rebuilds its System list from the XML.
        /// </summary>
        private static void GetWWHR(XElement details, XNamespace ns, Survey_Class survey)
        {
            survey.WaterHeating.WWHRS.WWHRSType = Convert.ToInt32(details.Element(ns + "WWHRSType")?.Value);
            survey.WaterHeating.WWHRS.RoomsWithBathAndOrShower = Convert.ToInt32(details.Element(ns + "RoomsWithBathAndOrShower")?.Value);
            survey.WaterHeating.WWHRS.RoomsWithMixedShowerNoBath = Convert.ToInt32(details.Element(ns + "RoomsWithMixedShowerNoBath")?.Value);
            survey.WaterHeating.WWHRS.RoomsWithBathAndShower = Convert.ToInt32(details.Element(ns + "RoomsWithBathAndShower")?.Value);
            // Present is an integer here, unlike the boolean Present fields elsewhere, so text
            // such as "true" throws FormatException.
            survey.WaterHeating.WWHRS.Present = Convert.ToInt32(details.Element(ns + "Present")?.Value);
            survey.WaterHeating.WWHRS.WWHRSTotal = Convert.ToInt32(details.Element(ns + "WWHRSTotal")?.Value);
            survey.WaterHeating.WWHRS.StorageCombined = Convert.ToBoolean(details.Element(ns + "StorageCombined")?.Value);
            survey.WaterHeating.WWHRS.StorageVolume = Convert.ToInt32(details.Element(ns + "StorageVolume")?.Value);

            var systems = (from c in details.Descendants(ns + "System").Descendants(ns + "Survey_Class.WaterHeating_Class.WWHRS_Class.System_Class")
                           select c).ToList();
            if (systems != null)
            {
                // Clearing first makes the System list match the XML element count exactly.
                survey.WaterHeating.WWHRS.System.Clear();
                foreach (XElement objectDetails in systems)
                {
                    var system = new Survey_Class.WaterHeating_Class.WWHRS_Class.System_Class();
                    GetWWHRSystems(objectDetails, ns, system);
                    survey.WaterHeating.WWHRS.System.Add(system);
                }
            }
        }

        /// <summary>
        /// All five values are integers, and each missing one becomes 0.
        /// </summary>
        private static void GetWWHRSystems(XElement details, XNamespace ns, Survey_Class.WaterHeating_Class.WWHRS_Class.System_Class system)
        {
            system.IndexNum = Convert.ToInt32(details.Element(ns + "IndexNum")?.Value);
            system.MixedShowerWithSystemWithBath = Convert.ToInt32(details.Element(ns + "MixedShowerWithSystemWithBath")?.Value);
            system.MixedShowerWithSystemWithoutBath = Convert.ToInt32(details.Element(ns + "MixedShowerWithSystemWithoutBath")?.Value);
            system.StorageTotalShowers = Convert.ToInt32(details.Element(ns + "StorageTotalShowers")?.Value);
            system.StorageShowersAndBathsInUse = Convert.ToInt32(details.Element(ns + "StorageShowersAndBathsInUse")?.Value);
        }

        #endregion

    }

}
