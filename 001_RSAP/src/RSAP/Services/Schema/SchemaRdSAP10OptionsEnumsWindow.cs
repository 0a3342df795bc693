using System;
using System.ComponentModel;
using System.Xml.Serialization;
using RdSAP;
using Rsap.Schema;
using RSAP.RdSAP10;

namespace RSAP.Services.Schema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "SAP-Data", Namespace = "http://www.epcregister.com/xsd/rdsap")]
    [System.Xml.Serialization.XmlRootAttribute("SAP-Data", Namespace = "http://www.epcregister.com/xsd/rdsap", IsNullable = false)]
    public partial class SAPData
    {

        private SAPPropertyDetails sAPPropertyDetailsField;

        [System.Xml.Serialization.XmlElementAttribute("SAP-Property-Details")]
        public SAPPropertyDetails SAPPropertyDetails
        {
            get
            {
                return this.sAPPropertyDetailsField;
            }
            set
            {
                this.sAPPropertyDetailsField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "SAP-Property-Details", Namespace = "http://www.epcregister.com/xsd/rdsap")]
    [System.Xml.Serialization.XmlRootAttribute("SAP-Property-Details", Namespace = "http://www.epcregister.com/xsd/rdsap", IsNullable = false)]
    public partial class SAPPropertyDetails
    {

        private SAPBuiltFormCode builtFormField;

        private string multipleGlazedProportionField;

        private SAPGlazingTypeCode multipleGlazingTypeField;

        private bool pVCWindowFramesField;

        private bool pVCWindowFramesFieldSpecified;

        private SAPGlazingGapTypeCode glazingGapField;

        private bool glazingGapFieldSpecified;

        private string extensionsCountField;

        private GlazedAreaCode glazedAreaField;

        private string habitableRoomCountField;

        private string heatedRoomCountField;

        private string lowEnergyLightingField;

        private string fixedLightingOutletsCountField;

        private string lowEnergyFixedLightingOutletsCountField;

        private MeasurementTypeCode measurementTypeField;

        private string openFireplacesCountField;

        private PropertyTypeCode propertyTypeField;

        private Flag solarWaterHeatingField;

        private VentilationTypeCode mechanicalVentilationField;

        private SAPConservatoryTypeCode conservatoryTypeField;

        private SAPHeating sAPHeatingField;

        private SAPEnergySource sAPEnergySourceField;

        private SAPBuildingParts sAPBuildingPartsField;

        private SAPFlatDetails sAPFlatDetailsField;

        private SAPWindow[] sAPWindowsField;

        private WindowTransmissionDetails windowsTransmissionDetailsField;

        private SAPImprovementMeasureCode[] sAPDeselectedImprovementsField;

        private string doorCountField;

        private string insulatedDoorCountField;

        private decimal insulatedDoorUValueField;

        private bool insulatedDoorUValueFieldSpecified;

        private string percentDraughtproofedField;

        private SAPSpecialFeature[] sAPSpecialFeaturesField;

        [System.Xml.Serialization.XmlElementAttribute("Built-Form")]
        public SAPBuiltFormCode BuiltForm
        {
            get
            {
                return this.builtFormField;
            }
            set
            {
                this.builtFormField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Multiple-Glazed-Proportion", DataType = "integer")]
        public string MultipleGlazedProportion
        {
            get
            {
                return this.multipleGlazedProportionField;
            }
            set
            {
                this.multipleGlazedProportionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Multiple-Glazing-Type")]
        public SAPGlazingTypeCode MultipleGlazingType
        {
            get
            {
                return this.multipleGlazingTypeField;
            }
            set
            {
                this.multipleGlazingTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PVC-Window-Frames")]
        public bool PVCWindowFrames
        {
            get
            {
                return this.pVCWindowFramesField;
            }
            set
            {
                this.pVCWindowFramesField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool PVCWindowFramesSpecified
        {
            get
            {
                return this.pVCWindowFramesFieldSpecified;
            }
            set
            {
                this.pVCWindowFramesFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Glazing-Gap")]
        public SAPGlazingGapTypeCode GlazingGap
        {
            get
            {
                return this.glazingGapField;
            }
            set
            {
                this.glazingGapField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool GlazingGapSpecified
        {
            get
            {
                return this.glazingGapFieldSpecified;
            }
            set
            {
                this.glazingGapFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Extensions-Count", DataType = "integer")]
        public string ExtensionsCount
        {
            get
            {
                return this.extensionsCountField;
            }
            set
            {
                this.extensionsCountField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Glazed-Area")]
        public GlazedAreaCode GlazedArea
        {
            get
            {
                return this.glazedAreaField;
            }
            set
            {
                this.glazedAreaField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Habitable-Room-Count", DataType = "nonNegativeInteger")]
        public string HabitableRoomCount
        {
            get
            {
                return this.habitableRoomCountField;
            }
            set
            {
                this.habitableRoomCountField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Heated-Room-Count", DataType = "nonNegativeInteger")]
        public string HeatedRoomCount
        {
            get
            {
                return this.heatedRoomCountField;
            }
            set
            {
                this.heatedRoomCountField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Low-Energy-Lighting", DataType = "integer")]
        public string LowEnergyLighting
        {
            get
            {
                return this.lowEnergyLightingField;
            }
            set
            {
                this.lowEnergyLightingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Fixed-Lighting-Outlets-Count", DataType = "nonNegativeInteger")]
        public string FixedLightingOutletsCount
        {
            get
            {
                return this.fixedLightingOutletsCountField;
            }
            set
            {
                this.fixedLightingOutletsCountField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Low-Energy-Fixed-Lighting-Outlets-Count", DataType = "nonNegativeInteger")]
        public string LowEnergyFixedLightingOutletsCount
        {
            get
            {
                return this.lowEnergyFixedLightingOutletsCountField;
            }
            set
            {
                this.lowEnergyFixedLightingOutletsCountField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Measurement-Type")]
        public MeasurementTypeCode MeasurementType
        {
            get
            {
                return this.measurementTypeField;
            }
            set
            {
                this.measurementTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Open-Fireplaces-Count", DataType = "nonNegativeInteger")]
        public string OpenFireplacesCount
        {
            get
            {
                return this.openFireplacesCountField;
            }
            set
            {
                this.openFireplacesCountField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Property-Type")]
        public PropertyTypeCode PropertyType
        {
            get
            {
                return this.propertyTypeField;
            }
            set
            {
                this.propertyTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Solar-Water-Heating")]
        public Flag SolarWaterHeating
        {
            get
            {
                return this.solarWaterHeatingField;
            }
            set
            {
                this.solarWaterHeatingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Mechanical-Ventilation")]
        public VentilationTypeCode MechanicalVentilation
        {
            get
            {
                return this.mechanicalVentilationField;
            }
            set
            {
                this.mechanicalVentilationField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Conservatory-Type")]
        public SAPConservatoryTypeCode ConservatoryType
        {
            get
            {
                return this.conservatoryTypeField;
            }
            set
            {
                this.conservatoryTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SAP-Heating")]
        public SAPHeating SAPHeating
        {
            get
            {
                return this.sAPHeatingField;
            }
            set
            {
                this.sAPHeatingField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SAP-Energy-Source")]
        public SAPEnergySource SAPEnergySource
        {
            get
            {
                return this.sAPEnergySourceField;
            }
            set
            {
                this.sAPEnergySourceField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SAP-Building-Parts")]
        public SAPBuildingParts SAPBuildingParts
        {
            get
            {
                return this.sAPBuildingPartsField;
            }
            set
            {
                this.sAPBuildingPartsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SAP-Flat-Details")]
        public SAPFlatDetails SAPFlatDetails
        {
            get
            {
                return this.sAPFlatDetailsField;
            }
            set
            {
                this.sAPFlatDetailsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute("SAP-Windows")]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public SAPWindow[] SAPWindows
        {
            get
            {
                return this.sAPWindowsField;
            }
            set
            {
                this.sAPWindowsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Windows-Transmission-Details")]
        public WindowTransmissionDetails WindowsTransmissionDetails
        {
            get
            {
                return this.windowsTransmissionDetailsField;
            }
            set
            {
                this.windowsTransmissionDetailsField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute("SAP-Deselected-Improvements")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Deselected-Improvement-Measure", IsNullable = false)]
        public SAPImprovementMeasureCode[] SAPDeselectedImprovements
        {
            get
            {
                return this.sAPDeselectedImprovementsField;
            }
            set
            {
                this.sAPDeselectedImprovementsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Door-Count", DataType = "nonNegativeInteger")]
        public string DoorCount
        {
            get
            {
                return this.doorCountField;
            }
            set
            {
                this.doorCountField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Insulated-Door-Count", DataType = "nonNegativeInteger")]
        public string InsulatedDoorCount
        {
            get
            {
                return this.insulatedDoorCountField;
            }
            set
            {
                this.insulatedDoorCountField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Insulated-Door-U-Value")]
        public decimal InsulatedDoorUValue
        {
            get
            {
                return this.insulatedDoorUValueField;
            }
            set
            {
                this.insulatedDoorUValueField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool InsulatedDoorUValueSpecified
        {
            get
            {
                return this.insulatedDoorUValueFieldSpecified;
            }
            set
            {
                this.insulatedDoorUValueFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Percent-Draughtproofed", DataType = "integer")]
        public string PercentDraughtproofed
        {
            get
            {
                return this.percentDraughtproofedField;
            }
            set
            {
                this.percentDraughtproofedField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute("SAP-Special-Features")]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public SAPSpecialFeature[] SAPSpecialFeatures
        {
            get
            {
                return this.sAPSpecialFeaturesField;
            }
            set
            {
                this.sAPSpecialFeaturesField = value;
            }
        }
    }

}
