/*
 * Describes community heating: the first boiler's efficiency and heat fraction, the distribution
 * system, the heat-to-power ratio, four additional heat source slots, and a second boiler or CHP
 * with its efficiencies and fuel. The constructor fills all four HeatSources slots, and Copy
 * duplicates each through its own Copy while assigning the plain values. As a result, a cloned
 * CommunityH shares no heat source object with its source.
 */
using System;
using System.Xml.Serialization;

namespace RSAP.Calculation
{

    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class CommunityH
    {
        /// <summary>
        /// Creating all four slots here lets Copy call their Copy methods without null checks. If a
        /// slot is set to null, Copy throws NullReferenceException.
        /// </summary>
        public CommunityH()
        {
            HeatSource1 = new HeatSources();
            HeatSource2 = new HeatSources();
            HeatSource3 = new HeatSources();
            HeatSource4 = new HeatSources();
        }

        public CommunityH Copy()
        {
            CommunityH n = new CommunityH();
            n.Boiler1Efficiency = Boiler1Efficiency;
            n.Boiler1HeatFraction = Boiler1HeatFraction;
            n.HeatDSystem = HeatDSystem;
            n.HeatToPowerRatio = HeatToPowerRatio;
            n.NoOfAdditionalHeatSources = NoOfAdditionalHeatSources;
            n.HeatSource1 = HeatSource1.Copy();
            n.HeatSource2 = HeatSource2.Copy();
            n.HeatSource3 = HeatSource3.Copy();
            n.HeatSource4 = HeatSource4.Copy();
            n.Boiler2CHP = Boiler2CHP;
            n.Boiler2CHPEfficiency = Boiler2CHPEfficiency;
            n.CHPHeatFraction = CHPHeatFraction;
            n.CHPHeatEfficiency = CHPHeatEfficiency;
            n.CHPElectricalEfficiency = CHPElectricalEfficiency;
            n.Boiler2CHPFuel = Boiler2CHPFuel;
            return n;
        }

        public Double Boiler1Efficiency { get; set; }
        public Double Boiler1HeatFraction { get; set; }
        public String HeatDSystem { get; set; }
        public Double HeatToPowerRatio { get; set; }
        /// <summary>
        /// The four slots always exist whatever this count says. Copy duplicates all four and
        /// copies the count as a plain number.
        /// </summary>
        public int NoOfAdditionalHeatSources { get; set; }
        public HeatSources HeatSource1 { get; set; }
        public HeatSources HeatSource2 { get; set; }
        public HeatSources HeatSource3 { get; set; }
        public HeatSources HeatSource4 { get; set; }
        public Boolean Boiler2CHP { get; set; }
        public Double Boiler2CHPEfficiency { get; set; }
        public Double CHPHeatFraction { get; set; }
        public Double CHPHeatEfficiency { get; set; }
        public Double CHPElectricalEfficiency { get; set; }
        public String Boiler2CHPFuel { get; set; }


    }
}
