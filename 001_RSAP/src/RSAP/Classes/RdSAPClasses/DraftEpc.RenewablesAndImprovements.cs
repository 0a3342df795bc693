/*
 * Turns coded values from an XML document into readable text and puts that text into an HTML
 * template string, where it replaces placeholder markers. Each of the four helpers finds only the
 * first element of one name, reads its children and hands back the template with its own markers
 * replaced. The caller passes the template in and gets the new string back. When the element is
 * absent, each helper still clears or fills its markers so no raw marker text is left behind.
 */
using System;
using System.Linq;
using System.ServiceModel;
using System.Xml.Linq;
using System.Net.Http;
using Acr.UserDialogs;
using Xamarin.Forms;
using System.Net.WebSockets;
using System.Security.Policy;
using System.Security.Cryptography;
using Xamarin.Essentials;
using RSAP.Services;
using Newtonsoft.Json;


namespace RSAP.Classes.RdSAPClasses
{
	public static partial class DraftEpc
	{
		/// <summary>
		/// Adds one table row per child of the first LZC-Energy-Sources element, mapping the
		/// numeric codes "1" to "17" to labels. For example, children "7" and "10" give two rows,
		/// "Ground source heat pump" then "Solar water heating", in document order.
		/// </summary>
		private static string LowZero(XNamespace root, XDocument doc, string html)
		{

			var selectZC = doc.Descendants(root + "LZC-Energy-Sources").Select(b => b);
			var zc = selectZC.FirstOrDefault();
			string LZCode = "";
			if (zc != null)
			{
				if (zc.HasElements)
				{
					foreach (var item in zc.Elements())
					{
						// A value outside the mapped codes leaves the label empty, but a row is
						// still written for it.
						string LZC = "";
						if (item.Value.Equals("1"))
							LZC = "Biomass main heating";
						if (item.Value.Equals("2"))
							LZC = "Biomass community heating";
						if (item.Value.Equals("3"))
							LZC = "Biomass community heating for some of heat generation";
						if (item.Value.Equals("4"))
							LZC = "Biomass secondary heating";
						if (item.Value.Equals("5"))
							LZC = "Geothermal heat source";
						if (item.Value.Equals("6"))
							LZC = "Community combined heat and power";
						if (item.Value.Equals("7"))
							LZC = "Ground source heat pump";
						if (item.Value.Equals("8"))
							LZC = "Water source heat pump";
						if (item.Value.Equals("9"))
							LZC = "Air source heat pump";
						if (item.Value.Equals("10"))
							LZC = "Solar water heating";
						if (item.Value.Equals("11"))
							LZC = "solar photovoltaics";
						if (item.Value.Equals("12"))
							LZC = "Wind turbine";
						if (item.Value.Equals("13"))
							LZC = "Community heat pump";
						if (item.Value.Equals("14"))
							LZC = "Hydro-electric generation";
						if (item.Value.Equals("15"))
							LZC = "Micro-CHP";
						if (item.Value.Equals("16"))
							LZC = "Exhaust ait heat pump";
						if (item.Value.Equals("17"))
							LZC = "Solar-assisted heat pump";

						LZCode = LZCode + $"<tr style=\"height:18pt\"><td style=\"width:144pt;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;\"><p class=\"s7\" style=\"padding-top: 2pt;text-indent: 0pt;text-align: left;\">{LZC}</p></td></tr>";
					}

				}
			}

			// This runs even when the element is missing or has no children, so the marker becomes
			// an empty string.
			html = html.Replace("###LZCTable###", LZCode);

			return html;
		}

