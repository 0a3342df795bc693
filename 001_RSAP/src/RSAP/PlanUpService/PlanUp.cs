/*
 * Turns replies from an external floor-plan app into a PlanUpData object graph and copies selected
 * figures onto a home energy survey. It also builds the query strings the app expects, which are a
 * verb prefix followed by a small hand-built XML body. ProcessPlanUpReply deserialises the reply
 * and walks the nested XML in a fixed order: property info, floors with their rooms and
 * extensions, the green deal flag, wall types, and then the whole-file energy totals. It then
 * raises a static event carrying the result. LoadPlanUpDataOntoSurvey expects a PlanUpData filled
 * by that path; its helpers read the totals, floors and wall types built there.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using static RSAP.MyEnums.PlanUpEnums;
using RSAP.RdSAP;

namespace RSAP.PlanUpService
{
	/// <summary>
	/// Single shared instance reached through Instance. It holds no per-call state, so each parse
	/// builds a fresh PlanUpData.
	/// </summary>
	public class PlanUp
	{
		/// <summary>
		/// Created on the first read of Instance and reused after that.
		/// </summary>
		private static PlanUp _instance;

		/// <summary>
		/// Public static delegate field shared by every caller. ProcessPlanUpReply invokes it once
		/// per non-empty reply, whether the reply's result is OK or not.
		/// </summary>
		public static EventHandler<PlanUpTransferCompletedEventArgs> PlanUpTransferCompletedEvent;

		public static PlanUp Instance
		{
			get { return _instance ?? (_instance = new PlanUp()); }
		}

		/// <summary>
		/// Builds a verb prefix followed by a tmaopen element from the request fields, in fixed
		/// order. For example, Open with appname "a" and propertyid 7 gives
		/// "Open?&lt;tmaopen&gt;&lt;appname&gt;a&lt;/appname&gt;&lt;propertyid&gt;7&lt;/propertyid&gt;…&lt;/tmaopen&gt;".
		/// </summary>
		public string CreateCall(PlanUpCallType call, OpenRequest request)
		{
			var sb = new StringBuilder();
			switch (call)
			{
				case PlanUpCallType.New:
					sb.Append("New?");
					break;
				case PlanUpCallType.Open:
					sb.Append("Open?");
					break;
				case PlanUpCallType.Upload:
					sb.Append("Upload?");
					break;
				case PlanUpCallType.EditUploaded:
					sb.Append("Edit?");
					break;
				// An unlisted call type adds no prefix, so the string starts directly with the XML
				// element.
				default:
					break;
			}

			sb.Append("<tmaopen>");

			sb.Append("<appname>");
			sb.Append(request.appname);
			sb.Append("</appname>");

			sb.Append("<propertyid>");
			sb.Append(request.propertyid);
			sb.Append("</propertyid>");

			sb.Append("<address>");
			sb.Append(System.Security.SecurityElement.Escape(request.address));
			sb.Append("</address>");

			sb.Append("<town>");
			sb.Append(System.Security.SecurityElement.Escape(request.town));
			sb.Append("</town>");

			sb.Append("<postcode>");
			sb.Append(request.postcode);
			sb.Append("</postcode>");

			sb.Append("<greendeal>");
			sb.Append(request.greendeal);
			sb.Append("</greendeal>");

			sb.Append("</tmaopen>");
			return sb.ToString();
		}

		/// <summary>
		/// Upload form that sends only the app name and property id. Here the id goes inside an id
		/// element within a planup element, not a propertyid element.
		/// </summary>
		public string CreateCall(UploadRequest request)
		{
			var sb = new StringBuilder();
			sb.Append("Upload?");
			sb.Append("<planup>");
			sb.Append("<appname>");
			sb.Append(request.appname);
			sb.Append("</appname>");
			sb.Append("<id>");
			sb.Append(request.propertyid);
			sb.Append("</id>");
			sb.Append("</planup>");

			return sb.ToString();
		}

		/// <summary>
		/// Fixed application identifier passed to the floor-plan app.
		/// </summary>
		public static string GetRSAPNameInPlanUp()
		{
			return "com.example.rsapplus";
		}

		/// <summary>
		/// A reply equal to string.Empty returns early, and no event is raised for it.
		/// </summary>
		public void ProcessPlanUpReply(string planUpResponse = "")
		{
			if (planUpResponse == string.Empty)
			{
				return;
			}

			// Deserialises into OpenResult, and DTDs are ignored. With XmlResolver set to null,
			// the reader does not resolve external resources while parsing.
			var ser = new XmlSerializer(typeof(OpenResult));
			var reader = XmlReader.Create(new System.IO.StringReader(planUpResponse),
				new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore, XmlResolver = null });

			var openResult = (OpenResult) ser.Deserialize(reader);
			// The Result text is matched to the response enum without regard to case, and only an
			// OK match fills Data. Any other result still raises the event, but Data is left
			// unset.
			if (GetPlanupResponseResult(openResult.Result) == PlanUpResponses.OK)
			{
				// RawData is cast to an XmlNode array, and only its first node is parsed; the rest
				// are ignored.
				var rawData = (from XmlNode n in (XmlNode[]) openResult.RawData select n).FirstOrDefault();
				openResult.Data = new PlanUpData();
				openResult.Data.FileName = rawData["FILENAME"].InnerText;
				openResult.Data.FileId = Convert.ToInt64(rawData["FILEID"].InnerText);

				//Get Property Info
				ProcessPropertyInfo(openResult.Data, rawData);
				// Floors are parsed only when at least one FLOOR child exists, so FloorInfo is
				// created only in that case.
				if (rawData.SelectNodes("FLOOR").Count > 0) ProcessFloorInfo(openResult.Data, rawData.SelectNodes("FLOOR"));

				// An empty GREENDEAL element counts as 0. A missing element throws, because its
				// indexer returns null.
				string greendealContent = rawData["GREENDEAL"].InnerText;
				openResult.Data.GreenDeal = Convert.ToInt32(string.IsNullOrEmpty(greendealContent) ? "0" : greendealContent);

				//Get WallTypes
				ProcessWallTypes(openResult.Data, rawData["WALLTYPES"]);

				//Get EPC TOTALS
				openResult.Data.EPCTotals = new EPCTotalsInformation();
				// These totals cover the whole file and are what the Load methods read. Each
				// floor's own totals are parsed separately, in ProcessFloorEPC.
				ProcessEPCTotals(openResult.Data.EPCTotals, rawData["EPCTOTALS"]);
			}

			PlanUpTransferCompletedEvent?.Invoke(this, new PlanUpTransferCompletedEventArgs(openResult));
		}

		/// <summary>
		/// Every field comes from the first matching descendant of PROPINFO. A missing tag throws
		/// on the [0] index.
		/// </summary>
		private void ProcessPropertyInfo(PlanUpData planUpData, XmlNode propertydata)
		{
			planUpData.PropertyInfo = new PropertyInformation();
			planUpData.PropertyInfo.Address = propertydata["PROPINFO"].GetElementsByTagName("ADDRESS")[0].InnerText;
			planUpData.PropertyInfo.Bedrooms = Convert.ToInt32(propertydata["PROPINFO"].GetElementsByTagName("BEDROOMS")[0].InnerText);
			planUpData.PropertyInfo.Town = propertydata["PROPINFO"].GetElementsByTagName("TOWN")[0].InnerText;
			planUpData.PropertyInfo.Postcode = propertydata["PROPINFO"].GetElementsByTagName("POSTCODE")[0].InnerText;
			string priceElement = propertydata["PROPINFO"].GetElementsByTagName("PRICE")[0].InnerText;
			// An empty price becomes 0. Bedrooms and Rooms have no such guard, so an empty value
			// there throws FormatException.
			planUpData.PropertyInfo.Price = string.IsNullOrEmpty(priceElement) ? 0 : Convert.ToDecimal(priceElement);
			planUpData.PropertyInfo.Type = propertydata["PROPINFO"].GetElementsByTagName("TYPE")[0].InnerText;
			planUpData.PropertyInfo.Bullets = new List<string>();
			XmlNode bullets = propertydata["PROPINFO"].GetElementsByTagName("BULLETS")[0];
			// Takes only the BULLET nodes directly under BULLETS, in document order.
			foreach (XmlElement bullet in bullets.SelectNodes("BULLET"))
			{
				planUpData.PropertyInfo.Bullets.Add(bullet.InnerText);
			}
			planUpData.PropertyInfo.Rooms = Convert.ToInt32(propertydata["PROPINFO"].GetElementsByTagName("ROOMS")[0].InnerText);
		}

		/// <summary>
		/// Fills RoomEPC from the ROOMEPC child. Any exception is swallowed, so the room keeps
		/// whatever fields were set before the failure; a missing WALLSIZES, for example, leaves
		/// WallSizes empty.
		/// </summary>
		private void ProcessRoomEPC(RoomInformation newRoom, XmlElement room)
		{
			if (newRoom == null || room == null) return;

			try
			{
				newRoom.RoomEPC = new RoomEPCInfo();
				newRoom.RoomEPC.Extension = room["ROOMEPC"].GetElementsByTagName("EXTENSION")[0].InnerText;
				string internalarea = room["ROOMEPC"].GetElementsByTagName("INTERNALAREA")[0].InnerText;
				newRoom.RoomEPC.InternalArea = Convert.ToDouble(string.IsNullOrEmpty(internalarea) ? "0" : internalarea);
				string intWallArea = room["ROOMEPC"].GetElementsByTagName("INTWALLAREA")[0].InnerText;
				newRoom.RoomEPC.InternalWallArea = Convert.ToDouble(string.IsNullOrEmpty(intWallArea) ? "0" : intWallArea);
				newRoom.RoomEPC.WallSizes = new List<double>();
				// WALLSIZES is comma-separated, and empty pieces are skipped. For example,
				// "3.2,,4.1," gives [3.2, 4.1].
				string[] wallsizes = room["ROOMEPC"].GetElementsByTagName("WALLSIZES")[0].InnerText.Split(new[] { ',' });
				foreach (var wallsize in wallsizes)
				{
					if (string.IsNullOrEmpty(wallsize)) continue;
					newRoom.RoomEPC.WallSizes.Add(Convert.ToDouble(wallsize));
				}

			}
			catch (Exception)
			{

			}
		}

		private void ProcessRooms(FloorInformation newFloor, XmlElement floor)
		{
			// GetElementsByTagName searches all descendants of the floor, not just its direct
			// children.
			newFloor.Rooms = new List<RoomInformation>();
			foreach (XmlElement room in floor.GetElementsByTagName("ROOM"))
			{
				var newRoom = new RoomInformation();
				newRoom.RoomTitle = room["ROOMTITLE"].InnerText;
				newRoom.RoomType = Convert.ToInt32(room["ROOMTYPE"].InnerText);
				newRoom.RoomHeading = room["ROOMHEADING"].InnerText;
				newRoom.RoomPos = room["ROOMPOS"].InnerText;
				ProcessRoomEPC(newRoom, room);
				newFloor.Rooms.Add(newRoom);
			}
		}

		/// <summary>
		/// Builds seven WallInfo slots, one per building part, each filled by ProcessWallType from
		/// its own child of the WALLTYPES element (MAIN, EXT1 to EXT4, NSCON, ALTERNATIVE).
		/// </summary>
		private void ProcessWallTypes(PlanUpData planUpData, XmlElement xmlElement)
		{
			planUpData.WallTypes = new WallTypesInformation();

			planUpData.WallTypes.MainBuilding = new WallInfo();
			ProcessWallType(planUpData.WallTypes.MainBuilding, xmlElement["MAIN"]);

			planUpData.WallTypes.Ext1 = new WallInfo();
			ProcessWallType(planUpData.WallTypes.Ext1, xmlElement["EXT1"]);

			planUpData.WallTypes.Ext2 = new WallInfo();
			ProcessWallType(planUpData.WallTypes.Ext2, xmlElement["EXT2"]);

			planUpData.WallTypes.Ext3 = new WallInfo();
			ProcessWallType(planUpData.WallTypes.Ext3, xmlElement["EXT3"]);

			planUpData.WallTypes.Ext4 = new WallInfo();
			ProcessWallType(planUpData.WallTypes.Ext4, xmlElement["EXT4"]);

			planUpData.WallTypes.NSCon = new WallInfo();
			ProcessWallType(planUpData.WallTypes.NSCon, xmlElement["NSCON"]);

			planUpData.WallTypes.Alternative = new WallInfo();
			ProcessWallType(planUpData.WallTypes.Alternative, xmlElement["ALTERNATIVE"]);
		}

		private void ProcessWallType(WallInfo wallTypesMainBuilding, XmlElement xmlElement, bool alternative = false)
		{
			// A slot the reply leaves out keeps 0. Empty text becomes 0.
			if (xmlElement == null) return;
			var construction = xmlElement.GetElementsByTagName("CONSTRUCTION")[0].InnerText;
			wallTypesMainBuilding.Construction = Convert.ToInt32(string.IsNullOrEmpty(construction) ? "0" : construction);
			var insulation = xmlElement.GetElementsByTagName("INSULATION")[0].InnerText;
			wallTypesMainBuilding.Insulation = Convert.ToInt32(string.IsNullOrEmpty(insulation) ? "0" : insulation);
			if (!alternative) return;
			var area = xmlElement.GetElementsByTagName("AREA")[0].InnerText;
			wallTypesMainBuilding.Insulation = Convert.ToInt32(string.IsNullOrEmpty(area) ? "0" : area);
		}

		/// <summary>
		/// Keeps the floors in document order. LoadExtensionData relies on this, treating a floor's
		/// position as the storey index.
		/// </summary>
		private void ProcessFloorInfo(PlanUpData planUpData, XmlNodeList floors)
		{
			planUpData.FloorInfo = new List<FloorInformation>();
			foreach (XmlElement floor in floors)
			{
				var newFloor = new FloorInformation();
				newFloor.FloorTitle = floor.GetElementsByTagName("FLOORTITLE")[0].InnerText;
				ProcessRooms(newFloor, floor);
				ProcessFloorEPC(newFloor, floor.GetElementsByTagName("FLOOREPC")[0]);
				planUpData.FloorInfo.Add(newFloor);
			}
		}

		/// <summary>
		/// Extensions with an empty, zero or negative AREA are dropped. Because of this, positions
		/// in Extensions count only the kept ones, and LoadExtensionData indexes by those
		/// positions.
		/// </summary>
		private void ProcessFloorEPC(FloorInformation newFloor, XmlNode floorEPC)
		{
			newFloor.FloorEPC = new FloorEPCInformation();
			newFloor.FloorEPC.Extensions = new List<ExtensionInformation>();
			foreach (XmlElement extension in floorEPC.SelectNodes("EXTENSION"))
			{
				var area = extension["AREA"];
				if (string.IsNullOrEmpty(area.InnerXml) || Convert.ToDouble(area.InnerXml) <= 0) continue;

				var extInfo = new ExtensionInformation();
				ProcessExtensions(extInfo, extension);

				// Reads the type attribute by scanning the raw markup. It assumes a double quote
				// follows "type=" directly, so the +6 skips past both. For example, in <EXTENSION
				// type="Ext1"> the substring between the quotes is Ext1.
				var startChar = extension.OuterXml.IndexOf("type=") + 6;
				var endChar = extension.OuterXml.IndexOf('"', startChar + 1);

				extInfo.ExtensionType = extension.OuterXml.Substring(startChar, endChar - startChar);
				newFloor.FloorEPC.Extensions.Add(extInfo);
			}

			newFloor.FloorEPC.EPCTotals = new EPCTotalsInformation();
			// Each floor gets its own totals block, read from the EPCTOTALS child of FLOOREPC.
			ProcessEPCTotals(newFloor.FloorEPC.EPCTotals, floorEPC.SelectSingleNode("EPCTOTALS"));
		}

		/// <summary>
		/// Serves both floor-level and whole-file totals. Every child element named here must be
		/// present, because each helper dereferences its element.
		/// </summary>
		private void ProcessEPCTotals(EPCTotalsInformation EpcTotals, XmlNode floorEpc)
		{
			//HABITABLE
			ProcessEPCHabitable(EpcTotals, floorEpc["HABITABLE"]);
			//LIGHTING
			ProcessEPCLighting(EpcTotals, floorEpc["LIGHTING"]);
			//RADIATORS
			ProcessEPCRadiators(EpcTotals, floorEpc["RADS"]);
			//FIREPLACES
			ProcessEPCFireplaces(EpcTotals, floorEpc["FIREPLACES"]);
			//OTHERHEATING
			ProcessEPCOtherHeating(EpcTotals, floorEpc["OTHERHEATING"]);
			//WINDOWS
			ProcessEPCWindows(EpcTotals, floorEpc["WINDOWS"]);
			//DOORS
			ProcessEPCDoors(EpcTotals, floorEpc["DOORS"]);
			//BATHS AND SHOWERS
			ProcessEPCBathsandShowers(EpcTotals, floorEpc["BATHSANDSHOWERS"]);
		}

		/// <summary>
		/// Room and mixer counts; empty text becomes 0 for each.
		/// </summary>
		private void ProcessEPCBathsandShowers(EPCTotalsInformation epcTotals, XmlElement xmlElement)
		{
			epcTotals.BathsAndShowers = new BathsAndShowersInfo();
			var rooms = xmlElement.GetElementsByTagName("ROOMCOUNT")[0].InnerText;
			epcTotals.BathsAndShowers.RoomCount = Convert.ToInt32(string.IsNullOrEmpty(rooms) ? "0" : rooms);
			var mixersBaths = xmlElement.GetElementsByTagName("MIXERSINCUBICLES")[0].InnerText;
			epcTotals.BathsAndShowers.MixersinCubicle = Convert.ToInt32(string.IsNullOrEmpty(mixersBaths) ? "0" : mixersBaths);
			var mixersOverBaths = xmlElement.GetElementsByTagName("MIXERSOVERBATHS")[0].InnerText;
			epcTotals.BathsAndShowers.MixersOverBaths = Convert.ToInt32(string.IsNullOrEmpty(mixersOverBaths) ? "0" : mixersOverBaths);
		}

		/// <summary>
		/// Door counts by kind, plus TOTALOPENINGS, which LoadOpeningsData copies as the door
		/// count.
		/// </summary>
		private void ProcessEPCDoors(EPCTotalsInformation epcTotals, XmlElement xmlElement)
		{
			epcTotals.Doors = new DoorsInfo();
			var half = xmlElement.GetElementsByTagName("HALF")[0].InnerText;
			epcTotals.Doors.HalfDoor = Convert.ToInt32(string.IsNullOrEmpty(half) ? "0" : half);
			var single = xmlElement.GetElementsByTagName("SINGLE")[0].InnerText;
			epcTotals.Doors.SingleDoor = Convert.ToInt32(string.IsNullOrEmpty(single) ? "0" : single);
			var doubleDoor = xmlElement.GetElementsByTagName("DOUBLE")[0].InnerText;
			epcTotals.Doors.DoubleDoor = Convert.ToInt32(string.IsNullOrEmpty(doubleDoor) ? "0" : doubleDoor);
			var part = xmlElement.GetElementsByTagName("PART")[0].InnerText;
			epcTotals.Doors.PartDoor = Convert.ToInt32(string.IsNullOrEmpty(part) ? "0" : part);
			var secondary = xmlElement.GetElementsByTagName("SECONDARY")[0].InnerText;
			epcTotals.Doors.SecondaryDoor = Convert.ToInt32(string.IsNullOrEmpty(secondary) ? "0" : secondary);
			var total = xmlElement.GetElementsByTagName("TOTALOPENINGS")[0].InnerText;
			epcTotals.Doors.TotalOpenings = Convert.ToInt32(string.IsNullOrEmpty(total) ? "0" : total);
		}

		/// <summary>
		/// Window counts by glazing. LoadOpeningsData uses only single, double and triple.
		/// </summary>
		private void ProcessEPCWindows(EPCTotalsInformation epcTotals, XmlElement xmlElement)
		{
			epcTotals.Windows = new WindowsInfo();
			var single = xmlElement.GetElementsByTagName("SINGLE")[0].InnerText;
			epcTotals.Windows.SingleGlazed = Convert.ToInt32(string.IsNullOrEmpty(single) ? "0" : single);
			var doubleWin = xmlElement.GetElementsByTagName("DOUBLE")[0].InnerText;
			epcTotals.Windows.DoubleGlazed = Convert.ToInt32(string.IsNullOrEmpty(doubleWin) ? "0" : doubleWin);
			var triple = xmlElement.GetElementsByTagName("TRIPLE")[0].InnerText;
			epcTotals.Windows.TripleGlazed = Convert.ToInt32(string.IsNullOrEmpty(triple) ? "0" : triple);
			var secondary = xmlElement.GetElementsByTagName("SECONDARY")[0].InnerText;
			epcTotals.Windows.Secondary = Convert.ToInt32(string.IsNullOrEmpty(secondary) ? "0" : secondary);
		}

		/// <summary>
		/// Counts of other heater kinds and their TRVs; empty text becomes 0.
		/// </summary>
		private void ProcessEPCOtherHeating(EPCTotalsInformation epcTotals, XmlElement xmlElement)
		{
			epcTotals.OtherHeating = new OtherHeatingInfo();
			var storage = xmlElement.GetElementsByTagName("STORAGE")[0].InnerText;
			epcTotals.OtherHeating.Storage = Convert.ToInt32(string.IsNullOrEmpty(storage) ? "0" : storage);
			var warmAir = xmlElement.GetElementsByTagName("WARMAIR")[0].InnerText;
			epcTotals.OtherHeating.WarmAir = Convert.ToInt32(string.IsNullOrEmpty(warmAir) ? "0" : warmAir);
			var electric = xmlElement.GetElementsByTagName("ELECTRIC")[0].InnerText;
			epcTotals.OtherHeating.Electric = Convert.ToInt32(string.IsNullOrEmpty(electric) ? "0" : electric);
			var waterOil = xmlElement.GetElementsByTagName("WATEROIL")[0].InnerText;
			epcTotals.OtherHeating.WaterOil = Convert.ToInt32(string.IsNullOrEmpty(waterOil) ? "0" : waterOil);
			var otherTrvs = xmlElement.GetElementsByTagName("OTHERTRVS")[0].InnerText;
			epcTotals.OtherHeating.OtherTRVs = Convert.ToInt32(string.IsNullOrEmpty(otherTrvs) ? "0" : otherTrvs);
		}

		/// <summary>
		/// Nine fireplace and heater counts. Of these, only OpenFireplaces reaches the survey, in
		/// LoadHeatingData.
		/// </summary>
		private void ProcessEPCFireplaces(EPCTotalsInformation epcTotals, XmlElement xmlElement)
		{
			epcTotals.Fireplaces = new FireplacesInfo();
			var open = xmlElement.GetElementsByTagName("OPEN")[0].InnerText;
			epcTotals.Fireplaces.OpenFireplaces = Convert.ToInt32(string.IsNullOrEmpty(open) ? "0" : open);
			var closed = xmlElement.GetElementsByTagName("CLOSED")[0].InnerText;
			epcTotals.Fireplaces.ClosedFireplaces = Convert.ToInt32(string.IsNullOrEmpty(closed) ? "0" : closed);
			var gas = xmlElement.GetElementsByTagName("GASFIRE")[0].InnerText;
			epcTotals.Fireplaces.GasFires = Convert.ToInt32(string.IsNullOrEmpty(gas) ? "0" : gas);
			var stove = xmlElement.GetElementsByTagName("STOVE")[0].InnerText;
			epcTotals.Fireplaces.Stoves = Convert.ToInt32(string.IsNullOrEmpty(stove) ? "0" : stove);
			var elect = xmlElement.GetElementsByTagName("FIXEDELECTRIC")[0].InnerText;
			epcTotals.Fireplaces.FixedElectricFires = Convert.ToInt32(string.IsNullOrEmpty(elect) ? "0" : elect);
			var openGrate = xmlElement.GetElementsByTagName("OPENFIREINGRATE")[0].InnerText;
			epcTotals.Fireplaces.OpenFiresInGrates = Convert.ToInt32(string.IsNullOrEmpty(openGrate) ? "0" : openGrate);
			var openBoiler = xmlElement.GetElementsByTagName("OPENFIREINGRATEWITHBOILER")[0].InnerText;
			epcTotals.Fireplaces.OpenFiresInGratesWithBoiler = Convert.ToInt32(string.IsNullOrEmpty(openBoiler) ? "0" : openBoiler);
			var roomheater = xmlElement.GetElementsByTagName("CLOSEDROOMHEATER")[0].InnerText;
			epcTotals.Fireplaces.ClosedRoomHeaters = Convert.ToInt32(string.IsNullOrEmpty(roomheater) ? "0" : roomheater);
			var boiler = xmlElement.GetElementsByTagName("CLOSEDROOMHEATERWITHBOILER")[0].InnerText;
			epcTotals.Fireplaces.ClosedRoomHeaterWithBoilers = Convert.ToInt32(string.IsNullOrEmpty(boiler) ? "0" : boiler);
		}

		/// <summary>
		/// Radiator, towel rail and TRV counts; empty text becomes 0.
		/// </summary>
		private void ProcessEPCRadiators(EPCTotalsInformation epcTotals, XmlElement xmlElement)
		{
			epcTotals.Radiators = new RadiatorsInfo();
			var single = xmlElement.GetElementsByTagName("SINGLE")[0].InnerText;
			epcTotals.Radiators.SingleRadiators = Convert.ToInt32(string.IsNullOrEmpty(single) ? "0" : single);
			var doubleRads = xmlElement.GetElementsByTagName("DOUBLE")[0].InnerText;
			epcTotals.Radiators.DoubleRadiators = Convert.ToInt32(string.IsNullOrEmpty(doubleRads) ? "0" : doubleRads);
			var heated = xmlElement.GetElementsByTagName("HEATEDTOWELRAIL")[0].InnerText;
			epcTotals.Radiators.HeatedTowelRails = Convert.ToInt32(string.IsNullOrEmpty(heated) ? "0" : heated);
			var trv = xmlElement.GetElementsByTagName("TRVS")[0].InnerText;
			epcTotals.Radiators.TRVs = Convert.ToInt32(string.IsNullOrEmpty(trv) ? "0" : trv);
		}

		/// <summary>
		/// The standard and low-energy counts feed the lighting percentage in LoadLightsData.
		/// </summary>
		private void ProcessEPCLighting(EPCTotalsInformation epcTotals, XmlElement xmlElement)
		{
			epcTotals.Lighting = new LightingInfo();
			var standard = xmlElement.GetElementsByTagName("STANDARD")[0].InnerText;
			epcTotals.Lighting.StandardLights = Convert.ToInt32(string.IsNullOrEmpty(standard) ? "0" : standard);
			var lowenergy = xmlElement.GetElementsByTagName("LOWENERGY")[0].InnerText;
			epcTotals.Lighting.LowEnergyLights = Convert.ToInt32(string.IsNullOrEmpty(lowenergy) ? "0" : lowenergy);
		}

		/// <summary>
		/// Habitable room totals, which LoadHeatingData copies to the Age page.
		/// </summary>
		private void ProcessEPCHabitable(EPCTotalsInformation epcTotals, XmlElement xmlElement)
		{
			epcTotals.Habitable = new HabitableInfo();
			var total = xmlElement.GetElementsByTagName("TOTAL")[0].InnerText;
			epcTotals.Habitable.Total = Convert.ToInt32(string.IsNullOrEmpty(total) ? "0" : total);
			var heated = xmlElement.GetElementsByTagName("HEATED")[0].InnerText;
			epcTotals.Habitable.Heated = Convert.ToInt32(string.IsNullOrEmpty(heated) ? "0" : heated);
		}

		/// <summary>
		/// Uses InnerXml rather than InnerText, so the value is the raw child markup. Empty becomes
		/// 0.
		/// </summary>
		private void ProcessExtensions(ExtensionInformation extInfo, XmlElement extension)
		{
			var area = extension["AREA"].InnerXml;
			extInfo.Area = Convert.ToDouble(string.IsNullOrEmpty(area) ? "0" : area);

			var roomiNroof = extension["ROOMINROOF"].InnerXml;
			extInfo.RoomInRoof = Convert.ToDouble(string.IsNullOrEmpty(roomiNroof) ? "0" : roomiNroof);

			var height = extension["HEIGHT"].InnerXml;
			extInfo.Height = Convert.ToDouble(string.IsNullOrEmpty(height) ? "0" : height);

			extInfo.Perimeters = new PermimeterInformation();
			ProcessExtensionPerimeters(extInfo.Perimeters, extension["PERIMETERS"]);
		}

		/// <summary>
		/// Seven perimeter figures as doubles. Heatloss and PartyWall go onto extension storeys,
		/// and HeatedCorridor drives LoadFlatData.
		/// </summary>
		private void ProcessExtensionPerimeters(PermimeterInformation perInfo, XmlElement perimeters)
		{
			var totalheatloss = perimeters["TOTALHEATLOSS"].InnerText;
			perInfo.TotalHeatloss = Convert.ToDouble(string.IsNullOrEmpty(totalheatloss) ? "0" : totalheatloss);

			var heatloss = perimeters["HEATLOSS"].InnerText;
			perInfo.Heatloss = Convert.ToDouble(string.IsNullOrEmpty(heatloss) ? "0" : heatloss);

			var partywalls = perimeters["PARTYWALL"].InnerText;
			perInfo.PartyWall = Convert.ToDouble(string.IsNullOrEmpty(partywalls) ? "0" : partywalls);

			var alternative = perimeters["ALTERNATIVE"].InnerText;
			perInfo.Alternative = Convert.ToDouble(string.IsNullOrEmpty(alternative) ? "0" : alternative);

			var heatedcorridor = perimeters["HEATEDCORRIDOR"].InnerText;
			perInfo.HeatedCorridor = Convert.ToDouble(string.IsNullOrEmpty(heatedcorridor) ? "0" : heatedcorridor);

			var uhcrAltwall = perimeters["UHCORRALTWALL"].InnerText;
			perInfo.UHCorrAltWall = Convert.ToDouble(string.IsNullOrEmpty(uhcrAltwall) ? "0" : uhcrAltwall);

			var glazed = perimeters["GLAZED"].InnerText;
			perInfo.Glazed = Convert.ToDouble(string.IsNullOrEmpty(glazed) ? "0" : glazed);
		}

		/// <summary>
		/// Compares upper-cased names, so "ok" matches OK. A string that matches no member yields
		/// the enum's default (zero) value, and a null argument throws on ToUpper.
		/// </summary>
		public PlanUpResponses GetPlanupResponseResult(string planup)
		{
			return ((PlanUpResponses[]) Enum.GetValues(typeof(PlanUpResponses))).Cast<PlanUpResponses>()
				.FirstOrDefault(k => k.ToString().ToUpper() == planup.ToUpper());
		}

		/// <summary>
		/// Each step writes separate survey fields from data built by ProcessPlanUpReply. EPCTotals
		/// and FloorInfo must already be set, because the steps dereference them without checks.
		/// </summary>
		public void LoadPlanUpDataOntoSurvey(Survey_Class survey, PlanUpData planUpData)
		{
			LoadHeatingData(survey, planUpData);
			LoadMixerData(survey, planUpData);
			LoadExtensionData(survey, planUpData);
			LoadFlatData(survey, planUpData);
			LoadLightsData(survey, planUpData);
			LoadOpeningsData(survey, planUpData);
		}

		/// <summary>
		/// Of all the fireplace totals, only the open-fireplace count is copied.
		/// </summary>
		private void LoadHeatingData(Survey_Class survey, PlanUpData planUpData)
		{
			//Age page
			survey.Age.MHabRooms = planUpData.EPCTotals.Habitable.Total;
			survey.Age.MHeatHabRooms = planUpData.EPCTotals.Habitable.Heated;
			//Heating page
			survey.General.FirePlacesCount = planUpData.EPCTotals.Fireplaces.OpenFireplaces;
		}

		/// <summary>
		/// Room count goes to rooms with bath and/or shower, mixers over baths to rooms with bath
		/// and shower, and mixers in cubicles to rooms with a mixer shower and no bath.
		/// </summary>
		private void LoadMixerData(Survey_Class survey, PlanUpData planUpData)
		{
			//Water heating page
			survey.WaterHeating.WWHRS.RoomsWithBathAndOrShower = planUpData.EPCTotals.BathsAndShowers.RoomCount;
			survey.WaterHeating.WWHRS.RoomsWithBathAndShower = planUpData.EPCTotals.BathsAndShowers.MixersOverBaths;
			survey.WaterHeating.WWHRS.RoomsWithMixedShowerNoBath = planUpData.EPCTotals.BathsAndShowers.MixersinCubicle;
		}

		/// <summary>
		/// Counts each floor's extensions other than those typed Excl or NSCon. For example, floors
		/// with counts [2, 1] give two survey slots. Slot 0 is counted on both floors and slot 1 on
		/// the first floor only, so the Storeys values become 2 and 1.
		/// </summary>
		private void LoadExtensionData(Survey_Class survey, PlanUpData planUpData)
		{
			//Extnsions
			var numberoffloor = planUpData.FloorInfo
				.Select(k => k.FloorEPC.Extensions.Count(j => j.ExtensionType != "Excl"
					                                              && j.ExtensionType != "NSCon")).ToList();
			var extensionlevels = new List<int>();

			if (numberoffloor.Count > 0)
			{
				// One slot per extension on the floor that has the most. This list is never
				// indexed past Max() - 1.
				for (int i = 0; i < numberoffloor.Max(); i++)
				{
					extensionlevels.Add(0);
				}

				//Now check each floor and increment extensionlevel for instance if extension is on floor 2 it
				//creates 2 floor levels so increment the first 2 items in list
				survey.Age.NumberOfExtension = extensionlevels.Count - 1;

				// Each floor adds one storey to each of its first numberoffloor[i] slots.
				for (int i = 0; i < numberoffloor.Count; i++)
				{
					for (int j = 0; j < numberoffloor[i]; j++)
					{
						if (numberoffloor[i] >= j) extensionlevels[j]++;
					}
				}

				for (int i = 0; i < extensionlevels.Count; i++)
				{

					// Survey extension entries are added only when missing. Existing entries keep
					// any fields not written below.
					if (survey.Extensions.Count < i + 1) survey.Extensions.Add(new Extension_Class());
					survey.Extensions[i].Storeys = extensionlevels[i];
					for (int j = 0; j < survey.Extensions[i].Storeys; j++)
					{
						if (survey.Extensions[i].Storey == null) survey.Extensions[i].Storey = new System.Collections.ObjectModel.ObservableCollection<Extension_Class.Storey_Details>();
						if (survey.Extensions[i].Storey.Count < j + 1) survey.Extensions[i].Storey.Add(new Extension_Class.Storey_Details());
						// Storey j of slot i is read from the i-th kept extension of the j-th floor
						// that has more than i kept extensions, taking floors in order.
						var keptExt = planUpData.FloorInfo
							.Select(k => k.FloorEPC.Extensions.Where(e => e.ExtensionType != "Excl" && e.ExtensionType != "NSCon").ToList())
							.Where(k => k.Count > i).ElementAt(j)[i];
						survey.Extensions[i].Storey[j].Area = keptExt.Area;
						survey.Extensions[i].Storey[j].Height = keptExt.Height;
						survey.Extensions[i].Storey[j].Perimeter = keptExt.Perimeters.Heatloss;
						survey.Extensions[i].Storey[j].PartyWall = keptExt.Perimeters.PartyWall;
						// Slot 0 takes the main-building wall types and slots 1 to 4 take Ext1 to
						// Ext4. Slots beyond 4 keep their existing wall values.
						switch (i)
						{
							case 0:
								survey.Extensions[i].WallConstruction = planUpData.WallTypes.MainBuilding.Construction;
								survey.Extensions[i].WallInsulation = planUpData.WallTypes.MainBuilding.Insulation;
								break;
							case 1:
								survey.Extensions[i].WallConstruction = planUpData.WallTypes.Ext1.Construction;
								survey.Extensions[i].WallInsulation = planUpData.WallTypes.Ext1.Insulation;
								break;
							case 2:
								survey.Extensions[i].WallConstruction = planUpData.WallTypes.Ext2.Construction;
								survey.Extensions[i].WallInsulation = planUpData.WallTypes.Ext2.Insulation;
								break;
							case 3:
								survey.Extensions[i].WallConstruction = planUpData.WallTypes.Ext3.Construction;
								survey.Extensions[i].WallInsulation = planUpData.WallTypes.Ext3.Insulation;
								break;
							case 4:
								survey.Extensions[i].WallConstruction = planUpData.WallTypes.Ext4.Construction;
								survey.Extensions[i].WallInsulation = planUpData.WallTypes.Ext4.Insulation;
								break;
						}

						// When several storeys of a slot have a room in roof, the last one sets
						// the area.
						if (keptExt.RoomInRoof > 0)
						{
							survey.Extensions[i].RoofRoom = true;
							survey.Extensions[i].RoofRoomFloor_Area = keptExt.RoomInRoof;
						}
					}
				}
			}

			// Takes the first floor's first extension typed NSCon; later floors are not searched.
			var conservatory = planUpData.FloorInfo
				.Select(k => k.FloorEPC.Extensions.FirstOrDefault(j => j.ExtensionType == "NSCon")).FirstOrDefault();
			if (conservatory != null)
			{
				// Sets a fixed conservatory type code along with the floor area.
				survey.Conservatory.ConservatoryType = 4;
				survey.Conservatory.FloorArea = conservatory.Area;
			}
		}

		private void LoadFlatData(Survey_Class survey, PlanUpData planUpData)
		{
			// Every extension with a positive heated-corridor length overwrites the value, so the
			// last one in floor order wins. The value is truncated to int, so 4.9 becomes 4.
			foreach (var ext in from floorInformation in planUpData.FloorInfo
				from extensionInformation in floorInformation.FloorEPC.Extensions
				where extensionInformation.Perimeters.HeatedCorridor > 0
				select extensionInformation)
			{
				survey.Flat_Maisonette.HeatLossCorridor = (int) ext.Perimeters.HeatedCorridor;
			}

			// Tests the survey field rather than the parsed data, so a positive value already on
			// the survey also sets this fixed property-type code.
			if (survey.Flat_Maisonette.HeatLossCorridor > 0) survey.General.PropertyType1 = 3;
		}

		private void LoadLightsData(Survey_Class survey, PlanUpData planUpData)
		{

			// Sets the low-energy count, the total outlet count and the low-energy share, all from
			// the whole-file totals.
			survey.Renewable.LowEnergyFixedLightingOutlets = planUpData.EPCTotals.Lighting.LowEnergyLights;
			var lights = planUpData.EPCTotals.Lighting.StandardLights + planUpData.EPCTotals.Lighting.LowEnergyLights;
			survey.Renewable.FixedLightingOutletsCount = lights;
			// Integer percentage of low-energy outlets. For example, 4 standard and 6 low-energy
			// gives 100*6/10 = 60, and 1 and 2 gives 100*2/3 = 66 after truncation. With no lights
			// the result is 0, which avoids dividing by zero.
			survey.Renewable.LowEnergylightsPercent = lights > 0 ? 100 * (lights - planUpData.EPCTotals.Lighting.StandardLights) / lights : 0;
		}

		private void LoadOpeningsData(Survey_Class survey, PlanUpData planUpData)
		{
			survey.Openings.DoorCount = planUpData.EPCTotals.Doors.TotalOpenings;
			survey.Openings.InsulatedDoorCount = planUpData.EPCTotals.Doors.Insulated;
			// Glazed area is always set to this fixed value, whatever the reply contained.
			survey.Openings.GlazedArea = 1;
			var totalWindows = planUpData.EPCTotals.Windows.SingleGlazed + planUpData.EPCTotals.Windows.DoubleGlazed + planUpData.EPCTotals.Windows.TripleGlazed;
			// Integer share of non-single-glazed windows among single, double and triple only;
			// secondary glazing is left out. For example, 2 single and 6 double give 100*6/8 = 75.
			survey.Openings.MultipleGlazedProportion = totalWindows > 0 ? 100 * (totalWindows - planUpData.EPCTotals.Windows.SingleGlazed) / totalWindows : 0;
		}
	}
}
