namespace RdSAP
{
    using System.Xml.Serialization;

    [XmlType(TypeName = "Instantaneous-WWHRS", Namespace = "http://www.epcregister.com/xsd/rdsap")]
    [XmlRoot(ElementName = "Instantaneous-WWHRS", Namespace = "http://www.epcregister.com/xsd/rdsap", IsNullable = false)]
    [System.SerializableAttribute()]
    [System.CodeDom.Compiler.GeneratedCodeAttribute("xsd", "4.0.30319.33440")]
    [System.Diagnostics.DebuggerStepThroughAttribute()]
    [System.ComponentModel.DesignerCategoryAttribute("code")]
    public class InstantaneousWWHRS
    {
        private string roomsWithBathAndOrShowerField;
        private string roomsWithMixerShowerNoBathField;
        private string roomsWithBathAndMixerShowerField;
        private string wWHRSIndexNumber1Field;
        private string mixerShowersWithSystem1WithBathField;
        private string mixerShowersWithSystem1WithoutBathField;
        private string wWHRSIndexNumber2Field;
        private string mixerShowersWithSystem2WithBathField;
        private string mixerShowersWithSystem2WithoutBathField;

        [System.Xml.Serialization.XmlElementAttribute("Rooms-With-Bath-And-Or-Shower", DataType = "nonNegativeInteger")]
        public string RoomsWithBathAndOrShower
        {
            get { return this.roomsWithBathAndOrShowerField; }
            set { this.roomsWithBathAndOrShowerField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Rooms-With-Mixer-Shower-No-Bath", DataType = "nonNegativeInteger")]
        public string RoomsWithMixerShowerNoBath
        {
            get { return this.roomsWithMixerShowerNoBathField; }
            set { this.roomsWithMixerShowerNoBathField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Rooms-With-Bath-And-Mixer-Shower", DataType = "nonNegativeInteger")]
        public string RoomsWithBathAndMixerShower
        {
            get { return this.roomsWithBathAndMixerShowerField; }
            set { this.roomsWithBathAndMixerShowerField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("WWHRS-Index-Number1", DataType = "nonNegativeInteger")]
        public string WWHRSIndexNumber1
        {
            get { return this.wWHRSIndexNumber1Field; }
            set { this.wWHRSIndexNumber1Field = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Mixer-Showers-With-System1-With-Bath", DataType = "nonNegativeInteger")]
        public string MixerShowersWithSystem1WithBath
        {
            get { return this.mixerShowersWithSystem1WithBathField; }
            set { this.mixerShowersWithSystem1WithBathField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Mixer-Showers-With-System1-Without-Bath", DataType = "nonNegativeInteger")]
        public string MixerShowersWithSystem1WithoutBath
        {
            get { return this.mixerShowersWithSystem1WithoutBathField; }
            set { this.mixerShowersWithSystem1WithoutBathField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("WWHRS-Index-Number2", DataType = "nonNegativeInteger")]
        public string WWHRSIndexNumber2
        {
            get { return this.wWHRSIndexNumber2Field; }
            set { this.wWHRSIndexNumber2Field = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Mixer-Showers-With-System2-With-Bath", DataType = "nonNegativeInteger")]
        public string MixerShowersWithSystem2WithBath
        {
            get { return this.mixerShowersWithSystem2WithBathField; }
            set { this.mixerShowersWithSystem2WithBathField = value; }
        }

        [System.Xml.Serialization.XmlElementAttribute("Mixer-Showers-With-System2-Without-Bath", DataType = "nonNegativeInteger")]
        public string MixerShowersWithSystem2WithoutBath
        {
            get { return this.mixerShowersWithSystem2WithoutBathField; }
            set { this.mixerShowersWithSystem2WithoutBathField = value; }
        }
    }
}
