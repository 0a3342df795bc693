#pragma warning disable 1591

namespace Rsap.Schema {
    using System.Xml.Serialization;
    using RdSAP;
    using RSAP.RdSAP10;
    using RSAP.Services.Schema;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SAP-Flat-Details", Namespace="http://www.epcregister.com/xsd/rdsap")]
    [System.Xml.Serialization.XmlRootAttribute("SAP-Flat-Details", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
    public class SAPFlatDetails {
        
        private BlockStoreyCode flatLocationField;
        
        private string storeyCountField;

        private FlatLevelCode levelField;

        private Flag topStoreyField;

        private HeatLossCorridorCode heatLossCorridorField;
        
        private Measurement unheatedCorridorLengthField;

        [XmlElement("Flat-Location")]
        public BlockStoreyCode FlatLocation {
            get {
                return this.flatLocationField;
            }
            set {
                this.flatLocationField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Storey-Count", DataType="nonNegativeInteger")]
        public string StoreyCount {
            get {
                return this.storeyCountField;
            }
            set {
                this.storeyCountField = value;
            }
        }

        public FlatLevelCode Level {
            get {
                return this.levelField;
            }
            set {
                this.levelField = value;
            }
        }

        [XmlElement("Top-Storey")]
        public Flag TopStorey {
            get {
                return this.topStoreyField;
            }
            set {
                this.topStoreyField = value;
            }
        }

        [XmlElement("Heat-Loss-Corridor")]
        public HeatLossCorridorCode HeatLossCorridor {
            get {
                return this.heatLossCorridorField;
            }
            set {
                this.heatLossCorridorField = value;
            }
        }
        
        [XmlElement("Unheated-Corridor-Length")]
        public Measurement UnheatedCorridorLength {
            get {
                return this.unheatedCorridorLengthField;
            }
            set {
                this.unheatedCorridorLengthField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SAP-Window", Namespace="http://www.epcregister.com/xsd/rdsap")]
    [System.Xml.Serialization.XmlRootAttribute("SAP-Window", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
    public class SAPWindow {
        
        private BuildingPartCode windowLocationField;
        
        private Measurement windowAreaField;
        
        private SAPGlazingTypeCode glazingTypeField;
        
        private WindowTypeCode windowTypeField;
        
        private SAPOrientationCode orientationField;
        
        private WindowTransmissionDetails windowTransmissionDetailsField;
        
        private bool pVCFrameField;
        
        private bool pVCFrameFieldSpecified;
        
        private SAPGlazingGapTypeCode glazingGapField;
        
        private bool glazingGapFieldSpecified;
        
        [XmlElement("Window-Location")]
        public BuildingPartCode WindowLocation {
            get {
                return this.windowLocationField;
            }
            set {
                this.windowLocationField = value;
            }
        }
        
        [XmlElement("Window-Area")]
        public Measurement WindowArea {
            get {
                return this.windowAreaField;
            }
            set {
                this.windowAreaField = value;
            }
        }
        
        [XmlElement("Glazing-Type")]
        public SAPGlazingTypeCode GlazingType {
            get {
                return this.glazingTypeField;
            }
            set {
                this.glazingTypeField = value;
            }
        }
        
        [XmlElement("Window-Type")]
        public WindowTypeCode WindowType {
            get {
                return this.windowTypeField;
            }
            set {
                this.windowTypeField = value;
            }
        }
        
        public SAPOrientationCode Orientation {
            get {
                return this.orientationField;
            }
            set {
                this.orientationField = value;
            }
        }
        
        [XmlElement("Window-Transmission-Details")]
        public WindowTransmissionDetails WindowTransmissionDetails {
            get {
                return this.windowTransmissionDetailsField;
            }
            set {
                this.windowTransmissionDetailsField = value;
            }
        }
        
        [XmlElement("PVC-Frame")]
        public bool PVCFrame {
            get {
                return this.pVCFrameField;
            }
            set {
                this.pVCFrameField = value;
            }
        }
        
        [XmlIgnore]
        public bool PVCFrameSpecified {
            get {
                return this.pVCFrameFieldSpecified;
            }
            set {
                this.pVCFrameFieldSpecified = value;
            }
        }
        
        [XmlElement("Glazing-Gap")]
        public SAPGlazingGapTypeCode GlazingGap {
            get {
                return this.glazingGapField;
            }
            set {
                this.glazingGapField = value;
            }
        }
        
        [XmlIgnore]
        public bool GlazingGapSpecified {
            get {
                return this.glazingGapFieldSpecified;
            }
            set {
                this.glazingGapFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Window-Transmission-Details", Namespace="http://www.epcregister.com/xsd/rdsap")]
    [System.Xml.Serialization.XmlRootAttribute("Window-Transmission-Details", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
    public class WindowTransmissionDetails {
        
        private SAPOpeningDataSourceCode dataSourceField;
        
        private decimal uValueField;
        
        private decimal solarTransmittanceField;
        
        [XmlElement("Data-Source")]
        public SAPOpeningDataSourceCode DataSource {
            get {
                return this.dataSourceField;
            }
            set {
                this.dataSourceField = value;
            }
        }
        
        [XmlElement("U-Value")]
        public decimal UValue {
            get {
                return this.uValueField;
            }
            set {
                this.uValueField = value;
            }
        }
        
        [XmlElement("Solar-Transmittance")]
        public decimal SolarTransmittance {
            get {
                return this.solarTransmittanceField;
            }
            set {
                this.solarTransmittanceField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.epcregister.com/xsd/rdsap")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
    public class MainHeatingDetailsType {
        
        private string heatingBrandNameField;
        
        private string heatingModelNameField;
        
        private string heatingBoilerIDField;
        
        private string heatingSEDBUKIDField;
        
        [XmlElement("Heating-Brand-Name")]
        public string HeatingBrandName {
            get {
                return this.heatingBrandNameField;
            }
            set {
                this.heatingBrandNameField = value;
            }
        }
        
        [XmlElement("Heating-Model-Name")]
        public string HeatingModelName {
            get {
                return this.heatingModelNameField;
            }
            set {
                this.heatingModelNameField = value;
            }
        }
        
        [XmlElement("Heating-Boiler-ID")]
        public string HeatingBoilerID {
            get {
                return this.heatingBoilerIDField;
            }
            set {
                this.heatingBoilerIDField = value;
            }
        }
        
        [XmlElement("Heating-SEDBUK-ID")]
        public string HeatingSEDBUKID {
            get {
                return this.heatingSEDBUKIDField;
            }
            set {
                this.heatingSEDBUKIDField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SAP-Floor-Dimensions", Namespace="http://www.epcregister.com/xsd/rdsap")]
    [System.Xml.Serialization.XmlRootAttribute("SAP-Floor-Dimensions", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
    public class SAPFloorDimensions {
        
        private SAPFloorDimension[] sAPFloorDimensionField;
        
        [XmlElement("SAP-Floor-Dimension")]
        public SAPFloorDimension[] SAPFloorDimension {
            get {
                return this.sAPFloorDimensionField;
            }
            set {
                this.sAPFloorDimensionField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SAP-Windows", Namespace="http://www.epcregister.com/xsd/rdsap")]
    [System.Xml.Serialization.XmlRootAttribute("SAP-Windows", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
    public class SAPWindows {
        
        private SAPWindow[] sAPWindowField;
        
        [XmlElement("SAP-Window")]
        public SAPWindow[] SAPWindow {
            get {
                return this.sAPWindowField;
            }
            set {
                this.sAPWindowField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SAP-Deselected-Improvements", Namespace="http://www.epcregister.com/xsd/rdsap")]
    [System.Xml.Serialization.XmlRootAttribute("SAP-Deselected-Improvements", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
    public class SAPDeselectedImprovements {
        
        private SAPImprovementMeasureCode[] deselectedImprovementMeasureField;
        
        [XmlElement("Deselected-Improvement-Measure")]
        public SAPImprovementMeasureCode[] DeselectedImprovementMeasure {
            get {
                return this.deselectedImprovementMeasureField;
            }
            set {
                this.deselectedImprovementMeasureField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Main-Heating-Details", Namespace="http://www.epcregister.com/xsd/rdsap")]
    [System.Xml.Serialization.XmlRootAttribute("Main-Heating-Details", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
    public class MainHeatingDetails {
        
        private MainHeatingDetailsMainHeating[] mainHeatingField;
        
        [XmlElement("Main-Heating")]
        public MainHeatingDetailsMainHeating[] MainHeating {
            get {
                return this.mainHeatingField;
            }
            set {
                this.mainHeatingField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Storage-Heaters", Namespace="http://www.epcregister.com/xsd/rdsap")]
    [System.Xml.Serialization.XmlRootAttribute("Storage-Heaters", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
    public class StorageHeaters {
        
        private StorageHeater[] storageHeaterField;
        
        [XmlElement("Storage-Heater")]
        public StorageHeater[] StorageHeater {
            get {
                return this.storageHeaterField;
            }
            set {
                this.storageHeaterField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Previous-EPC-Check", Namespace="http://www.epcregister.com/xsd/rdsap")]
    [System.Xml.Serialization.XmlRootAttribute("Previous-EPC-Check", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
    public class PreviousEPCCheck {
        
        private PreviousEpcCheckedCode previousEPCCheckedField;
        
        private PreviousEpcExistsCode previousEPCExistsField;
        
        private PreviousEpcReasonCode previousEPCReasonCodeField;
        
        private bool previousEPCReasonCodeFieldSpecified;
        
        [XmlElement("Previous-EPC-Checked")]
        public PreviousEpcCheckedCode PreviousEPCChecked {
            get {
                return this.previousEPCCheckedField;
            }
            set {
                this.previousEPCCheckedField = value;
            }
        }
        
        [XmlElement("Previous-EPC-Exists")]
        public PreviousEpcExistsCode PreviousEPCExists {
            get {
                return this.previousEPCExistsField;
            }
            set {
                this.previousEPCExistsField = value;
            }
        }
        
        [XmlElement("Previous-EPC-Reason-Code")]
        public PreviousEpcReasonCode PreviousEPCReasonCode {
            get {
                return this.previousEPCReasonCodeField;
            }
            set {
                this.previousEPCReasonCodeField = value;
            }
        }
        
        [XmlIgnore]
        public bool PreviousEPCReasonCodeSpecified {
            get {
                return this.previousEPCReasonCodeFieldSpecified;
            }
            set {
                this.previousEPCReasonCodeFieldSpecified = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="SAP-Special-Features", Namespace="http://www.epcregister.com/xsd/rdsap")]
    [System.Xml.Serialization.XmlRootAttribute("SAP-Special-Features", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
    public class SAPSpecialFeatures {
        
        private SAPSpecialFeature[] sAPSpecialFeatureField;
        
        [XmlElement("SAP-Special-Feature")]
        public SAPSpecialFeature[] SAPSpecialFeature {
            get {
                return this.sAPSpecialFeatureField;
            }
            set {
                this.sAPSpecialFeatureField = value;
            }
        }
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Energy-Assessment", Namespace="http://www.epcregister.com/xsd/rdsap")]
    [System.Xml.Serialization.XmlRootAttribute("Energy-Assessment", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
    public class EnergyAssessment {
        
        private PropertySummary propertySummaryField;
        
        private EnergyUse energyUseField;
        
        private Improvement[] suggestedImprovementsField;
        
        private SAPLZCEnergySourceCode[] lZCEnergySourcesField;
        
        private Addendum addendumField;
        
        private RenewableHeatIncentive renewableHeatIncentiveField;
        
        private GreenDealPackage greenDealPackageField;
        
        private Improvement[] alternativeImprovementsField;
        
        [XmlElement("Property-Summary")]
        public PropertySummary PropertySummary {
            get {
                return this.propertySummaryField;
            }
            set {
                this.propertySummaryField = value;
            }
        }
        
        [XmlElement("Energy-Use")]
        public EnergyUse EnergyUse {
            get {
                return this.energyUseField;
            }
            set {
                this.energyUseField = value;
            }
        }
        
        [System.Xml.Serialization.XmlArrayAttribute("Suggested-Improvements")]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable=false)]
        public Improvement[] SuggestedImprovements {
            get {
                return this.suggestedImprovementsField;
            }
            set {
                this.suggestedImprovementsField = value;
            }
        }

        [XmlArray("LZC-Energy-Sources")]
        [XmlArrayItem("LZC-Energy-Source", IsNullable=false)]
        public SAPLZCEnergySourceCode[] LZCEnergySources {
            get {
                return this.lZCEnergySourcesField;
            }
            set {
                this.lZCEnergySourcesField = value;
            }
        }

        public Addendum Addendum {
            get {
                return this.addendumField;
            }
            set {
                this.addendumField = value;
            }
        }

        [XmlElement("Renewable-Heat-Incentive")]
        public RenewableHeatIncentive RenewableHeatIncentive {
            get {
                return this.renewableHeatIncentiveField;
            }
            set {
                this.renewableHeatIncentiveField = value;
            }
        }

        [XmlElement("Green-Deal-Package")]
        public GreenDealPackage GreenDealPackage {
            get {
                return this.greenDealPackageField;
            }
            set {
                this.greenDealPackageField = value;
            }
        }
        
        [XmlArray("Alternative-Improvements")]
        [XmlArrayItem(IsNullable=false)]
        public Improvement[] AlternativeImprovements {
            get {
                return this.alternativeImprovementsField;
            }
            set {
                this.alternativeImprovementsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Property-Summary", Namespace="http://www.epcregister.com/xsd/rdsap")]
    [System.Xml.Serialization.XmlRootAttribute("Property-Summary", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
    public class PropertySummary {

        private PropertySummaryType[] wallField;

        private PropertySummaryType[] roofField;

        private PropertySummaryType[] floorField;

        private PropertySummaryType windowField;

        private PropertySummaryType[] mainHeatingField;

        private PropertySummaryType[] mainHeatingControlsField;

        private PropertySummaryType hotWaterField;

        private PropertySummaryType lightingField;

        private PropertySummaryType secondaryHeatingField;

        private bool hasHotWaterCylinderField;

        private bool hasHeatedSeparateConservatoryField;

        private Sentence dwellingTypeField;

        private string totalFloorAreaField;

        private bool hasFixedAirConditioningField;

        private string itemField;

        private ItemChoiceType itemElementNameField;

        public PropertySummary() {
            this.hasHotWaterCylinderField = false;
            this.hasHeatedSeparateConservatoryField = false;
            this.hasFixedAirConditioningField = false;
        }

        [XmlElement("Wall")]
        public PropertySummaryType[] Wall {
            get {
                return this.wallField;
            }

            set {
                this.wallField = value;
            }
        }


        [XmlElement("Roof")]
        public PropertySummaryType[] Roof {
            get {
                return this.roofField;
            }
            set {
                this.roofField = value;
            }
        }

        [XmlElement("Floor")]
        public PropertySummaryType[] Floor {
            get {
                return this.floorField;
            }
            set {
                this.floorField = value;
            }
        }

        public PropertySummaryType Window {
            get {
                return this.windowField;
            }
            set {
                this.windowField = value;
            }
        }

        [XmlElement("Main-Heating")]
        public PropertySummaryType[] MainHeating {
            get {
                return this.mainHeatingField;
            }
            set {
                this.mainHeatingField = value;
            }
        }

        [XmlElement("Main-Heating-Controls")]
        public PropertySummaryType[] MainHeatingControls {
            get {
                return this.mainHeatingControlsField;
            }
            set {
                this.mainHeatingControlsField = value;
            }
        }

        [XmlElement("Hot-Water")]
        public PropertySummaryType HotWater {
            get {
                return this.hotWaterField;
            }
            set {
                this.hotWaterField = value;
            }
        }
        
        public PropertySummaryType Lighting {
            get {
                return this.lightingField;
            }
            set {
                this.lightingField = value;
            }
        }

        [XmlElement("Secondary-Heating")]
        public PropertySummaryType SecondaryHeating {
            get {
                return this.secondaryHeatingField;
            }
            set {
                this.secondaryHeatingField = value;
            }
        }

        [XmlElement("Has-Hot-Water-Cylinder")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool HasHotWaterCylinder {
            get {
                return this.hasHotWaterCylinderField;
            }
            set {
                this.hasHotWaterCylinderField = value;
            }
        }

        [XmlElement("Has-Heated-Separate-Conservatory")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool HasHeatedSeparateConservatory {
            get {
                return this.hasHeatedSeparateConservatoryField;
            }
            set {
                this.hasHeatedSeparateConservatoryField = value;
            }
        }

        [XmlElement("Dwelling-Type")]
        public Sentence DwellingType {
            get {
                return this.dwellingTypeField;
            }
            set {
                this.dwellingTypeField = value;
            }
        }

        [XmlElement("Total-Floor-Area", DataType="integer")]
        public string TotalFloorArea {
            get {
                return this.totalFloorAreaField;
            }
            set {
                this.totalFloorAreaField = value;
            }
        }

        [XmlElement("Has-Fixed-Air-Conditioning")]
        [System.ComponentModel.DefaultValueAttribute(false)]
        public bool HasFixedAirConditioning {
            get {
                return this.hasFixedAirConditioningField;
            }
            set {
                this.hasFixedAirConditioningField = value;
            }
        }

        [XmlElement("Multiple-Glazed-Proportion", typeof(string), DataType="integer")]
        [XmlElement("Multiple-Glazed-Proportion-NR", typeof(string))]
        [XmlChoiceIdentifier("ItemElementName")]
        public string Item {
            get {
                return this.itemField;
            }
            set {
                this.itemField = value;
            }
        }

        [XmlIgnore()]
        public ItemChoiceType ItemElementName {
            get {
                return this.itemElementNameField;
            }
            set {
                this.itemElementNameField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.epcregister.com/xsd/rdsap")]
    [System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
    public class PropertySummaryType {
        
        private Sentence descriptionField;
        
        private EnergyEfficiencySummaryCode energyEfficiencyRatingField;
        
        private EnergyEfficiencySummaryCode environmentalEfficiencyRatingField;
        
        public Sentence Description {
            get {
                return this.descriptionField;
            }
            set {
                this.descriptionField = value;
            }
        }
        
        [XmlElement("Energy-Efficiency-Rating")]
        public EnergyEfficiencySummaryCode EnergyEfficiencyRating {
            get {
                return this.energyEfficiencyRatingField;
            }
            set {
                this.energyEfficiencyRatingField = value;
            }
        }
        
        [XmlElement("Environmental-Efficiency-Rating")]
        public EnergyEfficiencySummaryCode EnvironmentalEfficiencyRating {
            get {
                return this.environmentalEfficiencyRatingField;
            }
            set {
                this.environmentalEfficiencyRatingField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName="Energy-Use", Namespace="http://www.epcregister.com/xsd/rdsap")]
    [System.Xml.Serialization.XmlRootAttribute("Energy-Use", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
    public class EnergyUse {
        
        private string energyRatingCurrentField;
        
        private string energyRatingPotentialField;
        
        private string energyRatingAverageField;
        
        private string environmentalImpactCurrentField;
        
        private string environmentalImpactPotentialField;
        
        private Measurement energyConsumptionCurrentField;
        
        private Measurement energyConsumptionPotentialField;
        
        private Measurement cO2EmissionsCurrentField;
        
        private Measurement cO2EmissionsCurrentPerFloorAreaField;
        
        private Measurement cO2EmissionsPotentialField;
        
        private Money lightingCostCurrentField;
        
        private Money lightingCostPotentialField;
        
        private Money heatingCostCurrentField;
        
        private Money heatingCostPotentialField;
        
        private Money hotWaterCostCurrentField;
        
        private Money hotWaterCostPotentialField;
        
        [System.Xml.Serialization.XmlElementAttribute("Energy-Rating-Current", DataType="integer")]
        public string EnergyRatingCurrent {
            get {
                return this.energyRatingCurrentField;
            }
            set {
                this.energyRatingCurrentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Energy-Rating-Potential", DataType="integer")]
        public string EnergyRatingPotential {
            get {
                return this.energyRatingPotentialField;
            }
            set {
                this.energyRatingPotentialField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Energy-Rating-Average", DataType="integer")]
        public string EnergyRatingAverage {
            get {
                return this.energyRatingAverageField;
            }
            set {
                this.energyRatingAverageField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Environmental-Impact-Current", DataType="integer")]
        public string EnvironmentalImpactCurrent {
            get {
                return this.environmentalImpactCurrentField;
            }
            set {
                this.environmentalImpactCurrentField = value;
            }
        }
        
        [System.Xml.Serialization.XmlElementAttribute("Environmental-Impact-Potential", DataType="integer")]
        public string EnvironmentalImpactPotential {
            get {
                return this.environmentalImpactPotentialField;
            }
            set {
                this.environmentalImpactPotentialField = value;
            }
        }
        
        [XmlElement("Energy-Consumption-Current")]
        public Measurement EnergyConsumptionCurrent {
            get {
                return this.energyConsumptionCurrentField;
            }
            set {
                this.energyConsumptionCurrentField = value;
            }
        }
        
        [XmlElement("Energy-Consumption-Potential")]
        public Measurement EnergyConsumptionPotential {
            get {
                return this.energyConsumptionPotentialField;
            }
            set {
                this.energyConsumptionPotentialField = value;
            }
        }
        
        [XmlElement("CO2-Emissions-Current")]
        public Measurement CO2EmissionsCurrent {
            get {
                return this.cO2EmissionsCurrentField;
            }
            set {
                this.cO2EmissionsCurrentField = value;
            }
        }
        
        [XmlElement("CO2-Emissions-Current-Per-Floor-Area")]
        public Measurement CO2EmissionsCurrentPerFloorArea {
            get {
                return this.cO2EmissionsCurrentPerFloorAreaField;
            }
            set {
                this.cO2EmissionsCurrentPerFloorAreaField = value;
            }
        }
        
        [XmlElement("CO2-Emissions-Potential")]
        public Measurement CO2EmissionsPotential {
            get {
                return this.cO2EmissionsPotentialField;
            }
            set {
                this.cO2EmissionsPotentialField = value;
            }
        }
        
        [XmlElement("Lighting-Cost-Current")]
        public Money LightingCostCurrent {
            get {
                return this.lightingCostCurrentField;
            }
            set {
                this.lightingCostCurrentField = value;
            }
        }
        
        [XmlElement("Lighting-Cost-Potential")]
        public Money LightingCostPotential {
            get {
                return this.lightingCostPotentialField;
            }
            set {
                this.lightingCostPotentialField = value;
            }
        }
        
        [XmlElement("Heating-Cost-Current")]
        public Money HeatingCostCurrent {
            get {
                return this.heatingCostCurrentField;
            }
            set {
                this.heatingCostCurrentField = value;
            }
        }
        
        [XmlElement("Heating-Cost-Potential")]
        public Money HeatingCostPotential {
            get {
                return this.heatingCostPotentialField;
            }
            set {
                this.heatingCostPotentialField = value;
            }
        }
        
        [XmlElement("Hot-Water-Cost-Current")]
        public Money HotWaterCostCurrent {
            get {
                return this.hotWaterCostCurrentField;
            }
            set {
                this.hotWaterCostCurrentField = value;
            }
        }
        
        [XmlElement("Hot-Water-Cost-Potential")]
        public Money HotWaterCostPotential {
            get {
                return this.hotWaterCostPotentialField;
            }
            set {
                this.hotWaterCostPotentialField = value;
            }
        }
    }
}

#pragma warning restore 1591
