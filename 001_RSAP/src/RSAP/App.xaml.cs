/*
 * The application: its resources add the keys that the pages use and no theme writes; the theme is
 * applied before the first page, and the log-in page is the first page. An app link (PlanUp's
 * reply) goes to PlanUpLink.ReadReply.
 */
using System;
using RSAP.Classes;
using RSAP.UI;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class App : Application
    {
        public App()
        {
            InitializeComponent();
            // Writes the colour keys and keyed styles every page reads; Login then applies the
            // theme stored in the settings.
            MyThemes.Instance.SetTheme((int) MyThemes.MyTheme.Melnemex);
            MainPage = new Login();
        }

        protected override void OnAppLinkRequestReceived(Uri uri)
        {
            PlanUpLink.ReadReply(uri);
        }
    }
}
