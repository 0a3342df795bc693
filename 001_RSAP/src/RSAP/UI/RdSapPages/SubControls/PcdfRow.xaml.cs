using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PcdfRow : ContentView
    {
        /// <summary>
        /// Create a new row
        /// </summary>
        /// <param name="label">Label of the row</param>
        /// <param name="value">Value of the field</param>
        public PcdfRow(string label, string value)
        {
            InitializeComponent();
            TxtLabel.Text = label;
            TxtValue.Text = value;
        }
    }
}
