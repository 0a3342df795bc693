// Stand-in for Xamarin.Essentials, whose platform calls throw off-device: only the members the app
// calls, each handed to the host as Device.OpenUri is. A link opens through Device.OpenUri; an
// e-mail goes to Email.Host and a file pick to FilePicker.Host (set by the host; no host: nothing is
// sent, nothing is picked); the clipboard is kept in memory; the cache folder is "Cache" in the
// app's data folder (PCLStorage's local storage).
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
        public static string CacheDirectory => Directory.CreateDirectory(Path.Combine(PCLStorage.FileSystem.Current.LocalStorage.Path, "Cache")).FullName;
    }

    public static class DeviceInfo
    {
        public static Version Version => Environment.OSVersion.Version;
    }

    public class Location
    {
    }
}
