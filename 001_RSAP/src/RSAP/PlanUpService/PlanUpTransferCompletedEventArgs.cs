/*
 * Raised by PlanUp.ProcessPlanUpReply with the reply it read: the result, the ids and, for an OK
 * reply, the plan's data.
 */
using System;

namespace RSAP.PlanUpService
{
    public class PlanUpTransferCompletedEventArgs : EventArgs
    {
        public PlanUpTransferCompletedEventArgs(OpenResult openResultData)
        {
            OpenResultData = openResultData;
        }

        public OpenResult OpenResultData { get; }
    }
}
