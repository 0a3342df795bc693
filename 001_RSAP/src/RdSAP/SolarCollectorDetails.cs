namespace RdSAP
{
    using System.Xml.Serialization;

    [XmlType(TypeName = "Solar-Collector-Details", Namespace = "http://www.epcregister.com/xsd/rdsap")]
    [XmlRoot(ElementName = "Solar-Collector-Details", Namespace = "http://www.epcregister.com/xsd/rdsap", IsNullable = false)]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class SolarCollectorDetails
    {
        private Measurement apertureAreaField;
        private SAPSolarCollectorTypeCode collectorTypeField;
        private string zeroLossEfficiencyField;
        private decimal heatLossRateField;
        private bool heatLossRateFieldSpecified;
        private decimal linearHeatLossCoefficientField;
        private bool linearHeatLossCoefficientFieldSpecified;
        private decimal secondOrderHeatLossCoefficientField;
        private bool secondOrderHeatLossCoefficientFieldSpecified;

        [System.Xml.Serialization.XmlElementAttribute("Aperture-Area")]
        public Measurement ApertureArea
        {
            get { return this.apertureAreaField; }
            set { this.apertureAreaField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Collector-Type")]
        public SAPSolarCollectorTypeCode CollectorType
        {
            get { return this.collectorTypeField; }
            set { this.collectorTypeField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Zero-Loss-Efficiency", DataType = "integer")]
        public string ZeroLossEfficiency
        {
            get { return this.zeroLossEfficiencyField; }
            set { this.zeroLossEfficiencyField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Heat-Loss-Rate")]
        public decimal HeatLossRate
        {
            get { return this.heatLossRateField; }
            set { this.heatLossRateField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool HeatLossRateSpecified
        {
            get { return this.heatLossRateFieldSpecified; }
            set { this.heatLossRateFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Linear-Heat-Loss-Coefficient")]
        public decimal LinearHeatLossCoefficient
        {
            get { return this.linearHeatLossCoefficientField; }
            set { this.linearHeatLossCoefficientField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool LinearHeatLossCoefficientSpecified
        {
            get { return this.linearHeatLossCoefficientFieldSpecified; }
            set { this.linearHeatLossCoefficientFieldSpecified = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Second-Order-Heat-Loss-Coefficient")]
        public decimal SecondOrderHeatLossCoefficient
        {
            get { return this.secondOrderHeatLossCoefficientField; }
            set { this.secondOrderHeatLossCoefficientField = value; }
        }

        [System.Xml.Serialization.XmlIgnoreAttribute()]
        public bool SecondOrderHeatLossCoefficientSpecified
        {
            get { return this.secondOrderHeatLossCoefficientFieldSpecified; }
            set { this.secondOrderHeatLossCoefficientFieldSpecified = value; }
        }
    }
}
