using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="LZC-Energy-Sources", Namespace="http://www.epcregister.com/xsd/rdsap")]
[System.Xml.Serialization.XmlRootAttribute("LZC-Energy-Sources", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
public class LZCEnergySources {
    
    private SAPLZCEnergySourceCode[] lZCEnergySourceField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("LZC-Energy-Source")]
    public SAPLZCEnergySourceCode[] LZCEnergySource {
        get {
            return this.lZCEnergySourceField;
        }
        set {
            this.lZCEnergySourceField = value;
        }
    }
}
