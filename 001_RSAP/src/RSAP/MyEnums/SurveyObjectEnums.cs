/*
 * Holds codes for online survey list filters, lodgement outcomes, survey choice and survey kinds,
 * nested in SurveyObjectEnums. SuccessTypes skips 3, 4, 6, 8 and 9, so casting those gives unnamed
 * values; unset fields of the other enums read as AllItems, UserPermissionBased and EPC.
 */
namespace RSAP.MyEnums
{
    public class SurveyObjectEnums
    {
        public SurveyObjectEnums()
        {
        }

        public enum OnlineListFilters
        {
            AllItems = 0,
            LodgedOnly = 1,
            UnlodgedOnly = 2
        }

        public enum SuccessTypes
        {
            Lodged = 1,
            Pending = 2,
            FeeWaived = 5,
            OnlyLandmarkFee = 7,
            OnlyLodgementFee = 10,
            Imported = 11,
            AdminOpenedUnlodged = 12,
            CopiedLodged = 13,
            AdminOpenedLodged = 14
        }

        public enum SurveyChoiceType
        {
            UserPermissionBased = 0,
            V17 = 1
        }

        public enum SurveyType
        {
            EPC = 0,
            EPR = 1,
            LRA = 2,
            RAR = 3,
            RCVSR = 4
        }
    }
}
