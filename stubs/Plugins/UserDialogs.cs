// Stand-in for Acr.UserDialogs: toasts and alerts go to the user through the host, which sets
// UserDialogs.Instance as each platform does; until then they are written to the console.
using System;

namespace Acr.UserDialogs
{
    public interface IUserDialogs
    {
        IDisposable Toast(string title, TimeSpan? dismissTimer = null);

        IDisposable ErrorToast(string title, string description, int timeoutMillis);

        IDisposable Alert(string message, string title = null, string okText = null);
    }

    public static class UserDialogs
    {
        public static IUserDialogs Instance { get; set; } = new ConsoleDialogs();

        private class ConsoleDialogs : IUserDialogs
        {
            public IDisposable Toast(string title, TimeSpan? dismissTimer = null) => Write("Toast: " + title);

            public IDisposable ErrorToast(string title, string description, int timeoutMillis) => Write("Error: " + title + " " + description);

            public IDisposable Alert(string message, string title = null, string okText = null) => Write("Alert: " + title + " " + message);

            private static IDisposable Write(string text)
            {
                Console.WriteLine(text.Trim());
                return new Closed();
            }

            private class Closed : IDisposable
            {
                public void Dispose()
                {
                }
            }
        }
    }
}
