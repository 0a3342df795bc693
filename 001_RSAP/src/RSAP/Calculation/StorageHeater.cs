/*
 * Describes one storage heater entry in MainHeating.StorageHeaters: how many heaters there are,
 * plus the index number and the manufacturer, brand and model names. It has no explicit
 * constructor, so the implicit parameterless one serves XmlSerializer. Copy assigns each member to
 * a new instance.
 */
using System.Xml.Serialization;

namespace RSAP.Calculation
{
    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class StorageHeater
    {
        public int Number_Of_Heaters { get; set; }
        public string Index_Number { get; set; }
        public string ManuName { get; set; }
        public string BrandName { get; set; }
        public string ModelName { get; set; }

        public StorageHeater Copy()
        {
            StorageHeater n = new StorageHeater();
            n.Number_Of_Heaters = Number_Of_Heaters;
            n.Index_Number = Index_Number;
            n.ManuName = ManuName;
            n.BrandName = BrandName;
            n.ModelName = ModelName;
            return n;
        }
    }
}
