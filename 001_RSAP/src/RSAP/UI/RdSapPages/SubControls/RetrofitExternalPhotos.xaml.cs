/*
 * Hosts a photo control for external retrofit photos in the shared controls grid and turns each
 * closing of its multi-photo view into a TimeToValidate notification for whoever listens.
 */
using RSAP.RdSAP;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
 
namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
 
    public partial class RetrofitExternalPhotos : RetrofitSubControl
    {
        public event EventHandler TimeToValidate;
        PhotoControl photoControl;
 
        public RetrofitExternalPhotos(Survey_Class currentSurvey, GridLength columnWidth)
            : base(currentSurvey, columnWidth)
        {
 
 
        }
 
        protected override void InitializeDerivedComponent()
        {
 
 
            InitializeComponent();
        }
        protected override void SetupPhotoControl()
        {
            photoControl = new PhotoControl(CurrentSurvey, RetrofitStrings.PhotoNameExternalPhotos, RetrofitStrings.PhotoNameExternalPhotos);
            Grid.SetColumn(photoControl, 1);
            GrdControls.Children.Add(photoControl);
            // Linking this event is what lets closing the photo view prompt validation elsewhere.
            photoControl.MultiPhotoClosed += PhotoControl_MultiPhotoClosed;
        }
        private void PhotoControl_MultiPhotoClosed(object sender, EventArgs e)
        {
            // Raising is skipped when nobody subscribes, and the event data is null, so handlers
            // must not read it.
            TimeToValidate?.Invoke(this, null);
        }
    }
}
