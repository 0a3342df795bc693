/*
 * Records a dwelling's secondary heating: group and type codes, information source, test method,
 * fuel, efficiency, table code, description and flue type. Every member is a string or value type,
 * so Copy's plain assignment gives a clone fully independent of its source. The empty constructor
 * is the parameterless one XmlSerializer needs.
 */
using System;
using System.Xml.Serialization;

namespace RSAP.Calculation
{

    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class SecHeating
    {
        public SecHeating()
        {

        }

        public SecHeating Copy()
        {
            SecHeating n = new SecHeating();
            n.HGroup = HGroup;
            n.SGroup = SGroup;
            n.InforSource = InforSource;
            n.MHType = MHType;
            n.TestMethod = TestMethod;
            n.Fuel = Fuel;
            n.HETAS = HETAS;
            n.SecEff = SecEff;
            n.SAPTableCode = SAPTableCode;
            n.MDescription = MDescription;
            n.FlueType = FlueType;
            return n;
        }

        public String HGroup { get; set; }
        public String SGroup { get; set; }
        public String InforSource { get; set; }
        public String MHType { get; set; }
        public String TestMethod { get; set; }
        public String Fuel { get; set; }
        public String HETAS { get; set; }
        public Double SecEff { get; set; }
        public Int32 SAPTableCode { get; set; }
        public String MDescription { get; set; }
        public String FlueType { get; set; }
    }
}
