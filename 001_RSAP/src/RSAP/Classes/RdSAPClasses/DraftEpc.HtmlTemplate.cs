/*
 * Produces the HTML page for a draft energy performance certificate as one XHTML string: a
 * stylesheet, a header block with address and dates, then a series of tables for costs, features,
 * low and zero carbon sources, heat demand, recommendations and alternative measures. Values are
 * not filled in here; the page carries marker tokens in two spellings, triple-hash (such as
 * ###Address###, ###Delling Type###, ###Features###) and double-hash (such as ##Image##, ##CCL##,
 * ##EDH##). The page only shows real figures once each marker is replaced by its exact spelling,
 * so any rename here must be matched wherever the replacement happens.
 */
using System;

namespace RSAP.Classes.RdSAPClasses
{
    public static partial class DraftEpc
    {

        /// <summary>
        /// Returns the template with every marker still in place, and takes no input. Nothing in
        /// the markup is HTML-escaped, so text put into a marker lands in the page as raw markup.
        /// The four row markers ###Features###, ###LZCTable###, ###RecommendationsTable### and
        /// ###AlternateTable### sit directly inside a tbody, after the header rows. Their
        /// replacement should therefore be zero or more complete tr elements. An empty replacement
        /// leaves a table that shows only its heading bar. The Features table's column header row
        /// gives three columns: element, description and energy efficiency.
        /// </summary>
        private static string GetHtml()
        {
            // The fragments are joined with no line breaks, so the result is a single long line
            // and only the spaces inside each literal survive. Cost cells already print "£" before
            // their marker and, for the lighting, heating and hot water rows, " over 3 years"
            // after it; the floor area cell adds " m²". This means the substituted values should
            // be bare numbers, for example "120" giving "£ 120 over 3 years". ##Image## follows
            // "data:image/png;base64, " inside the img src, so it needs base64-encoded PNG bytes.
            // The savings cell spans four rows (rowspan 4), covering the lighting, heating, hot
            // water and totals rows.
            return "<!DOCTYPE html PUBLIC \"-//W3C//DTD XHTML 1.0 Transitional//EN\"" +
                    "\"http://www.w3.org/TR/xhtml1/DTD/xhtml1-transitional.dtd\">" +
                    "<html xmlns=\"http://www.w3.org/1999/xhtml\">" +
                    " <head>" +
                    "     <meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\">" +
                    "      <title>Draft EPC</title>" +
                    "     <style type=\"text/css\">" +
                    "         * {" +
                    "             margin: 0;" +
                    "             padding: 0;" +
                    "             text-indent: 0;" +
                    "         }" +
                    "          h1 {" +
                    "             color: black;" +
                    "             font-family: Arial, sans-serif;" +
                    "             font-style: normal;" +
                    "             font-weight: bold;" +
                    "             text-decoration: none;" +
                    "             font-size: 18pt;" +
                    "         }" +
                    "          h4 {" +
                    "             color: black;" +
                    "             font-family: Arial, sans-serif;" +
                    "             font-style: normal;" +
                    "             font-weight: bold;" +
                    "             text-decoration: none;" +
                    "             font-size: 11pt;" +
                    "         }" +
                    "          .s1 {" +
                    "             color: black;" +
                    "             font-family: Arial, sans-serif;" +
                    "             font-style: normal;" +
                    "             font-weight: bold;" +
                    "             text-decoration: none;" +
                    "             font-size: 10.5pt;" +
                    "         }" +
                    "          .s2 {" +
                    "             color: black;" +
                    "             font-family: Arial, sans-serif;" +
                    "             font-style: normal;" +
                    "             font-weight: normal;" +
                    "             text-decoration: none;" +
                    "             font-size: 10.5pt;" +
                    "         }" +
                    "          h3 {" +
                    "             color: #007D9A;" +
                    "             font-family: Arial, sans-serif;" +
                    "             font-style: normal;" +
                    "             font-weight: bold;" +
                    "             text-decoration: none;" +
                    "             font-size: 12pt;" +
                    "         }" +
                    "          .s3 {" +
                    "             color: black;" +
                    "             font-family: Arial, sans-serif;" +
                    "             font-style: normal;" +
                    "             font-weight: normal;" +
                    "             text-decoration: none;" +
                    "             font-size: 10pt;" +
                    "         }" +
                    "          .s4 {" +
                    "             color: #FFF;" +
                    "             font-family: Arial, sans-serif;" +
                    "             font-style: normal;" +
                    "             font-weight: bold;" +
                    "             text-decoration: none;" +
                    "             font-size: 12pt;" +
                    "         }" +
                    "          .s5 {" +
                    "             color: #FFF;" +
                    "             font-family: Arial, sans-serif;" +
                    "             font-style: normal;" +
                    "             font-weight: bold;" +
                    "             text-decoration: none;" +
                    "             font-size: 13.5pt;" +
                    "         }" +
                    "          .s6 {" +
                    "             color: black;" +
                    "             font-family: Arial, sans-serif;" +
                    "             font-style: normal;" +
                    "             font-weight: bold;" +
                    "             text-decoration: none;" +
                    "             font-size: 10pt;" +
                    "         }" +
                    "          .s7 {" +
                    "             color: black;" +
                    "             font-family: Arial, sans-serif;" +
                    "             font-style: normal;" +
                    "             font-weight: normal;" +
                    "             text-decoration: none;" +
                    "             font-size: 10pt;" +
                    "         }" +
                    "          .s8 {" +
                    "             color: black;" +
                    "             font-family: Arial, sans-serif;" +
                    "             font-style: normal;" +
                    "             font-weight: bold;" +
                    "             text-decoration: none;" +
                    "             font-size: 11.5pt;" +
                    "         }" +
                    "          p {" +
                    "             color: black;" +
                    "             font-family: Arial, sans-serif;" +
                    "             font-style: normal;" +
                    "             font-weight: normal;" +
                    "             text-decoration: none;" +
                    "             font-size: 10.5pt;" +
                    "             margin: 0pt;" +
                    "         }" +
                    "          .s9 {" +
                    "             color: #FFF;" +
                    "             font-family: \"Times New Roman\", serif;" +
                    "             font-style: normal;" +
                    "             font-weight: normal;" +
                    "             text-decoration: none;" +
                    "             font-size: 13.5pt;" +
                    "         }" +
                    "          .h2 {" +
                    "             color: #FFF;" +
                    "             font-family: Arial, sans-serif;" +
                    "             font-style: normal;" +
                    "             font-weight: bold;" +
                    "             text-decoration: none;" +
                    "             font-size: 13.5pt;" +
                    "         }" +
                    "          .s10 {" +
                    "             color: #FFF;" +
                    "             font-family: Arial, sans-serif;" +
                    "             font-style: normal;" +
                    "             font-weight: normal;" +
                    "             text-decoration: none;" +
                    "             font-size: 10pt;" +
                    "         }" +
                    "          .s11 {" +
                    "             color: #FFF;" +
                    "             font-family: Arial, sans-serif;" +
                    "             font-style: normal;" +
                    "             font-weight: normal;" +
                    "             text-decoration: none;" +
                    "             font-size: 10pt;" +
                    "         }" +
                    "          .s13 {" +
                    "             color: black;" +
                    "             font-family: Arial, sans-serif;" +
                    "             font-style: normal;" +
                    "             font-weight: normal;" +
                    "             text-decoration: none;" +
                    "             font-size: 10pt;" +
                    "         }" +
                    "          .s14 {" +
                    "             color: #FFF;" +
                    "             font-family: Arial, sans-serif;" +
                    "             font-style: normal;" +
                    "             font-weight: bold;" +
                    "             text-decoration: none;" +
                    "             font-size: 13.5pt;" +
                    "         }" +
                    "          .a," +
                    "         a {" +
                    "             color: black;" +
                    "             font-family: Arial, sans-serif;" +
                    "             font-style: normal;" +
                    "             font-weight: normal;" +
                    "             text-decoration: none;" +
                    "             font-size: 10.5pt;" +
                    "         }" +
                    "          .s15 {" +
                    "             color: black;" +
                    "             font-family: Arial, sans-serif;" +
                    "             font-style: normal;" +
                    "             font-weight: bold;" +
                    "             text-decoration: none;" +
                    "             font-size: 10pt;" +
                    "         }" +
                    "          .s17 {" +
                    "             color: black;" +
                    "             font-family: Arial, sans-serif;" +
                    "             font-style: normal;" +
                    "             font-weight: bold;" +
                    "             text-decoration: none;" +
                    "             font-size: 10pt;" +
                    "         }" +
                    "          .s19 {" +
                    "             color: black;" +
                    "             font-family: Arial, sans-serif;" +
                    "             font-style: normal;" +
                    "             font-weight: normal;" +
                    "             text-decoration: none;" +
                    "             font-size: 8.5pt;" +
                    "             vertical-align: -2pt;" +
                    "         }" +
                    "          li {" +
                    "             display: block;" +
                    "         }" +
                    "          #l1 {" +
                    "             padding-left: 0pt;" +
                    "         }" +
                    "          #l1 > li > *:first-child:before {" +
                    "             content: \"• \";" +
                    "             color: #007D9A;" +
                    "             font-family: Arial, sans-serif;" +
                    "             font-style: normal;" +
                    "             font-weight: bold;" +
                    "             text-decoration: none;" +
                    "             font-size: 13pt;" +
                    "         }" +
                    "          table," +
                    "         tbody {" +
                    "             vertical-align: top;" +
                    "             overflow: visible;" +
                    "         }" +
                    "     </style>" +
                    " </head> " +

                    " <body>" +
                    " <p style=\"text-indent: 0pt;text-align: left;\"><br></p>" +
                    " <p style=\"text-indent: 0pt;text-align: left;\"></p>" +

                    " <h1 style=\"padding-top: 5pt;padding-left: 5pt; padding-bottom: 5pt;text-indent: 0pt;text-align: left;\">" +
                    "Energy     Performance Certificate Information </h1>" +

                    " <br>" +
                    " <p style=\"text-indent: 0pt;text-align: left;\"> </p>" +
                    "<h4 style=\"padding-top: 4pt;padding-left: 7pt;text-indent: 0pt;text-align: left;\">###Address###</h4>" +
                    " <p style=\"text-indent: 0pt;text-align: left;\"><br></p>" +

                    " <table style=\"border-collapse:collapse;margin-left:5.412pt\" cellspacing=\"0\">" +
                    "     <tbody>" +
                    "     <tr style=\"height:13pt\">" +
                    "         <td style=\"width:112pt\">" +
                    "             <p class=\"s1\" style=\"padding-left: 2pt;text-indent: 0pt;line-height: 12pt;text-align: left;\">Dwelling" +
                    "                 type:</p>" +
                    "         </td>" +
                    "         <td style=\"width:134pt\">" +
                    "             <p class=\"s2\" style=\"padding-left: 7pt;text-indent: 0pt;line-height: 12pt;text-align: left;\">" +
                    "                 ###Delling Type###</p>" +
                    "         </td>" +
                    " <!--        <td style=\"width:136pt\">-->" +
                    " <!--            <p class=\"s1\" style=\"padding-left: 25pt;text-indent: 0pt;line-height: 12pt;text-align: left;\">Reference-->" +
                    " <!--                number:</p>-->" +
                    " <!--        </td>-->" +
                    " <!--        <td style=\"width:140pt\">-->" +
                    " <!--            <p class=\"s2\" style=\"padding-left: 7pt;text-indent: 0pt;line-height: 12pt;text-align: left;\">-->" +
                    " <!--                ###Reference###</p>-->" +
                    " <!--        </td>-->" +
                    "     </tr>" +
                    "     <tr style=\"height:14pt\">" +
                    "         <td style=\"width:112pt\">" +
                    "             <p class=\"s1\" style=\"padding-left: 2pt;text-indent: 0pt;text-align: left;\">Date of assessment:</p>" +
                    "         </td>" +
                    "         <td style=\"width:134pt\">" +
                    "             <p class=\"s2\" style=\"padding-left: 7pt;text-indent: 0pt;text-align: left;\">###Assessment Date###</p>" +
                    "         </td>" +
                    "         <td style=\"width:136pt\">" +
                    "             <p class=\"s1\" style=\"padding-left: 25pt;text-indent: 0pt;text-align: left;\">Type of assessment:</p>" +
                    "         </td>" +
                    "         <td style=\"width:140pt\">" +
                    "             <p class=\"s2\" style=\"padding-left: 7pt;text-indent: 0pt;text-align: left;\">RdSAP, existing dwelling</p>" +
                    "         </td>" +
                    "     </tr>" +
                    "     <tr style=\"height:13pt\">" +
                    "         <td style=\"width:112pt\">" +
                    "             <p class=\"s1\" style=\"padding-left: 2pt;text-indent: 0pt;line-height: 11pt;text-align: left;\">Date of" +
                    "                 certificate:</p>" +
                    "         </td>" +
                    "         <td style=\"width:134pt\">" +
                    "             <p class=\"s2\" style=\"padding-left: 7pt;text-indent: 0pt;line-height: 11pt;text-align: left;\">" +
                    "                 ###Certificate Date###</p>" +
                    "         </td>" +
                    "         <td style=\"width:136pt\">" +
                    "             <p class=\"s1\" style=\"padding-left: 25pt;text-indent: 0pt;line-height: 11pt;text-align: left;\">Total" +
                    "                 floor area:</p>" +
                    "         </td>" +
                    "         <td style=\"width:140pt\">" +
                    "             <p class=\"s2\" style=\"padding-left: 7pt;text-indent: 0pt;line-height: 11pt;text-align: left;\">" +
                    "                 ###Floor Area### m²</p>" +
                    "         </td>" +
                    "     </tr>" +
                    "     </tbody>" +
                    " </table>" +
                    " <br/>" +

                    " <img src=\"data:image/png;base64, ##Image##\" width=\"500\" align=\"middle\" alt=\"Red dot\"/>" +
                    " <br/>" +

                    " <table style=\"border-collapse:collapse;margin-left:7.346pt\" cellspacing=\"0\">" +
                    "     <tbody>" +
                    "     <tr style=\"height:22pt\">" +
                    "         <td style=\"border-top-style:solid;border-top-width:6pt;border-top-color:#FFFFFF\" colspan=\"5\" bgcolor=\"#3BA6B8\">" +
                    "             <p class=\"s5\" style=\"padding-top: 2pt;padding-left: 8pt;text-indent: 0pt;text-align: left;\">" +
                    "                 Estimated energy costs of this home</p>" +
                    "         </td>" +
                    "     </tr>" +
                    "     <tr style=\"height:22pt\">" +
                    "         <td style=\"width:145pt;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p style=\"text-indent: 0pt;text-align: left;\"><br></p>" +
                    "         </td>" +
                    "         <td style=\"width:131pt;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s6\" style=\"padding-top: 4pt;padding-left: 2pt;text-indent: 0pt;text-align: left;\">" +
                    "                 Current costs</p>" +
                    "         </td>" +
                    "         <td style=\"width:131pt;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s6\" style=\"padding-top: 4pt;padding-left: 2pt;text-indent: 0pt;text-align: left;\">" +
                    "                 Potential costs</p>" +
                    "         </td>" +
                    "         <td style=\"width:131pt;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;\">" +
                    "             <p class=\"s6\" style=\"padding-top: 4pt;padding-left: 2pt;text-indent: 0pt;text-align: left;\">" +
                    "                 Potential future savings</p>" +
                    "         </td>" +
                    "     </tr>" +
                    "     <tr style=\"height:17pt\">" +
                    "         <td style=\"width:145pt;border-top-style:solid;border-top-width:2pt;border-top-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s6\" style=\"padding-top: 2pt;padding-left: 2pt;text-indent: 0pt;text-align: left;\">" +
                    "                 Lighting</p>" +
                    "         </td>" +
                    "         <td style=\"width:131pt;border-top-style:solid;border-top-width:2pt;border-top-color:#007D9A;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s7\" style=\"padding-top: 2pt;padding-left: 2pt;text-indent: 0pt;text-align: left;\">£" +
                    "                 ##CCL## over 3 years</p>" +
                    "         </td>" +
                    "         <td style=\"width:131pt;border-top-style:solid;border-top-width:2pt;border-top-color:#007D9A;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s7\" style=\"padding-top: 2pt;padding-left: 2pt;text-indent: 0pt;text-align: left;\">£" +
                    "                 ##PCL## over 3 years</p>" +
                    "         </td>" +
                    "         <td style=\"width:132pt;border-top-style:solid;border-top-width:2pt;border-top-color:#007D9A;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A\"" +
                    "             rowspan=\"4\">" +
                    "             <p style=\"text-indent: 0pt;text-align: left;\"><br></p>" +
                    "             <p class=\"s8\"" +
                    "                style=\"padding-top: 11pt;padding-left: 31pt;padding-right: 31pt;text-indent: 6pt;text-align: left;\">" +
                    "                 You could save £ ###Savings Total###</p>" +
                    "             <p class=\"s8\" style=\"padding-left: 31pt;text-indent: 0pt;text-align: left;\">over 3 years</p>" +
                    "         </td>" +
                    "     </tr>" +
                    "     <tr style=\"height:17pt\">" +
                    "         <td style=\"width:145pt;border-top-style:solid;border-top-width:2pt;border-top-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s6\" style=\"padding-top: 2pt;padding-left: 2pt;text-indent: 0pt;text-align: left;\">" +
                    "                 Heating</p>" +
                    "         </td>" +
                    "         <td style=\"width:131pt;border-top-style:solid;border-top-width:2pt;border-top-color:#007D9A;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s7\" style=\"padding-top: 2pt;padding-left: 2pt;text-indent: 0pt;text-align: left;\">£" +
                    "                 ##CCH## over 3 years</p>" +
                    "         </td>" +
                    "         <td style=\"width:131pt;border-top-style:solid;border-top-width:2pt;border-top-color:#007D9A;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s7\" style=\"padding-top: 2pt;padding-left: 2pt;text-indent: 0pt;text-align: left;\">£" +
                    "                 ##PCH## over 3 years</p>" +
                    "         </td>" +
                    "     </tr>" +
                    "     <tr style=\"height:17pt\">" +
                    "         <td style=\"width:145pt;border-top-style:solid;border-top-width:2pt;border-top-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s6\" style=\"padding-top: 2pt;padding-left: 2pt;text-indent: 0pt;text-align: left;\">Hot" +
                    "                 Water</p>" +
                    "         </td>" +
                    "         <td style=\"width:131pt;border-top-style:solid;border-top-width:2pt;border-top-color:#007D9A;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s7\" style=\"padding-top: 2pt;padding-left: 2pt;text-indent: 0pt;text-align: left;\">£" +
                    "                 ##CCHW## over 3 years</p>" +
                    "         </td>" +
                    "         <td style=\"width:131pt;border-top-style:solid;border-top-width:2pt;border-top-color:#007D9A;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s7\" style=\"padding-top: 2pt;padding-left: 2pt;text-indent: 0pt;text-align: left;\">£" +
                    "                 ##PCHW## over 3 years</p>" +
                    "         </td>" +
                    "     </tr>" +
                    "     <tr style=\"height:17pt\">" +
                    "         <td style=\"width:145pt;border-top-style:solid;border-top-width:2pt;border-top-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s6\" style=\"padding-top: 2pt;padding-right: 4pt;text-indent: 0pt;text-align: right;\">" +
                    "                 Totals</p>" +
                    "         </td>" +
                    "         <td style=\"width:131pt;border-top-style:solid;border-top-width:2pt;border-top-color:#007D9A;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s6\" style=\"padding-top: 2pt;padding-left: 2pt;text-indent: 0pt;text-align: left;\">£" +
                    "                 ##CCT##</p>" +
                    "         </td>" +
                    "         <td style=\"width:131pt;border-top-style:solid;border-top-width:2pt;border-top-color:#007D9A;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s6\" style=\"padding-top: 2pt;padding-left: 2pt;text-indent: 0pt;text-align: left;\">£" +
                    "                 ##PCT##</p>" +
                    "         </td>" +
                    "     </tr>" +
                    "     </tbody>" +
                    " </table> <br>" +
                    " <table style=\"border-collapse:collapse;margin-left:6.596pt\" cellspacing=\"0\">" +
                    "     <tbody>" +
                    "     <tr style=\"height:22pt\">" +
                    "         <td style=\"border-top-style:solid;border-top-width:6pt;border-top-color:#FFFFFF\" colspan=\"5\" bgcolor=\"#3BA6B8\">" +
                    "             <p class=\"s5\" style=\"padding-top: 2pt;padding-left: 8pt;text-indent: 0pt;text-align: left;\">" +
                    "                 Summary of this home's energy performance related features</p>" +
                    "         </td>" +
                    "     </tr>" +
                    "     <tr style=\"height:17pt\">" +
                    "         <td style=\"width:124pt;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s6\" style=\"padding-top: 2pt;padding-left: 3pt;text-indent: 0pt;text-align: left;\">" +
                    "                 Element</p>" +
                    "         </td>" +
                    "         <td style=\"width:311pt;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s6\" style=\"padding-top: 2pt;padding-left: 3pt;text-indent: 0pt;text-align: left;\">" +
                    "                 Description</p>" +
                    "         </td>" +
                    "         <td style=\"width:104pt;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A\">" +
                    "             <p class=\"s6\"" +
                    "                style=\"padding-top: 2pt;padding-left: 8pt;padding-right: 8pt;text-indent: 0pt;text-align: center;\">" +
                    "                 Energy Efficiency</p>" +
                    "         </td>" +
                    "     </tr>" +
                    "     ###Features###" +
                    "     </tbody>" +
                    " </table>" +
                    " <br>" +
                    " <table style=\"border-collapse:collapse;margin-left:6.596pt;width: 548pt;\" cellspacing=\"0\">" +
                    "     <tbody>" +
                    "     <tr style=\"height:22pt\">" +
                    "         <td style=\"border-top-style:solid;border-top-width:6pt;border-top-color:#FFFFFF\" colspan=\"5\" bgcolor=\"#3BA6B8\">" +
                    "             <p class=\"s5\" style=\"padding-top: 2pt;padding-left: 8pt;text-indent: 0pt;text-align: left;\">" +
                    "                 Low and zero carbon energy sources</p>" +
                    "         </td>" +
                    "     </tr>" +
                    "     ###LZCTable###" +
                    "     </tbody>" +
                    " </table>" +
                    " <br>" +

                    " <table style=\"border-collapse:collapse;margin-left:6.596pt\" cellspacing=\"0\">" +
                    "     <tbody>" +
                    "     <tr style=\"height:22pt\">" +
                    "         <td style=\"border-top-style:solid;border-top-width:6pt;border-top-color:#FFFFFF\" colspan=\"5\" bgcolor=\"#3BA6B8\">" +
                    "             <p class=\"s5\" style=\"padding-top: 2pt;padding-left: 8pt;text-indent: 0pt;text-align: left;\">" +
                    "                 Your home's heat demand</p>" +
                    "         </td>" +
                    "     </tr>" +
                    "     <tr style=\"height:24pt\">" +
                    "         <td style=\"width:144pt;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s6\" style=\"text-indent: 0pt;line-height: 11pt;text-align: left;\">Heat demand</p>" +
                    "         </td>" +
                    "         <td style=\"width:91pt;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s6\"" +
                    "                style=\"padding-left: 3pt;padding-right: 2pt;text-indent: 0pt;line-height: 11pt;text-align: center;\">" +
                    "                 Existing dwelling</p>" +
                    "         </td>" +
                    "         <td style=\"width:91pt;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s6\"" +
                    "                style=\"padding-left: 3pt;padding-right: 2pt;text-indent: 0pt;line-height: 11pt;text-align: center;\">" +
                    "                 Impact of loft</p>" +
                    "             <p class=\"s6\" style=\"padding-left: 3pt;padding-right: 2pt;text-indent: 0pt;text-align: center;\">" +
                    "                 insulation</p>" +
                    "         </td>" +
                    "         <td style=\"width:91pt;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s6\" style=\"padding-left: 7pt;text-indent: 0pt;line-height: 11pt;text-align: left;\">" +
                    "                 Impact of cavity</p>" +
                    "             <p class=\"s6\" style=\"padding-left: 11pt;text-indent: 0pt;text-align: left;\">wall insulation</p>" +
                    "         </td>" +
                    "         <td style=\"width:121pt;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s6\" style=\"padding-left: 25pt;text-indent: 0pt;line-height: 11pt;text-align: left;\">" +
                    "                 Impact of solid</p>" +
                    "             <p class=\"s6\" style=\"padding-left: 25pt;text-indent: 0pt;text-align: left;\">wall insulation</p>" +
                    "         </td>" +
                    "     </tr>" +
                    "     <tr style=\"height:18pt\">" +
                    "         <td style=\"width:144pt;border-top-style:solid;border-top-width:2pt;border-top-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s7\" style=\"padding-top: 2pt;text-indent: 0pt;text-align: left;\">Space heating (kWh per" +
                    "                 year)</p>" +
                    "         </td>" +
                    "         <td style=\"width:91pt;border-top-style:solid;border-top-width:2pt;border-top-color:#007D9A;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s7\"" +
                    "                style=\"padding-top: 2pt;padding-left: 3pt;padding-right: 2pt;text-indent: 0pt;text-align: center;\">" +
                    "                 ##EDH##</p>" +
                    "         </td>" +
                    "         <td style=\"width:91pt;border-top-style:solid;border-top-width:2pt;border-top-color:#007D9A;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s7\"" +
                    "                style=\"padding-top: 2pt;padding-left: 3pt;padding-right: 2pt;text-indent: 0pt;text-align: center;\">" +
                    "                 ##ILI##</p>" +
                    "         </td>" +
                    "         <td style=\"width:91pt;border-top-style:solid;border-top-width:2pt;border-top-color:#007D9A;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s7\" style=\"padding-top: 2pt;padding-left: 29pt;text-indent: 0pt;text-align: left;\">" +
                    "                 ##ICI##</p>" +
                    "         </td>" +
                    "         <td style=\"width:121pt;border-top-style:solid;border-top-width:2pt;border-top-color:#007D9A;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s7\"" +
                    "                style=\"padding-top: 2pt;padding-left: 51pt;padding-right: 49pt;text-indent: 0pt;text-align: center;\">" +
                    "                 ##ISI##</p>" +
                    "         </td>" +
                    "     </tr>" +
                    "     <tr style=\"height:18pt\">" +
                    "         <td style=\"width:144pt;border-top-style:solid;border-top-width:2pt;border-top-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s7\" style=\"padding-top: 2pt;text-indent: 0pt;text-align: left;\">Water heating (kWh per" +
                    "                 year)</p>" +
                    "         </td>" +
                    "         <td style=\"width:91pt;border-top-style:solid;border-top-width:2pt;border-top-color:#007D9A;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\">" +
                    "             <p class=\"s7\"" +
                    "                style=\"padding-top: 2pt;padding-left: 3pt;padding-right: 2pt;text-indent: 0pt;text-align: center;\">" +
                    "                 ##EDW##</p>" +
                    "         </td>" +
                    "         <td style=\"width:303pt;border-top-style:solid;border-top-width:2pt;border-top-color:#007D9A;border-left-style:solid;border-left-width:2pt;border-left-color:#007D9A\"" +
                    "             colspan=\"3\">" +
                    "             <p style=\"text-indent: 0pt;text-align: left;\"><br></p>" +
                    "         </td>" +
                    "     </tr>" +
                    "     </tbody>" +
                    " </table>" +
                    " <br>" +

                    " <table style=\"border-collapse:collapse;margin-left:7.346pt\" cellspacing=\"0\">" +
                    "     <tbody>" +
                    "     <tr style=\"height:22pt\">" +
                    "         <td style=\"border-top-style:solid;border-top-width:6pt;border-top-color:#FFFFFF\" colspan=\"5\" bgcolor=\"#3BA6B8\">" +
                    "             <p class=\"s5\" style=\"padding-top: 2pt;padding-left: 8pt;text-indent: 0pt;text-align: left;\">" +
                    "                 Recommendations</p>" +
                    "         </td>" +
                    "     </tr>" +
                    "     <tr style=\"height:30pt\">" +
                    "         <td style=\"width:228pt;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\"" +
                    "         \"=\"\">" +
                    "         <p class=\"s15\" style=\"padding-top: 8pt;padding-left: 8pt;text-indent: 0pt;text-align: left;\">" +
                    "             Recommended measures</p>" +
                    "         </td>" +
                    "         <td style=\"width:104pt;border-bottom-style:solid;border-bottom-width:2pt;border-bottom-color:#007D9A;border-right-style:solid;border-right-width:2pt;border-right-color:#007D9A\"" +
                    "         \"=\"\">" +
                    "         <p class=\"s15\" style=\"padding-top: 2pt;padding-left: 32pt;text-indent: -17pt;text-align: left;\">" +
                    "             Typical savings per year</p>" +
                    "         </td>" +
                    "     </tr>" +
                    "     ###RecommendationsTable###" +
                    "     </tbody>" +
                    " </table>" +


                    " <br>" +
                    " <table style=\"border-collapse:collapse;margin-left:6.596pt;width: 548pt;\" cellspacing=\"0\">" +
                    "     <tbody>" +
                    "     <tr style=\"height:22pt\">" +
                    "         <td style=\"border-top-style:solid;border-top-width:6pt;border-top-color:#FFFFFF\" colspan=\"5\" bgcolor=\"#3BA6B8\">" +
                    "             <p class=\"s5\" style=\"padding-top: 2pt;padding-left: 8pt;text-indent: 0pt;text-align: left;\">" +
                    "                 Alternative measures</p>" +
                    "         </td>" +
                    "     </tr>" +
                    "     ###AlternateTable###" +
                    "     </tbody>" +
                    " </table>" +
                    "" +
                    "  " +
                    " </body>" +
                    " </html>";
        }

    }
}
