namespace RdSAP
{
    using System.Xml.Serialization;

    [XmlType(TypeName = "Solar-Volume-Details", Namespace = "http://www.epcregister.com/xsd/rdsap")]
    [XmlRoot(ElementName = "Solar-Volume-Details", Namespace = "http://www.epcregister.com/xsd/rdsap", IsNullable = false)]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SolarVolumeDetails
    {
        private Measurement totalStoreVolumeField;
        private Measurement dedicatedSolarVolumeField;
        private Flag combinedCylinderField;

        [System.Xml.Serialization.XmlElementAttribute("Total-Store-Volume")]
        public Measurement TotalStoreVolume
        {
            get { return this.totalStoreVolumeField; }
            set { this.totalStoreVolumeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Dedicated-Solar-Volume")]
        public Measurement DedicatedSolarVolume
        {
            get { return this.dedicatedSolarVolumeField; }
            set { this.dedicatedSolarVolumeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Combined-Cylinder")]
        public Flag CombinedCylinder
        {
            get { return this.combinedCylinderField; }
            set { this.combinedCylinderField = value; }
        }
    }
}
