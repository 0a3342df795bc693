/*
 * Describes one additional heat source of a community scheme (CommunityH and HWSComm hold four):
 * its SAP heat source type code, fuel, fraction of the heat it supplies and its efficiency. Every
 * member is a value type or string, so Copy's member-by-member assignment gives an independent object.
 */
using System;
using System.Xml.Serialization;

namespace RSAP.Calculation
{
    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class HeatSources
    {
        public HeatSources()
        {
        }

        public HeatSources Copy()
        {
            HeatSources n = new HeatSources();
            n.Type = Type;
            n.Fuel = Fuel;
            n.HeatFraction = HeatFraction;
            n.Efficiency = Efficiency;
            return n;
        }

        public int Type { get; set; }
        public String Fuel { get; set; }
        public Double HeatFraction { get; set; }
        public Double Efficiency { get; set; }
    }
}
