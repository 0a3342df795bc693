/*
 * Codes the survey-to-SAP conversion compares survey values with: property type, flat corridor,
 * glazed area, window location and type, and the building part (main building or extension).
 * The numbers are those the survey stores.
 */
namespace RSAP.Calculation
{
    public static class SAPCalc
    {
        public enum TypeOfProperty { House = 1, Bungalow = 2, Flat = 3, Maisonette = 4, ParkHome = 5 }

        public enum HeatLossCorridor { NoCorridor = 1, HeatedCorridor = 2, UnheatedCorridor = 3, UnheatedPartiallyInsulatedCorridor = 4 }

        public enum GlazedArea { normal = 1, more = 2, less = 3 }

        public enum WindowsLocation { MainDwelling = 0, Extension1 = 1, Extension2 = 2, Extension3 = 3, Extension4 = 4 }

        public enum WindowType1 { Window = 0, RoofLight = 1 }

        public class Extensions
        {
            public enum ExtensionType { Main = 0, Extension1 = 1, Extension2 = 2, Extension3 = 3, Extension4 = 4 }
        }
    }
}
