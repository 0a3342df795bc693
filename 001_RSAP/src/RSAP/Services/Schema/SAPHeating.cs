using System;
using RdSAP;

namespace RSAP.Services.Schema
{
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.SerializableAttribute()]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    [System.Xml.Serialization.XmlTypeAttribute(TypeName = "SAP-Heating", Namespace = "http://www.epcregister.com/xsd/rdsap")]
    [System.Xml.Serialization.XmlRootAttribute("SAP-Heating", Namespace = "http://www.epcregister.com/xsd/rdsap", IsNullable = false)]
    public partial class SAPHeating
    {

        private HeatingFuelTypeCode secondaryFuelTypeField;

        private bool secondaryFuelTypeFieldSpecified;

        private HeatingFuelTypeCode waterHeatingFuelField;

        private string secondaryHeatingTypeField;

        private string waterHeatingCodeField;

        private ImmersionHeatingTypeCode immersionHeatingTypeField;

        private CylinderSizeCode cylinderSizeField;

        private CylinderInsulationTypeCode cylinderInsulationTypeField;

        private bool cylinderInsulationTypeFieldSpecified;

        private CylinderThicknessCode cylinderInsulationThicknessField;

        private bool cylinderInsulationThicknessFieldSpecified;

        private Flag cylinderThermostatField;

        private bool cylinderThermostatFieldSpecified;

        private bool hasFixedAirConditioningField;

        private MainHeatingDetailsMainHeating[] mainHeatingDetailsField;

        private SolarWaterHeatingDetails solarWaterHeatingDetailsField;

        private InstantaneousWWHRS instantaneousWWHRSField;

        private StorageWWHRS storageWWHRSField;

        private string communityDHWNetworkIndexNumberField;

        public SAPHeating()
        {
            this.hasFixedAirConditioningField = false;
        }

        [System.Xml.Serialization.XmlElementAttribute("Secondary-Fuel-Type")]
        public HeatingFuelTypeCode SecondaryFuelType
        {
            get
            {
                return this.secondaryFuelTypeField;
            }
            set
            {
                this.secondaryFuelTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SecondaryFuelTypeSpecified
        {
            get
            {
                return this.secondaryFuelTypeFieldSpecified;
            }
            set
            {
                this.secondaryFuelTypeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Water-Heating-Fuel")]
        public HeatingFuelTypeCode WaterHeatingFuel
        {
            get
            {
                return this.waterHeatingFuelField;
            }
            set
            {
                this.waterHeatingFuelField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Secondary-Heating-Type")]
        public string SecondaryHeatingType
        {
            get
            {
                return this.secondaryHeatingTypeField;
            }
            set
            {
                this.secondaryHeatingTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Water-Heating-Code")]
        public string WaterHeatingCode
        {
            get
            {
                return this.waterHeatingCodeField;
            }
            set
            {
                this.waterHeatingCodeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Immersion-Heating-Type")]
        public ImmersionHeatingTypeCode ImmersionHeatingType
        {
            get
            {
                return this.immersionHeatingTypeField;
            }
            set
            {
                this.immersionHeatingTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Cylinder-Size")]
        public CylinderSizeCode CylinderSize
        {
            get
            {
                return this.cylinderSizeField;
            }
            set
            {
                this.cylinderSizeField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Cylinder-Insulation-Type")]
        public CylinderInsulationTypeCode CylinderInsulationType
        {
            get
            {
                return this.cylinderInsulationTypeField;
            }
            set
            {
                this.cylinderInsulationTypeField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CylinderInsulationTypeSpecified
        {
            get
            {
                return this.cylinderInsulationTypeFieldSpecified;
            }
            set
            {
                this.cylinderInsulationTypeFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Cylinder-Insulation-Thickness")]
        public CylinderThicknessCode CylinderInsulationThickness
        {
            get
            {
                return this.cylinderInsulationThicknessField;
            }
            set
            {
                this.cylinderInsulationThicknessField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CylinderInsulationThicknessSpecified
        {
            get
            {
                return this.cylinderInsulationThicknessFieldSpecified;
            }
            set
            {
                this.cylinderInsulationThicknessFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Cylinder-Thermostat")]
        public Flag CylinderThermostat
        {
            get
            {
                return this.cylinderThermostatField;
            }
            set
            {
                this.cylinderThermostatField = value;
            }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CylinderThermostatSpecified
        {
            get
            {
                return this.cylinderThermostatFieldSpecified;
            }
            set
            {
                this.cylinderThermostatFieldSpecified = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Has-Fixed-Air-Conditioning")]
        public bool HasFixedAirConditioning
        {
            get
            {
                return this.hasFixedAirConditioningField;
            }
            set
            {
                this.hasFixedAirConditioningField = value;
            }
        }

        [System.Xml.Serialization.XmlArrayAttribute("Main-Heating-Details")]
        [System.Xml.Serialization.XmlArrayItemAttribute("Main-Heating", IsNullable = false)]
        public MainHeatingDetailsMainHeating[] MainHeatingDetails
        {
            get
            {
                return this.mainHeatingDetailsField;
            }
            set
            {
                this.mainHeatingDetailsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Solar-Water-Heating-Details")]
        public SolarWaterHeatingDetails SolarWaterHeatingDetails
        {
            get
            {
                return this.solarWaterHeatingDetailsField;
            }
            set
            {
                this.solarWaterHeatingDetailsField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Instantaneous-WWHRS")]
        public InstantaneousWWHRS InstantaneousWWHRS
        {
            get
            {
                return this.instantaneousWWHRSField;
            }
            set
            {
                this.instantaneousWWHRSField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Storage-WWHRS")]
        public StorageWWHRS StorageWWHRS
        {
            get
            {
                return this.storageWWHRSField;
            }
            set
            {
                this.storageWWHRSField = value;
            }
        }

        [System.Xml.Serialization.XmlElementAttribute("Community-DHW-Network-Index-Number", DataType = "positiveInteger")]
        public string CommunityDHWNetworkIndexNumber
        {
            get
            {
                return this.communityDHWNetworkIndexNumberField;
            }
            set
            {
                this.communityDHWNetworkIndexNumberField = value;
            }
        }
    }

}
