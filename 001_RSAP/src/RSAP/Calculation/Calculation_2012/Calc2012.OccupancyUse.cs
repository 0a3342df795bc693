/*
 * What an occupancy assessment (OccupancyData) changes in sections 9 and 10: the scaling factor
 * of each box (the <box>_factor members, used once Scaling_Factors_Set), the household's own
 * energy uses (showers, cooking, appliances) and its overrides of the heating systems. Kept out of
 * the build, like Calc2012.Occupancy.cs, until RSAP.Occupancy_Assessment is joined.
 */
using System;
using RSAP.Calculation.SAP2012Classes;

namespace RSAP.Calculation.Calculation_2012
{
    public partial class Calc2012
    {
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
