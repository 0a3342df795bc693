/*
 * SAP 2012 worksheet sections 5 and 6: internal gains (Table 5, with lighting and appliances from
 * Appendix L and pumps and fans from Table 5a; an occupancy assessment's household gives its own
 * cooking and electric shower gains) and solar gains through windows and roof lights
 * (section 6 with the Appendix U solar flux and the Table 6d access factors).
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace RSAP.Calculation.Calculation_2012
{
    public partial class Calc2012
    {
        private void Internal_gains_Calc()
        {
            var g = Calculation.Internal_gains;
            double tfa = Calculation.Dimensions.Box4;
            double n = Calculation.Water_heating.Box42;
            var windows = _dwelling.Windows ?? new List<Window>();

            // Appendix L: lighting. Low energy fixed outlets take half the basic energy off (C1), and
            // daylight through the glazing lowers it further (C2).
            var l = g.AppendixL;
            l.Eb = 59.73 * Math.Pow(tfa * n, 0.4714);
            double lowEnergy = _dwelling.LELOutlets > 0 ? (double)_dwelling.LELLights / _dwelling.LELOutlets : _dwelling.LowEnergyLight / 100;
            l.C1 = 1 - 0.5 * Math.Min(Math.Max(lowEnergy, 0), 1);
            l.GL = tfa > 0 ? windows.Sum(x => 0.9 * x.Area * Math.Max(x.Count, 1) * x.g * x.FF * Tables2012.AccessFactor(x.Overshading, true)) / tfa : 0;
            l.C2 = l.GL <= 0.095 ? 52.2 * l.GL * l.GL - 9.94 * l.GL + 1.433 : 0.96;
            l.EL = l.Eb * l.C1 * l.C2;
            l.EL_Final = l.EL;

            // Appendix L: electrical appliances.
            var a = g.AppendixL_Appliance;
            a.EA = 207.8 * Math.Pow(tfa * n, 0.4714);
            a.EA_Final = a.EA;

            int code = _dwelling.MainHeating.SAPTableCode;
            bool wet = (code >= 101 && code <= 199) || (code >= 201 && code <= 227) || BoilerSystem(_dwelling.MainHeating);
            double pumps = (wet ? 10 : 0) + (wet && (_dwelling.MainHeating.Fuel ?? "").ToLower().Contains("oil") ? 10 : 0);
            if (code >= 501 && code <= 527)
                pumps += 0.06 * Calculation.Dimensions.Box5;

            for (int m = 1; m <= 12; m++)
            {
                int days = Tables2012.Days[m - 1];
                l.ELm[m] = l.EL * (1 + 0.5 * Math.Cos(2 * Math.PI * (m - 0.2) / 12)) * days / 365;
                a.EAm[m] = a.EA * (1 + 0.157 * Math.Cos(2 * Math.PI * (m - 1.78) / 12)) * days / 365;
                g.Box66_m[m] = 60 * n;
                g.Box67_m[m] = l.ELm[m] * 0.85 * 1000 / (24 * days);
                g.Box68_m[m] = a.EAm[m] * 1000 / (24 * days);
                g.Box69_m[m] = Household != null ? Household.Gc_m[m] : 35 + 7 * n;
                g.Box70_m[m] = m >= 6 && m <= 9 ? 0 : pumps;
                g.Box71_m[m] = -40 * n;
                g.Box72_m[m] = 1000 * Calculation.Water_heating.Box65_m[m] / (24 * days);
                g.Box72a_m[m] = Household != null ? Household.Gshower_m[m] : 0;
                g.Box73_m[m] = g.Box66_m[m] + g.Box67_m[m] + g.Box68_m[m] + g.Box69_m[m] + g.Box70_m[m] + g.Box71_m[m] + g.Box72_m[m] + g.Box72a_m[m];
            }
        }

        private void Solar_gains_Calc()
        {
            var s = Calculation.Solar_gains;
            var boxes = new[] { s.Box74_m, s.Box75_m, s.Box76_m, s.Box77_m, s.Box78_m, s.Box79_m, s.Box80_m, s.Box81_m };
            for (int m = 1; m <= 12; m++)
            {
                foreach (var x in _dwelling.Windows ?? new List<Window>())
                {
                    double orientation = Tables2012.Orientation(x.Orientation);
                    boxes[(int)(orientation / 45) % 8][m] += 0.9 * x.Area * Math.Max(x.Count, 1) * Tables2012.SolarFlux(Climate, m, orientation, 90) * x.g * x.FF * Tables2012.AccessFactor(x.Overshading, false);
                }
                foreach (var x in _dwelling.RoofLights ?? new List<RoofLight>())
                {
                    double pitch = x.Orientation == "Unspecified" || string.IsNullOrEmpty(x.Orientation) ? 0 : x.Pitch;
                    s.Box82_m[m] += 0.9 * x.Area * Math.Max(x.Count, 1) * Tables2012.SolarFlux(Climate, m, Tables2012.Orientation(x.Orientation), pitch) * x.g * x.FF;
                }
                s.Box83_m[m] = boxes.Sum(b => b[m]) + s.Box82_m[m];
                s.Box84_m[m] = Calculation.Internal_gains.Box73_m[m] + s.Box83_m[m];
            }
        }
    }
}
