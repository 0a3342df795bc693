/*
 * Codes for glazing, glazing gap, window type, area, data source and location on the building.
 */
namespace RSAP.MyEnums
{
    public class WindowsEnums
    {
        public enum GlazedType
        {
            Double_glazing_installed_before_2002 = 1,
            Double_glazing_installed_during_or_after_2002 = 2,
            Double_Glazed_UnknownDate = 3,
            Secondary_glazing = 4,
            Triple_glazing = 6,
            Single_glazing  = 5,
            Double_known_data = 7,
            Triple_known_data = 8,
            /// <summary>
            /// These aliases share values with earlier members, so a stored 7 cannot tell
            /// SingleWithTimber from Double_known_data, and converting it back to a name may give
            /// either.
            /// </summary>
            SingleWithTimber = Double_known_data,
            SingleWithMetal = Triple_known_data,
            TwoPanesWiderAirGap = Double_glazing_installed_before_2002,
            SecondarySealWindowUnit = Double_Glazed_UnknownDate,
        }
        public enum GlazingGap {NotApplicable = 0 , _6mm = 1 , _12mm = 2 , _16mm =3}
        public enum WindowType { Window = 0, Roof_Window= 1, PivotalWindow = 2 }
        /// <summary>
        /// Values do not rise with area: Less_Than_Typical is 3 and Much_More_Than_Typical is 4, so
        /// compare by member, not with &lt; or &gt;.
        /// </summary>
        public enum WindowsArea { Normal = 1, More_Than_Typical = 2, Less_Than_Typical = 3, Much_More_Than_Typical = 4, Much_Less_Than_Typical = 5 }
        public enum WindowsDataSource { Manu = 1, BFRC =2}
        public enum WindowDataSource { Manu = 1, BFRC = 2 }
        public enum WindowsLocation { Main_Building = 0, Extension1 = 1, Extension2 = 2, Extension3 = 3, Extension4 = 4 }
    }
}
