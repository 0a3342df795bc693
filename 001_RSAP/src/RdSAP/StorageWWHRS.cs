namespace RdSAP
{
    using System.Xml.Serialization;

    [XmlType(TypeName = "Storage-WWHRS", Namespace = "http://www.epcregister.com/xsd/rdsap")]
    [XmlRoot(ElementName = "Storage-WWHRS", Namespace = "http://www.epcregister.com/xsd/rdsap", IsNullable = false)]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class StorageWWHRS
    {
        private string wWHRSIndexNumberField;
        private string totalShowersAndBathsField;
        private string showersAndBathsToWWHRSField;
        private Measurement wWHRSStoreVolumeField;

        [System.Xml.Serialization.XmlElementAttribute("WWHRS-Index-Number", DataType = "positiveInteger")]
        public string WWHRSIndexNumber
        {
            get { return this.wWHRSIndexNumberField; }
            set { this.wWHRSIndexNumberField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Total-Showers-And-Baths", DataType = "nonNegativeInteger")]
        public string TotalShowersAndBaths
        {
            get { return this.totalShowersAndBathsField; }
            set { this.totalShowersAndBathsField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Showers-And-Baths-To-WWHRS", DataType = "nonNegativeInteger")]
        public string ShowersAndBathsToWWHRS
        {
            get { return this.showersAndBathsToWWHRSField; }
            set { this.showersAndBathsToWWHRSField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("WWHRS-Store-Volume")]
        public Measurement WWHRSStoreVolume
        {
            get { return this.wWHRSStoreVolumeField; }
            set { this.wWHRSStoreVolumeField = value; }
        }
    }
}
