/*
 * Describes one photovoltaic array with an ID, power, tilt, orientation, overshading and
 * connection details, and can clone itself. Every member is a value type or string, so Copy's
 * member-by-member assignment gives a fully independent object.
 */
using System;
using System.Xml.Serialization;

namespace RSAP.Calculation
{

    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class PhotoVoltaics
    {
        public PhotoVoltaics()
        {

        }

        public PhotoVoltaics Copy()
        {
            PhotoVoltaics n = new PhotoVoltaics();
            n.ID = ID;
            n.PPower = PPower;
            n.PTilt = PTilt;
            n.PCOrientation = PCOrientation;
            n.POvershading = POvershading;
            n.DirectlyConnected = DirectlyConnected;
            n.FlatConnection = FlatConnection;
            return n;
        }

        /// <summary>
        /// ID is copied too, so a clone carries the same ID as its source.
        /// </summary>
        public int ID { get; set; }
        public Double PPower { get; set; }
        public String PTilt { get; set; }
        public String PCOrientation { get; set; }
        public String POvershading { get; set; }
        public Boolean DirectlyConnected { get; set; }
        public String FlatConnection { get; set; }
    }
}
