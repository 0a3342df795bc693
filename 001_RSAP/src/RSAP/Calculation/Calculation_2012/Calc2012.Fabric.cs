/*
 * SAP 2012 worksheet sections 1 to 3: dimensions, ventilation rate and heat losses. RdSAP
 * dwellings come with gross wall and roof areas (Dwelling.GrossAreas), so the windows and doors on
 * a wall, and the roof lights in a roof, are taken off that element's area here.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RSAP.Calculation.SAP2012Classes;

namespace RSAP.Calculation.Calculation_2012
{
    public partial class Calc2012
    {
        private void Dimensions_Calc()
        {
            var dims = Calculation.Dimensions;
            foreach (Dimensions d in _dwelling.Dims ?? new List<Dimensions>())
            {
                dims.Dimensions.Add(new Dimensions2012.FloorDims { Area = d.Area, Height = d.Height, Volume = d.Area * d.Height });
                dims.Box4 += d.Area;
                dims.Box5 += d.Area * d.Height;
            }
        }

        private void Ventilation_Calc()
        {
            var v = Calculation.Ventilation;
            var dv = _dwelling.Ventilation;
            double volume = Calculation.Dimensions.Box5;

            v.Box6a = dv.Chimneys * 40;
            v.Box6b = dv.Flues * 20;
            v.Box7a = dv.Fans * 10;
            v.Box7b = dv.Vents * 10;
            v.Box7c = dv.Fires * 40;
            v.Box8 = volume > 0 ? (v.Box6a + v.Box6b + v.Box7a + v.Box7b + v.Box7c) / volume : 0;

            if (dv.Pressure == "Measured" || dv.Pressure == "Design" || dv.Pressure == "Assumed")
            {
                v.Box17 = dv.Pressure == "Measured" ? dv.MeasuredAir : dv.Pressure == "Design" ? dv.DesignAir : dv.AssumedAir;
                v.Box18 = v.Box17 / 20 + v.Box8;
            }
            else
            {
                v.Box9 = Math.Max(_dwelling.Storeys, 1);
                v.Box10 = (v.Box9 - 1) * 0.1;
                v.Box11 = dv.Infiltration.Construction == "Masonary" ? 0.35 : 0.25;
                switch (dv.Infiltration.Floor)
                {
                    case "Suspended timber floor - Unsealed": v.Box12 = 0.2; break;
                    case "Suspended timber floor - Sealed": v.Box12 = 0.1; break;
                }
                v.Box13 = dv.Infiltration.Lobby == "Draught Lobby" ? 0 : 0.05;
                v.Box14 = dv.Infiltration.DraguthP;
                v.Box15 = 0.25 - 0.2 * v.Box14 / 100;
                v.Box16 = v.Box8 + v.Box10 + v.Box11 + v.Box12 + v.Box13 + v.Box15;
                v.Box18 = v.Box16;
            }
            v.Box19 = dv.Shelter;
            v.Box20 = 1 - 0.075 * v.Box19;
            v.Box21 = v.Box18 * v.Box20;

            string mech = dv.MechVent ?? "";
            bool balanced = mech.StartsWith("Balanced");
            bool extract = mech.Contains("extract") || mech.Contains("Positive input ventilation from outside");
            if (balanced || extract)
            {
                v.Box23a = 0.5;
                v.Box23b = v.Box23a;
                if (mech == "Balanced with heat recovery")
                    v.Box23c = (dv.MVDetails.HEE > 0 ? dv.MVDetails.HEE : 66) * 0.7;
            }
            for (int m = 1; m <= 12; m++)
            {
                v.Box22_m[m] = Tables2012.Wind(Climate, m);
                v.Box22a_m[m] = v.Box22_m[m] / 4;
                v.Box22b_m[m] = v.Box21 * v.Box22a_m[m];
                double n = v.Box22b_m[m];
                if (balanced && v.Box23c > 0)
                    v.Box24a_m[m] = n + v.Box23b * (1 - v.Box23c / 100);
                else if (balanced)
                    v.Box24b_m[m] = n + v.Box23b;
                else if (extract)
                    v.Box24c_m[m] = n < 0.5 * v.Box23b ? v.Box23b : n + 0.5 * v.Box23b;
                else
                    v.Box24d_m[m] = n >= 1 ? n : 0.5 + n * n * 0.5;
                v.Box25_m[m] = v.Box24a_m[m] + v.Box24b_m[m] + v.Box24c_m[m] + v.Box24d_m[m];
            }
            v.Box22 = v.Box22_m.Sum() / 12;
            v.Box22a = v.Box22a_m.Sum() / 12;
            v.Box22b = v.Box22b_m.Sum() / 12;
        }

        private void HeatLoss_Calc()
        {
            var h = Calculation.HeatLoss;
            var d = _dwelling;
            var walls = d.Walls ?? new Opaques[0];
            var roofs = d.Roofs ?? new Opaques[0];
            var floors = d.Floors ?? new Opaques[0];
            var doors = d.Doors ?? new List<Door>();
            var windows = d.Windows ?? new List<Window>();
            var roofLights = d.RoofLights ?? new List<RoofLight>();

            // Net areas of the walls and roofs: openings come off the element they are in, or the
            // largest element when their location names none.
            var wallArea = walls.Select(w => w.Area).ToArray();
            var roofArea = roofs.Select(r => r.Area).ToArray();
            if (d.GrossAreas)
            {
                foreach (var o in doors.Select(x => new { x.Location, Area = x.Area * Math.Max(x.Count, 1) })
                    .Concat(windows.Select(x => new { x.Location, Area = x.Area * Math.Max(x.Count, 1) })))
                    Deduct(walls, wallArea, o.Location, o.Area);
                foreach (var r in roofLights)
                    Deduct(roofs, roofArea, r.Location, r.Area * Math.Max(r.Count, 1));
            }

            foreach (var x in doors)
            {
                h.Box26HL += x.Area * Math.Max(x.Count, 1) * x.U;
                h.Box31 += x.Area * Math.Max(x.Count, 1);
            }
            foreach (var x in windows)
            {
                h.Box27HL += x.Area * Math.Max(x.Count, 1) * WindowU(x.U);
                h.Box31 += x.Area * Math.Max(x.Count, 1);
            }
            foreach (var x in roofLights)
            {
                h.Box27aHL += x.Area * Math.Max(x.Count, 1) * WindowU(x.U);
                h.Box31 += x.Area * Math.Max(x.Count, 1);
            }
            foreach (var x in floors)
            {
                if (x.Type == "Ground floor")
                {
                    h.Box28aHL += x.Area * x.U_Value;
                    h.Box28aHC += x.Area * x.K;
                }
                else if (x.Type == "Basement floor")
                {
                    h.Box28HL += x.Area * x.U_Value;
                    h.Box28HC += x.Area * x.K;
                }
                else
                {
                    h.Box28bHL += x.Area * x.U_Value;
                    h.Box28bHC += x.Area * x.K;
                }
                h.Box31 += x.Area;
            }
            for (int i = 0; i < walls.Length; i++)
            {
                var area = Math.Max(wallArea[i], 0);
                if (walls[i].Type == "Basement wall")
                {
                    h.Box29HL += area * walls[i].U_Value;
                    h.Box29HC += area * walls[i].K;
                }
                else
                {
                    h.Box29aHL += area * walls[i].U_Value;
                    h.Box29aHC += area * walls[i].K;
                }
                h.Box31 += area;
            }
            for (int i = 0; i < roofs.Length; i++)
            {
                var area = Math.Max(roofArea[i], 0);
                h.Box30HL += area * roofs[i].U_Value;
                h.Box30HC += area * roofs[i].K;
                h.Box31 += area;
            }
            foreach (var x in d.PWalls ?? new PartyWall[0])
            {
                h.Box32HL += x.Area * x.U_Value;
                h.Box32HC += x.Area * x.K;
            }
            h.Box32aHC = (d.PFloors ?? new PartyElements[0]).Sum(x => x.Area * x.K);
            h.Box32bHC = (d.PCeilings ?? new PartyElements[0]).Sum(x => x.Area * x.K);
            h.Box32cHC = (d.IWalls ?? new PartyElements[0]).Sum(x => x.Area * x.K);
            h.Box32dHC = (d.IFloors ?? new PartyElements[0]).Sum(x => x.Area * x.K);
            h.Box32eHC = (d.ICeilings ?? new PartyElements[0]).Sum(x => x.Area * x.K);

            h.Box33 = h.Box26HL + h.Box27HL + h.Box27aHL + h.Box28HL + h.Box28aHL + h.Box28bHL + h.Box29HL + h.Box29aHL + h.Box30HL + h.Box32HL;
            double tfa = Calculation.Dimensions.Box4;
            if (d.TMP.Type == "Indicative Value" || d.TMP.Type == "User Defined")
            {
                h.Box35 = d.TMP.Type == "User Defined" ? d.TMP.UserDefined : d.TMP.Indicative == "Low" ? 100 : d.TMP.Indicative == "High" ? 450 : 250;
                h.Box34 = h.Box35 * tfa;
            }
            else
            {
                h.Box34 = h.Box28HC + h.Box28aHC + h.Box28bHC + h.Box29HC + h.Box29aHC + h.Box30HC + h.Box32HC + h.Box32aHC + h.Box32bHC + h.Box32cHC + h.Box32dHC + h.Box32eHC;
                h.Box35 = tfa > 0 ? h.Box34 / tfa : 0;
            }
            h.Box36 = d.Thermal.ManualHtb ? d.Thermal.HtbValue : (d.Thermal.ManualY ? d.Thermal.YValue : 0.15) * h.Box31;
            h.Box37 = h.Box33 + h.Box36;

            double volume = Calculation.Dimensions.Box5;
            for (int m = 1; m <= 12; m++)
            {
                h.Box38_m[m] = 0.33 * Calculation.Ventilation.Box25_m[m] * volume;
                h.Box39_m[m] = h.Box37 + h.Box38_m[m];
                h.Box40_m[m] = tfa > 0 ? h.Box39_m[m] / tfa : 0;
                h.Box41_m[m] = Tables2012.Days[m - 1];
            }
            h.Box39 = h.Box39_m.Sum() / 12;
            h.Box40 = h.Box40_m.Sum() / 12;
            HPCalc_Calc();
        }

        /// <summary>
        /// Appendix N: the design heat loss a heat pump is sized against. The plant size ratio and
        /// the share of space heat it leaves to secondary heating need the heat pump's output from
        /// the product database; the PCDF records here carry none, so SecFraction stays 0.
        /// </summary>
        private void HPCalc_Calc()
        {
            Calculation.HeatLoss.HPCalc.DesignHeatLoss = Calculation.HeatLoss.Box39 * 24.2;
        }

        /// <summary>
        /// Effective U-value of a window allowing for curtains (SAP 2012 section 3.2).
        /// </summary>
        private static double WindowU(double u)
        {
            return u > 0 ? 1 / (1 / u + 0.04) : 0;
        }

        private static void Deduct(Opaques[] elements, double[] net, string location, double area)
        {
            if (elements.Length == 0)
                return;
            int i = Array.FindIndex(elements, e => e.Name == location);
            if (i < 0)
                i = Array.IndexOf(net, net.Max());
            net[i] -= area;
        }
    }
}