		/// <summary>
		/// Fills the five numeric markers from the children of the first Renewable-Heat-Incentive
		/// element, then sets any marker still unfilled to "N/A".
		/// </summary>
		private static string RenewableHeat(XNamespace root, XDocument doc, string html)
		{

			var selectRHI = doc.Descendants(root + "Renewable-Heat-Incentive").Select(b => b);
			var ressult = selectRHI.FirstOrDefault();

			if (ressult != null)
			{
				foreach (var item in ressult.Elements())
				{
					string heat = "";
					// An expanded element name has the form "{namespace}Local", so the text after
					// the last '}' is the local name; a name with no namespace has no '}' and is
					// kept whole.
					string cpassBand = item.Name.ToString().Split('}').Last();
					// Space-Heating matches any local name that contains it, while the other four
					// need an exact match. If two children match the same marker, the first one
					// replaces it and the second finds nothing left to replace.
					if (cpassBand.Contains("Space-Heating"))
						heat = "##EDH##";
					if (cpassBand.Equals("Water-Heating"))
						heat = "##EDW##";
					if (cpassBand.Equals("Impact-Of-Loft-Insulation"))
						heat = "##ILI##";
					if (cpassBand.Equals("Impact-Of-Cavity-Insulation"))
						heat = "##ICI##";
					if (cpassBand.Equals("Impact-Of-Solid-Wall-Insulation"))
						heat = "##ISI##";

					// Children that match no marker are skipped before parsing, so their values
					// are never converted.
					if (heat == "")
						continue;
					// Text that is not a whole number, such as "12.5", makes Convert.ToInt32
					// throw. A value of 12345 is written as "12,345".
					var mlsad = Convert.ToInt32(item.Value);
					html = html.Replace(heat, mlsad.ToString("#,##0"));

				}
            }

            // These replacements catch markers that no child filled, including every marker when
            // the element is missing.
            html = html.Replace("##EDH##", "N/A");
            html = html.Replace("##EDW##", "N/A");
            html = html.Replace("##ILI##", "N/A");
            html = html.Replace("##ICI##", "N/A");
            html = html.Replace("##ISI##", "N/A");

            return html;
		}


