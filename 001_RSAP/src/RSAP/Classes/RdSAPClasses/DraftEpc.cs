/*
 * Fills an HTML certificate template with values read from an RdSAP XML report. GetDraftEpc parses
 * the XML, settles on one namespace, then passes the template string through a fixed chain of
 * section methods, each replacing its own placeholder tokens and handing the result to the next.
 * Most lookups use First(), so a missing element throws; GetDraftEpc writes that exception to the
 * console and rethrows it. The rating graph image comes from the AlveTix service, and the call
 * blocks until it answers.
 */
using static RSAP.Services.AlveTix;
using System;
using System.Linq;
using System.Net;
using System.Threading.Tasks;
using System.Xml.Linq;

namespace RSAP.Classes.RdSAPClasses
{
    public static partial class DraftEpc
    {
        public static string GetDraftEpc(string xml)
        {
            // Declared outside the try so the filled template can be returned after it; if parsing
            // fails, the exception propagates and the unfilled template is never returned.
            string html = GetHtml();

            try
            {
                XDocument doc = XDocument.Parse(xml);
                XNamespace root = "http://www.epcregister.com/xsd/rdsap";
                // A default namespace on the root element replaces the fixed rdsap one, so lookups
                // match whatever namespace the document declares; without a default namespace the
                // fixed one is kept, which only matches elements that carry it through a prefix.
                if (doc.Root.GetDefaultNamespace() != XNamespace.None)
                    root = doc.Root.GetDefaultNamespace();
                // Each step receives the string returned by the previous one, so every section
                // sees the replacements already made before it.
                html = Address(root, doc, html);
                html = RatingGraph(root, doc, html);
                html = DwellingDetails(root, doc, html);
                html = CostsTable(root, doc, html);
                html = FeaturesTable(root, doc, html);
                html = LowZero(root, doc, html);
                html = RenewableHeat(root, doc, html);
                html = SuggestedImprovements(root, doc, html);
                html = Alternativemprovements(root, doc, html);
            }
            catch (Exception es)
            {
                Console.WriteLine(es);
                // A bare throw keeps the original stack trace, so the caller gets the same
                // exception after it is logged.
                throw;
            }

            return html;
        }

        private static string Address(XNamespace root, XDocument doc, string html)
        {
            var Property = doc.Descendants(root + "Property").Select(b=>b).FirstOrDefault();
            // No Property or no Address element returns the template unchanged, leaving
            // ###Address### visible in the output.
            if (Property == null)
                return html;

            var address = Property.Descendants(root + "Address").Select(b => b).FirstOrDefault();
            string addressstr = "";
            if (address == null)
                return html;

            var Lines = address.Elements().ToList();

            // Joins the values of the Address children with ", " and no trailing separator;
            // children A, B, C give "A, B, C". Empty children still add a separator.
            for(int i=0;i<Lines.Count;i++)
            {
                if (i.Equals(Lines.Count-1))
                {
                    addressstr += Lines[i].Value;
                }
                else
                {
                    addressstr +=  Lines[i].Value +", ";
                }
                
            }

            // The joined text is HTML-encoded before it goes into the page.
            return html.Replace("###Address###", WebUtility.HtmlEncode(addressstr));




        }

