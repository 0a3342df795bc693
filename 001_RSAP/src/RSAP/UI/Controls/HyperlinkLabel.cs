/*
 * Label subtype that adds no behaviour, so it shows exactly like Label.
 */
using Xamarin.Forms;
namespace RSAP.UI.Controls
{
    public class HyperlinkLabel:Label
    {
        public HyperlinkLabel()
        {
        }
    }
}
