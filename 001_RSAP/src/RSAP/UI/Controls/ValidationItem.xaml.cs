/*
 * Shows a header text beside a dwelling icon on a coloured box, and assigning the validation flag
 * picks the icon and box colour to match.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.Controls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ValidationItem : ContentView
    {
        private MenuItem.ValidationFlag _myValidatoinFlag;
        public string MyHeaderLabel
        {
            get => LblHeader.Text;
            set => LblHeader.Text = value;
        }

        public ImageSource MyValidationImage
        {
            set => ImgValidation.Source = value;
        }

        public MenuItem.ValidationFlag MyValidationFlag
        {
            get => _myValidatoinFlag;
            set
            {
                // The flag is stored first, so the getter returns the new value even for cases the
                // switch does not handle.
                _myValidatoinFlag = value;
                switch (_myValidatoinFlag)
                {
                    case MenuItem.ValidationFlag.Red:
                        MyValidationImage = "Images/Dwelling_Red_Small.png";
                        break;
                    case MenuItem.ValidationFlag.Amber:
                        MyValidationImage = "Images/Dwelling_Orange_Small.png";
                        // The colour is read from application resources at assignment time, so the
                        // key must exist there once the app is running.
                        BoxBackground.BackgroundColor = (Color)Application.Current.Resources["validationBackground_Amber"];
                        break;
                    case MenuItem.ValidationFlag.Green:
                        MyValidationImage = "Images/Dwelling_Green_Small.png";
                        BoxBackground.BackgroundColor = (Color)Application.Current.Resources["validationBackground_Green"];
                        break;
                }
            }
        }

        public ValidationItem()
        {
            // This must run before any setter is used, because the setters touch the named
            // elements it creates.
            InitializeComponent();
        }
    }
}
