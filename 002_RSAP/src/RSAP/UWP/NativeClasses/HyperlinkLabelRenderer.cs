/*
 * Renders a Xamarin.Forms Label on UWP as a TextBlock that holds a single hyperlink showing the
 * label's text. The link target is set only when that text parses as an absolute URI.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Platform.UWP;
using UWP_label = Windows.UI.Xaml.Controls.TextBlock;
using UWP_hyperlink = Windows.UI.Xaml.Documents.Hyperlink;
using UWP_inline = Windows.UI.Xaml.Documents.Run;

namespace RSAP.UWP.NativeClasses
{
    internal class HyperlinkLabelRenderer : LabelRenderer
    {
        protected override void OnElementChanged(ElementChangedEventArgs<Label> e)
        {
            base.OnElementChanged(e);

            if (Control != null)
            {
                // The inlines the base renderer built are removed so the text does not appear
                // twice.
                Control.Inlines.Clear();

                UWP_hyperlink hyperlink = new UWP_hyperlink();

                UWP_inline inl = new UWP_inline
                {
                    Text = Element.Text ?? string.Empty
                };
                hyperlink.Inlines.Add(inl);
                // Text that is not an absolute URI, such as "contact us", is still shown in the
                // hyperlink but gets no NavigateUri.
                if (Uri.TryCreate(Element.Text, UriKind.Absolute, out Uri uri))
                    hyperlink.NavigateUri = uri;

                Control.Inlines.Add(hyperlink);
            }
        }
    }
}
