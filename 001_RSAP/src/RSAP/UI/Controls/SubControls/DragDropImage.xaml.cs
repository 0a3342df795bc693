/*
 * Empty content view that only holds an ImageType string for callers to set and read.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.Controls.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DragDropImage : ContentView
    {
        public string ImageType { get; set; }

        public DragDropImage()
        {
            InitializeComponent();
        }
    }
}
