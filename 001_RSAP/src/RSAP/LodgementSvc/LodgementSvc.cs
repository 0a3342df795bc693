namespace RSAP.LodgementSvc {
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Country.CountryType", Namespace="http://schemas.datacontract.org/2004/07/LodgementService")]
    public enum CountryCountryType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        England = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Wales = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Scotland = 3,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        NorthenIreland = 4,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Country.language.languageType", Namespace="http://schemas.datacontract.org/2004/07/LodgementService")]
    public enum CountrylanguagelanguageType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        English = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Welsh = 1,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("System.Runtime.Serialization", "4.0.0.0")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Environment.EnviornmentType", Namespace="http://schemas.datacontract.org/2004/07/LodgementService")]
    public enum EnvironmentEnviornmentType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        LIVE = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        UAT = 1,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        OTE = 2,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        DEV = 3,
    }
}
