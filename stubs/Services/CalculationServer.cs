/*
 * Stand-in for the calculation service (ICalculationService1, SOAP, at "/" beside the main service,
 * told apart by its SOAP action): RdSapCalculationForXmlUsingSurvey rates the survey with the app's
 * own Function2012 and writes the RdSAP report XML the draft EPC and the lodgement read (header
 * with RRN, dates, address and assessor; property summary with the dwelling's features; ratings
 * and costs; improvements; RHI).
 */
using System.Collections.ObjectModel;
using System.Runtime.Serialization;
using System.ServiceModel;
using System.Xml.Linq;
using RSAP.CalculationService;
using RSAP.Calculation.RdSAP_Calculation;
using RSAP.Pickers;
using SoapCore;
using Survey = RSAP.RdSAP.Survey_Class;

namespace RSAP.StubServices
{
    [ServiceContract(Name = "ICalculationService1", Namespace = "http://tempuri.org/")]
    public interface ICalculationServer
    {
        [OperationContract] ReturnResult RdSapCalculationForXmlUsingSurvey(Survey_Class survey, ObservableCollection<string> cancelledRecs, string transactionId, string encript);
    }

    public class CalculationServer : ICalculationServer
    {
        static readonly XNamespace Ns = "http://www.epcregister.com/xsd/rdsap";
        static readonly object gate = new object();

        public static void Map(WebApplication app) =>
            app.UseWhen(c => c.Request.Headers["SOAPAction"].ToString().Contains("/ICalculationService1/"),
                branch => branch.UseSoapEndpoint<ICalculationServer>(o => { o.Path = "/"; o.SoapSerializer = SoapSerializer.DataContractSerializer; }));

        public ReturnResult RdSapCalculationForXmlUsingSurvey(Survey_Class survey, ObservableCollection<string> cancelledRecs, string transactionId, string encript)
        {
            try
            {
                // The service's survey read back as the app's own (same data contract).
                var stream = new MemoryStream();
                new DataContractSerializer(typeof(Survey_Class)).WriteObject(stream, survey);
                stream.Position = 0;
                var model = (Survey)new DataContractSerializer(typeof(Survey)).ReadObject(stream);
                return new ReturnResult { Success = true, Xml = ReportXml(model, survey.Assessor_Details?.AssessorNO, cancelledRecs?.ToList() ?? new List<string>()).ToString() };
            }
            catch (Exception e)
            {
                return new ReturnResult { ErrorMessage = "Calculation failed: " + e.Message };
            }
        }

        static string Schema(List<Pickers.PickerObjectItem> items, int value) => items.FirstOrDefault(i => i.EnumValue == value)?.SchemaValue ?? value.ToString();

        static XElement Money(string name, double value) => new XElement(Ns + name, new XAttribute("currency", "GBP"), Math.Round(value));

        static XElement Improvements(string name, IEnumerable<Calculation.Other_Classes.MelnemexRdSAP.Recommendation_Details> list) =>
            new XElement(Ns + name, (list ?? Enumerable.Empty<Calculation.Other_Classes.MelnemexRdSAP.Recommendation_Details>()).Select((r, i) => new XElement(Ns + "Improvement",
                new XElement(Ns + "Sequence", i + 1),
                new XElement(Ns + "Improvement-Type", r.ID),
                new XElement(Ns + "Improvement-Details", new XElement(Ns + "Improvement-Text", r.Desc)),
                Money("Typical-Saving", 0 - (r.Recommendation?.CostChange ?? 0)),
                new XElement(Ns + "Energy-Performance-Rating", r.Recommendation?.Energy?.Split(' ').Last() ?? "0"))));

        static XElement Feature(string name, string description, int rating) =>
            new XElement(Ns + name, new XElement(Ns + "Description", description), new XElement(Ns + "Energy-Efficiency-Rating", rating));

        // A feature's energy efficiency rating, 5 (very good) to 1 (very poor): a figure where lower is better against four rising limits.
        static int Band(double value, params double[] limits) => 5 - limits.Count(l => value > l);

        static string Text(params string[] parts) => string.Join(", ", parts.Where(t => !string.IsNullOrWhiteSpace(t)));

