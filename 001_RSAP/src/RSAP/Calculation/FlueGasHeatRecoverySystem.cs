/*
 * Holds whether a flue gas heat recovery system is included, its index number and an attached
 * Photovoltaic part. PV is created by its property initializer, so Copy can call PV.Copy()
 * directly. Copy throws NullReferenceException if PV is later set to null.
 */
using System;
using System.Xml.Serialization;

namespace RSAP.Calculation
{
    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class FlueGasHeatRecoverySystem
    {
        public FlueGasHeatRecoverySystem()
        {

        }
        public FlueGasHeatRecoverySystem Copy()
        {
            FlueGasHeatRecoverySystem n = new FlueGasHeatRecoverySystem();
            n.Include = Include;
            n.IndexNo = IndexNo;
            n.PV = PV.Copy();
            return n;
        }

        public Photovoltaic PV { get; set; } = new Photovoltaic();
        public Boolean Include { get; set; }
        public String IndexNo { get; set; }
    }

  
}
