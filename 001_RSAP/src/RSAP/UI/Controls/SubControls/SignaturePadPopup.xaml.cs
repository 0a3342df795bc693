/*
 * Adds a signature drawing area in code to the top row of the XAML grid, spanning both columns
 * above the Accept and Cancel buttons. Accept acts only when strokes exist: it renders a PNG,
 * stores it as Base64 in SignatureString, then pops the popup. Cancel clears the strokes and pops
 * without touching SignatureString, so any earlier value stays.
 */
using System;
using System.Linq;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Services;
using SignaturePad.Forms;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.Controls.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignaturePadPopup
    {
        public SignaturePadView Signature;
        public string SignatureString;

        public SignaturePadPopup()
        {
            InitializeComponent();
            // The casts throw if either resource key is missing or holds something other than a
            // Color.
            Signature = new SignaturePadView
            {
                HorizontalOptions = LayoutOptions.Fill,
                VerticalOptions = LayoutOptions.Fill,
                StrokeWidth = 3,
                StrokeColor = (Color)Application.Current.Resources["inputTextColor"],
                BackgroundColor = (Color)Application.Current.Resources["inputBackColor"]
            };
            Grid.SetRow( Signature, 0);
            Grid.SetColumn(Signature, 0);
            Grid.SetColumnSpan(Signature, 2);
            MainGrid.Children.Add(Signature);
        }
        
        private void Accept_Clicked(object sender, EventArgs e)
        {
            Device.BeginInvokeOnMainThread(() =>
            {
                // With no strokes nothing runs, and the popup stays open.
                if (Signature.Points.ToList().Any())
                    GenerateSignatureString(Signature);
            });
        }
        
        private void Cancel_Clicked(object sender, EventArgs e)
        {
            Unfocus();
            Signature.Clear();
            Close();
        }
        
        private async void Close()
        {
            await PopupNavigation.Instance.PopAsync(true);
            // This runs only after the animated pop has finished.
            SendDisappearing();
        }
        
        private async void GenerateSignatureString(SignaturePadView newSignature)
        {
            var image = await newSignature.GetImageStreamAsync(SignatureImageFormat.Png);
            var bytes = new byte[image.Length];
            // Rewinds the stream so the read starts at its first byte.
            image.Position = 0;
            image.Read(bytes, 0, (int)image.Length);
            SignatureString = Convert.ToBase64String(bytes);
            Close();
        }
    }
}
