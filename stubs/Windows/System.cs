// Stand-in for Windows.System.Launcher (hands the URI to the host, Launcher.Host, which says
// whether it opened it; no host: nothing opens it), Windows.UI.Popups.MessageDialog (printed to
// the console), Windows.UI.Xaml.UnhandledExceptionEventArgs, and the AsTask of the Windows runtime
// async operations, which this stand-in returns as Tasks already.
using System;
using System.Threading.Tasks;

namespace Windows.System
{
    public static class Launcher
    {
        public static Func<Uri, bool> Host { get; set; }

        public static Task<bool> LaunchUriAsync(Uri uri) => Task.FromResult(Host?.Invoke(uri) ?? false);
    }
}

namespace Windows.UI.Popups
{
    public sealed class MessageDialog
    {
        public MessageDialog(string content) : this(content, null)
        {
        }

        public MessageDialog(string content, string title)
        {
            Content = content;
            Title = title;
        }

        public string Content { get; set; }
        public string Title { get; set; }

        public Task ShowAsync()
        {
            Console.WriteLine($"[{Title}] {Content}");
            return Task.CompletedTask;
        }
    }
}

namespace Windows.UI.Xaml
{
    public sealed class UnhandledExceptionEventArgs : EventArgs
    {
        public UnhandledExceptionEventArgs(Exception exception) => Exception = exception;

        public Exception Exception { get; }
        public string Message => Exception.Message;
        public bool Handled { get; set; }
    }
}

namespace System
{
    public static class WindowsRuntimeSystemExtensions
    {
        public static Task<TResult> AsTask<TResult>(this Task<TResult> source) => source;
    }
}
