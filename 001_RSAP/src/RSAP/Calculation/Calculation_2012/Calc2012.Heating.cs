/*
 * SAP 2012 worksheet sections 7 and 8: mean internal temperature in the heating season (Tables 9,
 * 9a, 9b and 9c) and the space heating requirement. Box 93b holds the Table 4e temperature
 * adjustment of the main heating controls, box 93a the whole-dwelling temperature with it applied;
 * box 93 and box 93c carry that temperature on as the one the space heating requirement uses.
 * June to September have no space heating requirement.
 */
using System;

namespace RSAP.Calculation.Calculation_2012
{
    public partial class Calc2012
    {
        private void Mean_Int_Temp_Calc()
        {
            var t = Calculation.Mean_Int_Temp;
            var main = _dwelling.MainHeating;
            int controlType;
            double adjustment;
            Tables2012.Control(main.ControlCode, out controlType, out adjustment);
            double r = Tables2012.Responsiveness(main.SAPTableCode, main.Emitter);
            double tfa = Calculation.Dimensions.Box4;

            t.Box85 = 21;
            t.Box91 = tfa > 0 && _dwelling.LivingArea > 0 ? Math.Min(_dwelling.LivingArea / tfa, 1) : Math.Min(Math.Max(_dwelling.LivingFraction, 0), 1);
            t.Box93b = adjustment;
            for (int m = 1; m <= 12; m++)
            {
                double te = Tables2012.Temperature(Climate, m);
                double hlp = Math.Min(Calculation.HeatLoss.Box40_m[m], 6.0);

                t.Box86_m[m] = Utilisation(m, t.Box85);
                t.Box87_m[m] = PeriodTemperature(m, t.Box85, t.Box86_m[m], r, te, 7, 8, 0, 8);

                t.Box88_m[m] = controlType == 1 ? 21 - 0.5 * hlp : 21 - hlp + hlp * hlp / 12;
                t.Box89_m[m] = Utilisation(m, t.Box88_m[m]);
                t.Box90_m[m] = controlType == 3
                    ? PeriodTemperature(m, t.Box88_m[m], t.Box89_m[m], r, te, 9, 8, 9, 8)
                    : PeriodTemperature(m, t.Box88_m[m], t.Box89_m[m], r, te, 7, 8, 0, 8);

                t.Box92_m[m] = t.Box91 * t.Box87_m[m] + (1 - t.Box91) * t.Box90_m[m];
                t.Box93a_m[m] = t.Box92_m[m] + t.Box93b;
                t.Box93_m[m] = t.Box93a_m[m];
                t.Box93c_m[m] = t.Box93_m[m];
            }
        }

        private void Space_heating_requirement_Calc()
        {
            var s = Calculation.Space_heating_requirement;
            for (int m = 1; m <= 12; m++)
            {
                double ti = Calculation.Mean_Int_Temp.Box93c_m[m];
                s.Box94_m[m] = Utilisation(m, ti);
                s.Box95_m[m] = s.Box94_m[m] * Calculation.Solar_gains.Box84_m[m];
                s.Box96_m[m] = Tables2012.Temperature(Climate, m);
                s.Box97_m[m] = Calculation.HeatLoss.Box39_m[m] * (ti - s.Box96_m[m]);
                s.Box98_m[m] = m >= 6 && m <= 9 ? 0 : Math.Max(0, 0.024 * (s.Box97_m[m] - s.Box95_m[m]) * Tables2012.Days[m - 1]);
            }
            s.Box98 = s.Box98_m.Sum();
            s.Box99 = Calculation.Dimensions.Box4 > 0 ? s.Box98 / Calculation.Dimensions.Box4 : 0;
        }

        /// <summary>
        /// Table 9a: utilisation factor for gains in month m at internal temperature ti.
        /// </summary>
        private double Utilisation(int m, double ti)
        {
            double h = Calculation.HeatLoss.Box39_m[m];
            double loss = h * (ti - Tables2012.Temperature(Climate, m));
            if (h <= 0 || loss <= 0)
                return 0;
            double gamma = Calculation.Solar_gains.Box84_m[m] / loss;
            double a = 1 + TimeConstant(m) / 15;
            if (gamma <= 0)
                return 1;
            if (Math.Abs(gamma - 1) < 1e-9)
                return a / (a + 1);
            return (1 - Math.Pow(gamma, a)) / (1 - Math.Pow(gamma, a + 1));
        }

        /// <summary>
        /// Time constant in hours: heat capacity (box 34, kJ/K) over 3.6 times the heat transfer
        /// coefficient.
        /// </summary>
        private double TimeConstant(int m)
        {
            double h = Calculation.HeatLoss.Box39_m[m];
            return h > 0 ? Calculation.HeatLoss.Box34 / (3.6 * h) : 0;
        }

        /// <summary>
        /// Table 9c steps 3 to 7: mean temperature of a zone heated to th, over five weekdays with
        /// off periods of weekday1 and weekday2 hours and two weekend days with off periods of
        /// weekend1 and weekend2 hours, each reduced as Table 9b gives.
        /// </summary>
        private double PeriodTemperature(int m, double th, double eta, double r, double te, double weekday1, double weekday2, double weekend1, double weekend2)
        {
            double h = Calculation.HeatLoss.Box39_m[m];
            double tau = TimeConstant(m);
            double tc = 4 + 0.25 * tau;
            double tsc = (1 - r) * (th - 2) + r * (te + (h > 0 ? eta * Calculation.Solar_gains.Box84_m[m] / h : 0));
            Func<double, double> u = off => off <= tc
                ? 0.5 * off * off * (th - tsc) / (24 * tc)
                : (th - tsc) * (off - 0.5 * tc) / 24;
            double weekday = th - (u(weekday1) + u(weekday2));
            double weekend = th - (u(weekend1) + u(weekend2));
            return (5 * weekday + 2 * weekend) / 7;
        }
    }
}
