/*
 * The address search service's types that the generated files above name but do not hold: the
 * found address, the assessment type, the UPRN, temporary ID, long address, multiple postcode and
 * test messages, and the client. The app posts the requests as JSON (AddressService).
 */
namespace RSAP.AddressSearchService {
    using System.Collections.ObjectModel;
    
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="Assessment.AssessmentType", Namespace="http://schemas.datacontract.org/2004/07/MelnemexAddressSearch")]
    public enum AssessmentAssessmentType : int {
        
        [System.Runtime.Serialization.EnumMemberAttribute()]
        EPC = 0,
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AddressDetails", Namespace="http://schemas.datacontract.org/2004/07/MelnemexAddressSearch")]
    public class AddressDetails {
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine1 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine2 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine3 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine4 { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressSummary { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string City { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool HAS_EPC { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PostCode { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UPRN { get; set; }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string temporary { get; set; }
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchByLongAddressResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class SearchByLongAddressResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public AddressResult SearchByLongAddressResult;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchByUPRN", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class SearchByUPRNRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string UPRN;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public AddressRequest Request;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchByUPRNResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class SearchByUPRNResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public AddressResult SearchByUPRNResult;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchByTempID", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class SearchByTempIDRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string temporaryID;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public AddressRequest Request;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchByTempIDResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class SearchByTempIDResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public AddressResult SearchByTempIDResult;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="MultiplePostcodeSearch", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class MultiplePostcodeSearchRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public ObservableCollection<string> Postcodes;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public AddressRequest Request;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="MultiplePostcodeSearchResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class MultiplePostcodeSearchResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public ObservableCollection<AddressDetails1> MultiplePostcodeSearchResult;
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="Test", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class TestRequest {
    }
    
    [System.ServiceModel.MessageContractAttribute(WrapperName="TestResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class TestResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string TestResult;
    }
    
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    public class AddressSearchClient : System.ServiceModel.ClientBase<AddressSearch> {
        
        public AddressSearchClient(System.ServiceModel.Channels.Binding binding, System.ServiceModel.EndpointAddress remoteAddress) : 
                base(binding, remoteAddress) {
        }
    }
}
