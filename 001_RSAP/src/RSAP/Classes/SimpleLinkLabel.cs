/*
 * Label that shows a link's text, falling back to the URI itself when no text is given, and opens
 * the URI through the system launcher when tapped.
 */
using System;
using Xamarin.Forms;
using Xamarin.Essentials;

namespace RSAP.Classes
{
    public class SimpleLinkLabel : Label
    {
        public SimpleLinkLabel(Uri uri, string labelText = null)
        {
            Text = labelText ?? uri.ToString();

            TextColor = Color.Cyan;

            this.GestureRecognizers.Add(new TapGestureRecognizer
            {
                Command = new Command(() => Launcher.OpenAsync(uri))
            });
        }
    }
}
