/*
 * Prints the content of a Xamarin.Forms WebView.
 */
using Xamarin.Forms;

namespace RSAP.Classes
{
    public interface IPrintService
    {
        void Print(WebView viewToPrint);
    }
}
