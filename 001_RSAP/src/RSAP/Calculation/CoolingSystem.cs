/*
 * Records a cooling system: whether it is included, its type, energy label, compressor control,
 * cooled area, and an optional measured efficiency with a description. All members are strings,
 * flags or numbers, so Copy's assignments produce a fully independent clone.
 */
using System;
using System.Xml.Serialization;

namespace RSAP.Calculation
{

    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class CoolingSystem
    {
        public CoolingSystem()
        {
        }

        public CoolingSystem Copy()
        {
            CoolingSystem n = new CoolingSystem();
            n.Include = Include;
            n.SystemType = SystemType;
            n.Energylabel = Energylabel;
            n.Compressorcontrol = Compressorcontrol;
            // Cooled_Area is kept as a string, not a number, so any arithmetic on it needs parsing
            // first.
            n.Cooled_Area = Cooled_Area;
            n.ERRMeasuredInclude = ERRMeasuredInclude;
            n.ERR = ERR;
            n.Description = Description;
            return n;
        }

        // for cooling system selection
        public Boolean Include { get; set; }
        public String SystemType { get; set; }
        public String Energylabel { get; set; }

        public String Compressorcontrol { get; set; }
        public String Cooled_Area { get; set; }

        //for cooling Efficiency
        public Boolean ERRMeasuredInclude { get; set; }
        public Double ERR { get; set; }
        public String Description { get; set; }
    }
}
