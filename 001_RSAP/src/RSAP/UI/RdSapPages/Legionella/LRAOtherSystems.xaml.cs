/*
 * Code-behind for the tabbed page of other water systems for one survey. The constructor loads the
 * XAML, then passes the survey and the page itself to LRAOtherSystemsViewModel, records an App
 * Center usage event and sets the title.
 */
using Microsoft.AppCenter.Analytics;
using RSAP.Classes.ViewModels;
using RSAP.Classes.ViewModels.Legionella;
using RSAP.RdSAP;
using Rg.Plugins.Popup.Services;
using Telerik.XamarinForms.Input;
using Xamarin.Forms.Xaml;
using Xamarin.Forms;

namespace RSAP.UI.RdSapPages.Legionella
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LRAOtherSystems : TabbedPage
    {
        public LRAOtherSystemsViewModel OtherSystemsViewModel { get; private set; }
        public LRAOtherSystems(RSAP.RdSAP.Survey_Class currentSurvey)
        {
            this.InitializeComponent();
            if (OtherSystemsViewModel == null) OtherSystemsViewModel = new LRAOtherSystemsViewModel(currentSurvey, this);
            Analytics.TrackEvent("LegionellaOtherSystems");
            // This runs after InitializeComponent, so it replaces the Title set in the XAML.
            Title = "Other Systems";
        }
    }
}
