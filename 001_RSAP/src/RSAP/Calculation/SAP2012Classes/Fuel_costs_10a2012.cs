/*
 * Worksheet section 10a: each fuel use of section 9a priced (P boxes, p/kWh) into a yearly cost
 * (£). The same class holds the SAP costs (Fuel_costs_10a, Table 12 prices) and the estimated
 * actual costs (Actual_costs_10a, current prices); StandardChargeBreakDowns splits the standing
 * charges between electricity, gas and other fuels.
 */
using System;

namespace RSAP.Calculation.SAP2012Classes
{
    public class Fuel_costs_10a2012
    {
        public override string ToString()
        {
            return ("10a. Fuel costs - individual heating systems including micro-CHP");
        }

        public double Box240 { get; set; }
        public double Box240P { get; set; }
        public double Box241 { get; set; }
        public double Box241P { get; set; }
        public double Box242 { get; set; }
        public double Box242P { get; set; }
        public double Box243 { get; set; }
        public double Box244 { get; set; }
        public double Box245 { get; set; }
        public double Box245P { get; set; }
        public double Box246 { get; set; }
        public double Box246P { get; set; }
        public double Box247 { get; set; }
        public double Box247Imm { get; set; }
        public double Box247P { get; set; }
        public double Box247PImm { get; set; }
        public double Box247a { get; set; }
        public double Box248 { get; set; }
        public double Box248P { get; set; }
        public double Box249 { get; set; }
        public double Box249P { get; set; }
        public double Box249Water { get; set; }
        public double Box249a { get; set; }
        public double Box249b { get; set; }
        public double Box249c { get; set; }
        public double Box249d { get; set; }
        public double Box249e { get; set; }
        public double Box249g { get; set; }
        public double Box250 { get; set; }
        public double Box250P { get; set; }
        public double Box250a { get; set; }
        public double Box250b { get; set; }
        public double Box250c { get; set; }
        public double Box250e { get; set; }
        public double Box251 { get; set; }
        public double Box252 { get; set; }
        public double Box252_OA { get; set; }
        public double Box253_OA { get; set; }
        public double Box254_OA { get; set; }
        public double Box255 { get; set; }
        public double HeatingCost { get; set; }

        public StandardChargeBreakDown StandardChargeBreakDowns { get; set; } = new StandardChargeBreakDown();
    }

    /// <summary>
    /// Standing charges (£/year) split by the fuel they are paid for.
    /// </summary>
    public class StandardChargeBreakDown
    {
        public double Electricity { get; set; }
        public double Gas { get; set; }
        public double Other { get; set; }
    }
}
