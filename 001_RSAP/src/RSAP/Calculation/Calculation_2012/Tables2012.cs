/*
 * SAP 2012 tables used by the worksheet sections 1 to 8, figures from the published
 * specification. Monthly rows run January to December (index 0 to 11). Climate rows are indexed by
 * the Table U1 region number, 0 being the UK average.
 */
using System;

namespace RSAP.Calculation.Calculation_2012
{
    public static class Tables2012
    {
        // Table 1a: days in month
        public static readonly int[] Days = { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 };

        // Table 1c: monthly factors for hot water use
        public static readonly double[] HotWaterFactor = { 1.10, 1.06, 1.02, 0.98, 0.94, 0.90, 0.90, 0.94, 0.98, 1.02, 1.06, 1.10 };

        // Table 1d: temperature rise of hot water drawn off (K)
        public static readonly double[] HotWaterRise = { 41.2, 41.4, 40.1, 37.6, 36.4, 33.9, 30.4, 33.4, 33.5, 36.3, 39.4, 39.9 };

        // Table U1: mean external temperature (C)
        private static readonly double[,] ExternalTemperature =
        {
            { 4.3, 4.9, 6.5, 8.9, 11.7, 14.6, 16.6, 16.4, 14.1, 10.6, 7.1, 4.2 },
            { 5.1, 5.6, 7.4, 9.9, 13.0, 16.0, 17.9, 17.8, 15.2, 11.6, 8.0, 5.1 },
            { 5.0, 5.4, 7.1, 9.5, 12.6, 15.4, 17.4, 17.5, 15.0, 11.7, 8.1, 5.2 },
            { 5.4, 5.7, 7.3, 9.6, 12.6, 15.4, 17.3, 17.3, 15.0, 11.8, 8.4, 5.5 },
            { 6.1, 6.4, 7.5, 9.3, 11.9, 14.5, 16.2, 16.3, 14.6, 11.8, 9.0, 6.4 },
            { 4.9, 5.3, 7.0, 9.3, 12.2, 15.0, 16.7, 16.7, 14.4, 11.1, 7.8, 4.9 },
            { 4.3, 4.8, 6.6, 9.0, 11.8, 14.8, 16.6, 16.5, 14.0, 10.5, 7.1, 4.2 },
            { 4.7, 5.2, 6.7, 9.1, 12.0, 14.7, 16.4, 16.3, 14.1, 10.7, 7.5, 4.6 },
            { 3.9, 4.3, 5.6, 7.9, 10.7, 13.2, 14.9, 14.8, 12.8, 9.7, 6.6, 3.7 },
            { 4.0, 4.5, 5.8, 7.9, 10.4, 13.3, 15.2, 15.1, 13.1, 9.7, 6.6, 3.7 },
            { 4.0, 4.6, 6.1, 8.3, 10.9, 13.8, 15.8, 15.6, 13.5, 10.1, 6.7, 3.8 },
            { 4.3, 4.9, 6.5, 8.9, 11.7, 14.6, 16.6, 16.4, 14.1, 10.6, 7.1, 4.2 },
            { 4.7, 5.2, 7.0, 9.5, 12.5, 15.4, 17.6, 17.6, 15.0, 11.4, 7.7, 4.7 },
            { 5.0, 5.3, 6.5, 8.5, 11.2, 13.7, 15.3, 15.3, 13.5, 10.7, 7.8, 5.2 },
            { 4.0, 4.4, 5.6, 7.9, 10.4, 13.0, 14.5, 14.4, 12.5, 9.3, 6.5, 3.8 },
            { 3.6, 4.0, 5.4, 7.7, 10.1, 12.9, 14.6, 14.5, 12.5, 9.2, 6.1, 3.2 },
            { 3.3, 3.6, 4.8, 6.6, 9.0, 11.8, 13.4, 13.2, 11.4, 8.5, 5.5, 3.0 },
            { 3.1, 3.2, 4.4, 6.6, 8.9, 11.4, 13.2, 13.1, 11.3, 8.2, 5.4, 2.9 },
            { 5.2, 5.0, 5.8, 7.6, 9.7, 11.8, 13.4, 13.6, 12.1, 9.6, 7.3, 5.2 },
            { 4.4, 4.2, 5.0, 7.0, 8.9, 11.2, 13.1, 13.2, 11.7, 9.1, 6.6, 4.3 },
            { 4.6, 4.1, 4.7, 6.5, 8.3, 10.5, 12.4, 12.8, 11.4, 8.8, 6.5, 4.6 },
            { 4.8, 5.2, 6.4, 8.4, 10.9, 13.5, 15.0, 14.9, 13.1, 10.0, 7.2, 4.7 },
        };

