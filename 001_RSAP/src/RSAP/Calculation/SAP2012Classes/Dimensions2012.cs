/*
 * Worksheet section 1, overall dwelling dimensions: one FloorDims row per storey (boxes 1 to 3:
 * area, average storey height, volume), the total floor area (box 4) and the dwelling volume
 * (box 5).
 */
using System.Collections.Generic;

namespace RSAP.Calculation.SAP2012Classes
{
    public class Dimensions2012
    {
        public override string ToString()
        {
            return ("1. Overall dwelling dimensions");
        }

        public List<FloorDims> Dimensions { get; set; } = new List<FloorDims>();
        public double Box4 { get; set; }
        public double Box5 { get; set; }

        public class FloorDims
        {
            public double Area { get; set; }
            public double Height { get; set; }
            public double Volume { get; set; }
        }
    }
}
