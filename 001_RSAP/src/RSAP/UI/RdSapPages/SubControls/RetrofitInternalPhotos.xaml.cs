/*
 * Builds the internal-photos retrofit sub control. A photo control for the current survey is
 * placed in column 1 of the inherited grid. Each close of its multi-photo view raises
 * TimeToValidate to subscribers.
 */
using RSAP.UI.RdSapPages.SubControls;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RetrofitInternalPhotos : RetrofitSubControl
    {
        private PhotoControl photoControl;
        public event EventHandler TimeToValidate;

        public RetrofitInternalPhotos(RdSAP.Survey_Class currentSurvey, GridLength columnWidth)
            : base(currentSurvey, columnWidth)
        {
        }

        protected override void InitializeDerivedComponent()
        {
            this.InitializeComponent();
        }

        protected override void SetupPhotoControl() {
            photoControl = new PhotoControl
              (CurrentSurvey, RetrofitStrings.PhotoNameInternalPhotos, RetrofitStrings.PhotoNameInternalPhotos);
            Grid.SetColumn(photoControl, 1);
            GrdControls.Children.Add(photoControl);
            // This subscription is the only link between the photo control and TimeToValidate, and
            // it is never detached.
            photoControl.MultiPhotoClosed += PhotoControl_MultiPhotoClosed;
        }

        void PhotoControl_MultiPhotoClosed(object sender, EventArgs e)
        {
            // The event args are null rather than EventArgs.Empty, and nothing happens when there
            // are no subscribers.
            TimeToValidate?.Invoke(this, null);
        }
    }
}