        private static string DwellingDetails(XNamespace root, XDocument doc, string html)
        {

            var builtform = doc.Descendants(root + "Built-Form").Select(b => b).First().Value;
            // Built-Form codes 1 to 6 become names; any other value is shown as written in the
            // XML.
            if (builtform.Equals("1"))
                builtform = "Detached";
            if (builtform.Equals("2"))
                builtform = "Semi Detached";
            if (builtform.Equals("3"))
                builtform = "End Terrace";
            if (builtform.Equals("4"))
                builtform = "Mid Terrace";
            if (builtform.Equals("5"))
                builtform = "Enclosed End Terrace";
            if (builtform.Equals("6"))
                builtform = "Enclosed Mid Terrace";

            var propertytype = doc.Descendants(root + "Property-Type").Select(b=>b).First().Value;
            // Property-Type codes 0 to 4 become names; other values pass through unchanged.
            if (propertytype.Equals("0"))
                propertytype = "house";
            if (propertytype.Equals("1"))
                propertytype = "bungalow";
            if (propertytype.Equals("2"))
                propertytype = "flat";
            if (propertytype.Equals("3"))
                propertytype = "maisonette";
            if (propertytype.Equals("4"))
                propertytype = "parkHome";

            // The token spelling, including "Delling", has to match the template exactly or
            // nothing is replaced.
            html = html.Replace("###Delling Type###", WebUtility.HtmlEncode(builtform +" "+ propertytype));

            var reference = doc.Descendants(root + "RRN").Select(b => b).First().Value;

            html = html.Replace("###Reference###", WebUtility.HtmlEncode(reference));

            var scandate = doc.Descendants(root + "Inspection-Date").Select(b => b).First().Value;
            // Dates must be year-month-day with numeric parts; a time or zone suffix on the day
            // part makes Convert.ToInt16 throw, and an impossible day makes the DateTime
            // constructor throw. The month name in the output follows the current culture.
            string[] scand = scandate.Split('-');
            DateTime displayscandate = new DateTime(Convert.ToInt16(scand[0]), Convert.ToInt16(scand[1]), Convert.ToInt16(scand[2]));

            html = html.Replace("###Assessment Date###", displayscandate.ToString("dd MMMM yyyy"));

            var regdate = doc.Descendants(root + "Registration-Date").Select(b => b).First().Value;
            string[] regd = regdate.Split('-');
            DateTime displayregdate = new DateTime(Convert.ToInt16(regd[0]), Convert.ToInt16(regd[1]), Convert.ToInt16(regd[2]));

            html = html.Replace("###Certificate Date###", displayregdate.ToString("dd MMMM yyyy"));
            var tfa = doc.Descendants(root + "Total-Floor-Area").Select(b => b).First().Value;

            html = html.Replace("###Floor Area###", WebUtility.HtmlEncode(tfa));

            return html;
        }

        private static string RatingGraph(XNamespace root, XDocument doc, string html)
        {
            var countrycode = doc.Descendants(root + "Country-Code").Select(b => b).First().Value;
            // EAW maps to 1, SCT to 3, NIR to 4; any other country code leaves 0 for the graph
            // request.
            int countryCode=0;
            if(countrycode.Equals("EAW"))
                countryCode = 1;
            if (countrycode.Equals("SCT"))
                countryCode = 3;
            if (countrycode.Equals("NIR"))
                countryCode = 4;

            var sapRating = doc.Descendants(root + "Energy-Rating-Current").Select(b => b).First().Value;
            var sapPRating = doc.Descendants(root + "Energy-Rating-Potential").Select(b => b).First().Value;

            // Task.Run plus .Result blocks this thread until the service responds; a failure
            // surfaces as an AggregateException. Non-integer ratings throw in Convert.ToInt32
            // first.
            var t = Task.Run(async () => await RSAP.Services.AlveTix.Instance.GetRatingsGraph(countryCode, Convert.ToInt32(sapRating), Convert.ToInt32(sapPRating)));

            // A null reply leaves ##Image## in the page; the returned Data is inserted without
            // encoding.
            if(t.Result != null)
            {
                html = html.Replace("##Image##", t.Result.Data);
            }

            return html;
        }

