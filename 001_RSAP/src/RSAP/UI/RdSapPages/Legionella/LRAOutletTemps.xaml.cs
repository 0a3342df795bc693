/*
 * Code-behind for the tabbed outlet temperature page for one survey. The constructor loads the
 * XAML, then passes the survey and the page itself to LRAOutletTempsViewModel, records an App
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
    public partial class LRAOutletTemps : TabbedPage
    {
        public LRAOutletTempsViewModel OutletTempsViewModel { get; private set; }
        public LRAOutletTemps(RSAP.RdSAP.Survey_Class currentSurvey)
        {
            this.InitializeComponent();            
            if (OutletTempsViewModel == null) OutletTempsViewModel = new LRAOutletTempsViewModel(currentSurvey, this);
            Analytics.TrackEvent("LegionellaOutletTemps");
            // This runs after InitializeComponent, so it replaces the XAML title "Floor Details".
            Title = "Outlet Temperatures";
        }        
    }
}
