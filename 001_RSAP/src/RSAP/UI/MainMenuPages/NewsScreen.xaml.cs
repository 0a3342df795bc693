using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.MainMenuPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class NewsScreen : ContentPage
    {
        /// <summary>
        /// Disables the tapped effect/ select item
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            //diable select effect
            var item = sender as ListView;
            item.SelectedItem = null;
        }

        NewsScreenData myData = new NewsScreenData();
        
        public NewsScreen()
        {
            InitializeComponent();
            myData.GetDataCommand.Execute(null);
            BindingContext = myData;
        }
    }
}
