using System.Xml.Serialization;

/// <remarks/>
[System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
[System.SerializableAttribute()]
[System.Diagnostics.DebuggerStepThroughAttribute()]
[System.ComponentModel.DesignerCategoryAttribute("code")]
[System.Xml.Serialization.XmlTypeAttribute(TypeName="Certification-Scheme", Namespace="http://www.epcregister.com/xsd/rdsap")]
[System.Xml.Serialization.XmlRootAttribute("Certification-Scheme", Namespace="http://www.epcregister.com/xsd/rdsap", IsNullable=false)]
public class CertificationScheme {
    
    private string schemeNameField;
    
    private AddressType complaintsAddressField;
    
    private AddressType contactAddressField;
    
    private string webSiteField;
    
    private string eMailField;
    
    private string registeredNameField;
    
    private string faxField;
    
    private string telephoneField;
    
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
    [System.Xml.Serialization.XmlElementAttribute("Complaints-Address")]
    public AddressType ComplaintsAddress {
        get {
            return this.complaintsAddressField;
        }
        set {
            this.complaintsAddressField = value;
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
    [System.Xml.Serialization.XmlElementAttribute("Registered-Name")]
    public string RegisteredName {
        get {
            return this.registeredNameField;
        }
        set {
            this.registeredNameField = value;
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
}
