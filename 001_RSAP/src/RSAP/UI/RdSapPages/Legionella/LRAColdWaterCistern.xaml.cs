/*
 * Creates the view model from the survey and this page, then attaches its event handlers only
 * while the page is on screen.
 */
using RSAP.Classes.ViewModels.Legionella;
using RSAP.RdSAP;
using Microsoft.AppCenter.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.Legionella
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LRAColdWaterCistern : TabbedPage
    {

        public LRAColdWaterViewModel ColdWaterViewModel { get; private set; }

        public LRAColdWaterCistern(Survey_Class currentSurvey)
        {
            InitializeComponent();

            if (ColdWaterViewModel == null)
                ColdWaterViewModel = new LRAColdWaterViewModel(currentSurvey, this);

            Analytics.TrackEvent("LegionellaColdWaterCistern");

            // This runs after InitializeComponent, so it replaces the title that the XAML markup
            // sets.
            Title = "Cold Water Storage";
        }

        protected override void OnAppearing()
        {
            // Handlers attached here are removed again in OnDisappearing each time the page is
            // hidden.
            ColdWaterViewModel.AddEventHandlers();
            base.OnAppearing();
        }

        protected override void OnDisappearing()
        {
            ColdWaterViewModel.RemoveEventHandlers();
        }


    }
}
