/*
 * The app's IPlanUp. PlanUp is a separate app (on iOS, where the PlanUp control shows), reached
 * through its URL scheme: a call built by PlanUp.CreateCall opens "planup:<call>", and PlanUp
 * answers by opening the app's own link (scheme: the app name the call carries) with its reply
 * XML, which the App hands to ReadReply and ReadReply to PlanUp.ProcessPlanUpReply. Where PlanUp
 * is not installed the reply is UnableToConnect.
 */
using System;
using RSAP.PlanUpService;
using static RSAP.MyEnums.PlanUpEnums;
using Xamarin.Forms;

[assembly: Dependency(typeof(RSAP.Classes.PlanUpLink))]
namespace RSAP.Classes
{
    public class PlanUpLink : IPlanUp
    {
        public const string PlanUpScheme = "planup";

        public bool CheckPlanupExists() => Device.RuntimePlatform == Device.iOS;

        public void CallPlanUp(PlanUpCallType callType, OpenRequest request) => Open(PlanUp.Instance.CreateCall(callType, request));

        public void RequestPlanUpUpload(UploadRequest request) => Open(PlanUp.Instance.CreateCall(request));

        private void Open(string call)
        {
            if (!CheckPlanupExists())
            {
                PlanUp.Instance.ProcessPlanUpReply("<planup><result>" + PlanUpResponses.UnableToConnect + "</result></planup>");
                return;
            }
            Device.OpenUri(new Uri(PlanUpScheme + ":" + Uri.EscapeDataString(call)));
        }

        /// <summary>
        /// Reads PlanUp's reply from the link it opened; false when the link is not a PlanUp reply.
        /// </summary>
        public static bool ReadReply(Uri link)
        {
            string scheme = PlanUp.GetRSAPNameInPlanUp();
            if (link == null || !link.Scheme.Equals(scheme, StringComparison.OrdinalIgnoreCase))
                return false;
            PlanUp.Instance.ProcessPlanUpReply(Uri.UnescapeDataString(link.OriginalString.Substring(scheme.Length + 1).TrimStart('/')));
            return true;
        }
    }
}
