/*
 * Survey sub-control that builds its layout from XAML and appends a photo control for the current
 * survey, named with the historical-significance photo string, to its stack layout.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class HSNotes : RetrofitSubControl
    {
        public PhotoControl photoControl;

        public HSNotes(RdSAP.Survey_Class currentSurvey, GridLength columnWidth) : base(currentSurvey, columnWidth) { }

        protected override void InitializeDerivedComponent()
        {
            // Creates the XAML-declared elements, including StkLayout, which SetupPhotoControl
            // adds to.
            InitializeComponent();
        }

        protected override void SetupPhotoControl()
        {
            // The same photo-name string is passed for both name arguments.
            photoControl = new PhotoControl(CurrentSurvey, RetrofitStrings.PhotoNameHistoricalSignificance, RetrofitStrings.PhotoNameHistoricalSignificance);
            StkLayout.Children.Add(photoControl);
        }
    }
}
