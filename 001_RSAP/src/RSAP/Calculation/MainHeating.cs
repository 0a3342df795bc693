/*
 * Describes a dwelling's main heating system: group and type codes, fuel, emitter, controls,
 * efficiency and table codes. It also holds nested Boiler, Range and CommunityH parts, a list of
 * StorageHeater entries and a WaterOnlyHP record. The constructor creates every nested object so
 * each starts usable. Copy assigns the plain members and calls Copy on Boiler, Range and
 * CommunityH to give them fresh instances. WaterOnlyHP exposes public fields rather than
 * properties, and XmlSerializer writes public fields as well as properties.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace RSAP.Calculation
{
    [XmlType(Namespace = "Dwelling")] //required for Rdsap validation
    public class MainHeating
    {
        /// <summary>
        /// Creating the nested objects here lets Copy call Boiler.Copy, Range.Copy and
        /// CommunityH.Copy without null checks. If any of them is set to null, Copy throws
        /// NullReferenceException.
        /// </summary>
        public MainHeating()
        {
            Boiler = new Boiler();
            Range = new Range();
            CommunityH = new CommunityH();
            StorageHeaters = new List<StorageHeater>();
            DHWHP = new WaterOnlyHP();
        }

        /// <summary>
        /// Copy starts from a new MainHeating, so any member it does not assign keeps the value the
        /// constructor gave it.
        /// </summary>
        public MainHeating Copy()
        {
            MainHeating n = new MainHeating();
            n.ElectricityTariff = ElectricityTariff;
            n.HGroup = HGroup;
            n.SGroup = SGroup;
            n.InforSource = InforSource;
            n.BSubGroup = BSubGroup;
            n.MHType = MHType;
            n.Emitter = Emitter;
            n.Controls = Controls;
            n.DelayedStart = DelayedStart;
            n.Fuel = Fuel;
            n.SEDBUK = SEDBUK;
            n.Boiler = Boiler.Copy();
            n.MainEff = MainEff;
            n.SAPTableCode = SAPTableCode;
            n.ControlCode = ControlCode;
            n.TableGroup = TableGroup;
            n.HETAS = HETAS;
            n.Compensator = Compensator;
            n.Range = Range.Copy();
            n.CommunityH = CommunityH.Copy();
            n.OilPump = OilPump;
            n.SEDBUK2005 = SEDBUK2005;
            n.ControlCodePCDF = ControlCodePCDF;
            n.ControlCodePCDFWeather = ControlCodePCDFWeather;
            n.MCSCert = MCSCert;
            n.FuelBurningType = FuelBurningType;
            n.StorageHeaters = StorageHeaters == null ? null : StorageHeaters.ConvertAll(s => s.Copy());
            n.SEDBUK2009 = SEDBUK2009;
            if (DHWHP != null)
            {
                n.DHWHP = new WaterOnlyHP
                {
                    HotWaterOnlyHP = DHWHP.HotWaterOnlyHP,
                    HotWaterHP_Integral = DHWHP.HotWaterHP_Integral,
                    Vol = DHWHP.Vol,
                    DeclaredValue = DHWHP.DeclaredValue,
                    ManuSpecified = DHWHP.ManuSpecified,
                    SummaerEff = DHWHP.SummaerEff,
                    WinterEff = DHWHP.WinterEff
                };
            }
            return n;
        }

        public String ElectricityTariff { get; set; }
        public String HGroup { get; set; }
        public String SGroup { get; set; }
        public String InforSource { get; set; }
        public String BSubGroup { get; set; }
        public String MHType { get; set; }

        public String Emitter { get; set; }
        public String Controls { get; set; }

        public Boolean DelayedStart { get; set; }
        public String Fuel { get; set; }
        public String SEDBUK { get; set; }
        public Boiler Boiler { get; set; }
        public Double MainEff { get; set; }
        /// <summary>
        /// SAPTableCode, ControlCode and TableGroup are integers, while ControlCodePCDF and
        /// ControlCodePCDFWeather are strings, so these codes cannot be swapped without conversion.
        /// </summary>
        public Int32 SAPTableCode { get; set; }
        public Int32 ControlCode { get; set; }
        public Int32 TableGroup { get; set; }
        public String HETAS { get; set; }
        public String Compensator { get; set; }
        public Range Range { get; set; }
        public CommunityH CommunityH { get; set; }
        public Boolean OilPump { get; set; }
        public Boolean SEDBUK2005 { get; set; }
        public String FuelBurningType { get; set; }
        public String ControlCodePCDF { get; set; }
        public String ControlCodePCDFWeather { get; set; }
        public Boolean MCSCert { get; set; }
        public List<StorageHeater> StorageHeaters { get; set; }
        public Boolean SEDBUK2009 { get; set; }
        public WaterOnlyHP DHWHP { get; set; }
    }

    public class WaterOnlyHP
    {
        public Boolean HotWaterOnlyHP;//Water only heat  pump
        public Boolean HotWaterHP_Integral;
        public Int32 Vol;
        public Double DeclaredValue;
        public Boolean ManuSpecified;
        public Double SummaerEff;
        public Double WinterEff;
    }
}
