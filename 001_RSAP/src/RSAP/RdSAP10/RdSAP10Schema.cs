using System;
using System.Xml.Serialization;

#pragma warning disable 1591

namespace RSAP.RdSAP10
{
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.epcregister.com/xsd/rdsap", TypeName="PV-Arrays")]
	[System.Xml.Serialization.XmlRootAttribute("PV-Arrays", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
	public partial class PVArrays {
		
		private PVArray pVArrayField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("PV-Array")]
		public PVArray PVArray {
			get {
				return this.pVArrayField;
			}
			set {
				this.pVArrayField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.epcregister.com/xsd/rdsap", TypeName="PV-Array")]
	[System.Xml.Serialization.XmlRootAttribute("PV-Array", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
	public partial class PVArray {
		
		private Measurement peakPowerField;
		
		private SAPCompassDirectionCode orientationField;
		
		private SAPVerticalPitchCode pitchField;
		
		private SAPSolarCollectorOvershadingCode overshadingField;
		
		private PVConnectionCode pVConnectionField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Peak-Power")]
		public Measurement PeakPower {
			get {
				return this.peakPowerField;
			}
			set {
				this.peakPowerField = value;
			}
		}
		
		/// <remarks/>
		public SAPCompassDirectionCode Orientation {
			get {
				return this.orientationField;
			}
			set {
				this.orientationField = value;
			}
		}
		
		/// <remarks/>
		public SAPVerticalPitchCode Pitch {
			get {
				return this.pitchField;
			}
			set {
				this.pitchField = value;
			}
		}
		
		/// <remarks/>
		public SAPSolarCollectorOvershadingCode Overshading {
			get {
				return this.overshadingField;
			}
			set {
				this.overshadingField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("PV-Connection")]
		public PVConnectionCode PVConnection {
			get {
				return this.pVConnectionField;
			}
			set {
				this.pVConnectionField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.epcregister.com/xsd/rdsap", TypeName="SAP-Building-Parts")]
	[System.Xml.Serialization.XmlRootAttribute("SAP-Building-Parts", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
	public partial class SAPBuildingParts {
		
		private SAPIntegralConservatory sAPIntegralConservatoryField;
		
		private SAPBuildingPart[] sAPBuildingPartField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("SAP-Integral-Conservatory")]
		public SAPIntegralConservatory SAPIntegralConservatory {
			get {
				return this.sAPIntegralConservatoryField;
			}
			set {
				this.sAPIntegralConservatoryField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("SAP-Building-Part")]
		public SAPBuildingPart[] SAPBuildingPart {
			get {
				return this.sAPBuildingPartField;
			}
			set {
				this.sAPBuildingPartField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.epcregister.com/xsd/rdsap", TypeName="SAP-Integral-Conservatory")]
	[System.Xml.Serialization.XmlRootAttribute("SAP-Integral-Conservatory", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
	public partial class SAPIntegralConservatory {
		
		private Flag doubleGlazedField;
		
		private Measurement floorAreaField;
		
		private Measurement glazedPerimeterField;
		
		private ConservatoryHeightCode roomHeightField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Double-Glazed")]
		public Flag DoubleGlazed {
			get {
				return this.doubleGlazedField;
			}
			set {
				this.doubleGlazedField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Floor-Area")]
		public Measurement FloorArea {
			get {
				return this.floorAreaField;
			}
			set {
				this.floorAreaField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Glazed-Perimeter")]
		public Measurement GlazedPerimeter {
			get {
				return this.glazedPerimeterField;
			}
			set {
				this.glazedPerimeterField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Room-Height")]
		public ConservatoryHeightCode RoomHeight {
			get {
				return this.roomHeightField;
			}
			set {
				this.roomHeightField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.epcregister.com/xsd/rdsap", TypeName="SAP-Building-Part")]
	[System.Xml.Serialization.XmlRootAttribute("SAP-Building-Part", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
	public partial class SAPBuildingPart {
		
		private string buildingPartNumberField;
		
		private IDString identifierField;
		
		private ConstructionDateCode constructionAgeBandField;
		
		private SAPFloorDimension[] sAPFloorDimensionsField;
		
		private decimal floorUValueField;
		
		private bool floorUValueFieldSpecified;
		
		private FloorInsulationThicknessCode floorInsulationThicknessField;
		
		private bool floorInsulationThicknessFieldSpecified;
		
		private HeatLossFloorCode floorHeatLossField;
		
		private RoofTypeCode roofConstructionField;
		
		private RoofInsulationLocationCode roofInsulationLocationField;
		
		private decimal roofUValueField;
		
		private bool roofUValueFieldSpecified;
		
		private RoofInsulationThicknessCode roofInsulationThicknessField;
		
		private bool roofInsulationThicknessFieldSpecified;
		
		private RafterInsulationThicknessCode rafterInsulationThicknessField;
		
		private bool rafterInsulationThicknessFieldSpecified;
		
		private FlatRoofInsulationThicknessCode flatRoofInsulationThicknessField;
		
		private bool flatRoofInsulationThicknessFieldSpecified;
		
		private FlatRoofInsulationThicknessCode slopingCeilingInsulationThicknessField;
		
		private bool slopingCeilingInsulationThicknessFieldSpecified;
		
		private WallConstructionCode wallConstructionField;
		
		private WallInsulationCode wallInsulationTypeField;
		
		private Flag wallThicknessMeasuredField;
		
		private string wallThicknessField;
		
		private Flag wallDryLinedField;
		
		private decimal wallUValueField;
		
		private bool wallUValueFieldSpecified;
		
		private WallInsulationThicknessCode wallInsulationThicknessField;
		
		private bool wallInsulationThicknessFieldSpecified;
		
		private SAPRoomInRoof sAPRoomInRoofField;
		
		private SAPAlternativeWall sAPAlternativeWallField;
		
		private PartyWallConstructionCode partyWallConstructionField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Building-Part-Number", DataType="positiveInteger")]
		public string BuildingPartNumber {
			get {
				return this.buildingPartNumberField;
			}
			set {
				this.buildingPartNumberField = value;
			}
		}
		
		/// <remarks/>
		public IDString Identifier {
			get {
				return this.identifierField;
			}
			set {
				this.identifierField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Construction-Age-Band")]
		public ConstructionDateCode ConstructionAgeBand {
			get {
				return this.constructionAgeBandField;
			}
			set {
				this.constructionAgeBandField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlArrayAttribute("SAP-Floor-Dimensions")]
		[System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
		public SAPFloorDimension[] SAPFloorDimensions {
			get {
				return this.sAPFloorDimensionsField;
			}
			set {
				this.sAPFloorDimensionsField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Floor-U-Value")]
		public decimal FloorUValue {
			get {
				return this.floorUValueField;
			}
			set {
				this.floorUValueField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool FloorUValueSpecified {
			get {
				return this.floorUValueFieldSpecified;
			}
			set {
				this.floorUValueFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Floor-Insulation-Thickness")]
		public FloorInsulationThicknessCode FloorInsulationThickness {
			get {
				return this.floorInsulationThicknessField;
			}
			set {
				this.floorInsulationThicknessField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool FloorInsulationThicknessSpecified {
			get {
				return this.floorInsulationThicknessFieldSpecified;
			}
			set {
				this.floorInsulationThicknessFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Floor-Heat-Loss")]
		public HeatLossFloorCode FloorHeatLoss {
			get {
				return this.floorHeatLossField;
			}
			set {
				this.floorHeatLossField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Roof-Construction")]
		public RoofTypeCode RoofConstruction {
			get {
				return this.roofConstructionField;
			}
			set {
				this.roofConstructionField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Roof-Insulation-Location")]
		public RoofInsulationLocationCode RoofInsulationLocation {
			get {
				return this.roofInsulationLocationField;
			}
			set {
				this.roofInsulationLocationField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Roof-U-Value")]
		public decimal RoofUValue {
			get {
				return this.roofUValueField;
			}
			set {
				this.roofUValueField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool RoofUValueSpecified {
			get {
				return this.roofUValueFieldSpecified;
			}
			set {
				this.roofUValueFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Roof-Insulation-Thickness")]
		public RoofInsulationThicknessCode RoofInsulationThickness {
			get {
				return this.roofInsulationThicknessField;
			}
			set {
				this.roofInsulationThicknessField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool RoofInsulationThicknessSpecified {
			get {
				return this.roofInsulationThicknessFieldSpecified;
			}
			set {
				this.roofInsulationThicknessFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Rafter-Insulation-Thickness")]
		public RafterInsulationThicknessCode RafterInsulationThickness {
			get {
				return this.rafterInsulationThicknessField;
			}
			set {
				this.rafterInsulationThicknessField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool RafterInsulationThicknessSpecified {
			get {
				return this.rafterInsulationThicknessFieldSpecified;
			}
			set {
				this.rafterInsulationThicknessFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Flat-Roof-Insulation-Thickness")]
		public FlatRoofInsulationThicknessCode FlatRoofInsulationThickness {
			get {
				return this.flatRoofInsulationThicknessField;
			}
			set {
				this.flatRoofInsulationThicknessField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool FlatRoofInsulationThicknessSpecified {
			get {
				return this.flatRoofInsulationThicknessFieldSpecified;
			}
			set {
				this.flatRoofInsulationThicknessFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Sloping-Ceiling-Insulation-Thickness")]
		public FlatRoofInsulationThicknessCode SlopingCeilingInsulationThickness {
			get {
				return this.slopingCeilingInsulationThicknessField;
			}
			set {
				this.slopingCeilingInsulationThicknessField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool SlopingCeilingInsulationThicknessSpecified {
			get {
				return this.slopingCeilingInsulationThicknessFieldSpecified;
			}
			set {
				this.slopingCeilingInsulationThicknessFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Wall-Construction")]
		public WallConstructionCode WallConstruction {
			get {
				return this.wallConstructionField;
			}
			set {
				this.wallConstructionField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Wall-Insulation-Type")]
		public WallInsulationCode WallInsulationType {
			get {
				return this.wallInsulationTypeField;
			}
			set {
				this.wallInsulationTypeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Wall-Thickness-Measured")]
		public Flag WallThicknessMeasured {
			get {
				return this.wallThicknessMeasuredField;
			}
			set {
				this.wallThicknessMeasuredField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Wall-Thickness", DataType="integer")]
		public string WallThickness {
			get {
				return this.wallThicknessField;
			}
			set {
				this.wallThicknessField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Wall-Dry-Lined")]
		public Flag WallDryLined {
			get {
				return this.wallDryLinedField;
			}
			set {
				this.wallDryLinedField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Wall-U-Value")]
		public decimal WallUValue {
			get {
				return this.wallUValueField;
			}
			set {
				this.wallUValueField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool WallUValueSpecified {
			get {
				return this.wallUValueFieldSpecified;
			}
			set {
				this.wallUValueFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Wall-Insulation-Thickness")]
		public WallInsulationThicknessCode WallInsulationThickness {
			get {
				return this.wallInsulationThicknessField;
			}
			set {
				this.wallInsulationThicknessField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool WallInsulationThicknessSpecified {
			get {
				return this.wallInsulationThicknessFieldSpecified;
			}
			set {
				this.wallInsulationThicknessFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("SAP-Room-In-Roof")]
		public SAPRoomInRoof SAPRoomInRoof {
			get {
				return this.sAPRoomInRoofField;
			}
			set {
				this.sAPRoomInRoofField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("SAP-Alternative-Wall")]
		public SAPAlternativeWall SAPAlternativeWall {
			get {
				return this.sAPAlternativeWallField;
			}
			set {
				this.sAPAlternativeWallField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Party-Wall-Construction")]
		public PartyWallConstructionCode PartyWallConstruction {
			get {
				return this.partyWallConstructionField;
			}
			set {
				this.partyWallConstructionField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.epcregister.com/xsd/rdsap", TypeName="SAP-Floor-Dimension")]
	[System.Xml.Serialization.XmlRootAttribute("SAP-Floor-Dimension", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
	public partial class SAPFloorDimension {
		
		private Measurement heatLossPerimeterField;
		
		private Measurement roomHeightField;
		
		private Measurement totalFloorAreaField;
		
		private SAPStoreyFloorCode floorField;
		
		private SAPFloorConstructionCode floorConstructionField;
		
		private bool floorConstructionFieldSpecified;
		
		private SAPFloorInsulationCode floorInsulationField;
		
		private bool floorInsulationFieldSpecified;
		
		private Measurement partyWallLengthField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Heat-Loss-Perimeter")]
		public Measurement HeatLossPerimeter {
			get {
				return this.heatLossPerimeterField;
			}
			set {
				this.heatLossPerimeterField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Room-Height")]
		public Measurement RoomHeight {
			get {
				return this.roomHeightField;
			}
			set {
				this.roomHeightField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Total-Floor-Area")]
		public Measurement TotalFloorArea {
			get {
				return this.totalFloorAreaField;
			}
			set {
				this.totalFloorAreaField = value;
			}
		}
		
		/// <remarks/>
		public SAPStoreyFloorCode Floor {
			get {
				return this.floorField;
			}
			set {
				this.floorField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Floor-Construction")]
		public SAPFloorConstructionCode FloorConstruction {
			get {
				return this.floorConstructionField;
			}
			set {
				this.floorConstructionField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool FloorConstructionSpecified {
			get {
				return this.floorConstructionFieldSpecified;
			}
			set {
				this.floorConstructionFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Floor-Insulation")]
		public SAPFloorInsulationCode FloorInsulation {
			get {
				return this.floorInsulationField;
			}
			set {
				this.floorInsulationField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool FloorInsulationSpecified {
			get {
				return this.floorInsulationFieldSpecified;
			}
			set {
				this.floorInsulationFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Party-Wall-Length")]
		public Measurement PartyWallLength {
			get {
				return this.partyWallLengthField;
			}
			set {
				this.partyWallLengthField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.epcregister.com/xsd/rdsap", TypeName="SAP-Room-In-Roof")]
	[System.Xml.Serialization.XmlRootAttribute("SAP-Room-In-Roof", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
	public partial class SAPRoomInRoof {
		
		private Measurement floorAreaField;
		
		private ConstructionDateCode constructionAgeBandField;
		
		private SAPRoomInRoofInsulationCode insulationField;
		
		private Flag roofRoomConnectedField;
		
		private RoofInsulationThicknessCode roofInsulationThicknessField;
		
		private bool roofInsulationThicknessFieldSpecified;
		
		private RoomInRoofDetails roomInRoofDetailsField;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Floor-Area")]
		public Measurement FloorArea {
			get {
				return this.floorAreaField;
			}
			set {
				this.floorAreaField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Construction-Age-Band")]
		public ConstructionDateCode ConstructionAgeBand {
			get {
				return this.constructionAgeBandField;
			}
			set {
				this.constructionAgeBandField = value;
			}
		}
		
		/// <remarks/>
		public SAPRoomInRoofInsulationCode Insulation {
			get {
				return this.insulationField;
			}
			set {
				this.insulationField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Roof-Room-Connected")]
		public Flag RoofRoomConnected {
			get {
				return this.roofRoomConnectedField;
			}
			set {
				this.roofRoomConnectedField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Roof-Insulation-Thickness")]
		public RoofInsulationThicknessCode RoofInsulationThickness {
			get {
				return this.roofInsulationThicknessField;
			}
			set {
				this.roofInsulationThicknessField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool RoofInsulationThicknessSpecified {
			get {
				return this.roofInsulationThicknessFieldSpecified;
			}
			set {
				this.roofInsulationThicknessFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Room-In-Roof-Details")]
		public RoomInRoofDetails RoomInRoofDetails {
			get {
				return this.roomInRoofDetailsField;
			}
			set {
				this.roomInRoofDetailsField = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.epcregister.com/xsd/rdsap", TypeName="Room-In-Roof-Details")]
	[System.Xml.Serialization.XmlRootAttribute("Room-In-Roof-Details", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
	public partial class RoomInRoofDetails {
		
		private Measurement flatCeilingArea1Field;
		
		private decimal flatCeilingUValue1Field;
		
		private bool flatCeilingUValue1FieldSpecified;
		
		private Measurement flatCeilingArea2Field;
		
		private decimal flatCeilingUValue2Field;
		
		private bool flatCeilingUValue2FieldSpecified;
		
		private Measurement studWallArea1Field;
		
		private decimal studWallUValue1Field;
		
		private bool studWallUValue1FieldSpecified;
		
		private Measurement studWallArea2Field;
		
		private decimal studWallUValue2Field;
		
		private bool studWallUValue2FieldSpecified;
		
		private Measurement slopeArea1Field;
		
		private decimal slopeUValue1Field;
		
		private bool slopeUValue1FieldSpecified;
		
		private Measurement slopeArea2Field;
		
		private decimal slopeUValue2Field;
		
		private bool slopeUValue2FieldSpecified;
		
		private Measurement gableWallArea1Field;
		
		private decimal gableWallUValue1Field;
		
		private bool gableWallUValue1FieldSpecified;
		
		private Measurement gableWallArea2Field;
		
		private decimal gableWallUValue2Field;
		
		private bool gableWallUValue2FieldSpecified;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Flat-Ceiling-Area-1")]
		public Measurement FlatCeilingArea1 {
			get {
				return this.flatCeilingArea1Field;
			}
			set {
				this.flatCeilingArea1Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Flat-Ceiling-U-Value-1")]
		public decimal FlatCeilingUValue1 {
			get {
				return this.flatCeilingUValue1Field;
			}
			set {
				this.flatCeilingUValue1Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool FlatCeilingUValue1Specified {
			get {
				return this.flatCeilingUValue1FieldSpecified;
			}
			set {
				this.flatCeilingUValue1FieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Flat-Ceiling-Area-2")]
		public Measurement FlatCeilingArea2 {
			get {
				return this.flatCeilingArea2Field;
			}
			set {
				this.flatCeilingArea2Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Flat-Ceiling-U-Value-2")]
		public decimal FlatCeilingUValue2 {
			get {
				return this.flatCeilingUValue2Field;
			}
			set {
				this.flatCeilingUValue2Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool FlatCeilingUValue2Specified {
			get {
				return this.flatCeilingUValue2FieldSpecified;
			}
			set {
				this.flatCeilingUValue2FieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Stud-Wall-Area-1")]
		public Measurement StudWallArea1 {
			get {
				return this.studWallArea1Field;
			}
			set {
				this.studWallArea1Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Stud-Wall-U-Value-1")]
		public decimal StudWallUValue1 {
			get {
				return this.studWallUValue1Field;
			}
			set {
				this.studWallUValue1Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool StudWallUValue1Specified {
			get {
				return this.studWallUValue1FieldSpecified;
			}
			set {
				this.studWallUValue1FieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Stud-Wall-Area-2")]
		public Measurement StudWallArea2 {
			get {
				return this.studWallArea2Field;
			}
			set {
				this.studWallArea2Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Stud-Wall-U-Value-2")]
		public decimal StudWallUValue2 {
			get {
				return this.studWallUValue2Field;
			}
			set {
				this.studWallUValue2Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool StudWallUValue2Specified {
			get {
				return this.studWallUValue2FieldSpecified;
			}
			set {
				this.studWallUValue2FieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Slope-Area-1")]
		public Measurement SlopeArea1 {
			get {
				return this.slopeArea1Field;
			}
			set {
				this.slopeArea1Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Slope-U-Value-1")]
		public decimal SlopeUValue1 {
			get {
				return this.slopeUValue1Field;
			}
			set {
				this.slopeUValue1Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool SlopeUValue1Specified {
			get {
				return this.slopeUValue1FieldSpecified;
			}
			set {
				this.slopeUValue1FieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Slope-Area-2")]
		public Measurement SlopeArea2 {
			get {
				return this.slopeArea2Field;
			}
			set {
				this.slopeArea2Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Slope-U-Value-2")]
		public decimal SlopeUValue2 {
			get {
				return this.slopeUValue2Field;
			}
			set {
				this.slopeUValue2Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool SlopeUValue2Specified {
			get {
				return this.slopeUValue2FieldSpecified;
			}
			set {
				this.slopeUValue2FieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Gable-Wall-Area-1")]
		public Measurement GableWallArea1 {
			get {
				return this.gableWallArea1Field;
			}
			set {
				this.gableWallArea1Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Gable-Wall-U-Value-1")]
		public decimal GableWallUValue1 {
			get {
				return this.gableWallUValue1Field;
			}
			set {
				this.gableWallUValue1Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool GableWallUValue1Specified {
			get {
				return this.gableWallUValue1FieldSpecified;
			}
			set {
				this.gableWallUValue1FieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Gable-Wall-Area-2")]
		public Measurement GableWallArea2 {
			get {
				return this.gableWallArea2Field;
			}
			set {
				this.gableWallArea2Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Gable-Wall-U-Value-2")]
		public decimal GableWallUValue2 {
			get {
				return this.gableWallUValue2Field;
			}
			set {
				this.gableWallUValue2Field = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool GableWallUValue2Specified {
			get {
				return this.gableWallUValue2FieldSpecified;
			}
			set {
				this.gableWallUValue2FieldSpecified = value;
			}
		}
	}
	
	/// <remarks/>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
	[System.SerializableAttribute()]
	[System.Diagnostics.DebuggerStepThroughAttribute()]
	[System.ComponentModel.DesignerCategoryAttribute("code")]
	[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.epcregister.com/xsd/rdsap", TypeName="SAP-Alternative-Wall")]
	[System.Xml.Serialization.XmlRootAttribute("SAP-Alternative-Wall", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
	public partial class SAPAlternativeWall {
		
		private WallConstructionCode wallConstructionField;
		
		private WallInsulationCode wallInsulationTypeField;
		
		private Measurement wallAreaField;
		
		private Flag wallThicknessMeasuredField;
		
		private string wallThicknessField;
		
		private decimal wallUValueField;
		
		private bool wallUValueFieldSpecified;
		
		private WallInsulationThicknessCode wallInsulationThicknessField;
		
		private bool wallInsulationThicknessFieldSpecified;
		
		private Flag wallDryLinedField;
		
		private Flag shelteredWallField;
		
		private bool shelteredWallFieldSpecified;
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Wall-Construction")]
		public WallConstructionCode WallConstruction {
			get {
				return this.wallConstructionField;
			}
			set {
				this.wallConstructionField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Wall-Insulation-Type")]
		public WallInsulationCode WallInsulationType {
			get {
				return this.wallInsulationTypeField;
			}
			set {
				this.wallInsulationTypeField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Wall-Area")]
		public Measurement WallArea {
			get {
				return this.wallAreaField;
			}
			set {
				this.wallAreaField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Wall-Thickness-Measured")]
		public Flag WallThicknessMeasured {
			get {
				return this.wallThicknessMeasuredField;
			}
			set {
				this.wallThicknessMeasuredField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Wall-Thickness", DataType="integer")]
		public string WallThickness {
			get {
				return this.wallThicknessField;
			}
			set {
				this.wallThicknessField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Wall-U-Value")]
		public decimal WallUValue {
			get {
				return this.wallUValueField;
			}
			set {
				this.wallUValueField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool WallUValueSpecified {
			get {
				return this.wallUValueFieldSpecified;
			}
			set {
				this.wallUValueFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Wall-Insulation-Thickness")]
		public WallInsulationThicknessCode WallInsulationThickness {
			get {
				return this.wallInsulationThicknessField;
			}
			set {
				this.wallInsulationThicknessField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool WallInsulationThicknessSpecified {
			get {
				return this.wallInsulationThicknessFieldSpecified;
			}
			set {
				this.wallInsulationThicknessFieldSpecified = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Wall-Dry-Lined")]
		public Flag WallDryLined {
			get {
				return this.wallDryLinedField;
			}
			set {
				this.wallDryLinedField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlElementAttribute("Sheltered-Wall")]
		public Flag ShelteredWall {
			get {
				return this.shelteredWallField;
			}
			set {
				this.shelteredWallField = value;
			}
		}
		
		/// <remarks/>
		[System.Xml.Serialization.XmlIgnoreAttribute()]
		public bool ShelteredWallSpecified {
			get {
				return this.shelteredWallFieldSpecified;
			}
			set {
				this.shelteredWallFieldSpecified = value;
			}
		}
	}
}

#pragma warning restore 1591