        private static string CostsTable(XNamespace root, XDocument doc, string html)
        {
            var lightingCCosts = doc.Descendants(root + "Lighting-Cost-Current").Select(b=>b).First().Value;
            // Each XML cost is multiplied by 3 and given thousands separators, so 412 becomes
            // "1,236". A value with a decimal point makes Convert.ToInt32 throw.
            html = html.Replace("##CCL##", (3* Convert.ToInt32(lightingCCosts)).ToString("#,##0"));
            
            var lightingPCosts = doc.Descendants(root + "Lighting-Cost-Potential").Select(b => b).First().Value;
            html = html.Replace("##PCL##", (3 * Convert.ToInt32(lightingPCosts)).ToString("#,##0"));

            var heatingCCosts = doc.Descendants(root + "Heating-Cost-Current").Select(b => b).First().Value;
            html = html.Replace("##CCH##", (3 * Convert.ToInt32(heatingCCosts)).ToString("#,##0"));

            var heatingPCosts = doc.Descendants(root + "Heating-Cost-Potential").Select(b => b).First().Value;
            html = html.Replace("##PCH##", (3 * Convert.ToInt32(heatingPCosts)).ToString("#,##0"));

            var hotwaterCCosts = doc.Descendants(root + "Hot-Water-Cost-Current").Select(b => b).First().Value;
            html = html.Replace("##CCHW##", (3 * Convert.ToInt32(hotwaterCCosts)).ToString("#,##0"));

            var hotwaterPCosts = doc.Descendants(root + "Hot-Water-Cost-Potential").Select(b=>b).First().Value;
            html = html.Replace("##PCHW##", (3 * Convert.ToInt32(hotwaterPCosts)).ToString("#,##0"));

            // Totals are 3 times the sum of the raw values, so they equal the sum of the figures
            // shown in each column.
            int totalCurrentCosts = 3* (Convert.ToInt32(lightingCCosts) + Convert.ToInt32(heatingCCosts) + Convert.ToInt32(hotwaterCCosts));
            int totalPotentialCosts = 3 * (Convert.ToInt32(lightingPCosts) + Convert.ToInt32(heatingPCosts) + Convert.ToInt32(hotwaterPCosts));

            html = html.Replace("##CCT##", totalCurrentCosts.ToString("#,##0"));
            html = html.Replace("##PCT##", totalPotentialCosts.ToString("#,##0"));

            // If the potential total exceeds the current one, the saving is negative and prints
            // with a leading minus sign.
            int totalsaving = totalCurrentCosts - totalPotentialCosts;

            html = html.Replace("###Savings Total###", totalsaving.ToString("#,##0"));

            return html;
        }

        private static string FeaturesTable(XNamespace root, XDocument doc, string html)
        {
            var pscheme = doc.Descendants(root + "Property-Summary").Select(b => b).First();
            string table = "";
            foreach (var scheme in pscheme.Elements())
            {
                // Only children of the first Property-Summary that have child elements become
                // rows; leaf children are skipped.
                if (scheme.HasElements)
                {
                    //feature
                    string feature = scheme.Name.ToString().Split('}').Last();
                    //description
                    string desc = WebUtility.HtmlEncode(scheme.Descendants(root + "Description").Select(b=>b).First().Value);
                    //rating
                    string rating = scheme.Descendants(root + "Energy-Efficiency-Rating").Select(b => b).First().Value;
                    // The numeric Energy-Efficiency-Rating is turned into a star string; a
                    // non-numeric value throws here.
                    rating = GetImage(Convert.ToInt32(rating));




                    // The element's local name, taken after the closing brace of
                    // "{namespace}Name", is shown with hyphens as spaces, so "Main-Heating" reads
                    // "Main Heating".
                    table = table + "<tr style=\"height:17pt\"> <td style=\"width:124pt;border-top-style:solid;border-top-width:2pt;border-top-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\"> <p class=\"s7\" style=\"padding-top: 2pt;padding-left: 3pt;text-indent: 0pt;text-align: left;\"> " + feature.Replace('-',' ') + "</p> </td> <td style=\"width:311pt;border-top-style:solid;border-top-width:2pt;border-top-color:#007D9A;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\"> <p class=\"s7\" style=\"padding-top: 2pt;padding-left: 3pt;text-indent: 0pt;text-align: left;\">                     " + desc +"</p> </td> <td style=\"width:104pt;border-top-style:solid;border-top-width:2pt;border-top-color:#007D9A;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A\"> <p class=\"s7\" style=\"padding-top: 2pt;text-align: center;\">" + rating+"</p> </td> </tr>";
                }
            }

            // With no qualifying children the token is replaced by an empty string, leaving an
            // empty table body.
            html = html.Replace("###Features###", table);




            return html;
        }

        // the feature's energy efficiency rating (1 very poor .. 5 very good) drawn as five stars
        private static string GetImage(int rating)
        {
            // Ratings outside 1 to 5, including 0, show as text instead of stars.
            if (rating < 1 || rating > 5)
                return "N/A";
            // Filled stars for the rating, then empty ones up to five; 3 gives three filled and
            // two empty stars.
            return new string('\u2605', rating) + new string('\u2606', 5 - rating);
        }


    }
}
