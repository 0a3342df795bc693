using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="Renewable-Heat-Incentive", Namespace="http://www.epcregister.com/xsd/rdsap")]
[System.Xml.Serialization.XmlRootAttribute("Renewable-Heat-Incentive", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
public class RenewableHeatIncentive {
    
    private Measurement spaceHeatingExistingDwellingField;
    
    private Measurement spaceHeatingWithLoftInsulationField;
    
    private Measurement spaceHeatingWithCavityInsulationField;
    
    private Measurement spaceHeatingWithLoftAndCavityInsulationField;
    
    private Measurement waterHeatingField;
    
    private string impactOfLoftInsulationField;
    
    private string impactOfCavityInsulationField;
    
    private string impactOfSolidWallInsulationField;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Space-Heating-Existing-Dwelling")]
    public Measurement SpaceHeatingExistingDwelling {
        get {
            return this.spaceHeatingExistingDwellingField;
        }
        set {
            this.spaceHeatingExistingDwellingField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Space-Heating-With-Loft-Insulation")]
    public Measurement SpaceHeatingWithLoftInsulation {
        get {
            return this.spaceHeatingWithLoftInsulationField;
        }
        set {
            this.spaceHeatingWithLoftInsulationField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Space-Heating-With-Cavity-Insulation")]
    public Measurement SpaceHeatingWithCavityInsulation {
        get {
            return this.spaceHeatingWithCavityInsulationField;
        }
        set {
            this.spaceHeatingWithCavityInsulationField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Space-Heating-With-Loft-And-Cavity-Insulation")]
    public Measurement SpaceHeatingWithLoftAndCavityInsulation {
        get {
            return this.spaceHeatingWithLoftAndCavityInsulationField;
        }
        set {
            this.spaceHeatingWithLoftAndCavityInsulationField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Water-Heating")]
    public Measurement WaterHeating {
        get {
            return this.waterHeatingField;
        }
        set {
            this.waterHeatingField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Impact-Of-Loft-Insulation", DataType="nonPositiveInteger")]
    public string ImpactOfLoftInsulation {
        get {
            return this.impactOfLoftInsulationField;
        }
        set {
            this.impactOfLoftInsulationField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Impact-Of-Cavity-Insulation", DataType="nonPositiveInteger")]
    public string ImpactOfCavityInsulation {
        get {
            return this.impactOfCavityInsulationField;
        }
        set {
            this.impactOfCavityInsulationField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Impact-Of-Solid-Wall-Insulation", DataType="nonPositiveInteger")]
    public string ImpactOfSolidWallInsulation {
        get {
            return this.impactOfSolidWallInsulationField;
        }
        set {
            this.impactOfSolidWallInsulationField = value;
        }
    }
}
