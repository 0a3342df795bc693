namespace RSAP
{
    using System;
    using System.Xml.Serialization;

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Insurance-Details", Namespace = "http://www.epcregister.com/xsd/rdsap")]
    [System.Xml.Serialization.XmlRootAttribute("Insurance-Details", Namespace = "http://www.epcregister.com/xsd/rdsap", IsNullable = false)]
    public class InsuranceDetails
    {

        private string insurerField;

        private string policyNoField;

        private System.DateTime effectiveDateField;

        private System.DateTime expiryDateField;

        private Money pILimitField;

        public string Insurer
        {
            get
            {
                return this.insurerField;
            }
            set
            {
                this.insurerField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Policy-No")]
        public string PolicyNo
        {
            get
            {
                return this.policyNoField;
            }
            set
            {
                this.policyNoField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Effective-Date", DataType = "date")]
        public System.DateTime EffectiveDate
        {
            get
            {
                return this.effectiveDateField;
            }
            set
            {
                this.effectiveDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Expiry-Date", DataType = "date")]
        public System.DateTime ExpiryDate
        {
            get
            {
                return this.expiryDateField;
            }
            set
            {
                this.expiryDateField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("PI-Limit")]
        public Money PILimit
        {
            get
            {
                return this.pILimitField;
            }
            set
            {
                this.pILimitField = value;
            }
        }
    }
}
