/*
 * Code-behind for a page whose header bars and image grid come entirely from its compiled XAML
 * markup.
 */
using RSAP.RdSAP;
using RSAP.UI.Controls.SubControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ImagesDragDropItems : ContentPage
    {
        public ImagesDragDropItems(Survey_Class currentSurvey)
        {
            // Builds the XAML-declared layout.
            InitializeComponent();
        }
    }
}
