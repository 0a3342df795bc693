/*
 * SAP 2012 worksheet sections 7 and 8: mean internal temperature in the heating season (Tables 9,
 * 9a, 9b and 9c) and the space heating requirement. Box 93b holds the Table 4e temperature
 * adjustment of the main heating controls, box 93a the whole-dwelling temperature with it applied;
 * box 93 and box 93c carry that temperature on as the one the space heating requirement uses.
 * June to September have no space heating requirement. An occupancy assessment's household gives
 * its own living room temperature, heating pattern (the normal days' and alternative days' periods)
 * and unheated rooms in place of the Table 9 ones.
 */
using System;
using System.Linq;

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

            var household = Household;
            double[] weekday = { 7, 8 }, weekend = { 0, 8 };
            int weekendDays = 2;
            double[] pattern = household == null ? null : OffPeriods(household.NormalPattern1, household.NormalPattern2, household.NormalPattern3, household.NormalPattern4);
            if (pattern != null)
            {
                weekday = pattern;
                weekend = OffPeriods(household.AltPattern1, household.AltPattern2, household.AltPattern3, household.AltPattern4) ?? pattern;
                weekendDays = Math.Min(Math.Max(household.NoofAlternativeDays, 0), 7);
            }

            t.Box85 = household != null && household.LivingTempKnown ? household.LivingTemp : 21;
            t.Box91 = tfa > 0 && _dwelling.LivingArea > 0 ? Math.Min(_dwelling.LivingArea / tfa, 1) : Math.Min(Math.Max(_dwelling.LivingFraction, 0), 1);
            t.Box93b = adjustment;
            for (int m = 1; m <= 12; m++)
            {
                double te = Tables2012.Temperature(Climate, m);
                double hlp = Math.Min(Calculation.HeatLoss.Box40_m[m], 6.0);

                t.Box86_m[m] = Utilisation(m, t.Box85);
                t.Box87_m[m] = PeriodTemperature(m, t.Box85, t.Box86_m[m], r, te, weekday, weekend, weekendDays, Unheated(true));

                t.Box88_m[m] = controlType == 1 ? t.Box85 - 0.5 * hlp : t.Box85 - hlp + hlp * hlp / 12;
                t.Box89_m[m] = Utilisation(m, t.Box88_m[m]);
                t.Box90_m[m] = controlType == 3 && pattern == null
                    ? PeriodTemperature(m, t.Box88_m[m], t.Box89_m[m], r, te, new double[] { 9, 8 }, new double[] { 9, 8 }, 2, Unheated(false))
                    : PeriodTemperature(m, t.Box88_m[m], t.Box89_m[m], r, te, weekday, weekend, weekendDays, Unheated(false));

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
        /// Table 9c steps 3 to 7: mean temperature of a zone heated to th, over the weekdays with
        /// off periods of the weekday hours and weekendDays days with off periods of the weekend
        /// hours, each reduced as Table 9b gives; its unheated fraction of rooms is off all day.
        /// </summary>
        private double PeriodTemperature(int m, double th, double eta, double r, double te, double[] weekday, double[] weekend, int weekendDays, double unheated)
        {
            double h = Calculation.HeatLoss.Box39_m[m];
            double tau = TimeConstant(m);
            double tc = 4 + 0.25 * tau;
            double tsc = (1 - r) * (th - 2) + r * (te + (h > 0 ? eta * Calculation.Solar_gains.Box84_m[m] / h : 0));
            Func<double, double> u = off => off <= tc
                ? 0.5 * off * off * (th - tsc) / (24 * tc)
                : (th - tsc) * (off - 0.5 * tc) / 24;
            double heated = ((7 - weekendDays) * (th - weekday.Sum(u)) + weekendDays * (th - weekend.Sum(u))) / 7;
            return (1 - unheated) * heated + unheated * (th - u(24));
        }
    }
}
