/*
 * Full-screen overlay: the two star rows centre the spinner and the message label. Callers set the
 * message through MessageText.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.Controls
{
    // Learn more about making custom code visible in the Xamarin.Forms previewer
    // by visiting https://aka.ms/xamarinforms-previewer
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class BusyIndicator : ContentView
    {
        /// <summary>
        /// Write-only. It sets the label's text directly.
        /// </summary>
        public string MessageText { set { LblMessage.Text = value; } }
        public BusyIndicator()
        {
            InitializeComponent();
        }
    }
}
