/*
 * Worksheet section 9b: heat from the community scheme's sources (CHP and up to four more) for
 * space (307a-e) and water (310a-e), secondary and immersion fuel, distribution electricity and
 * the electricity used within the dwelling, in kWh. Boxes ending in W describe a separate
 * community scheme for water heating; _factor, _corrected and _High boxes are as in section 9a.
 */
using System;

namespace RSAP.Calculation.SAP2012Classes
{
    public class Energy_Requirements_9b2012
    {
        public override string ToString()
        {
            return ("9b. Energy requirements - community heating scheme");
        }

        public double Box301 { get; set; }
        public double Box302 { get; set; }
        public double Box303a { get; set; }
        public double Box303aW { get; set; }
        public double Box303b { get; set; }
        public double Box303bW { get; set; }
        public double Box303c { get; set; }
        public double Box303cW { get; set; }
        public double Box303d { get; set; }
        public double Box303dW { get; set; }
        public double Box303e { get; set; }
        public double Box303eW { get; set; }
        public double Box304a { get; set; }
        public double Box304b { get; set; }
        public double Box304c { get; set; }
        public double Box304d { get; set; }
        public double Box304e { get; set; }
        public double Box305 { get; set; }
        public double Box305a { get; set; }
        public double Box306 { get; set; }
        public double Box306W { get; set; }
        public double Box307a { get; set; }
        public double Box307a_factor { get; set; }
        public double Box307b { get; set; }
        public double Box307c { get; set; }
        public double Box307d { get; set; }
        public double Box307e { get; set; }
        public double Box308 { get; set; }
        public double Box309 { get; set; }
        public double Box309_Dual_factor { get; set; }
        public double Box309_High_factor { get; set; }
        public double Box309_factor { get; set; }
        public double Box310a { get; set; }
        public double Box310aW { get; set; }
        public double Box310a_factor { get; set; }
        public double Box310b { get; set; }
        public double Box310bW { get; set; }
        public double Box310c { get; set; }
        public double Box310cW { get; set; }
        public double Box310d { get; set; }
        public double Box310dW { get; set; }
        public double Box310e { get; set; }
        public double Box310eW { get; set; }
        public double Box311 { get; set; }
        public double Box312 { get; set; }
        public double Box312_High_corrected { get; set; }
        public double Box312_corrected { get; set; }
        public double Box312a_High_corrected { get; set; }
        public double Box312a_High_factor { get; set; }
        public double Box312a_corrected { get; set; }
        public double Box312a_factor { get; set; }
        public double Box313 { get; set; }
        public double Box313W { get; set; }
        public double Box314 { get; set; }
        public double Box315 { get; set; }
        public double Box330a { get; set; }
        public double Box330b { get; set; }
        public double Box330g { get; set; }
        public double Box331 { get; set; }
        public double Box331_High_corrected { get; set; }
        public double Box331_corrected { get; set; }
        public double Box332 { get; set; }
        public double Box332_High_corrected { get; set; }
        public double Box332_corrected { get; set; }
        public double Box332a { get; set; }
        public double Box332a_High_corrected { get; set; }
        public double Box332a_corrected { get; set; }
        public double Box332b { get; set; }
        public double Box332b_High_corrected { get; set; }
        public double Box332b_High_factor { get; set; }
        public double Box332b_corrected { get; set; }
        public double Box332b_factor { get; set; }
        public double Box332c_corrected { get; set; }
        public double Box332c_factor { get; set; }
        public double Box333 { get; set; }
        public double Box333_OA { get; set; }
        public double Box334 { get; set; }
        public double Box334_OA { get; set; }
        public double Box338 { get; set; }

    }
}
