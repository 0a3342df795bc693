/*
 * The dwelling's validation part (Dwelling.Validation). The dwelling creates it in its constructor
 * and Dwelling.Copy clones it; it carries no values of its own yet.
 */
using System.Xml.Serialization;

namespace RSAP.Calculation
{
    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class Validation
    {
        public Validation()
        {
        }

        public Validation Copy()
        {
            return new Validation();
        }
    }
}
