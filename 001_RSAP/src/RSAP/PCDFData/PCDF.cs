/*
 * The Product Characteristics Database (PCDF): boilers, solid fuel boilers, heat pumps, micro-CHP,
 * warm air units, storage heaters, heating controls, community heat networks, FGHRS and WWHRS
 * products, fuel prices and standing charges (Table 12a), improvement cost tables (131 and 181)
 * and the RHI and FIT tariffs. One instance is shared through Instance. It starts from the
 * pcdf.dat file built into the assembly; SetupPCDF replaces it with data kept in the settings.
 *
 * Data format: plain text. "#" starts a comment line. "$Name" starts a table, the next line names
 * its columns (the members of the row type) and each line after that is one comma-separated row.
 * Table12aSEDBUKs rows carry the date their prices apply from; RHITarrifs and FITTarrifs rows are
 * grouped into tariff periods by StartDate and EndDate. A line that does not fit its table makes
 * SetupPCDF fail and leaves the data already loaded in place.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using RSAP.Classes;

namespace RSAP.PCDFData
{
    public partial class PCDF
    {
        #region Singleton

        private static PCDF _instance;

        public static PCDF Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new PCDF();
                    using (Stream stream = typeof(PCDF).GetTypeInfo().Assembly.GetManifestResourceStream("RSAP.PCDFData.pcdf.dat"))
                    {
                        if (stream != null)
                            _instance.SetupPCDF(new StreamReader(stream).ReadToEnd());
                    }
                }
                return _instance;
            }
        }

        private PCDF()
        {
        }

        #endregion

        #region Tables

        public string Version { get; set; } = "";
        public List<SEDBUK> Boilers { get; set; } = new List<SEDBUK>();
        public List<SEDBUK_Solid> Solid_Boilers { get; set; } = new List<SEDBUK_Solid>();
        public List<HeatPump> HeatPumps { get; set; } = new List<HeatPump>();
        public List<CHP> CHPs { get; set; } = new List<CHP>();
        public List<WarmAir> WarmAirs { get; set; } = new List<WarmAir>();
        public List<Storage_Heater> Storage_Heaters { get; set; } = new List<Storage_Heater>();
        public List<HeatingControl> HeatingControls { get; set; } = new List<HeatingControl>();
        public List<CommunityScheme> CommunitySchemes { get; set; } = new List<CommunityScheme>();
        public List<CommunityScheme_Sub> CommunitySchemes_Sub { get; set; } = new List<CommunityScheme_Sub>();
        public List<FGHRS> FGHRSs { get; set; } = new List<FGHRS>();
        public List<WWHRS> WWHRSs { get; set; } = new List<WWHRS>();
        /// <summary>
        /// The fuel prices in force, picked from AllPricing by FindCorrectPricing.
        /// </summary>
        public List<Table12SEDBUK> Table12aSEDBUKs { get; set; } = new List<Table12SEDBUK>();
        public List<Table12SEDBUK> AllPricing { get; set; } = new List<Table12SEDBUK>();
        public List<Table131> Table131s { get; set; } = new List<Table131>();
        public List<Table131> Table181s { get; set; } = new List<Table131>();
        public List<RHITarrif> RHITarrifs { get; set; } = new List<RHITarrif>();
        public List<FITTarrif> FITTarrifs { get; set; } = new List<FITTarrif>();

        /// <summary>
        /// Raised with a message for the user when UpdatePCDF has finished.
        /// </summary>
        public event Action<string> PCDFUpdated;

        #endregion

        #region Loading

        /// <summary>
        /// Loads PCDF data in the format described at the top of this file. All tables are read
        /// before any is replaced, so a failure keeps the data already loaded.
        /// </summary>
        public ResultClass SetupPCDF(string pcdfData)
        {
            ResultClass result = new ResultClass();
            try
            {
                Dictionary<string, List<string[]>> tables = new Dictionary<string, List<string[]>>();
                Dictionary<string, string[]> headers = new Dictionary<string, string[]>();
                string current = null;
                int lineNo = 0;
                foreach (string rawLine in pcdfData.Split('\n'))
                {
                    lineNo++;
                    string line = rawLine.Trim();
                    if (line.Length == 0 || line.StartsWith("#")) continue;
                    if (line.StartsWith("$"))
                    {
                        current = line.Substring(1).Trim();
                        tables[current] = new List<string[]>();
                        headers.Remove(current);
                        continue;
                    }
                    if (current == null) throw new FormatException("PCDF line " + lineNo + ": data before the first table");
                    string[] fields = line.Split(',').Select(f => f.Trim()).ToArray();
                    if (!headers.ContainsKey(current))
                    {
                        headers[current] = fields;
                        continue;
                    }
                    if (fields.Length != headers[current].Length)
                        throw new FormatException("PCDF line " + lineNo + ": " + fields.Length + " fields where table " + current + " has " + headers[current].Length);
                    fields = fields.Concat(new[] { lineNo.ToString() }).ToArray();
                    tables[current].Add(fields);
                }

                PCDF loaded = new PCDF();
                loaded.Version = tables.ContainsKey("Version") && tables["Version"].Count > 0 ? tables["Version"][0][0] : "";
                loaded.Boilers = ReadTable<SEDBUK>(tables, headers, "Boilers");
                loaded.Solid_Boilers = ReadTable<SEDBUK_Solid>(tables, headers, "Solid_Boilers");
                loaded.HeatPumps = ReadTable<HeatPump>(tables, headers, "HeatPumps");
                loaded.CHPs = ReadTable<CHP>(tables, headers, "CHPs");
                loaded.WarmAirs = ReadTable<WarmAir>(tables, headers, "WarmAirs");
                loaded.Storage_Heaters = ReadTable<Storage_Heater>(tables, headers, "Storage_Heaters");
                loaded.HeatingControls = ReadTable<HeatingControl>(tables, headers, "HeatingControls");
                loaded.CommunitySchemes = ReadTable<CommunityScheme>(tables, headers, "CommunitySchemes");
                loaded.CommunitySchemes_Sub = ReadTable<CommunityScheme_Sub>(tables, headers, "CommunitySchemes_Sub");
                loaded.FGHRSs = ReadTable<FGHRS>(tables, headers, "FGHRSs");
                loaded.WWHRSs = ReadTable<WWHRS>(tables, headers, "WWHRSs");
                loaded.AllPricing = ReadTable<Table12SEDBUK>(tables, headers, "Table12aSEDBUKs");
                loaded.Table131s = ReadTable<Table131>(tables, headers, "Table131s");
                loaded.Table181s = ReadTable<Table131>(tables, headers, "Table181s");
                loaded.RHITarrifs = ReadTable<RHITarrif.RHIDetail>(tables, headers, "RHITarrifs")
                    .GroupBy(d => new { d.StartDate, d.EndDate })
                    .Select(g => new RHITarrif { StartDate = g.Key.StartDate, EndDate = g.Key.EndDate, RHIDetails = g.ToList() }).ToList();
                loaded.FITTarrifs = ReadTable<FITTarrif.FITDetail>(tables, headers, "FITTarrifs")
                    .GroupBy(d => new { d.StartDate, d.EndDate })
                    .Select(g => new FITTarrif { StartDate = g.Key.StartDate, EndDate = g.Key.EndDate, FITDetails = g.ToList() }).ToList();

                foreach (PropertyInfo table in typeof(PCDF).GetProperties().Where(p => p.CanWrite))
                    table.SetValue(this, table.GetValue(loaded));
                FindCorrectPricing(DateTime.Now);
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.ErrorMessage = ErrorHandling.Handle(ex);
            }
            return result;
        }

        private static List<T> ReadTable<T>(Dictionary<string, List<string[]>> tables, Dictionary<string, string[]> headers, string name) where T : new()
        {
            List<T> rows = new List<T>();
            if (!tables.ContainsKey(name)) return rows;
            PropertyInfo[] columns = headers.ContainsKey(name)
                ? headers[name].Select(h => typeof(T).GetProperty(h) ?? throw new FormatException("PCDF table " + name + " has no column " + h)).ToArray()
                : new PropertyInfo[0];
            foreach (string[] fields in tables[name])
            {
                T row = new T();
                for (int i = 0; i < columns.Length; i++)
                {
                    Type type = columns[i].PropertyType;
                    object value;
                    try
                    {
                        if (type == typeof(string)) value = fields[i];
                        else if (type == typeof(string[])) value = fields[i].Split(';');
                        else if (fields[i].Length == 0) value = Activator.CreateInstance(type);
                        else value = Convert.ChangeType(fields[i], type, CultureInfo.InvariantCulture);
                    }
                    catch (Exception)
                    {
                        throw new FormatException("PCDF line " + fields[fields.Length - 1] + ": " + columns[i].Name + " \"" + fields[i] + "\" is not a " + type.Name);
                    }
                    columns[i].SetValue(row, value);
                }
                rows.Add(row);
            }
            return rows;
        }

        /// <summary>
        /// Puts in Table12aSEDBUKs the fuel prices of the latest price list that starts on or
        /// before the given date (the earliest list when the date is before them all).
        /// </summary>
        public void FindCorrectPricing(DateTime pricingDate)
        {
            if (AllPricing.Count == 0) return;
            List<DateTime> starts = AllPricing.Select(p => p.Date).Distinct().OrderBy(d => d).ToList();
            DateTime start = starts.Where(d => d <= pricingDate).DefaultIfEmpty(starts[0]).Max();
            Table12aSEDBUKs = AllPricing.Where(p => p.Date == start).ToList();
        }

        #endregion

        #region Row types

        /// <summary>Gas and oil boilers.</summary>
        public class SEDBUK
        {
            public string ID { get; set; }
            public string BrandName { get; set; }
            public string ModelName { get; set; }
            public string ModelQualifier { get; set; }
            public string CurrManu { get; set; }
            public string RefNo { get; set; }
            public string BoilerID { get; set; }
            public string Fuel { get; set; }
            public string FuelText { get; set; }
            public string MainType { get; set; }
            public string SubType { get; set; }
            public string Type { get; set; }
            public string Condensing { get; set; }
            public string FlueType { get; set; }
            public string FlueText { get; set; }
            public string FanAssisted { get; set; }
            public double WinterEff { get; set; }
            public double SummerEff { get; set; }
            public double SAPEff { get; set; }
            public double StoreVolume { get; set; }
            public string KeepHot { get; set; }
            public string FirstYear { get; set; }
            public string FinalYear { get; set; }
        }

        /// <summary>Solid fuel boilers.</summary>
        public class SEDBUK_Solid
        {
            public string ID { get; set; }
            public string BrandName { get; set; }
            public string ModelName { get; set; }
            public string ModelQualifier { get; set; }
            public string Manu { get; set; }
            public string Fuel { get; set; }
            public string FuelText { get; set; }
            public string MainType { get; set; }
            public string Type { get; set; }
            public string Flue { get; set; }
            public string FlueText { get; set; }
            public double SeasonalEff { get; set; }
            public double WaterEff { get; set; }
        }

        public class HeatPump
        {
            public string ID { get; set; }
            public string Brand { get; set; }
            public string Model { get; set; }
            public string Qualifier { get; set; }
            public string Manu { get; set; }
            public string FuelText { get; set; }
            public string FlueText { get; set; }
            public string Fuel { get; set; }
            public int Emitter_Type { get; set; }
            public int Heat_Source { get; set; }
            public int ServiceProvision { get; set; }
            public int SepCirculator { get; set; }
            public int HWvessel { get; set; }
            public string Flue_Type { get; set; }
            public string MEV_MVHR { get; set; }
            public double SpaceEff { get; set; }
            public double WaterEff { get; set; }
        }

        /// <summary>Micro-cogeneration (micro-CHP) packages.</summary>
        public class CHP
        {
            public string ID { get; set; }
            public string Brand { get; set; }
            public string Model { get; set; }
            public string Qualifier { get; set; }
            public string Manu { get; set; }
            public string FuelText { get; set; }
            public string FlueText { get; set; }
            public string Fuel { get; set; }
            public string MainType { get; set; }
            public string Type { get; set; }
            public string Condensing { get; set; }
            public string HWVessel { get; set; }
            public string SepCirculator { get; set; }
            public string ServiceProvision { get; set; }
            public string Flue_Type { get; set; }
            public double HeatEff { get; set; }
            public double PowerEff { get; set; }
        }

        public class WarmAir
        {
            public string ID { get; set; }
            public string Brand_name { get; set; }
            public string Model_name { get; set; }
            public string Model_qualifier { get; set; }
            public string Fuel { get; set; }
            public string FlueType { get; set; }
            public double WinterEff { get; set; }
        }

        public class Storage_Heater
        {
            public string ID { get; set; }
            public string BrandName { get; set; }
            public string ModelName { get; set; }
            public string ModelQualifier { get; set; }
            public string ManuName { get; set; }
            public string ManuRef { get; set; }
        }

        public class HeatingControl
        {
            public string Index { get; set; }
            public string Brand { get; set; }
            public string Model { get; set; }
            public string Qualifier { get; set; }
            public string ManuName { get; set; }
            public string ManuRef { get; set; }
            public string HeatingControlsCode { get; set; }
        }

        /// <summary>Community heat networks.</summary>
        public class CommunityScheme
        {
            public string ID { get; set; }
            public string CommunityHeatNetwork { get; set; }
            public string PostcodeEnergyCentre { get; set; }
            public string Locality { get; set; }
            public string TownName { get; set; }
            public string AdministrativeArea { get; set; }
            public string ServiceProvision { get; set; }
            public string ValidityEndDate { get; set; }
        }

        /// <summary>
        /// One heat source of a community heat network, in the network's order. NumbHeatSources
        /// lists the heat source types of the whole network (";"-separated in the data).
        /// </summary>
        public class CommunityScheme_Sub
        {
            public string ID { get; set; }
            public string HeatSourceType { get; set; }
            public string CommunityFuel { get; set; }
            public string HeatEfficiency { get; set; }
            public string PowerEfficiency { get; set; }
            public string HeatFracetion { get; set; }
            public string[] NumbHeatSources { get; set; }
        }

        public class FGHRS
        {
            public string ID { get; set; }
            public string Brand { get; set; }
            public string Model { get; set; }
            public string Model_Qualifier { get; set; }
            public string ApplicableFuel { get; set; }
            public string PhotovoltaicModule { get; set; }
        }

        public class WWHRS
        {
            public string ID { get; set; }
            public string Brand { get; set; }
            public string Model { get; set; }
            public string Model_Qualifier { get; set; }
            public string InstantaneousStorage { get; set; }
            public double Efficiency { get; set; }
        }

        /// <summary>Fuel prices and standing charges (p/kWh and £/year) from Date on.</summary>
        public class Table12SEDBUK
        {
            public DateTime Date { get; set; }
            public int Fuel { get; set; }
            public string Description { get; set; }
            public double SCharge { get; set; }
            public double Price { get; set; }
        }

        /// <summary>Improvement measure costs, lifetimes and in-use factors.</summary>
        public class Table131
        {
            public string Ref { get; set; }
            public string Cost_Type { get; set; }
            public string A_low { get; set; }
            public string A_High { get; set; }
            public string B_low { get; set; }
            public string B_High { get; set; }
            public string Lifetime { get; set; }
            public string In_use { get; set; }
            public string In_Use_OA { get; set; }
            public string min_SAP { get; set; }
            public string GD_cost { get; set; }
        }

        public class RHITarrif
        {
            public string StartDate { get; set; }
            public string EndDate { get; set; }
            public List<RHIDetail> RHIDetails { get; set; } = new List<RHIDetail>();

            public class RHIDetail
            {
                public string StartDate { get; set; }
                public string EndDate { get; set; }
                public string Technology { get; set; }
                public string Tariff { get; set; }
                public string SPF { get; set; }
            }
        }

        public class FITTarrif
        {
            public string StartDate { get; set; }
            public string EndDate { get; set; }
            public List<FITDetail> FITDetails { get; set; } = new List<FITDetail>();

            public class FITDetail
            {
                public string StartDate { get; set; }
                public string EndDate { get; set; }
                public string Technology { get; set; }
                public string Tarrif1 { get; set; }
                public string Tarrif2 { get; set; }
            }
        }

        #endregion
    }
}
