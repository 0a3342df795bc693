/*
 * SAP 2012 worksheet section 4: water heating energy requirement. Occupancy and daily volume
 * (Table 1b, 1c; an occupancy assessment's household gives its own occupants and showers and
 * baths), energy content (Table 1d), distribution loss, cylinder storage loss (Tables 2,
 * 2a, 2b), primary circuit loss (Table 3, 3a) and combi loss (Table 3a), giving the output from
 * the water heater (box 64) and the gains it makes (box 65), less any solar input (Appendix H,
 * box 63). Water heated at the point of use has no distribution loss; only a cylinder heated
 * through primary pipework has a primary loss.
 */
using System;
using System.Linq;

namespace RSAP.Calculation.Calculation_2012
{
    public partial class Calc2012
    {
        private void Water_heating_Calc()
        {
            var w = Calculation.Water_heating;
            var water = _dwelling.Water;
            var cylinder = water.Cylinder;
            double tfa = Calculation.Dimensions.Box4;

            w.Box42 = tfa > 13.9 ? 1 + 1.76 * (1 - Math.Exp(-0.000349 * Math.Pow(tfa - 13.9, 2))) + 0.0013 * (tfa - 13.9) : 1;
            if (Household?.NoOfOccupants > 0)
                w.Box42 = Household.NoOfOccupants;
            w.Box43 = (25 * w.Box42 + 36) * (_dwelling.LessThan125Litre ? 0.95 : 1) * ShowersAndBaths(w.Box42);

            int system = water.SystemRef;
            bool pointOfUse = system == 907 || system == 909;
            bool fromBoiler = system == 901 || system == 902 || system == 914;
            bool stored = cylinder.Volume > 0 && !pointOfUse;
            bool combi = fromBoiler && !stored && BoilerSystem(system == 914 ? _dwelling.MainHeating2 : _dwelling.MainHeating);
            bool storageCombi = combi && (water.CombiType ?? "").ToLower().Contains("storage");

            if (stored)
            {
                w.Box47 = cylinder.Volume;
                if (cylinder.ManuSpecified && cylinder.DeclaredLoss > 0)
                {
                    w.Box48 = cylinder.DeclaredLoss;
                    w.Box49 = CylinderTemperatureFactor(cylinder);
                    w.Box50 = w.Box48 * w.Box49;
                    w.Box55 = w.Box50;
                }
                else
                {
                    w.Box51 = Tables2012.CylinderLossFactor(cylinder.Insulation, cylinder.InsThick);
                    w.Box52 = Math.Pow(120 / w.Box47, 1.0 / 3.0);
                    w.Box53 = CylinderTemperatureFactor(cylinder);
                    w.Box54 = w.Box47 * w.Box51 * w.Box52 * w.Box53;
                    w.Box55 = w.Box54;
                }
                if (fromBoiler || system >= 950)
                {
                    double p = cylinder.PipeWorkInsulated ? 1.0 : 0.0;
                    w.Box58 = 0;
                    for (int m = 1; m <= 12; m++)
                    {
                        bool summer = m >= 6 && m <= 9;
                        double hours = !cylinder.Thermostat ? 11 : cylinder.Timed ? 3 : summer ? 3 : 5;
                        w.Box59_m[m] = Tables2012.Days[m - 1] * 14 * ((0.0091 * p + 0.0245 * (1 - p)) * hours + 0.0263);
                        w.Box58 += w.Box59_m[m];
                    }
                }
            }
            double solarVolume = water.Solar.Inlcude && !water.Solar.SolarSeperate ? water.Solar.SolarVolume : 0;
            for (int m = 1; m <= 12; m++)
            {
                w.Box44_m[m] = w.Box43 * Tables2012.HotWaterFactor[m - 1];
                w.Box45_m[m] = 4.190 * w.Box44_m[m] * Tables2012.Days[m - 1] * Tables2012.HotWaterRise[m - 1] / 3600;
            }
            if (water.Solar.Inlcude)
                Solar_Water_Calc(w.Box45_m.Sum(), w.Box43, w.Box47);

            for (int m = 1; m <= 12; m++)
            {
                int days = Tables2012.Days[m - 1];
                w.Box46_m[m] = pointOfUse ? 0 : 0.15 * w.Box45_m[m];
                w.Box56_m[m] = w.Box55 * days;
                w.Box57_m[m] = w.Box47 > 0 && solarVolume > 0 ? w.Box56_m[m] * (w.Box47 - solarVolume) / w.Box47 : w.Box56_m[m];
                if (combi)
                {
                    double fu = w.Box44_m[m] < 100 ? w.Box44_m[m] / 100 : 1;
                    var boiler = _dwelling.MainHeating.Boiler;
                    if (storageCombi)
                        w.Box61_m[m] = cylinder.Volume >= 55 ? 0 : (600 - (cylinder.Volume - 15) * 15) * fu * days / 365;
                    else if (boiler.IncludeKeepHot)
                        w.Box61_m[m] = (boiler.KeepHotTimed ? 600 : 900) * days / 365.0;
                    else
                        w.Box61_m[m] = 600 * fu * days / 365;
                }
                w.Box62_m[m] = 0.85 * w.Box45_m[m] + w.Box46_m[m] + w.Box57_m[m] + w.Box59_m[m] + w.Box61_m[m];
                w.Box63_m[m] = -w.Solar.H17_m[m];
                w.Box64_m[m] = Math.Max(0, w.Box62_m[m] + w.Box63_m[m]);
                w.Box65_m[m] = 0.25 * (0.85 * w.Box45_m[m] + w.Box61_m[m]) + 0.8 * (w.Box46_m[m] + w.Box57_m[m] + w.Box59_m[m]);
            }
            w.Box44 = w.Box44_m.Sum();
            w.Box45 = w.Box45_m.Sum();
            w.Box62 = w.Box62_m.Sum();
            w.Box64 = w.Box64_m.Sum();
            w.Box64Imm = w.Box64_mImm.Sum();
        }

