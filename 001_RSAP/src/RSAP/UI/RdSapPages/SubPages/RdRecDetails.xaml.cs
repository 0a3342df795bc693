/*
 * Builds a details page that logs an App Center analytics event, copies the passed details into
 * its own fresh PageViewModel, then binds the page to that model.
 */
using RSAP.Classes;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdRecDetails : ContentPage
	{
        PageViewModel MyViewModel = new PageViewModel();
        public RdRecDetails (RecDetailsViewModel myDetails)
		{
			InitializeComponent ();
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("RdRecDetails");
            // The model is filled before it becomes the BindingContext, so the bindings first read
            // populated values.
            MyViewModel.SetupModel(myDetails);
            BindingContext = MyViewModel;
        }

        
    }
}
