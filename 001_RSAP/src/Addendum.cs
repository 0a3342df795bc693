using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(Namespace="http://www.epcregister.com/xsd/rdsap")]
[System.Xml.Serialization.XmlRootAttribute(Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
public class Addendum {
    
    private AddendumCode[] addendumNumberField;
    
    private bool cavityFillRecommendedField;
    
    private bool cavityFillRecommendedFieldSpecified;
    
    private bool stoneWallsField;
    
    private bool stoneWallsFieldSpecified;
    
    private bool systemBuildField;
    
    private bool systemBuildFieldSpecified;
    
    private bool accessIssuesField;
    
    private bool accessIssuesFieldSpecified;
    
    private bool highExposureField;
    
    private bool highExposureFieldSpecified;
    
    private bool narrowCavitiesField;
    
    private bool narrowCavitiesFieldSpecified;
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Addendum-Number")]
    public AddendumCode[] AddendumNumber {
        get {
            return this.addendumNumberField;
        }
        set {
            this.addendumNumberField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Cavity-Fill-Recommended")]
    public bool CavityFillRecommended {
        get {
            return this.cavityFillRecommendedField;
        }
        set {
            this.cavityFillRecommendedField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool CavityFillRecommendedSpecified {
        get {
            return this.cavityFillRecommendedFieldSpecified;
        }
        set {
            this.cavityFillRecommendedFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Stone-Walls")]
    public bool StoneWalls {
        get {
            return this.stoneWallsField;
        }
        set {
            this.stoneWallsField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool StoneWallsSpecified {
        get {
            return this.stoneWallsFieldSpecified;
        }
        set {
            this.stoneWallsFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("System-Build")]
    public bool SystemBuild {
        get {
            return this.systemBuildField;
        }
        set {
            this.systemBuildField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool SystemBuildSpecified {
        get {
            return this.systemBuildFieldSpecified;
        }
        set {
            this.systemBuildFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Access-Issues")]
    public bool AccessIssues {
        get {
            return this.accessIssuesField;
        }
        set {
            this.accessIssuesField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool AccessIssuesSpecified {
        get {
            return this.accessIssuesFieldSpecified;
        }
        set {
            this.accessIssuesFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("High-Exposure")]
    public bool HighExposure {
        get {
            return this.highExposureField;
        }
        set {
            this.highExposureField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool HighExposureSpecified {
        get {
            return this.highExposureFieldSpecified;
        }
        set {
            this.highExposureFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Narrow-Cavities")]
    public bool NarrowCavities {
        get {
            return this.narrowCavitiesField;
        }
        set {
            this.narrowCavitiesField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NarrowCavitiesSpecified {
        get {
            return this.narrowCavitiesFieldSpecified;
        }
        set {
            this.narrowCavitiesFieldSpecified = value;
        }
    }
}
