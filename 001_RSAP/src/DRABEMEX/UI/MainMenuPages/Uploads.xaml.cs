/*
 * A Xamarin.Forms page whose layout comes from compiled XAML, built when the page is constructed.
 */
using System.Runtime.ExceptionServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Xml.Serialization;
using Newtonsoft.Json;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RSAP.UI.Controls;
using Acr.UserDialogs;
using RSAP.Classes;
using System.Net.Http;
using Rg.Plugins.Popup.Extensions;
using Plugin.Connectivity;
using Xamarin.Essentials;
using Microsoft.AppCenter.Analytics;



namespace RSAP.UI.MainMenuPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Uploads : ContentPage
    {
        public Uploads()
        {
            // Named XAML elements stay null until this call creates them, so it must run first.
            InitializeComponent();
        }
    }
}
