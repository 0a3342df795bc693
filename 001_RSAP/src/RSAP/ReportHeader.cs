namespace RSAP
{
    using System;
    using System.Xml.Serialization;
    using RSAP.Services.Schema;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Report-Header", Namespace = "http://www.epcregister.com/xsd/rdsap")]
    [System.Xml.Serialization.XmlRootAttribute("Report-Header", Namespace = "http://www.epcregister.com/xsd/rdsap", IsNullable = false)]
    public class ReportHeader
    {

        private string rRNField;

        private System.DateTime inspectionDateField;

        private ReportTypeCode reportTypeField;

        private System.DateTime completionDateField;

        private System.DateTime registrationDateField;

        private ReportStatusCode statusField;

        private LanguageCode languageCodeField;

        private PropertyTypeCode propertyTypeField;

        private UKRegionCode regionCodeField;

        private UKCountryCode countryCodeField;

        private TransactionType transactionTypeField;

        private TenureCode tenureField;

        private EnergyAssessor energyAssessorField;

        private Property propertyField;

        private ReportHeaderRelatedPartyDisclosure relatedPartyDisclosureField;

        public string RRN
        {
            get
            {
                return this.rRNField;
            }
            set
            {
                this.rRNField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Inspection-Date", DataType = "date")]
        public System.DateTime InspectionDate
        {
            get
            {
                return this.inspectionDateField;
            }
            set
            {
                this.inspectionDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Report-Type")]
        public ReportTypeCode ReportType
        {
            get
            {
                return this.reportTypeField;
            }
            set
            {
                this.reportTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Completion-Date", DataType = "date")]
        public System.DateTime CompletionDate
        {
            get
            {
                return this.completionDateField;
            }
            set
            {
                this.completionDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Registration-Date", DataType = "date")]
        public System.DateTime RegistrationDate
        {
            get
            {
                return this.registrationDateField;
            }
            set
            {
                this.registrationDateField = value;
            }
        }

        public ReportStatusCode Status
        {
            get
            {
                return this.statusField;
            }
            set
            {
                this.statusField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Language-Code")]
        public LanguageCode LanguageCode
        {
            get
            {
                return this.languageCodeField;
            }
            set
            {
                this.languageCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Property-Type")]
        public PropertyTypeCode PropertyType
        {
            get
            {
                return this.propertyTypeField;
            }
            set
            {
                this.propertyTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Region-Code")]
        public UKRegionCode RegionCode
        {
            get
            {
                return this.regionCodeField;
            }
            set
            {
                this.regionCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Country-Code")]
        public UKCountryCode CountryCode
        {
            get
            {
                return this.countryCodeField;
            }
            set
            {
                this.countryCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Transaction-Type")]
        public TransactionType TransactionType
        {
            get
            {
                return this.transactionTypeField;
            }
            set
            {
                this.transactionTypeField = value;
            }
        }

        public TenureCode Tenure
        {
            get
            {
                return this.tenureField;
            }
            set
            {
                this.tenureField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Energy-Assessor")]
        public EnergyAssessor EnergyAssessor
        {
            get
            {
                return this.energyAssessorField;
            }
            set
            {
                this.energyAssessorField = value;
            }
        }

        public Property Property
        {
            get
            {
                return this.propertyField;
            }
            set
            {
                this.propertyField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Related-Party-Disclosure")]
        public ReportHeaderRelatedPartyDisclosure RelatedPartyDisclosure
        {
            get
            {
                return this.relatedPartyDisclosureField;
            }
            set
            {
                this.relatedPartyDisclosureField = value;
            }
        }
    }
}
