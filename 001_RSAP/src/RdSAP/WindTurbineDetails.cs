namespace RdSAP
{
    using System.Xml.Serialization;

    [XmlType(TypeName = "Wind-Turbine-Details", Namespace = "http://www.epcregister.com/xsd/rdsap")]
    [XmlRoot(ElementName = "Wind-Turbine-Details", Namespace = "http://www.epcregister.com/xsd/rdsap", IsNullable = false)]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class WindTurbineDetails
    {
        private Measurement rotorDiameterField;
        private Measurement hubHeightField;

        [System.Xml.Serialization.XmlElementAttribute("Rotor-Diameter")]
        public Measurement RotorDiameter
        {
            get { return this.rotorDiameterField; }
            set { this.rotorDiameterField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Hub-Height")]
        public Measurement HubHeight
        {
            get { return this.hubHeightField; }
            set { this.hubHeightField = value; }
        }
    }
}
