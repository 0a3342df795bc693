namespace RSAP.AddressSearchService {
    using System.Runtime.Serialization;
    using System;
    using System.ServiceModel;
    
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AddressRequest", Namespace="http://schemas.datacontract.org/2004/07/MelnemexAddressSearch")]
    public class AddressRequest {
        private AddressSearchService.SecurityClass SecurityField;

        private AddressSearchService.SelectionClass SelectionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AddressSearchService.SecurityClass Security {
            get {
                return this.SecurityField;
            }
            set {
                this.SecurityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AddressSearchService.SelectionClass Selection {
            get {
                return this.SelectionField;
            }
            set {
                this.SelectionField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SecurityClass", Namespace="http://schemas.datacontract.org/2004/07/MelnemexAddressSearch")]
    public class SecurityClass {
        private string EncryptionField;

        private string TransactionField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Encryption {
            get {
                return this.EncryptionField;
            }
            set {
                this.EncryptionField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Transaction {
            get {
                return this.TransactionField;
            }
            set {
                this.TransactionField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="SelectionClass", Namespace="http://schemas.datacontract.org/2004/07/MelnemexAddressSearch")]
    public class SelectionClass {
        private AddressSearchService.AssessmentAssessmentType AssessmentField;

        private AddressSearchService.CountryCountryType CountryField;

        private AddressSearchService.EnvironmentEnviornmentType EnvironmentField;

        private AddressSearchService.CountrylanguagelanguageType languageField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AddressSearchService.AssessmentAssessmentType Assessment {
            get {
                return this.AssessmentField;
            }
            set {
                this.AssessmentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AddressSearchService.CountryCountryType Country {
            get {
                return this.CountryField;
            }
            set {
                this.CountryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AddressSearchService.EnvironmentEnviornmentType Environment {
            get {
                return this.EnvironmentField;
            }
            set {
                this.EnvironmentField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public AddressSearchService.CountrylanguagelanguageType language {
            get {
                return this.languageField;
            }
            set {
                this.languageField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AddAddressResult", Namespace="http://schemas.datacontract.org/2004/07/MelnemexAddressSearch")]
    public class AddAddressResult {
        private bool SuccessField;

        private string msgField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                this.SuccessField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string msg {
            get {
                return this.msgField;
            }
            set {
                this.msgField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AddressResult", Namespace="http://schemas.datacontract.org/2004/07/MelnemexAddressSearch")]
    public class AddressResult {
        private System.Collections.ObjectModel.ObservableCollection<AddressSearchService.AddressDetails> AddressField;

        private string MsgField;

        private bool SuccessField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public System.Collections.ObjectModel.ObservableCollection<AddressSearchService.AddressDetails> Address {
            get {
                return this.AddressField;
            }
            set {
                this.AddressField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Msg {
            get {
                return this.MsgField;
            }
            set {
                this.MsgField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public bool Success {
            get {
                return this.SuccessField;
            }
            set {
                this.SuccessField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.Runtime.Serialization.DataContractAttribute(Name="AddressDetails", Namespace="http://schemas.datacontract.org/2004/07/FormationAddressSearch")]
    public class AddressDetails1 {
        private string AddressLine1Field;

        private string AddressLine2Field;

        private string AddressLine3Field;

        private string AddressLine4Field;

        private string AddressLine5Field;

        private string AddressLine6Field;

        private string AddressSummaryField;

        private string CityField;

        private int CountryField;

        private string CountyField;

        private string DistrictField;

        private string EastingField;

        private string NorthingField;

        private string PostCodeField;

        private string UPRNField;

        private string WardField;

        private string temporaryField;
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine1 {
            get {
                return this.AddressLine1Field;
            }
            set {
                this.AddressLine1Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine2 {
            get {
                return this.AddressLine2Field;
            }
            set {
                this.AddressLine2Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine3 {
            get {
                return this.AddressLine3Field;
            }
            set {
                this.AddressLine3Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine4 {
            get {
                return this.AddressLine4Field;
            }
            set {
                this.AddressLine4Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine5 {
            get {
                return this.AddressLine5Field;
            }
            set {
                this.AddressLine5Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressLine6 {
            get {
                return this.AddressLine6Field;
            }
            set {
                this.AddressLine6Field = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string AddressSummary {
            get {
                return this.AddressSummaryField;
            }
            set {
                this.AddressSummaryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string City {
            get {
                return this.CityField;
            }
            set {
                this.CityField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public int Country {
            get {
                return this.CountryField;
            }
            set {
                this.CountryField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string County {
            get {
                return this.CountyField;
            }
            set {
                this.CountyField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string District {
            get {
                return this.DistrictField;
            }
            set {
                this.DistrictField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Easting {
            get {
                return this.EastingField;
            }
            set {
                this.EastingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Northing {
            get {
                return this.NorthingField;
            }
            set {
                this.NorthingField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string PostCode {
            get {
                return this.PostCodeField;
            }
            set {
                this.PostCodeField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string UPRN {
            get {
                return this.UPRNField;
            }
            set {
                this.UPRNField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string Ward {
            get {
                return this.WardField;
            }
            set {
                this.WardField = value;
            }
        }
        
        [System.Runtime.Serialization.DataMemberAttribute()]
        public string temporary {
            get {
                return this.temporaryField;
            }
            set {
                this.temporaryField = value;
            }
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Add_New_Address", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class Add_New_AddressRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string HouseNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Street;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public string Locality;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=3)]
        public string City;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=4)]
        public string Postcode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=5)]
        public string AssessorNo;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=6)]
        public string Notes;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=7)]
        public AddressSearchService.AddressRequest Request;
        
        public Add_New_AddressRequest() {
        }
        
        public Add_New_AddressRequest(string HouseNo, string Street, string Locality, string City, string Postcode, string AssessorNo, string Notes, AddressSearchService.AddressRequest Request) {
            this.HouseNo = HouseNo;
            this.Street = Street;
            this.Locality = Locality;
            this.City = City;
            this.Postcode = Postcode;
            this.AssessorNo = AssessorNo;
            this.Notes = Notes;
            this.Request = Request;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="Add_New_AddressResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class Add_New_AddressResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public AddressSearchService.AddAddressResult Add_New_AddressResult;
        
        public Add_New_AddressResponse() {
        }
        
        public Add_New_AddressResponse(AddressSearchService.AddAddressResult Add_New_AddressResult) {
            this.Add_New_AddressResult = Add_New_AddressResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchByShortAddress", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class SearchByShortAddressRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string Street;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public string Postcode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=2)]
        public AddressSearchService.AddressRequest Request;
        
        public SearchByShortAddressRequest() {
        }
        
        public SearchByShortAddressRequest(string Street, string Postcode, AddressSearchService.AddressRequest Request) {
            this.Street = Street;
            this.Postcode = Postcode;
            this.Request = Request;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchByShortAddressResponse", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class SearchByShortAddressResponse {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public AddressSearchService.AddressResult SearchByShortAddressResult;
        
        public SearchByShortAddressResponse() {
        }
        
        public SearchByShortAddressResponse(AddressSearchService.AddressResult SearchByShortAddressResult) {
            this.SearchByShortAddressResult = SearchByShortAddressResult;
        }
    }
    
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("dotnet-svcutil", "1.0.0.1")]
    [System.ServiceModel.MessageContractAttribute(WrapperName="SearchByLongAddress", WrapperNamespace="http://tempuri.org/", IsWrapped=true)]
    public class SearchByLongAddressRequest {
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=0)]
        public string Postcode;
        
        [System.ServiceModel.MessageBodyMemberAttribute(Namespace="http://tempuri.org/", Order=1)]
        public AddressSearchService.AddressRequest Request;
        
        public SearchByLongAddressRequest() {
        }
        
        public SearchByLongAddressRequest(string Postcode, AddressSearchService.AddressRequest Request) {
            this.Postcode = Postcode;
            this.Request = Request;
        }
    }
}
