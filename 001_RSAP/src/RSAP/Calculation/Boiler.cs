/*
 * Holds the boiler details of a main heating system: pump, interlock, flue and fan settings,
 * keep-hot options, load or weather compensation and flow temperature. MainHeating creates one in
 * its constructor and clones it through Copy. Copy assigns each string and flag directly, so the
 * clone shares nothing mutable with its source.
 */
using System;
using System.Xml.Serialization;

namespace RSAP.Calculation
{

    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class Boiler
    {
        public Boiler()
        {
        }

        public Boiler Copy()
        {
            Boiler n = new Boiler();
            n.PumpHP = PumpHP;
            n.PumpType = PumpType;
            n.BILock = BILock;
            n.Description = Description;
            n.FlueType = FlueType;
            n.FanFlued = FanFlued;
            n.IncludeKeepHot = IncludeKeepHot;
            n.KeepHotFuel = KeepHotFuel;
            n.KeepHotTimed = KeepHotTimed;
            n.LoadWeather = LoadWeather;
            n.LoadWeatherType = LoadWeatherType;
            n.FlowTemp = FlowTemp;
            return n;
        }

        public String PumpHP { get; set; }
        public String PumpType { get; set; }
        public String BILock { get; set; }
        public String Description { get; set; }
        public String FlueType { get; set; }
        public String FanFlued { get; set; }
        public Boolean IncludeKeepHot { get; set; }
        public String KeepHotFuel { get; set; }
        public Boolean KeepHotTimed { get; set; }
        public Boolean LoadWeather { get; set; }
        public String LoadWeatherType { get; set; }
        public String FlowTemp { get; set; }
    }
}
