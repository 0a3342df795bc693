/*
 * Code-behind that builds the waiting page from compiled XAML and lets callers replace the busy
 * indicator's message.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.MainMenuPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoadingPage : ContentPage
    {
        public LoadingPage()
        {
            InitializeComponent();
        }

        public void SetMessage(string myMessage)
        {
            // Overwrites the markup's default "Loading..." text until called again.
            myBusyIndicator.MessageText = myMessage;
        }
    }
}
