/*
 * Holds the ventilation inputs of a dwelling: counts of chimneys, flues, fans, vents and fires,
 * the shelter value, the mechanical ventilation choice and product, air permeability test values
 * and infiltration details. Ventilation owns three nested parts, Decentralised, MVDetails and
 * Infiltration. Its constructor creates them, and its Copy duplicates each one by calling that
 * part's own Copy. Plain numbers, flags and strings are copied by assignment. Each class carries
 * XmlType with the Dwelling namespace and a public parameterless constructor, which XmlSerializer
 * needs to build instances when reading XML.
 */
using System;
using System.Xml.Serialization;

namespace RSAP.Calculation
{

    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class Ventilation
    {
        /// <summary>
        /// The nested parts are created up front so a fresh instance always has them. Copy relies
        /// on this: it calls Decentralised.Copy, MVDetails.Copy and Infiltration.Copy without
        /// checking for null, so it throws NullReferenceException if any of them has been set to
        /// null.
        /// </summary>
        public Ventilation()
        {
            Decentralised = new Decentralised();
            MVDetails = new MVDetails();
            // new DateTime() equals DateTime.MinValue, the same as default(DateTime), so an unset
            // test date reads as that minimum value rather than the current time.
            DateAir = new DateTime();
            Infiltration = new Infiltration();
        }

        /// <summary>
        /// Returns an independent copy. Value-type and string members are assigned directly, which
        /// is harmless because strings are immutable. The three reference-type parts get fresh
        /// objects, so editing the copy's parts never changes this instance.
        /// </summary>
        public Ventilation Copy()
        {
            Ventilation n = new Ventilation();
            n.ChimneysMain = ChimneysMain;
            n.ChimneysSec = ChimneysSec;
            n.ChimneysOther = ChimneysOther;
            n.Chimneys = Chimneys;
            n.FluesMain = FluesMain;
            n.FluesSec = FluesSec;
            n.FluesOther = FluesOther;
            n.Flues = Flues;
            n.Fans = Fans;
            n.Vents = Vents;
            n.Fires = Fires;
            n.Shelter = Shelter;
            n.MechVent = MechVent;
            n.Parameters = Parameters;
            n.WetRooms = WetRooms;
            n.DuctType = DuctType;
            n.ProductID = ProductID;
            n.ProductName = ProductName;
            n.ApprovedScheme = ApprovedScheme;
            n.Decentralised = Decentralised.Copy();
            n.MVDetails = MVDetails.Copy();
            n.Pressure = Pressure;
            n.DesignAir = DesignAir;
            n.MeasuredAir = MeasuredAir;
            n.DateAir = DateAir;
            n.AssumedAir = AssumedAir;
            n.AveragePerm = AveragePerm;
            n.Infiltration = Infiltration.Copy();
            n.Draught = Draught;
            return n;
        }

        /// <summary>
        /// The Main, Sec and Other counts are stored alongside the Chimneys total. Nothing here
        /// keeps the total equal to their sum, so code that changes one must update the others
        /// itself.
        /// </summary>
        public Int32 ChimneysMain { get; set; }
        public Int32 ChimneysSec { get; set; }
        public Int32 ChimneysOther { get; set; }
        public Int32 Chimneys { get; set; }

        public Int32 FluesMain { get; set; }
        public Int32 FluesSec { get; set; }
        public Int32 FluesOther { get; set; }
        public Int32 Flues { get; set; }

        public Int32 Fans { get; set; }
        public Int32 Vents { get; set; }
        public Int32 Fires { get; set; }

        public Double Shelter { get; set; }

        public String MechVent { get; set; }

        public String Parameters { get; set; }
        public Int32 WetRooms { get; set; }

        public String DuctType { get; set; }
        public Int32 ProductID { get; set; }
        public String ProductName { get; set; }
        public Boolean ApprovedScheme { get; set; }
        public Decentralised Decentralised { get; set; }
        public MVDetails MVDetails { get; set; }

        public String Pressure { get; set; }
        public Double DesignAir { get; set; }
        public Double MeasuredAir { get; set; }

        public DateTime DateAir { get; set; }

        public Double AssumedAir { get; set; }
        public Boolean AveragePerm { get; set; }
        public Infiltration Infiltration { get; set; }
        public Double Draught { get; set; }




    }

    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class Decentralised
    {
        public Decentralised()
        {

        }

        /// <summary>
        /// All twelve members are doubles, so plain assignment gives a full, independent copy.
        /// </summary>
        public Decentralised Copy()
        {
            Decentralised n = new Decentralised();
            n.KSPF1 = KSPF1;
            n.KSPF2 = KSPF2;
            n.KSPF3 = KSPF3;
            n.OSPF1 = OSPF1;
            n.OSPF2 = OSPF2;
            n.OSPF3 = OSPF3;
            n.KTP1 = KTP1;
            n.KTP2 = KTP2;
            n.KTP3 = KTP3;
            n.OTP1 = OTP1;
            n.OTP2 = OTP2;
            n.OTP3 = OTP3;
            return n;
        }
        public Double KSPF1 { get; set; }
        public Double KSPF2 { get; set; }
        public Double KSPF3 { get; set; }

        public Double OSPF1 { get; set; }
        public Double OSPF2 { get; set; }
        public Double OSPF3 { get; set; }

        public Double KTP1 { get; set; }
        public Double KTP2 { get; set; }
        public Double KTP3 { get; set; }

        public Double OTP1 { get; set; }
        public Double OTP2 { get; set; }
        public Double OTP3 { get; set; }
    }

    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class MVDetails
    {
        public MVDetails()
        {

        }

        public MVDetails Copy()
        {
            MVDetails n = new MVDetails();
            n.ProductName = ProductName;
            n.DuctingType = DuctingType;
            n.SFP = SFP;
            n.HEE = HEE;
            return n;
        }



        public String ProductName { get; set; }
        public String DuctingType { get; set; }
        public Double SFP { get; set; }
        public Double HEE { get; set; }
    }

    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class Infiltration
    {
        public Infiltration()
        {

        }

        public Infiltration Copy()
        {
            Infiltration n = new Infiltration();
            n.Construction = Construction;
            n.Lobby = Lobby;
            n.Floor = Floor;
            n.DraguthP = DraguthP;
            return n;
        }

        public String Construction { get; set; }
        public String Lobby { get; set; }
        public String Floor { get; set; }
        public Double DraguthP { get; set; }
    }

}
