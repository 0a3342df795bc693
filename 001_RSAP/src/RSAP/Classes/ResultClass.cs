/*
 * Shows a failed operation's error to the user as an alert on a given page.
 */
using Xamarin.Forms;

namespace RSAP.Classes
{
    public class ResultClass
    {
        public bool Success;
        public ErrorMessageClass ErrorMessage;

        /// <summary>
        /// Shows an alert only for a page that isn't null, an unsuccessful result and an existing
        /// message. The alert is raised on the main thread, where Xamarin.Forms UI calls must run.
        /// </summary>
        public void Handle(Page myPage)
        {
            if (myPage == null) return;
            if (Success) return;
            if (ErrorMessage == null) return;

            Device.BeginInvokeOnMainThread(() =>
            {
                myPage.DisplayAlert(ErrorMessage.Title, ErrorMessage.Message, "OK");
            });
        }
    }
    public class ErrorMessageClass
    {
        public string Title;
        public string Message;
    }
}
