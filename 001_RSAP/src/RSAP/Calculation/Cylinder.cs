/*
 * Describes hot water storage through two classes. Cylinder records volume, declared loss or
 * insulation type and thickness, location, thermostat, pipework, timing and immersion details.
 * ThermalStore records type, location and connection. Water creates one of each in its constructor
 * and clones them through these Copy methods. Every member is a flag, number or string, so
 * member-by-member assignment gives copies that share nothing mutable with their source.
 */
using System;
using System.Xml.Serialization;
namespace RSAP.Calculation
{

    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class Cylinder
    {
        public Cylinder()
        {

        }

        /// <summary>
        /// ManuSpecified, DeclaredLoss, Insulation and InsThick are all copied whatever their
        /// combination. Nothing here makes one depend on another, so callers decide which ones
        /// apply.
        /// </summary>
        public Cylinder Copy()
        {
            Cylinder n = new Cylinder();
            n.Volume = Volume;
            n.ManuSpecified = ManuSpecified;
            n.DeclaredLoss = DeclaredLoss;
            n.Insulation = Insulation;
            n.InsThick = InsThick;
            n.InHeatedSpace = InHeatedSpace;
            n.Thermostat = Thermostat;
            n.PipeWorkInsulated = PipeWorkInsulated;
            n.PipeWorkInsulationType = PipeWorkInsulationType;
            n.Timed = Timed;
            n.SummerImmersion = SummerImmersion;
            n.Immersion = Immersion;
            n.HPImmersion = HPImmersion;
            n.HPExchanger = HPExchanger;
            return n;
        }

        public Double Volume { get; set; }
        public Boolean ManuSpecified { get; set; }
        public Double DeclaredLoss { get; set; }
        public String Insulation { get; set; }
        public Double InsThick { get; set; }
        public Boolean InHeatedSpace { get; set; }
        public Boolean Thermostat { get; set; }
        public Boolean PipeWorkInsulated { get; set; }
        public String PipeWorkInsulationType { get; set; }
        public Boolean Timed { get; set; }
        public Boolean SummerImmersion { get; set; }
        public String Immersion { get; set; }
        public String HPImmersion { get; set; }
        public Double HPExchanger { get; set; }
    }

    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class ThermalStore
    {
        public ThermalStore()
        {

        }

        public ThermalStore Copy()
        {
            ThermalStore n = new ThermalStore();
            n.Include = Include;
            n.Type = Type;
            n.Location = Location;
            n.Connection = Connection;
            return n;
        }

        public Boolean Include { get; set; }
        public String Type { get; set; }
        public String Location { get; set; }
        public String Connection { get; set; }
    }
}
