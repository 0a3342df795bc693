namespace RdSAP
{
    using System.Xml.Serialization;

    [XmlType(AnonymousType = true, Namespace = "http://www.epcregister.com/xsd/rdsap")]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class MainHeatingDetailsMainHeating
    {
        private string mainHeatingNumberField;
        private SAPMainHeatingCategoryCode mainHeatingCategoryField;
        private HeatingFuelTypeCode mainFuelTypeField;
        private string mainHeatingControlField;
        private string mainHeatingIndexNumberField;
        private BoilerDataSourceCode mainHeatingDataSourceField;
        private string sAPMainHeatingCodeField;
        private BoilerFlueTypeCode boilerFlueTypeField;
        private bool boilerFlueTypeFieldSpecified;
        private Flag fanFluePresentField;
        private bool fanFluePresentFieldSpecified;
        private HeatEmitterCode heatEmitterTypeField;
        private decimal mainHeatingFractionField;
        private Flag hasFGHRSField;
        private string fGHRSIndexNumberField;
        private Measurement fGHRSPVPeakPowerField;
        private SAPCompassDirectionCode fGHRSPVOrientationField;
        private bool fGHRSPVOrientationFieldSpecified;
        private SAPVerticalPitchCode fGHRSPVPitchField;
        private bool fGHRSPVPitchFieldSpecified;
        private SAPSolarCollectorOvershadingCode fGHRSPVOvershadingField;
        private bool fGHRSPVOvershadingFieldSpecified;
        private string compensatingControllerIndexNumberField;
        private string tTZCIndexNumberField;
        private string communityHeatNetworkIndexNumberField;
        private StorageHeater[] storageHeatersField;
        private EmitterTemperatureCode emitterTemperatureField;
        private bool emitterTemperatureFieldSpecified;
        private bool mCSInstalledHeatPumpField;
        private bool mCSInstalledHeatPumpFieldSpecified;
        private PumpAge centralHeatingPumpAgeField;
        private bool centralHeatingPumpAgeFieldSpecified;

        #region Main Heating Fuel
        [System.Xml.Serialization.XmlElementAttribute("Main-Heating-Number", DataType = "integer")]
        public string MainHeatingNumber
        {
            get { return this.mainHeatingNumberField; }
            set { this.mainHeatingNumberField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Main-Heating-Category")]
        public SAPMainHeatingCategoryCode MainHeatingCategory
        {
            get { return this.mainHeatingCategoryField; }
            set { this.mainHeatingCategoryField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Main-Fuel-Type")]
        public HeatingFuelTypeCode MainFuelType
        {
            get { return this.mainFuelTypeField; }
            set { this.mainFuelTypeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Main-Heating-Control")]
        public string MainHeatingControl
        {
            get { return this.mainHeatingControlField; }
            set { this.mainHeatingControlField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Main-Heating-Index-Number")]
        public string MainHeatingIndexNumber
        {
            get { return this.mainHeatingIndexNumberField; }
            set { this.mainHeatingIndexNumberField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Main-Heating-Data-Source")]
        public BoilerDataSourceCode MainHeatingDataSource
        {
            get { return this.mainHeatingDataSourceField; }
            set { this.mainHeatingDataSourceField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("SAP-Main-Heating-Code")]
        public string SAPMainHeatingCode
        {
            get { return this.sAPMainHeatingCodeField; }
            set { this.sAPMainHeatingCodeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Boiler-Flue-Type")]
        public BoilerFlueTypeCode BoilerFlueType
        {
            get { return this.boilerFlueTypeField; }
            set { this.boilerFlueTypeField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool BoilerFlueTypeSpecified
        {
            get { return this.boilerFlueTypeFieldSpecified; }
            set { this.boilerFlueTypeFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Fan-Flue-Present")]
        public Flag FanFluePresent
        {
            get { return this.fanFluePresentField; }
            set { this.fanFluePresentField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FanFluePresentSpecified
        {
            get { return this.fanFluePresentFieldSpecified; }
            set { this.fanFluePresentFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Heat-Emitter-Type")]
        public HeatEmitterCode HeatEmitterType
        {
            get { return this.heatEmitterTypeField; }
            set { this.heatEmitterTypeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Main-Heating-Fraction")]
        public decimal MainHeatingFraction
        {
            get { return this.mainHeatingFractionField; }
            set { this.mainHeatingFractionField = value; }
        }
        #endregion

        #region FGHRS
        [System.Xml.Serialization.XmlElementAttribute("Has-FGHRS")]
        public Flag HasFGHRS
        {
            get { return this.hasFGHRSField; }
            set { this.hasFGHRSField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("FGHRS-Index-Number", DataType = "nonNegativeInteger")]
        public string FGHRSIndexNumber
        {
            get { return this.fGHRSIndexNumberField; }
            set { this.fGHRSIndexNumberField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("FGHRS-PV-Peak-Power")]
        public Measurement FGHRSPVPeakPower
        {
            get { return this.fGHRSPVPeakPowerField; }
            set { this.fGHRSPVPeakPowerField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("FGHRS-PV-Orientation")]
        public SAPCompassDirectionCode FGHRSPVOrientation
        {
            get { return this.fGHRSPVOrientationField; }
            set { this.fGHRSPVOrientationField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FGHRSPVOrientationSpecified
        {
            get { return this.fGHRSPVOrientationFieldSpecified; }
            set { this.fGHRSPVOrientationFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("FGHRS-PV-Pitch")]
        public SAPVerticalPitchCode FGHRSPVPitch
        {
            get { return this.fGHRSPVPitchField; }
            set { this.fGHRSPVPitchField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FGHRSPVPitchSpecified
        {
            get { return this.fGHRSPVPitchFieldSpecified; }
            set { this.fGHRSPVPitchFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("FGHRS-PV-Overshading")]
        public SAPSolarCollectorOvershadingCode FGHRSPVOvershading
        {
            get { return this.fGHRSPVOvershadingField; }
            set { this.fGHRSPVOvershadingField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool FGHRSPVOvershadingSpecified
        {
            get { return this.fGHRSPVOvershadingFieldSpecified; }
            set { this.fGHRSPVOvershadingFieldSpecified = value; }
        }
        #endregion

        [System.Xml.Serialization.XmlElementAttribute("Compensating-Controller-Index-Number", DataType = "positiveInteger")]
        public string CompensatingControllerIndexNumber
        {
            get { return this.compensatingControllerIndexNumberField; }
            set { this.compensatingControllerIndexNumberField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("TTZC-Index-Number", DataType = "positiveInteger")]
        public string TTZCIndexNumber
        {
            get { return this.tTZCIndexNumberField; }
            set { this.tTZCIndexNumberField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Community-Heat-Network-Index-Number", DataType = "positiveInteger")]
        public string CommunityHeatNetworkIndexNumber
        {
            get { return this.communityHeatNetworkIndexNumberField; }
            set { this.communityHeatNetworkIndexNumberField = value; }
        }

        #region Storage Heaters
        [System.Xml.Serialization.XmlArrayAttribute("Storage-Heaters")]
        [System.Xml.Serialization.XmlArrayItemAttribute(IsNullable = false)]
        public StorageHeater[] StorageHeaters
        {
            get { return this.storageHeatersField; }
            set { this.storageHeatersField = value; }
        }
        #endregion

        [System.Xml.Serialization.XmlElementAttribute("Emitter-Temperature")]
        public EmitterTemperatureCode EmitterTemperature
        {
            get { return this.emitterTemperatureField; }
            set { this.emitterTemperatureField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool EmitterTemperatureSpecified
        {
            get { return this.emitterTemperatureFieldSpecified; }
            set { this.emitterTemperatureFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("MCS-Installed-Heat-Pump")]
        public bool MCSInstalledHeatPump
        {
            get { return this.mCSInstalledHeatPumpField; }
            set { this.mCSInstalledHeatPumpField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool MCSInstalledHeatPumpSpecified
        {
            get { return this.mCSInstalledHeatPumpFieldSpecified; }
            set { this.mCSInstalledHeatPumpFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Central-Heating-Pump-Age")]
        public PumpAge CentralHeatingPumpAge
        {
            get { return this.centralHeatingPumpAgeField; }
            set { this.centralHeatingPumpAgeField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool CentralHeatingPumpAgeSpecified
        {
            get { return this.centralHeatingPumpAgeFieldSpecified; }
            set { this.centralHeatingPumpAgeFieldSpecified = value; }
        }
    }
}
