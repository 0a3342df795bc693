/*
 * The dimensions part of a dwelling element (Dimensions, Opaques, PartyWall, PartyElements). Those
 * elements are often made without one and their Copy calls Dims.Copy() with no null check, so Dims
 * is a value type: an unset Dims is its default and copies as it is.
 */
using System.Xml.Serialization;

namespace RSAP.Calculation
{
    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public struct Dims
    {
        public Dims Copy()
        {
            return this;
        }
    }
}
