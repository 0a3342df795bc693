using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="Suggested-Improvements", Namespace="http://www.epcregister.com/xsd/rdsap")]
[System.Xml.Serialization.XmlRootAttribute("Suggested-Improvements", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
public class SuggestedImprovements {
    
    private Improvement[] improvementField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Improvement")]
    public Improvement[] Improvement {
        get {
            return this.improvementField;
        }
        set {
            this.improvementField = value;
        }
    }
}
