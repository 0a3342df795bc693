/*
 * Wraps one special feature record in a list cell and makes it the binding source for the cell's
 * six labels.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdSubSpecial : ViewCell
    {
        public RdSAP.Survey_Class.SpecialFeatureDetails Special { get; set; }

        public RdSubSpecial(RdSAP.Survey_Class.SpecialFeatureDetails special) 
        {
            InitializeComponent();

            Special = special;
            // The XAML bindings, such as Description and EnergyUsed, resolve against this object,
            // so the labels stay blank until it is set.
            this.BindingContext = Special;
        }

    }
}