        // The dwelling's features as an RdSAP report summarises them, from the survey as the calculation read it: walls, roofs
        // and floors by U-value, windows by their U-value, heating and hot water by the cost of a kWh of heat (fuel price over
        // the system's efficiency), controls by their SAP Table 4e type and temperature adjustment, lighting by its low energy share.
        static object[] Features(Survey s, Calculation.Calculation_2012.Calc2012 c, Calculation.SAP2012Classes.Fuel_costs_10a2012 cost)
        {
            var d = c.Dwelling;
            var e = c.Calculation.Energy_Requirements_9a;
            IEnumerable<XElement> Parts(string name, IEnumerable<Calculation.Opaques> parts, params double[] limits) =>
                (parts ?? Enumerable.Empty<Calculation.Opaques>()).GroupBy(p => p.EPCDesc ?? p.Name)
                    .Select(g => Feature(name, g.Key, Band(g.Sum(p => p.Area * p.U_Value) / g.Sum(p => p.Area), limits)));
            int Controls(int code) { Calculation.Calculation_2012.Tables2012.Control(code, out int type, out double drift); return drift >= 0.6 ? 1 : drift > 0 ? 2 : type + 2; }
            double[] heat = { 3.5, 4.5, 6.5, 8 };   // pence per kWh of heat
            var heating = new[] { (h: d.MainHeating, price: cost.Box240P, eff: e.Box206), (h: d.MainHeating2, price: cost.Box241P, eff: e.Box207) }.Take(d.IncludeMainHeating2 ? 2 : 1);
            var o = s.Openings;
            var glazing = WindowsPickers.GlazedTypes.FirstOrDefault(i => i.EnumValue > 0 && i.EnumValue == o.WindowMultipleGlazedType)?.Description.ToLower();
            double light = d.LowEnergyLight;
            return new object[]
            {
                Parts("Wall", d.Walls, 0.3, 0.5, 1.0, 1.7),
                Parts("Roof", d.Roofs, 0.15, 0.35, 0.6, 1.0),
                Parts("Floor", d.Floors, 0.3, 0.5, 1.0, 1.7),
                Feature("Window", o.MultipleGlazedProportion <= 0 || glazing == null ? "Single glazed" : (o.MultipleGlazedProportion >= 100 ? "Full " : o.MultipleGlazedProportion + "% ") + glazing,
                    Band(c.Calculation.HeatLoss.Box27HL / d.Windows.Sum(w => w.Area * Math.Max(w.Count, 1)), 1.5, 2.2, 3.0, 3.8)),
                heating.Select(m => Feature("Main-Heating", Text(m.h.MHType, m.h.Emitter?.ToLower(), m.h.Fuel), Band(m.price * 100 / m.eff, heat))),
                heating.Select(m => Feature("Main-Heating-Controls", m.h.Controls, Controls(m.h.ControlCode))),
                Feature("Hot-Water", Text(d.Water.System, d.Water.Fuel), Band((cost.Box245 + cost.Box246 + cost.Box247) * 100 / c.Calculation.Water_heating.Box45, 5, 9, 14, 20)),
                Feature("Lighting", light >= 100 ? "Low energy lighting in all fixed outlets" : light > 0 ? $"Low energy lighting in {Math.Round(light)}% of fixed outlets" : "No low energy lighting", Band(100 - light, 25, 50, 75, 99)),
                e.Box201 > 0 ? Feature("Secondary-Heating", Text(d.SecHeating.MHType, d.SecHeating.Fuel), Band(cost.Box242P * 100 / e.Box208, heat)) : Feature("Secondary-Heating", "None", 0)
            };
        }

