/*
 * Wraps the Telerik combo box with app-wide styling taken from application resources and sizes its
 * drop-down to the number of items it is given. Assigning ItemsSource through this class reruns
 * the height calculation, using a per-platform row multiplier that the constructor chooses.
 */
using System.Collections;
using System.Collections.Generic;
using System.Runtime.CompilerServices;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    public class RadComboBoxControl : RadComboBox
    {
        /// <summary>
        /// Height of one drop-down row as a multiple of FontSize; set only for iOS, Android and
        /// UWP, and left at 0 elsewhere, which makes every computed height 0.
        /// </summary>
        private double DropdownRowMultiplier;

        /// <summary>
        /// Hides the base property, so only assignments made through a RadComboBoxControl reference
        /// resize the drop-down.
        /// </summary>
        public new IEnumerable ItemsSource
        {
            get => base.ItemsSource;
            set
            {
                base.ItemsSource = value;
                SetDropDownHeight();
            }
        }

        public RadComboBoxControl()
        {
            Placeholder = Strings.PleaseSelect;
            DisplayMemberPath = "Description";
            Keyboard = Keyboard.Default;
            BorderThickness = new Thickness(0.5);
            CornerRadius = new Thickness(4);

            switch (Device.RuntimePlatform)
            {
                case "iOS":
                    DropdownRowMultiplier = 2.9;
                    break;
                case "Android":
                    DropdownRowMultiplier = 2.9;
                    break;
                case "UWP":
                    DropdownRowMultiplier = 2;
                    break;
            }

            // Each lookup needs its key in the application's resource dictionary when the control
            // is built.
            TextColor = (Color) Application.Current.Resources["inputTextColor"];
            PlaceholderColor = (Color) Application.Current.Resources["inputTextColor"];
            BackgroundColor = (Color) Application.Current.Resources["inputBackColor"];
            DropDownBackgroundColor = (Color) Application.Current.Resources["dropDownBackColor"];
            DropDownCornerRadius = 5;
            DropDownBorderColor = (Color) Application.Current.Resources["inputTextColor"];
            HighlightTextColor = (Color) Application.Current.Resources["inputBackColor"];
            DropDownBorderThickness = 1.5;
            DropDownButtonStyle = (Style) Application.Current.Resources["defaultRadComboboxButtonStyle"];
            ClearButtonStyle = (Style)Application.Current.Resources["defaultRadComboboxButtonStyle"];
        }

        private void SetDropDownHeight()
        {
            // Starts from 0 so a new source never adds to the previous height; a null source
            // leaves it at 0.
            DropDownHeight = 0;

            if (ItemsSource == null)
                return;

            var i = 1;

            foreach (var item in ItemsSource)
            {
                // Caps the height at six rows: with FontSize 14 on Android, three items give 3 ×
                // 14 × 2.9 = 121.8, and ten items stop at 6 × 40.6 = 243.6 because the loop
                // returns at the seventh.
                if (i > 6)
                    return;

                DropDownHeight += FontSize * DropdownRowMultiplier;
                i ++;
            }

            OnPropertyChanged(nameof(DropDownHeight));
        }

        protected override void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            base.OnPropertyChanged(propertyName);

            if (propertyName == "IsEnabled")
            {
                if (!IsEnabled)
                {
                    switch (Device.RuntimePlatform)
                    {
                        case "UWP":
                            break;
                        case "iOS":
                            break;
                        case "Android":
                            break;
                    }
                }
                else
                {
                    switch (Device.RuntimePlatform)
                    {
                        case "UWP":
                            break;
                        case "iOS":
                            break;
                        case "Android":
                            break;
                    }
                }
            }
        }
    }
}
