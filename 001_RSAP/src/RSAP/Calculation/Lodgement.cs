/*
 * One entry of Dwelling.Lodgement (the space and water heat demands kept for lodgement). Dwelling.Copy
 * clones the array entry by entry; it carries no values of its own yet.
 */
using System.Xml.Serialization;

namespace RSAP.Calculation
{
    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class Lodgement
    {
        public Lodgement()
        {
        }

        public Lodgement Copy()
        {
            return new Lodgement();
        }
    }
}