        /// <summary>
        /// Appendix H: annual solar input to the hot water (H17) from the collector's aperture area,
        /// zero-loss efficiency and heat loss coefficients (Table H1 defaults by collector type when
        /// not known), the Appendix U radiation on it, its overshading (Table H4), the solar-to-load
        /// ratio against the hot water energy content and the effective solar store volume; spread
        /// over the months as the radiation falls.
        /// </summary>
        private void Solar_Water_Calc(double energyContent, double dailyVolume, double cylinderVolume)
        {
            var solar = _dwelling.Water.Solar;
            var h = Calculation.Water_heating.Solar;
            string type = (solar.SolarType ?? "").ToLower();
            bool tube = type.Contains("evacuated"), unglazed = type.Contains("unglazed");
            double eta0 = solar.SolarZero > 0 ? solar.SolarZero : tube ? 0.6 : unglazed ? 0.9 : 0.75;
            double a1 = solar.SolarHLoss > 0 ? solar.SolarHLoss : tube ? 1.8 : unglazed ? 20 : 3.5;
            double a2 = solar.SolarHLoss > 0 ? solar.SolarHLoss2 : tube ? 0.008 : unglazed ? 0 : 0.015;
            double ratio = 0.892 * (a1 + 45 * a2) / eta0;
            string tilt = (solar.SolarTilt ?? "").ToLower();
            double pitch = tilt.StartsWith("horizontal") ? 0 : tilt.StartsWith("vertical") ? 90 : tilt.StartsWith("45") ? 45 : tilt.StartsWith("60") ? 60 : 30;
            string shade = (solar.SolarOvershading ?? "").ToLower();
            double z = shade.StartsWith("heavy") ? 0.5 : shade.StartsWith("significant") ? 0.65 : shade.StartsWith("modest") ? 0.8 : 1.0;

            var radiation = new double[13];
            for (int m = 1; m <= 12; m++)
                radiation[m] = Tables2012.SolarFlux(Climate, m, Tables2012.Orientation(solar.SolarOrientation), pitch) * 0.024 * Tables2012.Days[m - 1];
            double available = solar.SolarArea * eta0 * radiation.Sum() * z;
            if (available <= 0 || energyContent <= 0)
                return;
            double utilisation = (1 - Math.Exp(-energyContent / available)) * (_dwelling.Water.Cylinder.Thermostat ? 1 : 0.9);
            double performance = Math.Max(0, ratio < 20 ? 0.97 - 0.0367 * ratio + 0.0006 * ratio * ratio : 0.693 - 0.0108 * ratio);
            double effective = solar.SolarSeperate ? solar.SolarVolume : solar.SolarVolume + 0.3 * Math.Max(cylinderVolume - solar.SolarVolume, 0);
            double volume = effective > 0 && dailyVolume > 0 ? Math.Max(0, 1 + 0.2 * Math.Log(effective / dailyVolume)) : 0;
            h.H17 = available * utilisation * performance * volume;
            for (int m = 1; m <= 12; m++)
                h.H17_m[m] = h.H17 * radiation[m] / radiation.Sum();
        }

        /// <summary>
        /// Table 2b: temperature factor of a cylinder: 0.6, times 1.3 without a cylinder thermostat
        /// and times 0.9 when the water heating is separately timed.
        /// </summary>
        private static double CylinderTemperatureFactor(Cylinder cylinder)
        {
            return 0.6 * (cylinder.Thermostat ? 1 : 1.3) * (cylinder.Timed ? 0.9 : 1);
        }

        /// <summary>
        /// A gas, oil, solid fuel or electric boiler (SAP 2012 Table 4a/4b codes 101 to 199), or one
        /// from the product database.
        /// </summary>
        private static bool BoilerSystem(MainHeating heating)
        {
            return (heating.SAPTableCode >= 101 && heating.SAPTableCode <= 199) || (!string.IsNullOrEmpty(heating.SEDBUK) && SEDBUK(heating.SEDBUK) != null);
        }
    }
}
