using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="Green-Deal-Package", Namespace="http://www.epcregister.com/xsd/rdsap")]
[System.Xml.Serialization.XmlRootAttribute("Green-Deal-Package", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
public class GreenDealPackage {
    
    private GreenDealImprovement[] greenDealImprovementField;
    
    private Money electricitySavingField;
    
    private Money gasSavingField;
    
    private Money otherFuelSavingField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Green-Deal-Improvement")]
    public GreenDealImprovement[] GreenDealImprovement {
        get {
            return this.greenDealImprovementField;
        }
        set {
            this.greenDealImprovementField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Electricity-Saving")]
    public Money ElectricitySaving {
        get {
            return this.electricitySavingField;
        }
        set {
            this.electricitySavingField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Gas-Saving")]
    public Money GasSaving {
        get {
            return this.gasSavingField;
        }
        set {
            this.gasSavingField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Other-Fuel-Saving")]
    public Money OtherFuelSaving {
        get {
            return this.otherFuelSavingField;
        }
        set {
            this.otherFuelSavingField = value;
        }
    }
}
