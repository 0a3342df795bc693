using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="Energy-Assessor", Namespace="http://www.epcregister.com/xsd/rdsap")]
[System.Xml.Serialization.XmlRootAttribute("Energy-Assessor", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
public class EnergyAssessor {
    
    private string nameField;
    
    private Flag notifyLodgementField;
    
    private bool notifyLodgementFieldSpecified;
    
    private AddressType contactAddressField;
    
    private string webSiteField;
    
    private string eMailField;
    
    private string faxField;
    
    private string telephoneField;
    
    private string companyNameField;
    
    private string schemeNameField;
    
    private string schemeWebSiteField;
    
    private EnergyAssessorIdentificationNumber identificationNumberField;
    
    /// <remarks/>
    public string Name {
        get {
            return this.nameField;
        }
        set {
            this.nameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Notify-Lodgement")]
    public Flag NotifyLodgement {
        get {
            return this.notifyLodgementField;
        }
        set {
            this.notifyLodgementField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlIgnoreAttribute()]
    public bool NotifyLodgementSpecified {
        get {
            return this.notifyLodgementFieldSpecified;
        }
        set {
            this.notifyLodgementFieldSpecified = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Contact-Address")]
    public AddressType ContactAddress {
        get {
            return this.contactAddressField;
        }
        set {
            this.contactAddressField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Web-Site")]
    public string WebSite {
        get {
            return this.webSiteField;
        }
        set {
            this.webSiteField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("E-Mail")]
    public string EMail {
        get {
            return this.eMailField;
        }
        set {
            this.eMailField = value;
        }
    }
    
    /// <remarks/>
    public string Fax {
        get {
            return this.faxField;
        }
        set {
            this.faxField = value;
        }
    }
    
    /// <remarks/>
    public string Telephone {
        get {
            return this.telephoneField;
        }
        set {
            this.telephoneField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Company-Name")]
    public string CompanyName {
        get {
            return this.companyNameField;
        }
        set {
            this.companyNameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Scheme-Name")]
    public string SchemeName {
        get {
            return this.schemeNameField;
        }
        set {
            this.schemeNameField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Scheme-Web-Site")]
    public string SchemeWebSite {
        get {
            return this.schemeWebSiteField;
        }
        set {
            this.schemeWebSiteField = value;
        }
    }
    
    /// <remarks/>
    [System.Xml.Serialization.XmlElementAttribute("Identification-Number")]
    public EnergyAssessorIdentificationNumber IdentificationNumber {
        get {
            return this.identificationNumberField;
        }
        set {
            this.identificationNumberField = value;
        }
    }
}
