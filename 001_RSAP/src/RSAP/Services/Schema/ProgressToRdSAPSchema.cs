using System;

namespace RSAP.Services.Schema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(TypeName = "Energy-Feature", Namespace = "http://www.epcregister.com/xsd/rdsap")]
    public partial class EnergyFeature
    {

        private Measurement energySavedOrGeneratedField;

        private HeatingFuelTypeCode savedOrGeneratedFuelField;

        private bool savedOrGeneratedFuelFieldSpecified;

        private Measurement energyUsedField;

        private HeatingFuelTypeCode energyUsedFuelField;

        private bool energyUsedFuelFieldSpecified;

        private AirChangeRate[] airChangeRatesField;

        [System.Xml.Serialization.XmlElementAttribute("Energy-Saved-Or-Generated")]
        public Measurement EnergySavedOrGenerated
        {
            get
            {
                return this.energySavedOrGeneratedField;
            }
            set
            {
                this.energySavedOrGeneratedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Saved-Or-Generated-Fuel")]
        public HeatingFuelTypeCode SavedOrGeneratedFuel
        {
            get
            {
                return this.savedOrGeneratedFuelField;
            }
            set
            {
                this.savedOrGeneratedFuelField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SavedOrGeneratedFuelSpecified
        {
            get
            {
                return this.savedOrGeneratedFuelFieldSpecified;
            }
            set
            {
                this.savedOrGeneratedFuelFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Energy-Used")]
        public Measurement EnergyUsed
        {
            get
            {
                return this.energyUsedField;
            }
            set
            {
                this.energyUsedField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Energy-Used-Fuel")]
        public HeatingFuelTypeCode EnergyUsedFuel
        {
            get
            {
                return this.energyUsedFuelField;
            }
            set
            {
                this.energyUsedFuelField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EnergyUsedFuelSpecified
        {
            get
            {
                return this.energyUsedFuelFieldSpecified;
            }
            set
            {
                this.energyUsedFuelFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute("Air-Change-Rates")]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public AirChangeRate[] AirChangeRates
        {
            get
            {
                return this.airChangeRatesField;
            }
            set
            {
                this.airChangeRatesField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "Air-Change-Rate", Namespace = "http://www.epcregister.com/xsd/rdsap")]
    [System.Xml.Serialization.XmlRootAttribute("Air-Change-Rate", Namespace = "http://www.epcregister.com/xsd/rdsap", IsNullable = false)]
    public partial class AirChangeRate
    {

        private AirChangeRateMonth airChangeRateMonthField;

        private decimal airChangeRateValueField;

        [System.Xml.Serialization.XmlElementAttribute("Air-Change-Rate-Month")]
        public AirChangeRateMonth AirChangeRateMonth
        {
            get
            {
                return this.airChangeRateMonthField;
            }
            set
            {
                this.airChangeRateMonthField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Air-Change-Rate-Value")]
        public decimal AirChangeRateValue
        {
            get
            {
                return this.airChangeRateValueField;
            }
            set
            {
                this.airChangeRateValueField = value;
            }
        }
    }

    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlType(TypeName = "SAP-Special-Feature", Namespace = "http://www.epcregister.com/xsd/rdsap")]
    public partial class SAPSpecialFeature
    {

        private string descriptionField;

        private object itemField;

        public string Description
        {
            get
            {
                return this.descriptionField;
            }
            set
            {
                this.descriptionField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Emissions-Feature", typeof(EmissionFeature))]
        [System.Xml.Serialization.XmlElementAttribute("Energy-Feature", typeof(EnergyFeature))]
        public object Item
        {
            get
            {
                return this.itemField;
            }
            set
            {
                this.itemField = value;
            }
        }
    }
}
