using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.epcregister.com/xsd/rdsap")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
public class ImprovementTexts {
    
    private Sentence improvementSummaryField;
    
    private Sentence improvementHeadingField;
    
    private Sentence improvementDescriptionField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Improvement-Summary")]
    public Sentence ImprovementSummary {
        get {
            return this.improvementSummaryField;
        }
        set {
            this.improvementSummaryField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Improvement-Heading")]
    public Sentence ImprovementHeading {
        get {
            return this.improvementHeadingField;
        }
        set {
            this.improvementHeadingField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Improvement-Description")]
    public Sentence ImprovementDescription {
        get {
            return this.improvementDescriptionField;
        }
        set {
            this.improvementDescriptionField = value;
        }
    }
}
