/*
 * Maps the service's reply under the XmlRoot element: the result, the ids and the untyped data
 * element; Data is ignored and stays null until other code sets it.
 */
using System.Xml.Serialization;

namespace RSAP.PlanUpService
{
    [System.Serializable]
    [XmlRoot(ElementName = "planup")]
    public class OpenResult
    {
        [XmlElement("result")]
        public string Result { get; set; }

        [XmlElement("yourid")]
        public string GUID { get; set; }

        [XmlElement("data")]
        public object RawData { get; set; }

        [XmlElement("requestid")]
        public string planupid { get; set; }

        [XmlIgnore]
        public PlanUpData Data { get; set; }
    }
}
