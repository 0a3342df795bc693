/*
 * A Grid that holds a single button; clicking it opens the stored URL with the system launcher.
 * The parameterless constructor only sets up a one-row, auto-width layout, and no button appears
 * until Url is set. The Uri constructor adds its button straight away. The button always shows
 * fixed download text, not the URL.
 */
using System;
using Xamarin.Forms;
using System.Linq;

namespace RSAP.Classes
{
    public class LinkLabel : Grid
    {
        #region Member Variables
        private string _url;
        #endregion

        #region Constructors
        public LinkLabel()
        {
            _url = "";
            HorizontalOptions = LayoutOptions.Fill;
            VerticalOptions = LayoutOptions.Fill;
            RowDefinitions = new RowDefinitionCollection
            {
                new RowDefinition
                {
                    Height = GridLength.Star
                }
            };
            ColumnDefinitions = new ColumnDefinitionCollection
            {
                new ColumnDefinition
                {
                    Width = GridLength.Auto
                }
            };
        }
        #endregion

        #region Properties
        public string Url
        {
            get
            {
                return _url;
            }
            set
            {
                _url = value;
                // All existing children are removed first, so setting Url repeatedly leaves a
                // single button.
                foreach (View view in Children.ToList())
                    Children.Remove(view);
                AddURLLabel();
            }
        }
        #endregion

        #region Constructors
        public LinkLabel(Uri uri, string labelText = null)
        {
            _url = "";
            // Only the bottom padding changes, to zero; left, right and top keep their current
            // values.
            Padding = new Thickness
            {
                Left = Padding.Left,
                Right = Padding.Right,
                Bottom = 0,
                Top = Padding.Top
            };
            VerticalOptions = LayoutOptions.Fill;
            _url = uri.ToString();
            AddURLLabel();
        }
        #endregion

        #region Event Handlers
        private void AddURLLabel()
        {
            Button urlButton = new Button
            {
                Style = (Style)Application.Current.Resources["defaultButtonStyle"],
                Margin = new Thickness { Bottom = 0, Top = 0, Left = 0, Right = 0 },
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                FontSize = 26,
                Text = "Click here to download your document"
            };
            urlButton.Clicked += Button_Clicked;
            Children.Add(urlButton);
        }
        private void Button_Clicked(object sender, EventArgs e)
        {
            // The launch is posted to the main thread, and its task is not awaited.
            Device.BeginInvokeOnMainThread(() => Xamarin.Essentials.Launcher.OpenAsync(_url));
        }
        #endregion
    }
}
