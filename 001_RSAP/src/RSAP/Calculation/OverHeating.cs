/*
 * Holds overheating inputs: an effective air change setting with building type, window, override
 * and air change value, a night flag, and thermal mass values with their own override. All members
 * are strings, flags or numbers, so Copy's assignments give a fully independent clone. The empty
 * constructor serves XmlSerializer.
 */
using System;
using System.Xml.Serialization;

namespace RSAP.Calculation
{


    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class OverHeating
    {
        public OverHeating()
        {

        }

        public OverHeating Copy()
        {
            OverHeating n = new OverHeating();
            n.EACBuildType = EACBuildType;
            n.EACWindow = EACWindow;
            n.EACOveride = EACOveride;
            n.EACAirChange = EACAirChange;
            n.Night = Night;
            n.TMIllustrative = TMIllustrative;
            n.TMOveride = TMOveride;
            n.TMTMP = TMTMP;
            return n;
        }

        public String EACBuildType { get; set; }
        public String EACWindow { get; set; }
        public Boolean EACOveride { get; set; }
        public Double EACAirChange { get; set; }
        public Boolean Night { get; set; }
        public int TMIllustrative { get; set; }
        public Boolean TMOveride { get; set; }
        public Double TMTMP { get; set; }
    }
}
