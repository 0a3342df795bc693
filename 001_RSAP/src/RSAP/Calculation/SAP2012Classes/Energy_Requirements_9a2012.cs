/*
 * Worksheet section 9a: fuel for space heating (main 1, main 2, secondary), water heating and
 * cooling, electricity for pumps, fans and lighting, and energy generated, in kWh (monthly boxes
 * end in _m). A _factor box is the occupancy-assessment scaling of that box (1 unless an
 * assessment sets it) and the matching _corrected box is the energy times its factor; _High boxes
 * hold the part used at the high rate of an off-peak tariff, _OA boxes the occupancy figures.
 */
using System;

namespace RSAP.Calculation.SAP2012Classes
{
    public class Energy_Requirements_9a2012
    {
        public override string ToString()
        {
            return ("9a. Energy requirements - individual heating systems including micro-CHP");
        }

        public double Box201 { get; set; }
        public double Box202 { get; set; }
        public double Box203 { get; set; }
        public double Box204 { get; set; }
        public double Box205 { get; set; }
        public double Box206 { get; set; }
        public double Box206Uncorrected { get; set; }
        public double Box207 { get; set; }
        public double Box207Uncorrected { get; set; }
        public double Box208 { get; set; }
        public double Box209 { get; set; }
        public Months Box210_m { get; set; } = new Months();
        public double Box211 { get; set; }
        public double Box211_Dual_corrected { get; set; }
        public double Box211_Dual_factor { get; set; }
        public double Box211_High_corrected { get; set; }
        public double Box211_High_factor { get; set; }
        public double Box211_corrected { get; set; }
        public double Box211_factor { get; set; }
        public Months Box211_m { get; set; } = new Months();
        public Months Box212_m { get; set; } = new Months();
        public double Box213 { get; set; }
        public double Box213_Dual_corrected { get; set; }
        public double Box213_Dual_factor { get; set; }
        public double Box213_High_corrected { get; set; }
        public double Box213_High_factor { get; set; }
        public double Box213_corrected { get; set; }
        public double Box213_factor { get; set; }
        public Months Box213_m { get; set; } = new Months();
        public Months Box214_m { get; set; } = new Months();
        public double Box215 { get; set; }
        public double Box215_Dual_corrected { get; set; }
        public double Box215_Dual_factor { get; set; }
        public double Box215_High_corrected { get; set; }
        public double Box215_High_factor { get; set; }
        public double Box215_corrected { get; set; }
        public double Box215_factor { get; set; }
        public Months Box215_m { get; set; } = new Months();
        public double Box216 { get; set; }
        public double Box216Uncorrected { get; set; }
        public Months Box217_m { get; set; } = new Months();
        public Months Box217_mImm { get; set; } = new Months();
        public Months Box218_m { get; set; } = new Months();
        public double Box219 { get; set; }
        public double Box219Imm { get; set; }
        public double Box219Imm_High_corrected { get; set; }
        public double Box219Imm_High_factor { get; set; }
        public double Box219Imm_corrected { get; set; }
        public double Box219Imm_factor { get; set; }
        public double Box219_Dual_corrected { get; set; }
        public double Box219_Dual_factor { get; set; }
        public double Box219_High_corrected { get; set; }
        public double Box219_High_factor { get; set; }
        public double Box219_corrected { get; set; }
        public double Box219_factor { get; set; }
        public Months Box219_m { get; set; } = new Months();
        public Months Box219_mImm { get; set; } = new Months();
        public double Box219a { get; set; }
        public double Box219a_High_corrected { get; set; }
        public double Box219a_corrected { get; set; }
        public double Box219a_factor { get; set; }
        public double Box219a_High_factor { get; set; }
        public Months Box220_m { get; set; } = new Months();
        public double Box221 { get; set; }
        public Months Box221_m { get; set; } = new Months();
        public double Box230a { get; set; }
        public double Box230aHigh { get; set; }
        public double Box230b { get; set; }
        public double Box230bHigh { get; set; }
        public double Box230c { get; set; }
        public double Box230cHigh { get; set; }
        public double Box230d { get; set; }
        public double Box230dHigh { get; set; }
        public double Box230e { get; set; }
        public double Box230eHigh { get; set; }
        public double Box230f { get; set; }
        public double Box230g { get; set; }
        public double Box230gHigh { get; set; }
        public double Box230h { get; set; }
        public double Box231 { get; set; }
        public double Box231_High_factor { get; set; }
        public double Box231_corrected { get; set; }
        public double Box231_factor { get; set; }
        public double Box232 { get; set; }
        public double Box232_High_corrected { get; set; }
        public double Box232_High_factor { get; set; }
        public double Box232_corrected { get; set; }
        public double Box232_factor { get; set; }
        public double Box232a { get; set; }
        public double Box232a_High_corrected { get; set; }
        public double Box232a_High_factor { get; set; }
        public double Box232a_corrected { get; set; }
        public double Box232a_factor { get; set; }
        public double Box232b { get; set; }
        public double Box232b_High_corrected { get; set; }
        public double Box232b_High_factor { get; set; }
        public double Box232b_corrected { get; set; }
        public double Box232b_factor { get; set; }
        public double Box232c { get; set; }
        public double Box232c_High_factor { get; set; }
        public double Box232c_corrected { get; set; }
        public double Box232c_factor { get; set; }
        public double Box232e { get; set; }
        public double Box232e_corrected { get; set; }
        public double Box232e_factor { get; set; }
        public double Box233 { get; set; }
        public double Box233_OA { get; set; }
        public double Box234 { get; set; }
        public double Box234_OA { get; set; }
        public double Box235 { get; set; }
        public double Box235_OA { get; set; }
        public double Box235a { get; set; }
        public double Box238 { get; set; }

    }
}
