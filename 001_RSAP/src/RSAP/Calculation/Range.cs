/*
 * Holds two kW values, CasekW and WaterkW, and clones them by assignment. Unlike most classes
 * here, it carries no XmlType attribute.
 */
using System;

namespace RSAP.Calculation
{
    public class Range
    {
        public Range()
        {
        }

        public Range Copy()
        {
            Range n = new Range();
            n.CasekW = CasekW;
            n.WaterkW = WaterkW;
            return n;
        }
        public Double CasekW { get; set; }
        public Double WaterkW { get; set; }
    }
}
