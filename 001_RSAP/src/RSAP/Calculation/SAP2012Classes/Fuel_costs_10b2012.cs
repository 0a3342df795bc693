/*
 * Worksheet section 10b: the fuel uses of section 9b priced (P boxes, p/kWh) into yearly costs (£),
 * for the SAP costs (Fuel_costs_10b) and the estimated actual costs (Actual_costs_10b).
 */
using System;

namespace RSAP.Calculation.SAP2012Classes
{
    public class Fuel_costs_10b2012
    {
        public override string ToString()
        {
            return ("10b. Fuel costs - community heating scheme");
        }

        public double Box340a { get; set; }
        public double Box340aP { get; set; }
        public double Box340b { get; set; }
        public double Box340bP { get; set; }
        public double Box340c { get; set; }
        public double Box340cP { get; set; }
        public double Box340d { get; set; }
        public double Box340dP { get; set; }
        public double Box340e { get; set; }
        public double Box340eP { get; set; }
        public double Box341 { get; set; }
        public double Box341P { get; set; }
        public double Box342a { get; set; }
        public double Box342aP { get; set; }
        public double Box342b { get; set; }
        public double Box342bP { get; set; }
        public double Box342c { get; set; }
        public double Box342cP { get; set; }
        public double Box342d { get; set; }
        public double Box342dP { get; set; }
        public double Box342e { get; set; }
        public double Box342eP { get; set; }
        public double Box343 { get; set; }
        public double Box344 { get; set; }
        public double Box345 { get; set; }
        public double Box345P { get; set; }
        public double Box346 { get; set; }
        public double Box346P { get; set; }
        public double Box347 { get; set; }
        public double Box347P { get; set; }
        public double Box347a { get; set; }
        public double Box348 { get; set; }
        public double Box348P { get; set; }
        public double Box349 { get; set; }
        public double Box349P { get; set; }
        public double Box349Water { get; set; }
        public double Box349g { get; set; }
        public double Box350 { get; set; }
        public double Box350P { get; set; }
        public double Box350a { get; set; }
        public double Box350b { get; set; }
        public double Box351 { get; set; }
        public double Box352_OA { get; set; }
        public double Box353_OA { get; set; }
        public double Box355 { get; set; }

        public StandardChargeBreakDown StandardChargeBreakDowns { get; set; } = new StandardChargeBreakDown();
    }
}