		/// <summary>
		/// Adds a two-column row (description, typical saving) for each child of the first
		/// Suggested-Improvements element. A letter code with no mapping gives an empty
		/// description.
		/// </summary>
		private static string SuggestedImprovements(XNamespace root, XDocument doc, string html)
		{
			var selectSI = doc.Descendants(root + "Suggested-Improvements").Select(b => b);
			var results = selectSI.FirstOrDefault();

			if (results != null)
			{
				string DataRow = "";
				foreach (var node in results.Elements())
				{
					// First() throws InvalidOperationException if a child has no Improvement-Type
					// or Typical-Saving descendant, so both must be present in every child.
					var sugType = node.Descendants(root + "Improvement-Type").Select(b => b).First().Value;
					var sugSave = node.Descendants(root + "Typical-Saving").Select(b => b).First().Value;
					string sugg = "";
					if (sugType.Equals("A"))
						sugg = "Loft insulation";
					if (sugType.Equals("A2"))
						sugg = "Flat roof insulation";
					if (sugType.Equals("A3"))
						sugg = "Roof room insulation";
					if (sugType.Equals("B"))
						sugg = "Cavity wall insulation";
					if (sugType.Equals("B4"))
						sugg = "Party wall insulation";
					if (sugType.Equals("Q"))
						sugg = "Solid wall insulation";
					if (sugType.Equals("Q2"))
						sugg = "External insulation with cavity";
					if (sugType.Equals("W1"))
						sugg = "Floor insulation (suspended floor)";
					if (sugType.Equals("W2"))
						sugg = "Floor insulation (solid ground floor)";
					if (sugType.Equals("C"))
						sugg = "Hot water cylinder insulation";
					if (sugType.Equals("D"))
						sugg = "Draught proofing";
					if (sugType.Equals("E"))
						sugg = "Low energy lights";
					if (sugType.Equals("F"))
						sugg = "Cylinder thermostat";
					if (sugType.Equals("G"))
						sugg = "Heating controls for wet  central heating system";
					if (sugType.Equals("H"))
						sugg = "Heating controls for warm air system";
					if (sugType.Equals("J"))
						sugg = "Biomass boiler";
					if (sugType.Equals("K"))
						sugg = "Biomass room heater with boiler";
					if (sugType.Equals("I"))
						sugg = "Upgrade boiler, same fuel";
					if (sugType.Equals("R"))
						sugg = "Condensing oil boiler";
					if (sugType.Equals("S"))
						sugg = "Change heating to condensing gas condensing boiler (no fuel switch)";
					if (sugType.Equals("T"))
						sugg = "Change heating to condensing gas condensing boiler (fuel switch)";
					if (sugType.Equals("T2"))
						sugg = "Flue gas heat recovery";
					if (sugType.Equals("L2"))
						sugg = "New or replacement storage heaters";
					if (sugType.Equals("M"))
						sugg = "Replace warm-air unit";
					if (sugType.Equals("N"))
						sugg = "Solar water heating";
					if (sugType.Equals("Y"))
						sugg = "Waste water heat recovery";
					if (sugType.Equals("O"))
						sugg = "Double glazing";
					if (sugType.Equals("O3"))
						sugg = "Glazing replacement";
					if (sugType.Equals("P"))
						sugg = "Secondary glazing";
					if (sugType.Equals("X"))
						sugg = "Insulated doors";
					if (sugType.Equals("U"))
						sugg = "Photovoltaics";
					if (sugType.Equals("V2"))
						sugg = "Wind turbine";

					// The saving must be whole-number text. "1250" is shown as "£ 1,250"; the
					// closing </p> is part of the format string, not of the surrounding template.
					var fkjefkj = Convert.ToInt32(sugSave);
					DataRow = DataRow + $"<tr style=\"height:24pt\"><td style=\"width:228pt;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\"><p class=\"s7\" style=\"padding-top: 6pt;padding-left: 2pt;text-indent: 0pt;text-align: left;\">                    {sugg}</p></td><td style=\"width:104pt;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\"><p class=\"s7\" style=\"padding-top: 6pt;padding-left: 14pt;padding-right: 15pt;text-indent: 0pt;text-align: center;\">{string.Format("£ {0:#,##0}</p>", fkjefkj)}</td></tr>";
				}
				// The rows are built in full before the single replacement, so the table keeps
				// document order.
				html = html.Replace("###RecommendationsTable###", DataRow);

            }
            else
            {
                // With no Suggested-Improvements element, the marker is removed and no table rows
                // appear.
                html = html.Replace("###RecommendationsTable###", "");
            }
			return html;
		}


		/// <summary>
		/// Builds single-column rows from the Improvement-Type of each child of the first
		/// Alternative-Improvements element. Only five codes are mapped; any other code gives a row
		/// with an empty label.
		/// </summary>
		private static string Alternativemprovements(XNamespace root, XDocument doc, string html)
		{
            var selectSI = doc.Descendants(root + "Alternative-Improvements").Select(b => b);
            var results = selectSI.FirstOrDefault();
			string DataRow = "";

			if (results != null)
			{
                foreach (var node in results.Elements())
                {
                    // As in the suggested list, a child without an Improvement-Type descendant
                    // makes First() throw.
                    var sugType = node.Descendants(root + "Improvement-Type").Select(b => b).First().Value;
                    string sugg = "";
                    if (sugType.Equals("Q2"))
                        sugg = "External insulation with cavity wall insulation";
                    if (sugType.Equals("J2"))
                        sugg = "Biomass boiler";
                    if (sugType.Equals("Z1"))
                        sugg = "Air source heat pump with radiators";
                    if (sugType.Equals("Z2"))
                        sugg = "Air source heat pump with underfloor heating";
                    if (sugType.Equals("Z3"))
                        sugg = "Micro-CHP";

                    DataRow = DataRow + $"<tr style=\"height:18pt\"><td style=\"width:144pt;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;\"><p class=\"s7\" style=\"padding-top: 2pt;text-indent: 0pt;text-align: left;\">{sugg}</p></td></tr>";
                }
            }

            // DataRow starts empty, so a missing element replaces the marker with nothing.
            html = html.Replace("###AlternateTable###", DataRow);
            return html;
		}
	}
}
