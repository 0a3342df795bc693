/*
 * Checks whether PlanUp exists, opens it for a given call type, and requests uploads.
 */
using RSAP.MyEnums;
using RSAP.PlanUpService;

namespace RSAP.Classes
{
    public interface IPlanUp
    {
        bool CheckPlanupExists();
        void CallPlanUp(PlanUpEnums.PlanUpCallType callType, OpenRequest request);
        void RequestPlanUpUpload(UploadRequest request);
    }
}
