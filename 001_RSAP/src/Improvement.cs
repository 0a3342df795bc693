using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.epcregister.com/xsd/rdsap")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
public class Improvement {
    
    private string sequenceField;
    
    private RecommendationCategoryCode improvementCategoryField;
    
    private SAPImprovementMeasureCode improvementTypeField;
    
    private Money typicalSavingField;
    
    private string energyPerformanceRatingField;
    
    private string environmentalImpactRatingField;
    
    private ImprovementImprovementDetails improvementDetailsField;
    
    private string indicativeCostField;
    
    private GreenDealCategoryCode greenDealCategoryField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute(DataType="integer")]
    public string Sequence {
        get {
            return this.sequenceField;
        }
        set {
            this.sequenceField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Improvement-Category")]
    public RecommendationCategoryCode ImprovementCategory {
        get {
            return this.improvementCategoryField;
        }
        set {
            this.improvementCategoryField = value;
        }
    }
    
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
    [System.Xml.Serialization.XmlElementAttribute("Typical-Saving")]
    public Money TypicalSaving {
        get {
            return this.typicalSavingField;
        }
        set {
            this.typicalSavingField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Energy-Performance-Rating", DataType="integer")]
    public string EnergyPerformanceRating {
        get {
            return this.energyPerformanceRatingField;
        }
        set {
            this.energyPerformanceRatingField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Environmental-Impact-Rating", DataType="integer")]
    public string EnvironmentalImpactRating {
        get {
            return this.environmentalImpactRatingField;
        }
        set {
            this.environmentalImpactRatingField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Improvement-Details")]
    public ImprovementImprovementDetails ImprovementDetails {
        get {
            return this.improvementDetailsField;
        }
        set {
            this.improvementDetailsField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Indicative-Cost")]
    public string IndicativeCost {
        get {
            return this.indicativeCostField;
        }
        set {
            this.indicativeCostField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Green-Deal-Category")]
    public GreenDealCategoryCode GreenDealCategory {
        get {
            return this.greenDealCategoryField;
        }
        set {
            this.greenDealCategoryField = value;
        }
    }
}
