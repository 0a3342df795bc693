namespace RSAP.AddressSearchService {
    using Newtonsoft.Json;
    using System.Runtime.Serialization;
    using System.ServiceModel;
    using System.CodeDom.Compiler;
    using System.Threading.Tasks;
    using System;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.ServiceContractAttribute(ConfigurationName="AddressSearchService.AddressSearch")]
    public interface AddressSearch {
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddressSearch/Add_New_Address", ReplyAction="http://tempuri.org/AddressSearch/Add_New_AddressResponse")]
        System.Threading.Tasks.Task<AddressSearchService.Add_New_AddressResponse> Add_New_AddressAsync(AddressSearchService.Add_New_AddressRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddressSearch/SearchByShortAddress", ReplyAction="http://tempuri.org/AddressSearch/SearchByShortAddressResponse")]
        System.Threading.Tasks.Task<AddressSearchService.SearchByShortAddressResponse> SearchByShortAddressAsync(AddressSearchService.SearchByShortAddressRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddressSearch/SearchByLongAddress", ReplyAction="http://tempuri.org/AddressSearch/SearchByLongAddressResponse")]
        System.Threading.Tasks.Task<AddressSearchService.SearchByLongAddressResponse> SearchByLongAddressAsync(AddressSearchService.SearchByLongAddressRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddressSearch/SearchByUPRN", ReplyAction="http://tempuri.org/AddressSearch/SearchByUPRNResponse")]
        System.Threading.Tasks.Task<AddressSearchService.SearchByUPRNResponse> SearchByUPRNAsync(AddressSearchService.SearchByUPRNRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddressSearch/SearchByTempID", ReplyAction="http://tempuri.org/AddressSearch/SearchByTempIDResponse")]
        System.Threading.Tasks.Task<AddressSearchService.SearchByTempIDResponse> SearchByTempIDAsync(AddressSearchService.SearchByTempIDRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddressSearch/MultiplePostcodeSearch", ReplyAction="http://tempuri.org/AddressSearch/MultiplePostcodeSearchResponse")]
        System.Threading.Tasks.Task<AddressSearchService.MultiplePostcodeSearchResponse> MultiplePostcodeSearchAsync(AddressSearchService.MultiplePostcodeSearchRequest request);
        
        [System.ServiceModel.OperationContractAttribute(Action="http://tempuri.org/AddressSearch/Test", ReplyAction="http://tempuri.org/AddressSearch/TestResponse")]
        System.Threading.Tasks.Task<AddressSearchService.TestResponse> TestAsync(AddressSearchService.TestRequest request);
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Environment.EnviornmentType", Namespace="http://schemas.datacontract.org/2004/07/MelnemexAddressSearch")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Country.CountryType", Namespace="http://schemas.datacontract.org/2004/07/MelnemexAddressSearch")]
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
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Country.language.languageType", Namespace="http://schemas.datacontract.org/2004/07/MelnemexAddressSearch")]
    public enum CountrylanguagelanguageType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Eng = 0,
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        Wel = 1,
    }
}
