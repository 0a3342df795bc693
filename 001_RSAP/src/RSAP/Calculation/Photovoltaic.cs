/*
 * Describes the photovoltaic part of the renewables (the dwelling's PV arrays) or of a flue gas
 * heat recovery system (one PV panel given by power, tilt, orientation and overshading). Copy
 * clones each array in the list, so a cloned Photovoltaic shares no array with its source.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RSAP.Calculation
{
    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class Photovoltaic
    {
        public Photovoltaic()
        {
        }

        public Photovoltaic Copy()
        {
            Photovoltaic n = new Photovoltaic();
            n.Inlcude = Inlcude;
            n.PPower = PPower;
            n.PTilt = PTilt;
            n.PCOrientation = PCOrientation;
            n.POvershading = POvershading;
            if (Photovoltaics != null)
            {
                n.Photovoltaics = new List<PhotoVoltaics>();
                foreach (PhotoVoltaics pv in Photovoltaics) n.Photovoltaics.Add(pv.Copy());
            }
            return n;
        }

        public Boolean Inlcude { get; set; }
        public List<PhotoVoltaics> Photovoltaics { get; set; }
        public Double PPower { get; set; }
        public String PTilt { get; set; }
        public String PCOrientation { get; set; }
        public String POvershading { get; set; }
    }
}
