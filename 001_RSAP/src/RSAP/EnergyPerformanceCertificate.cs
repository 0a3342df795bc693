namespace RSAP
{
    using System.Xml.Serialization;
    using Rsap.Schema;
    using RSAP.Services.Schema;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Energy-Performance-Certificate", Namespace = "http://www.epcregister.com/xsd/rdsap")]
    [System.Xml.Serialization.XmlRootAttribute("RdSAP-Report", Namespace = "http://www.epcregister.com/xsd/rdsap", IsNullable = false)]
    public class EnergyPerformanceCertificate
    {

        private string calculationSoftwareNameField;

        private string calculationSoftwareVersionField;

        private string userInterfaceNameField;

        private string userInterfaceVersionField;

        private string schemaVersionOriginalField;

        private string schemaVersionCurrentField;

        private SAPVersionCode sAPVersionField;

        private string pCDFRevisionNumberField;

        private PreviousEPCCheck previousEPCCheckField;

        private EnergyAssessment energyAssessmentField;

        private SAPData sAPDataField;

        private ReportHeader reportHeaderField;

        private InsuranceDetails insuranceDetailsField;

        private string externalDefinitionsRevisionNumberField;

        [System.Xml.Serialization.XmlElementAttribute("Calculation-Software-Name")]
        public string CalculationSoftwareName
        {
            get
            {
                return this.calculationSoftwareNameField;
            }
            set
            {
                this.calculationSoftwareNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Calculation-Software-Version")]
        public string CalculationSoftwareVersion
        {
            get
            {
                return this.calculationSoftwareVersionField;
            }
            set
            {
                this.calculationSoftwareVersionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("User-Interface-Name")]
        public string UserInterfaceName
        {
            get
            {
                return this.userInterfaceNameField;
            }
            set
            {
                this.userInterfaceNameField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("User-Interface-Version")]
        public string UserInterfaceVersion
        {
            get
            {
                return this.userInterfaceVersionField;
            }
            set
            {
                this.userInterfaceVersionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Schema-Version-Original")]
        public string SchemaVersionOriginal
        {
            get
            {
                return this.schemaVersionOriginalField;
            }
            set
            {
                this.schemaVersionOriginalField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Schema-Version-Current")]
        public string SchemaVersionCurrent
        {
            get
            {
                return this.schemaVersionCurrentField;
            }
            set
            {
                this.schemaVersionCurrentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SAP-Version")]
        public SAPVersionCode SAPVersion
        {
            get
            {
                return this.sAPVersionField;
            }
            set
            {
                this.sAPVersionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PCDF-Revision-Number")]
        public string PCDFRevisionNumber
        {
            get
            {
                return this.pCDFRevisionNumberField;
            }
            set
            {
                this.pCDFRevisionNumberField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Previous-EPC-Check")]
        public PreviousEPCCheck PreviousEPCCheck
        {
            get
            {
                return this.previousEPCCheckField;
            }
            set
            {
                this.previousEPCCheckField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Energy-Assessment")]
        public EnergyAssessment EnergyAssessment
        {
            get
            {
                return this.energyAssessmentField;
            }
            set
            {
                this.energyAssessmentField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("SAP-Data")]
        public SAPData SAPData
        {
            get
            {
                return this.sAPDataField;
            }
            set
            {
                this.sAPDataField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Report-Header")]
        public ReportHeader ReportHeader
        {
            get
            {
                return this.reportHeaderField;
            }
            set
            {
                this.reportHeaderField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Insurance-Details")]
        public InsuranceDetails InsuranceDetails
        {
            get
            {
                return this.insuranceDetailsField;
            }
            set
            {
                this.insuranceDetailsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("ExternalDefinitions-Revision-Number")]
        public string ExternalDefinitionsRevisionNumber
        {
            get
            {
                return this.externalDefinitionsRevisionNumberField;
            }
            set
            {
                this.externalDefinitionsRevisionNumberField = value;
            }
        }
    }
}
