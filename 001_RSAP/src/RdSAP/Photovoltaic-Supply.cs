namespace RdSAP
{
    using System.Xml.Serialization;
    using RSAP.RdSAP10;

    [XmlType(TypeName = "Photovoltaic-Supply", Namespace = "http://www.epcregister.com/xsd/rdsap")]
    [XmlRoot(ElementName = "Photovoltaic-Supply", Namespace = "http://www.epcregister.com/xsd/rdsap", IsNullable = false)]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class PhotovoltaicSupply
    {
        private object[] itemsField;

        [System.Xml.Serialization.XmlElementAttribute("None-Or-No-Details", typeof(PhotovoltaicSupplyNoneOrNoDetails))]
        [System.Xml.Serialization.XmlElementAttribute("PV-Arrays", typeof(PVArrays))]
        public object[] Items
        {
            get { return this.itemsField; }
            set { this.itemsField = value; }
        }
    }

    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(AnonymousType = true, Namespace = "http://www.epcregister.com/xsd/rdsap")]
    public class PhotovoltaicSupplyNoneOrNoDetails
    {
        private string percentRoofAreaField;
        private PVConnectionCode pVConnectionField;

        [System.Xml.Serialization.XmlElementAttribute("Percent-Roof-Area", DataType = "integer")]
        public string PercentRoofArea
        {
            get { return this.percentRoofAreaField; }
            set { this.percentRoofAreaField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("PV-Connection")]
        public PVConnectionCode PVConnection
        {
            get { return this.pVConnectionField; }
            set { this.pVConnectionField = value; }
        }
    }
}
