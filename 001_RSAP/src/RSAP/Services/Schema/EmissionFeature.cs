using System;

namespace RSAP.Services.Schema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(TypeName = "Emission-Feature", Namespace = "http://www.epcregister.com/xsd/rdsap")]
    [System.Xml.Serialization.XmlRootAttribute("Emission-Feature", Namespace = "http://www.epcregister.com/xsd/rdsap", IsNullable = false)]
    public partial class EmissionFeature
    {

        private Measurement emissionsSavedField;

        private Measurement emissionsCreatedField;

        [System.Xml.Serialization.XmlElementAttribute("Emissions-Saved")]
        public Measurement EmissionsSaved
        {
            get
            {
                return this.emissionsSavedField;
            }
            set
            {
                this.emissionsSavedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Emissions-Created")]
        public Measurement EmissionsCreated
        {
            get
            {
                return this.emissionsCreatedField;
            }
            set
            {
                this.emissionsCreatedField = value;
            }
        }
    }

}
