/*
 * Models the hot water side of a dwelling: the system and fuel, a storage cylinder, solar water
 * heating, community hot water, a thermal store, waste water and flue gas heat recovery, plus a
 * few flags and values. Water owns six nested parts. It creates each in its constructor and
 * duplicates each through that part's Copy when Water.Copy runs, so the whole tree can be cloned
 * in one call. SolarWater and HWSComm are defined here as well, and HWSComm holds four HeatSources
 * slots that its Copy duplicates one by one.
 */
using System;
using System.Xml.Serialization;

namespace RSAP.Calculation
{

    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class Water
    {
        /// <summary>
        /// Every nested part is created here because Copy calls Solar.Copy, Cylinder.Copy,
        /// HWSComm.Copy, Thermal.Copy, WWHRS.Copy and FGHRS.Copy without null checks. If any of
        /// them is set to null, Copy throws NullReferenceException.
        /// </summary>
        public Water()
        {
            Solar = new SolarWater();
            Cylinder = new Cylinder();
            HWSComm = new HWSComm();
            Thermal = new ThermalStore();
            WWHRS = new WWHRSSystem();
            FGHRS = new FlueGasHeatRecoverySystem();
        }

        public Water Copy()
        {
            Water n = new Water();
            n.Solar = Solar.Copy();
            n.System = System;
            n.SystemRef = SystemRef;
            n.Fuel = Fuel;
            n.Cylinder = Cylinder.Copy();
            n.CPSUTemp = CPSUTemp;
            n.HWSComm = HWSComm.Copy();
            n.Thermal = Thermal.Copy();
            n.CombiType = CombiType;
            n.WWHRS = WWHRS.Copy();
            n.FGHRS = FGHRS.Copy();
            n.DHWVessel = DHWVessel;
            return n;
        }

        public SolarWater Solar { get; set; }
        /// <summary>
        /// This property shares its name with the System namespace. Inside this class the simple
        /// name System finds the property first, so framework types must be named through the using
        /// directive, not written as System.X.
        /// </summary>
        public String System { get; set; }
        public Int32 SystemRef { get; set; }
        public String Fuel { get; set; }
        public Cylinder Cylinder { get; set; }
        public Double CPSUTemp { get; set; }
        public HWSComm HWSComm { get; set; }

        public ThermalStore Thermal { get; set; }
        public String CombiType { get; set; }
        public WWHRSSystem WWHRS { get; set; }
        public FlueGasHeatRecoverySystem FGHRS { get; set; }
        public Boolean DHWVessel { get; set; }
    }

    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class SolarWater
    {
        public SolarWater()
        {

        }
        /// <summary>
        /// All fourteen members are flags, numbers or strings, so assignment alone gives a fully
        /// independent copy.
        /// </summary>
        public SolarWater Copy()
        {
            SolarWater n = new SolarWater();
            n.Inlcude = Inlcude;
            n.SolarType = SolarType;
            n.SolarZero = SolarZero;
            n.SolarHLoss = SolarHLoss;
            n.SolarHLoss2 = SolarHLoss2;
            n.SolarArea = SolarArea;
            n.Gross = Gross;
            n.SolarTilt = SolarTilt;
            n.SolarOrientation = SolarOrientation;
            n.SolarOvershading = SolarOvershading;
            n.SolarVolume = SolarVolume;
            n.SolarSeperate = SolarSeperate;
            n.Pumped = Pumped;
            n.ShowerType = ShowerType;
            return n;
        }

        public Boolean Inlcude { get; set; }
        public String SolarType { get; set; }
        public Double SolarZero { get; set; }
        public Double SolarHLoss { get; set; }
        public Double SolarHLoss2 { get; set; }
        public Double SolarArea { get; set; }
        public Boolean Gross { get; set; }
        public String SolarTilt { get; set; }
        public String SolarOrientation { get; set; }
        public String SolarOvershading { get; set; }
        public Double SolarVolume { get; set; }
        public Boolean SolarSeperate { get; set; }
        public Boolean Pumped { get; set; }
        public String ShowerType { get; set; }
    }

    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class HWSComm
    {
        public HWSComm()
        {
            HeatSource1 = new HeatSources();
            HeatSource2 = new HeatSources();
            HeatSource3 = new HeatSources();
            HeatSource4 = new HeatSources();
        }

        /// <summary>
        /// Copy duplicates all four heat source slots whatever NoOfAdditionalHeatSources says. The
        /// count is only copied across and is not used to limit the slots.
        /// </summary>
        public HWSComm Copy()
        {
            HWSComm n = new HWSComm();
            n.CylinderInDwelling = CylinderInDwelling;
            n.CHPRatio = CHPRatio;
            n.KnownLossFactor = KnownLossFactor;
            n.LossFactor = LossFactor;
            n.CHPPowerEff = CHPPowerEff;
            n.HDS = HDS;
            n.Efficiency = Efficiency;
            n.Boiler1Fraction = Boiler1Fraction;
            n.Charging = Charging;
            n.NoOfAdditionalHeatSources = NoOfAdditionalHeatSources;
            n.FromDatabase = FromDatabase;
            n.SystemRef = SystemRef;
            n.HeatSource1 = HeatSource1.Copy();
            n.HeatSource2 = HeatSource2.Copy();
            n.HeatSource3 = HeatSource3.Copy();
            n.HeatSource4 = HeatSource4.Copy();
            return n;
        }

        public Boolean CylinderInDwelling { get; set; }
        public Double CHPRatio { get; set; }
        public Boolean KnownLossFactor { get; set; }
        public Double LossFactor { get; set; }
        public Double CHPPowerEff { get; set; }
        public String HDS { get; set; }
        public Double Efficiency { get; set; }
        public Double Boiler1Fraction { get; set; }
        public String Charging { get; set; }
        public Int32 NoOfAdditionalHeatSources { get; set; }
        public Boolean FromDatabase { get; set; }
        /// <summary>
        /// This SystemRef is a string, while Water.SystemRef is an Int32. The two are separate
        /// members and nothing here links them.
        /// </summary>
        public String SystemRef { get; set; }
        public HeatSources HeatSource1 { get; set; }
        public HeatSources HeatSource2 { get; set; }
        public HeatSources HeatSource3 { get; set; }
        public HeatSources HeatSource4 { get; set; }
    }
}
