/*
 * Turns exceptions or plain messages into error titles and texts. The title always names the
 * calling member. The texts are either returned as an ErrorMessageClass or shown straight away as
 * an alert on a page's main thread.
 */
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;

namespace RSAP.Classes
{
    internal static class ErrorHandling
    {
        /// <summary>
        /// The compiler fills in name with the calling member, so a call from DeleteFile gives the
        /// title "Error - DeleteFile".
        /// </summary>
        public static ErrorMessageClass Handle(Exception myException, [CallerMemberName] string name = null)
        {
            ErrorMessageClass newError = new ErrorMessageClass();
            newError.Title = "Error - " + name;
            newError.Message = myException.Message;
            // The stack trace is added on a new line only when it exists. An exception that was
            // created but never thrown has none.
            newError.Message += myException.StackTrace != null ? Environment.NewLine + myException.StackTrace.ToString() : "";
            return newError;
        }

        public static void DisplayError(Exception myException, Page displayPage, [CallerMemberName] string name = null)
        {
            ErrorMessageClass newError = new ErrorMessageClass();
            newError.Title = "Error - " + name;
            newError.Message = myException.Message;
            newError.Message += myException.StackTrace != null ? Environment.NewLine + myException.StackTrace.ToString() : "";

            Device.BeginInvokeOnMainThread(() =>
            {
                displayPage.DisplayAlert(newError.Title, newError.Message, "OK");
            });
        }

        /// <summary>
        /// This overload adds no stack trace because there is no exception.
        /// </summary>
        public static void DisplayError(string errorMessage, Page displayPage, [CallerMemberName] string name = null)
        {
            ErrorMessageClass newError = new ErrorMessageClass();
            newError.Title = "Error - " + name;
            newError.Message = errorMessage;
            Device.BeginInvokeOnMainThread(() =>
            {
                displayPage.DisplayAlert(newError.Title, newError.Message, "OK");
            });
        }
    }
}
