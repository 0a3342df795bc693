using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="Green-Deal-Improvement", Namespace="http://www.epcregister.com/xsd/rdsap")]
[System.Xml.Serialization.XmlRootAttribute("Green-Deal-Improvement", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
public class GreenDealImprovement {
    
    private SAPImprovementMeasureCode improvementTypeField;
    
    private RecommendationSummaryCode improvementNumberField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Improvement-Type")]
    public SAPImprovementMeasureCode ImprovementType {
        get {
            return this.improvementTypeField;
        }
        set {
            this.improvementTypeField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Improvement-Number")]
    public RecommendationSummaryCode ImprovementNumber {
        get {
            return this.improvementNumberField;
        }
        set {
            this.improvementNumberField = value;
        }
    }
}
