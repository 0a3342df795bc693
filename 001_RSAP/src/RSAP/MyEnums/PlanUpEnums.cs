/*
 * Holds the request kinds and reply codes of PlanUp calls, nested in PlanUpEnums. Both start at 0,
 * so a field left unset reads as New and as OK respectively.
 */
namespace RSAP.MyEnums
{
    public class PlanUpEnums
    {
        public PlanUpEnums() { }

        public enum PlanUpCallType
        {
            New = 0,
            Open = 1,
            Upload = 2,
            EditUploaded = 3 
        }

        public enum PlanUpResponses
        {
            OK = 0,
            Cancelled = 1,
            InvalidAddress = 2,
            InvalidPostcode = 3,
            InvalidAppName = 4,
            NoPropertyID = 5,
            InvalidGreenDeal = 6,
            AnotherPlanIsOpen = 7,
            Uploaded = 8,
            Failed = 9,
            IDNotFound = 10,
            CancelledByUser = 11,
            UnableToConnect = 12,
            FailedAnotherPlanIsOpen = 13
        }
    }
}
