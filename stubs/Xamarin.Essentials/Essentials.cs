// Stand-in for Xamarin.Essentials, whose platform calls throw off-device: only the members the app
// calls, each handed to the host as Device.OpenUri is. A link opens through Device.OpenUri; an
// e-mail goes to Email.Host and a file pick to FilePicker.Host (set by the host; no host: nothing is
// sent, nothing is picked); the clipboard and the preferences are kept in memory; the cache folder
// is "Cache" in the app's data folder (RSAP_DATA_DIR, else "RSAP" under the local application data
// folder, as PCLStorage's); the network is the Internet, as Plugin.Connectivity's is connected.
using System;
using System.Collections.Generic;
using System.IO;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Xamarin.Essentials
{
    public static class Launcher
    {
        public static Task OpenAsync(string uri) => OpenAsync(new Uri(uri));

        public static Task OpenAsync(Uri uri)
        {
            Device.OpenUri(uri);
            return Task.CompletedTask;
        }
    }

    public class OpenFileRequest
    {
    }

    public enum EmailBodyFormat { PlainText, Html }

    public class EmailAttachment
    {
        public EmailAttachment(string fullPath) => FullPath = fullPath;

        public string FullPath { get; }
    }

    public class EmailMessage
    {
        public string Subject { get; set; }
        public string Body { get; set; }
        public EmailBodyFormat BodyFormat { get; set; }
        public List<EmailAttachment> Attachments { get; set; } = new List<EmailAttachment>();
    }

    public static class Email
    {
        /// <summary>Composes the message for the user to send.</summary>
        public static Action<EmailMessage> Host { get; set; }

        public static Task ComposeAsync(EmailMessage message)
        {
            Host?.Invoke(message);
            return Task.CompletedTask;
        }
    }

    public static class Clipboard
    {
        private static string _text;

        public static Task SetTextAsync(string text)
        {
            _text = text;
            return Task.CompletedTask;
        }
    }

    public class FileResult
    {
        public FileResult(string fullPath)
        {
            FullPath = fullPath;
            FileName = Path.GetFileName(fullPath);
        }

        public string FileName { get; }
        public string FullPath { get; }

        public Task<Stream> OpenReadAsync() => Task.FromResult<Stream>(File.OpenRead(FullPath));
    }

    public static class FilePicker
    {
        /// <summary>Picks a file: the picked file, or null when the user cancels.</summary>
        public static Func<Task<FileResult>> Host { get; set; }

        public static Task<FileResult> PickAsync() => Host?.Invoke() ?? Task.FromResult<FileResult>(null);
    }

    public static class FileSystem
    {
        public static string CacheDirectory
        {
            get
            {
                var data = Environment.GetEnvironmentVariable("RSAP_DATA_DIR");
                if (string.IsNullOrEmpty(data))
                    data = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData, Environment.SpecialFolderOption.Create), "RSAP");
                return Directory.CreateDirectory(Path.Combine(data, "Cache")).FullName;
            }
        }
    }

    public static class DeviceInfo
    {
        public static Version Version => Environment.OSVersion.Version;
    }

    public class Location
    {
    }

    public enum NetworkAccess { Unknown, None, Local, ConstrainedInternet, Internet }

    public static class Connectivity
    {
        public static NetworkAccess NetworkAccess => NetworkAccess.Internet;
    }

    public static class Preferences
    {
        private static readonly Dictionary<string, string> Values = new Dictionary<string, string>();

        public static string Get(string key, string defaultValue) => Values.TryGetValue(key, out var value) ? value : defaultValue;

        public static void Set(string key, string value) => Values[key] = value;
    }

    public static class MainThread
    {
        public static void BeginInvokeOnMainThread(Action action) => Device.BeginInvokeOnMainThread(action);
    }
}