        // Table U2: wind speed (m/s) at 10 m
        private static readonly double[,] WindSpeed =
        {
            { 5.1, 5.0, 4.9, 4.4, 4.3, 3.8, 3.8, 3.7, 4.0, 4.3, 4.5, 4.7 },
            { 4.2, 4.0, 4.0, 3.7, 3.7, 3.3, 3.4, 3.2, 3.3, 3.5, 3.5, 3.8 },
            { 4.8, 4.5, 4.4, 3.9, 3.9, 3.6, 3.7, 3.5, 3.7, 4.0, 4.1, 4.4 },
            { 5.1, 4.7, 4.6, 4.3, 4.3, 4.0, 4.0, 3.9, 4.0, 4.5, 4.4, 4.7 },
            { 6.0, 5.6, 5.6, 5.0, 5.0, 4.4, 4.4, 4.3, 4.7, 5.4, 5.5, 5.9 },
            { 4.9, 4.6, 4.7, 4.3, 4.3, 3.8, 3.8, 3.7, 3.8, 4.3, 4.3, 4.6 },
            { 4.5, 4.5, 4.4, 3.9, 3.8, 3.4, 3.3, 3.3, 3.5, 3.8, 3.9, 4.1 },
            { 4.8, 4.7, 4.6, 4.2, 4.1, 3.7, 3.7, 3.7, 3.7, 4.2, 4.3, 4.5 },
            { 5.2, 5.2, 5.0, 4.4, 4.3, 3.9, 3.7, 3.7, 4.1, 4.6, 4.8, 4.7 },
            { 5.2, 5.2, 5.0, 4.4, 4.1, 3.8, 3.5, 3.5, 3.9, 4.2, 4.6, 4.7 },
            { 5.3, 5.2, 5.0, 4.4, 4.1, 3.8, 3.7, 3.7, 4.0, 4.4, 4.6, 4.7 },
            { 5.1, 5.0, 4.9, 4.4, 4.3, 3.8, 3.8, 3.7, 4.0, 4.3, 4.5, 4.7 },
            { 4.9, 4.8, 4.7, 4.2, 4.2, 3.7, 3.8, 3.8, 4.0, 4.3, 4.4, 4.6 },
            { 6.5, 6.2, 5.9, 5.2, 5.1, 4.7, 4.6, 4.6, 5.1, 5.6, 5.9, 6.3 },
            { 6.2, 6.2, 5.9, 5.2, 4.9, 4.7, 4.3, 4.3, 4.9, 5.4, 5.7, 5.4 },
            { 5.7, 5.8, 5.7, 5.0, 4.8, 4.6, 4.1, 4.1, 4.6, 5.0, 5.2, 5.0 },
            { 5.7, 5.8, 5.7, 5.0, 4.6, 4.4, 4.0, 4.1, 4.6, 5.2, 5.3, 5.1 },
            { 6.5, 6.8, 6.4, 5.7, 5.1, 5.1, 4.6, 4.5, 5.3, 5.8, 6.1, 5.7 },
            { 8.3, 8.4, 7.9, 6.6, 6.1, 6.0, 5.6, 5.6, 6.6, 7.2, 7.9, 7.3 },
            { 7.9, 8.3, 7.9, 7.1, 6.2, 6.1, 5.5, 5.6, 6.4, 7.3, 7.7, 7.5 },
            { 9.5, 9.4, 8.7, 7.5, 6.6, 6.4, 5.7, 6.0, 7.2, 8.5, 8.9, 8.5 },
            { 5.4, 5.3, 5.0, 4.7, 4.5, 4.1, 3.9, 3.7, 4.2, 4.6, 5.0, 5.0 },
        };

