/*
 * Shows an unhandled UWP app exception's message in a dialog and marks it handled, so the app
 * keeps running instead of closing.
 */
using System.Runtime;
using Windows.UI.Popups;
using Windows.UI.Xaml;

namespace RSAP.UWP.NativeClasses
{
    internal class ExceptionHandler
    {
        public static void App_UnhandledException(object sender, UnhandledExceptionEventArgs e)
        {
           var dialog = new MessageDialog(e.Message, "An Error Occured").ShowAsync();
            e.Handled = true;
        }
    }
}