        internal static XDocument ReportXml(Survey s, string assessorNo, List<string> cancelled)
        {
            var f = new Function2012();
            Calculation.Other_Classes.MelnemexRdSAP.EPCValues r;
            lock (gate) r = f.CalculateNow(s, cancelled, true);   // the calculation keeps state in singletons
            var now = f.Calculation.Calculation.Fuel_costs_10a;
            var best = f.CalculationImproveFinal.Calculation.Fuel_costs_10a;
            string Day(DateTime d) => d.ToString("yyyy-MM-dd");
            return new XDocument(new XDeclaration("1.0", "utf-8", null), new XElement(Ns + "RdSAP-Report",
                new XElement(Ns + "Calculation-Software-Name", "RSAP"),
                new XElement(Ns + "Calculation-Software-Version", Classes.Globals.RSAP_CALC_VERSION),
                new XElement(Ns + "Report-Header",
                    new XElement(Ns + "RRN", string.IsNullOrWhiteSpace(s.General.RRN) ? "0000-0000-0000-0000-0000" : s.General.RRN),
                    new XElement(Ns + "Inspection-Date", Day(s.Info.InspectionDate)),
                    new XElement(Ns + "Report-Type", 2),
                    new XElement(Ns + "Completion-Date", Day(DateTime.Today)),
                    new XElement(Ns + "Registration-Date", Day(DateTime.Today)),
                    new XElement(Ns + "Status", "entered"),
                    new XElement(Ns + "Language-Code", 1),
                    new XElement(Ns + "Country-Code", Schema(SurveyPickers.CountryCodes, s.General.Country)),
                    new XElement(Ns + "Energy-Assessor",
                        new XElement(Ns + "Identification-Number", new XElement(Ns + "Certificate-Number", assessorNo ?? s.Info.Assessor?.AssessorNO))),
                    new XElement(Ns + "Property",
                        new XElement(Ns + "Address",
                            new[] { ("Address-Line-1", s.General.AddressLine1), ("Address-Line-2", s.General.AddressLine2), ("Address-Line-3", s.General.AddressLine3), ("Post-Town", s.General.City), ("Postcode", s.General.PostCode) }
                                .Where(l => !string.IsNullOrWhiteSpace(l.Item2)).Select(l => new XElement(Ns + l.Item1, l.Item2))),
                        new XElement(Ns + "UPRN", s.General.UPRN ?? ""))),
                new XElement(Ns + "Energy-Assessment",
                    new XElement(Ns + "Property-Summary",
                        new XElement(Ns + "Property-Type", Schema(SurveyPickers.BuildingTypes, s.General.PropertyType1)),
                        new XElement(Ns + "Built-Form", Schema(SurveyPickers.PropertyTypes, s.General.PropertyType2)),
                        Features(s, f.Calculation, now),
                        new XElement(Ns + "Total-Floor-Area", Math.Round(f.Calculation.Calculation.Dimensions.Box4))),
                    new XElement(Ns + "Energy-Use",
                        new XElement(Ns + "Energy-Rating-Current", Math.Round(r.SAPRating)),
                        new XElement(Ns + "Energy-Rating-Potential", Math.Round(r.PSAPRating)),
                        new XElement(Ns + "Environmental-Impact-Current", Math.Round(r.EnRating)),
                        new XElement(Ns + "Environmental-Impact-Potential", Math.Round(r.PEnRating)),
                        Money("Lighting-Cost-Current", now.Box250), Money("Lighting-Cost-Potential", best.Box250),
                        Money("Heating-Cost-Current", now.Box240 + now.Box241 + now.Box242), Money("Heating-Cost-Potential", best.Box240 + best.Box241 + best.Box242),
                        Money("Hot-Water-Cost-Current", now.Box245 + now.Box246 + now.Box247), Money("Hot-Water-Cost-Potential", best.Box245 + best.Box246 + best.Box247)),
                    Improvements("Suggested-Improvements", r.Recommendations),
                    Improvements("Alternative-Improvements", r.AltRecommendations),
                    new XElement(Ns + "Renewable-Heat-Incentive",
                        new XElement(Ns + "Space-Heating-Existing-Dwelling", Math.Round(f.RHI.SpaceHeatingExisting)),
                        new XElement(Ns + "Impact-Of-Loft-Insulation", Math.Round(f.RHI.LoftInsulation)),
                        new XElement(Ns + "Impact-Of-Cavity-Insulation", Math.Round(f.RHI.CavityInsulation)),
                        new XElement(Ns + "Impact-Of-Solid-Wall-Insulation", Math.Round(f.RHI.SolidInsulation)),
                        new XElement(Ns + "Water-Heating", Math.Round(f.RHI.WaterHeating))))));
        }
    }
}
