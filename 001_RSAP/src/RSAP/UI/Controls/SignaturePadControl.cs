/*
 * Shows a handwritten signature, stored as base64 text, as the image of a tappable button. A tap
 * opens one reused drawing popup. When that popup disappears, its string is copied here, decoded
 * into the image and announced through Updated. The constructor only displays its signature
 * argument and does not store it, so GetStringFromSignature returns an empty string until the
 * popup has closed once.
 */
using RSAP.UI.Controls.SubControls;
using Rg.Plugins.Popup.Services;
using System;
using System.IO;
using Xamarin.Forms;

namespace RSAP.UI.Controls
{
    public class SignaturePadControl : ImageButton
    {

        ImageSource SignatureImage;
        public event EventHandler Updated;
        string SignatureString = "";
        SignaturePadPopup SignaturePopup = new SignaturePadPopup();
        
        public SignaturePadControl(string signature)
        {
            BackgroundColor = Color.Transparent;
            BorderColor = (Color)Application.Current.Resources["dropDownBackColor"];
            BorderWidth = 1;
            Aspect = Aspect.AspectFit;
            Clicked += SignaturePadControl_Clicked;
            LoadSignatureFromString(signature);
        }

        private async void SignaturePadControl_Clicked(object sender, EventArgs e)
        {
            // The same popup instance is reused, so removing the handler before adding it keeps it
            // attached once across repeated taps.
            SignaturePopup.Disappearing -= SignaturePopup_Disappearing;
            SignaturePopup.Disappearing += SignaturePopup_Disappearing;
            await PopupNavigation.Instance.PushAsync(SignaturePopup, true);
        }

        private void SignaturePopup_Disappearing(object sender, EventArgs e)
        {
            if (sender is SignaturePadPopup)
            {
                var popup = sender as SignaturePadPopup;

                SignatureString = popup.SignatureString;
                LoadSignatureFromString(SignatureString);
                // This fires on every close, even when the signature is unchanged.
                Updated?.Invoke(this, null);
            }
        }

        public void LoadSignatureFromString(string imageString)
        {
            try
            {
                // With null or empty text, the current image is kept.
                if (!string.IsNullOrEmpty(imageString))
                {
                    // Decoding and assigning Source run later on the main thread.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        var imageAsBytes = Convert.FromBase64String(imageString);
                        Stream stream = new MemoryStream(imageAsBytes);
                        SignatureImage = ImageSource.FromStream(() => stream);
                        Source = SignatureImage;
                    });
                }
            }
            catch(Exception)
            {
            }
        }

        public string GetStringFromSignature()
        {
            return SignatureString;
        }
    }
}