        // Table U3: mean global solar irradiance on a horizontal plane (W/m2)
        private static readonly double[,] HorizontalSolar =
        {
            { 26, 54, 96, 150, 192, 200, 189, 157, 115, 66, 33, 21 },
            { 30, 56, 98, 157, 195, 217, 203, 173, 127, 73, 39, 24 },
            { 32, 59, 104, 170, 208, 231, 216, 182, 133, 77, 41, 25 },
            { 35, 62, 109, 172, 209, 235, 217, 185, 138, 80, 44, 27 },
            { 36, 63, 111, 174, 210, 233, 204, 182, 136, 78, 44, 28 },
            { 32, 59, 105, 167, 201, 226, 206, 175, 130, 74, 40, 25 },
            { 28, 55, 97, 153, 191, 208, 194, 163, 121, 69, 35, 23 },
            { 24, 51, 95, 152, 191, 203, 186, 152, 115, 65, 31, 20 },
            { 23, 51, 95, 157, 200, 203, 194, 156, 113, 62, 30, 19 },
            { 23, 50, 92, 151, 200, 196, 187, 153, 111, 61, 30, 18 },
            { 25, 51, 95, 152, 196, 198, 190, 156, 115, 66, 33, 21 },
            { 26, 54, 96, 150, 192, 200, 189, 157, 115, 66, 33, 21 },
            { 30, 58, 101, 165, 203, 220, 206, 173, 128, 74, 39, 24 },
            { 29, 57, 104, 164, 205, 220, 199, 167, 120, 68, 35, 22 },
            { 19, 46, 88, 148, 196, 193, 185, 150, 101, 55, 25, 15 },
            { 21, 46, 89, 146, 198, 194, 183, 149, 106, 57, 27, 15 },
            { 19, 45, 89, 143, 194, 200, 186, 154, 103, 54, 24, 14 },
            { 17, 43, 85, 145, 189, 192, 181, 148, 95, 50, 22, 12 },
            { 16, 41, 87, 155, 205, 206, 185, 157, 99, 48, 21, 11 },
            { 14, 39, 84, 143, 205, 201, 178, 145, 100, 43, 18, 9 },
            { 12, 34, 79, 135, 196, 190, 168, 144, 90, 38, 14, 6 },
            { 24, 52, 96, 155, 201, 198, 183, 150, 107, 61, 30, 18 },
        };

        // Table U3: latitude of each region (degrees north)
        private static readonly double[] Latitude =
        {
            53.5, 51.5, 51.0, 50.8, 50.6, 51.5, 52.6, 53.4, 54.6, 55.2, 54.5,
            53.4, 52.3, 52.5, 55.9, 56.2, 57.3, 57.5, 58.0, 59.0, 60.2, 54.6
        };

        // Table U3: solar declination by month (degrees)
        private static readonly double[] Declination = { -20.7, -12.8, -1.8, 9.8, 18.8, 23.1, 21.2, 13.7, 2.9, -8.7, -18.4, -23.0 };

        // Table U5: constants k1..k9 for N, NE/NW, E/W, SE/SW, S
        private static readonly double[,] SolarK =
        {
            { 26.3, -38.5, 14.8, -16.5, 27.3, -11.9, -1.06, 0.0872, -0.191 },
            { 0.165, -3.68, 3.0, 6.38, -4.53, -0.405, -4.38, 4.89, -1.99 },
            { 1.44, -2.36, 1.07, -0.514, 1.89, -1.64, -0.542, -0.757, 0.604 },
            { -2.95, 2.89, 1.17, 5.67, -3.54, -4.28, -2.72, -0.25, 3.07 },
            { -0.66, -0.106, 2.93, 3.63, -0.374, -7.4, -2.71, -0.991, 4.59 },
        };

        /// <summary>
        /// The Table U1 region of an RdSAP region name; 0 (UK average) when it is not known.
        /// </summary>
        public static int Region(string location)
        {
            switch (location)
            {
                case "Thames valley": return 1;
                case "South East England": return 2;
                case "South England": return 3;
                case "South West England":
                case "Jersey":
                case "Guernsey": return 4;
                case "Severn valley": return 5;
                case "Midlands": return 6;
                case "West Pennines": return 7;
                case "North West England":
                case "Isle of Man": return 8;
                case "Borders": return 9;
                case "North East England": return 10;
                case "East Pennines": return 11;
                case "East Anglia": return 12;
                case "Wales": return 13;
                case "West Scotland": return 14;
                case "East Scotland": return 15;
                case "North East Scotland": return 16;
                case "Highland": return 17;
                case "Western Isles": return 18;
                case "Orkney": return 19;
                case "Shetland": return 20;
                case "Northern Ireland": return 21;
                default: return 0;
            }
        }

        public static double Temperature(int region, int month) { return ExternalTemperature[region, month - 1]; }
        public static double Wind(int region, int month) { return WindSpeed[region, month - 1]; }

