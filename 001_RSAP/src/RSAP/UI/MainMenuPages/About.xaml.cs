/*
 * Sets up the About page when it is constructed: binds a new view model, logs an "About" analytics
 * event, then recolors a label.
 */
using Microsoft.AppCenter.Analytics;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.MainMenuPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class About : ContentPage
    {
        public About()
        {
            InitializeComponent();

            var about = new AboutViewModel();
            BindingContext = about;
            Analytics.TrackEvent("About");

            // This must follow InitializeComponent, which assigns the XAML-named label field.
            lblMelnemex.TextColor = Color.DodgerBlue;
        }
    }
}
