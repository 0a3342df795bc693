/*
 * Holds the codes of a retrofit assessment, nested in RetrofitEnums: the dwelling's form and
 * heritage, planning limits, survey weather, defects, ventilation and damp. The values are plain
 * numbers rather than bit flags, so a combined answer has its own member.
 */
namespace RSAP.MyEnums
{
    public class RetrofitEnums
    {
        public RetrofitEnums() { }

        public enum ActionBeforeRetrofit
        {
            Must_be_repaired = 1,
            Recommended_to_be_repaired = 2,
            Unknown_HYPHEN_Refer_to_specialist = 3
        }

        public enum BuiltForm
        {
            Mid_HYPHEN_terraced = 1,
            End_HYPHEN_terrace = 2,
            Semi_HYPHEN_detached = 3,
            Detached = 4,
            Apartment = 5,
            Duplex = 6
        }

        public enum CondensationAndMould
        {
            None = 1,
            Condensation = 2,
            Mould = 3,
            /// <summary>
            /// Condensation_and_Mould is its own code 4; Condensation | Mould is 2 | 3, which gives
            /// 3, Mould, so the pair cannot be built by combining the two.
            /// </summary>
            Condensation_and_Mould = 4
        }

        public enum ExternalDefectLocation
        {
            Main = 1,
            Garage = 2,
            Outhouse = 3
        }

        public enum HeritageType
        {
            Traditional_Build__OB__Pre_1919_or_Solid_Wall_CB_ = 1,
            Protected = 2,
            None_of_the_above = 3
        }

        public enum InformationSource
        {
            Homeowner = 1,
            Local_Planning_Officer = 2,
            Building_Control_Officer = 3,
            Other = 4,
            Historic_England = 5
        }

        public enum IssueLocation
        {
            External = 1,
            Internal = 2,
            Both = 3
        }

        public enum PlanningRestriction
        {
            /// <summary>
            /// Not_Applicable is declared first but valued 7, above all the others, so
            /// Enum.GetValues and any sort by value put it last.
            /// </summary>
            Not_Applicable = 7,
            Grade_2_Listed = 1,
            Grade_2_Star_Listed = 2,
            Grade_1_Listed = 3,
            Conservation_Area = 4,
            Tree_Preservation_Order = 5,
            Other = 6
        }

        public enum RiskPathway
        {
            A = 1,
            B = 2,
            C = 3,
            /// <summary>
            /// Unsure_Assume_B is 4, not B's 2, so a test for RiskPathway.B alone does not match
            /// it.
            /// </summary>
            Unsure_Assume_B = 4
        }

        public enum SurveyWeather
        {
            Sunny = 1,
            Fine_AndOr_Dry = 2,
            Rain = 3,
            Heavy_Rain = 4,
            Snowing = 5,
            Other = 6
        }

        public enum TypeOfDefect
        {
            Roof = 1,
            Wall = 2,
            Floor = 3,
            Ceiling = 4,
            Window = 5,
            Door = 6,
            Heating_System = 7,
            Water_Heating = 8,
            Secondary_Heating = 9,
            Ventilation_System = 10
        }

        /// <summary>
        /// Reuses TypeOfDefect's numbers and leaves out 4, 8 and 9, so a cast between the two keeps
        /// each shared name (Window is 5 in both), while casting Ceiling (4) gives an unnamed
        /// external value.
        /// </summary>
        public enum TypeOfDefectExternal
        {
            Roof = 1,
            Wall = 2,
            Floor = 3,
            Window = 5,
            Door = 6,
            Heating_System = 7,
            Ventilation_System = 10
        }

        public enum VentilationTypes
        {
            Air_Bricks = 1,
            Floor_Vents = 2,
            Windows_With_Trickle_Vents = 3,
            Isolated_Vent_Fan_In_Wet_Rooms = 4,
            Isolated_Vent_Fan_In_Kitchens = 5,
            Mechanical_Ventilation_Supply_PIV = 6,
            Mechanical_Ventilation_Extract_MEV = 7,
            Mechanical_Ventilation_Supply_And_Extract_MVHR = 8,
            Other = 9
        }

        public enum WetRoomTypes
        {
            Kitchen = 1,
            Bathroom = 2,
            Utility_Room = 3,
            WC = 4,
            Shower_Room = 5
        }

        public enum WorkingExtractionFans
        {
            Yes = 1,
            No = 2,
            No_extraction_fans = 3
        }
    }
}