        /// <summary>
        /// Appendix U3.2: solar flux (W/m2) on a surface of the given orientation (compass degrees,
        /// 0 = north) and pitch (degrees from horizontal) in a month.
        /// </summary>
        public static double SolarFlux(int region, int month, double orientation, double pitch)
        {
            double sh = HorizontalSolar[region, month - 1];
            if (pitch <= 0)
                return sh;
            double o = ((orientation % 360) + 360) % 360;
            if (o > 180) o = 360 - o; // west-facing surfaces mirror east-facing ones
            int row = (int)Math.Round(o / 45.0); // 0 N, 1 NE, 2 E, 3 SE, 4 S
            double s = Math.Sin(pitch / 2.0 * Math.PI / 180.0);
            double s2 = s * s, s3 = s2 * s;
            double a = SolarK[row, 0] * s3 + SolarK[row, 1] * s2 + SolarK[row, 2] * s;
            double b = SolarK[row, 3] * s3 + SolarK[row, 4] * s2 + SolarK[row, 5] * s;
            double c = SolarK[row, 6] * s3 + SolarK[row, 7] * s2 + SolarK[row, 8] * s + 1.0;
            double cosd = Math.Cos((Latitude[region] - Declination[month - 1]) * Math.PI / 180.0);
            return sh * (a * cosd * cosd + b * cosd + c);
        }

        /// <summary>
        /// Compass degrees of a window orientation name; unspecified (and East/West unknown)
        /// windows take East, which Appendix U treats the same as West.
        /// </summary>
        public static double Orientation(string name)
        {
            switch ((name ?? "").Replace("-", " ").Replace("_", " ").Trim().ToLower())
            {
                case "north": return 0;
                case "north east": return 45;
                case "south east": return 135;
                case "south": return 180;
                case "south west": return 225;
                case "west": return 270;
                case "north west": return 315;
                default: return 90;
            }
        }

        /// <summary>
        /// Table 6d: solar access factor for heating (light = false) or for daylight (light = true).
        /// </summary>
        public static double AccessFactor(string overshading, bool light)
        {
            string o = (overshading ?? "").ToLower();
            if (o.StartsWith("heavy")) return light ? 0.5 : 0.3;
            if (o.StartsWith("more")) return light ? 0.67 : 0.54;
            if (o.StartsWith("very little")) return 1.0;
            return light ? 0.83 : 0.77;
        }

        /// <summary>
        /// Table 4e: control type (1, 2 or 3) and temperature adjustment (C) of a control code.
        /// </summary>
        public static void Control(int code, out int type, out double adjustment)
        {
            type = 2;
            adjustment = 0;
            switch (code)
            {
                case 2101: case 2102: type = 1; adjustment = 0.6; break;
                case 2103: case 2104: case 2303: case 2304: case 2308: case 2309:
                case 2203: case 2204: case 2503: case 2504: type = 1; break;
                case 2201: case 2202: case 2301: case 2302: case 2501: case 2502: type = 1; adjustment = 0.3; break;
                case 2110: case 2112: case 2207: case 2208: case 2506: type = 3; break;
                case 2401: type = 3; adjustment = 0.7; break;
                case 2402: case 2403: type = 3; adjustment = 0.4; break;
                case 2404: type = 3; break;
                case 2601: case 2699: type = 3; adjustment = 0.3; break;
                case 2602: case 2603: case 2604: case 2605: type = 3; break;
            }
        }

        /// <summary>
        /// Table 4a/4d: responsiveness of a main heating system from its SAP table code and emitter.
        /// </summary>
        public static double Responsiveness(int sapTableCode, string emitter)
        {
            switch (sapTableCode)
            {
                case 401: return 0.0;
                case 402: case 403: return 0.2;
                case 404: case 405: case 406: return 0.4;
                case 407: case 408: return 0.6;
                case 409: return 0.8;
                case 421: case 422: return 0.0;
                case 423: case 424: return 0.25;
            }
            string e = (emitter ?? "").ToLower();
            if (e.Contains("concrete slab")) return 0.25;
            if (e.Contains("screed")) return 0.75;
            return 1.0;
        }

        /// <summary>
        /// Table 2: cylinder loss factor (kWh/litre/day) for an insulation type and thickness (mm).
        /// </summary>
        public static double CylinderLossFactor(string insulation, double thickness)
        {
            string i = (insulation ?? "").ToLower();
            if (i.Contains("factory") || i.Contains("foam"))
                return 0.005 + 0.55 / (thickness + 4.0);
            if (i.Contains("jacket"))
                return 0.005 + 1.76 / (thickness + 12.8);
            return 0.005 + 1.76 / 12.8;
        }
    }
}
