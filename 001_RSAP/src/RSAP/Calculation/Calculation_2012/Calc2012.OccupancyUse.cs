/*
 * What an occupancy assessment (OccupancyData) changes in sections 9 and 10: the scaling factor
 * of each box (the <box>_factor members, used once Scaling_Factors_Set), the household's own
 * energy uses (showers, cooking, appliances) and its overrides of the heating systems. In
 * sections 4 to 7 the Household (OccupancyData unless it is the standard occupancy) replaces the
 * standard SAP assumptions: its occupants, showers and baths, heating pattern and unheated rooms.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RSAP.Calculation.Occupancy_Calculation;
using RSAP.Calculation.SAP2012Classes;
using RSAP.Occupancy_Assessment;

namespace RSAP.Calculation.Calculation_2012
{
    public partial class Calc2012
    {
        /// <summary>
        /// The household of an occupancy assessment; null for a SAP run or the standard occupancy.
        /// </summary>
        private OccupancyAssessmentClasses Household
        {
            get { return OccupancyData != null && !OccupancyData.IsStandard ? OccupancyData : null; }
        }

        /// <summary>
        /// Factor on the SAP 2012 daily hot water volume (box 43) for the household's own showers and
        /// baths a day where known: the hot water of its showers, baths and other uses over that of
        /// the standard numbers for its occupants, each as SAP 10 Appendix J has it (showers 0.45N +
        /// 0.65 of 11 l/min for 6 minutes at 41 °C; baths 0.13N + 0.19, or 0.35N + 0.50 without a
        /// shower, of 73 l at 42 °C; other uses 9.8N + 14 l; from a 52 °C store with 10 °C cold
        /// water). Electric showers draw no stored hot water, a mixer with an electric shower half;
        /// the standard numbers draw it all, as SAP 2012 assumes.
        /// </summary>
        private double ShowersAndBaths(double n)
        {
            var h = Household;
            if (h == null || !h.ShowersPerDayKnown && !h.BathsPerDayKnown)
                return 1;
            bool shower = h.ShowerType != OccupancyClass.ShowerTypeCode.None;
            double stored = h.ShowerType == OccupancyClass.ShowerTypeCode.Electric ? 0 : h.ShowerType == OccupancyClass.ShowerTypeCode.Mixer_and_Electric || h.ShowerType == OccupancyClass.ShowerTypeCode.Pumped_and_Electric ? 0.5 : 1;
            double showers = shower ? 0.45 * n + 0.65 : 0, baths = shower ? 0.13 * n + 0.19 : 0.35 * n + 0.5;
            Func<double, double, double, double> use = (s, share, b) => s * share * 11 * 6 * 31 / 42 + b * 73 * 32 / 42 + 9.8 * n + 14;
            return use(h.ShowersPerDayKnown ? h.ShowersPerDay : showers, stored, h.BathsPerDayKnown ? h.BathsPerDay : baths) / use(showers, 1, baths);
        }

        /// <summary>
        /// Table 9b off periods (hours) of a day of the household's heating pattern: the runs of
        /// quarter hours no period covers, the run through midnight counted once; null when no
        /// period is set.
        /// </summary>
        private static double[] OffPeriods(params OccupancyClass.HeatingPattern[] patterns)
        {
            bool[] on = new bool[96];
            foreach (var p in patterns.Where(x => x != null && x.Include))
            {
                int length = (p.TimeOff - p.TimeOn + 96) % 96;
                for (int q = 0; q < (length == 0 && p.TimeOff != p.TimeOn ? 96 : length); q++)
                    on[(p.TimeOn + q) % 96] = true;
            }
            int start = Array.IndexOf(on, true);
            if (start < 0)
                return null;
            var offs = new List<double>();
            int run = 0;
            for (int q = 1; q <= 96; q++)
            {
                if (!on[(start + q) % 96])
                    run++;
                else if (run > 0)
                {
                    offs.Add(run / 4.0);
                    run = 0;
                }
            }
            return offs.ToArray();
        }

        /// <summary>
        /// Fraction of the living room (living) or of the other habitable rooms the household leaves
        /// unheated, a partly heated room counting half.
        /// </summary>
        private double Unheated(bool living)
        {
            var rooms = Household?.HeatingByRooms;
            if (rooms == null || rooms.Count == 0)
                return 0;
            int count = living ? 1 : Math.Max(Household.TotalHabitableRooms, rooms.Count) - 1;
            double unheated = (living ? rooms.Take(1) : rooms.Skip(1)).Sum(x => x.NotHeated ? 1 : x.PartiallyHeated ? 0.5 : 0);
            return count > 0 ? unheated / count : 0;
        }

        partial void Occupancy_Factor(string box, ref double factor)
        {
            if (OccupancyData == null || !OccupancyData.Scaling_Factors_Set)
                return;
            var member = OccupancyData.GetType().GetProperty(box + "_factor");
            if (member != null)
                factor = Convert.ToDouble(member.GetValue(OccupancyData));
        }

        partial void Occupancy_Energy(string member, ref double kWh)
        {
            if (OccupancyData == null)
                return;
            if (member == "Appliances")
            {
                kWh = Calculation.Internal_gains.AppendixL_Appliance.EA;
                return;
            }
            object value = OccupancyData.GetType().GetProperty(member)?.GetValue(OccupancyData);
            if (value is Months m)
                kWh = m.M01 + m.M02 + m.M03 + m.M04 + m.M05 + m.M06 + m.M07 + m.M08 + m.M09 + m.M10 + m.M11 + m.M12;
            else if (value != null)
                kWh = Convert.ToDouble(value);
        }

        partial void Occupancy_Override(int system, ref string overide)
        {
            if (OccupancyData == null)
                return;
            overide = (system == 1 ? MainHeating1 : system == 2 ? MainHeating2 : SecondaryHeating).ToString();
        }
    }
}
