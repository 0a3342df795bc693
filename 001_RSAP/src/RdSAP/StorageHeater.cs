namespace RdSAP
{
    using System.Xml.Serialization;

    [XmlType(TypeName = "Storage-Heater", Namespace = "http://www.epcregister.com/xsd/rdsap")]
    [XmlRoot(ElementName = "Storage-Heater", Namespace = "http://www.epcregister.com/xsd/rdsap", IsNullable = false)]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class StorageHeater
    {
        private string numberOfHeatersField;
        private string indexNumberField;
        private bool highHeatRetentionField;

        [System.Xml.Serialization.XmlElementAttribute("Number-Of-Heaters", DataType = "positiveInteger")]
        public string NumberOfHeaters
        {
            get { return this.numberOfHeatersField; }
            set { this.numberOfHeatersField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Index-Number", DataType = "positiveInteger")]
        public string IndexNumber
        {
            get { return this.indexNumberField; }
            set { this.indexNumberField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("High-Heat-Retention")]
        public bool HighHeatRetention
        {
            get { return this.highHeatRetentionField; }
            set { this.highHeatRetentionField = value; }
        }
    }
}
