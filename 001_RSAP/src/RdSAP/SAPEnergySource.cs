namespace RdSAP
{
    using System.Xml.Serialization;

    [XmlType(TypeName = "SAP-Energy-Source", Namespace = "http://www.epcregister.com/xsd/rdsap")]
    [XmlRoot(ElementName = "SAP-Energy-Source", Namespace = "http://www.epcregister.com/xsd/rdsap", IsNullable = false)]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SAPEnergySource
    {
        private ElectricMeterTypeCode meterTypeField;
        private MainsGasCode mainsGasField;
        private string windTurbinesCountField;
        private SAPTerrainTypeCode windTurbinesTerrainTypeField;
        private WindTurbineDetails windTurbineDetailsField;
        private PhotovoltaicSupply photovoltaicSupplyField;

        [System.Xml.Serialization.XmlElementAttribute("Meter-Type")]
        public ElectricMeterTypeCode MeterType
        {
            get { return this.meterTypeField; }
            set { this.meterTypeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Mains-Gas")]
        public MainsGasCode MainsGas
        {
            get { return this.mainsGasField; }
            set { this.mainsGasField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Wind-Turbines-Count", DataType = "nonNegativeInteger")]
        public string WindTurbinesCount
        {
            get { return this.windTurbinesCountField; }
            set { this.windTurbinesCountField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Wind-Turbines-Terrain-Type")]
        public SAPTerrainTypeCode WindTurbinesTerrainType
        {
            get { return this.windTurbinesTerrainTypeField; }
            set { this.windTurbinesTerrainTypeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Wind-Turbine-Details")]
        public WindTurbineDetails WindTurbineDetails
        {
            get { return this.windTurbineDetailsField; }
            set { this.windTurbineDetailsField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Photovoltaic-Supply")]
        public PhotovoltaicSupply PhotovoltaicSupply
        {
            get { return this.photovoltaicSupplyField; }
            set { this.photovoltaicSupplyField = value; }
        }
    }
}
