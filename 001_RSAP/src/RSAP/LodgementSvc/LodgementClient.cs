/*
 * Event-based client of the lodgement service (ILodgement): MelnemexLodgeAsync raises
 * MelnemexLodgeCompleted with the service's LodgementResult. RSAP.Services.LodgementService holds
 * the app's one instance.
 */
using System;
using System.ServiceModel;
using System.ServiceModel.Channels;
using System.Threading.Tasks;

namespace RSAP.LodgementSvc
{
    public class LodgementClient : ClientBase<ILodgement>
    {
        public LodgementClient(Binding binding, EndpointAddress remoteAddress) : base(binding, remoteAddress) { }

        public event EventHandler<MelnemexLodgeCompletedEventArgs> MelnemexLodgeCompleted;

        public void MelnemexLodgeAsync(MelnemexRequestClass LodgementData) =>
            Task.Factory.FromAsync(Channel.BeginMelnemexLodge, Channel.EndMelnemexLodge, LodgementData, null).ContinueWith(t =>
                MelnemexLodgeCompleted?.Invoke(this, new MelnemexLodgeCompletedEventArgs(t.IsFaulted ? null : new object[] { t.Result }, t.Exception?.InnerException, false, null)));
    }
}
