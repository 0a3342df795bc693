namespace RdSAP
{
    using System.Xml.Serialization;

    [XmlType(TypeName = "Solar-Water-Heating-Details", Namespace = "http://www.epcregister.com/xsd/rdsap")]
    [XmlRoot(ElementName = "Solar-Water-Heating-Details", Namespace = "http://www.epcregister.com/xsd/rdsap", IsNullable = false)]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SolarWaterHeatingDetails
    {
        private SAPSolarCollectorDataSourceCode solarPanelCollectorDataSourceField;
        private SAPCompassDirectionCode solarPanelCollectorOrientationField;
        private SAPVerticalPitchCode solarPanelCollectorPitchField;
        private SAPSolarCollectorOvershadingCode solarPanelCollectorOvershadingField;
        private SolarPumpType solarWaterPumpField;
        private Flag storeVolumeDetailsKnownField;
        private SolarCollectorDetails solarCollectorDetailsField;
        private SolarVolumeDetails solarVolumeDetailsField;
        private ShowerTypeCode showerTypesField;

        [System.Xml.Serialization.XmlElementAttribute("Solar-Panel-Collector-Data-Source")]
        public SAPSolarCollectorDataSourceCode SolarPanelCollectorDataSource
        {
            get { return this.solarPanelCollectorDataSourceField; }
            set { this.solarPanelCollectorDataSourceField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Solar-Panel-Collector-Orientation")]
        public SAPCompassDirectionCode SolarPanelCollectorOrientation
        {
            get { return this.solarPanelCollectorOrientationField; }
            set { this.solarPanelCollectorOrientationField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Solar-Panel-Collector-Pitch")]
        public SAPVerticalPitchCode SolarPanelCollectorPitch
        {
            get { return this.solarPanelCollectorPitchField; }
            set { this.solarPanelCollectorPitchField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Solar-Panel-Collector-Overshading")]
        public SAPSolarCollectorOvershadingCode SolarPanelCollectorOvershading
        {
            get { return this.solarPanelCollectorOvershadingField; }
            set { this.solarPanelCollectorOvershadingField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Solar-Water-Pump")]
        public SolarPumpType SolarWaterPump
        {
            get { return this.solarWaterPumpField; }
            set { this.solarWaterPumpField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Store-Volume-Details-Known")]
        public Flag StoreVolumeDetailsKnown
        {
            get { return this.storeVolumeDetailsKnownField; }
            set { this.storeVolumeDetailsKnownField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Solar-Collector-Details")]
        public SolarCollectorDetails SolarCollectorDetails
        {
            get { return this.solarCollectorDetailsField; }
            set { this.solarCollectorDetailsField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Solar-Volume-Details")]
        public SolarVolumeDetails SolarVolumeDetails
        {
            get { return this.solarVolumeDetailsField; }
            set { this.solarVolumeDetailsField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Shower-Types")]
        public ShowerTypeCode ShowerTypes
        {
            get { return this.showerTypesField; }
            set { this.showerTypesField = value; }
        }
    }
}
