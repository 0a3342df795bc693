// Stand-in for the Xamarin.Forms platform (what Forms.Init does on a device), so that Application,
// pages and bindings work off-device: Device.PlatformServices, Device.Info, the system resources,
// and the answers to DisplayAlert / DisplayActionSheet and the Acr dialogs, which reach the user
// through the hooks below (by default written to the console and answered with the default);
// the file a page picks is the path the user gives (the platform's IFilePicker, and Xamarin.Essentials'
// FilePicker), an e-mail the app composes is shown, and an exception the app leaves unhandled goes
// to the UWP head's ExceptionHandler, as the head's App subscribes it.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading.Tasks;
using Acr.UserDialogs;
using RSAP.Classes;
using Xamarin.Forms;
using Xamarin.Forms.Internals;

namespace FormsHost
{
    public static class Platform
    {
        private static readonly object Subscriber = new object();
        private static readonly PropertyInfo IsPlatformEnabled = typeof(VisualElement).GetProperty("IsPlatformEnabled", BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic);
        private static readonly HashSet<Element> Shown = new HashSet<Element>();
        private static bool _initialized;
        // The UWP head's assembly is loaded before anything, as on a device, so that DependencyService's
        // scan of GetAssemblies() finds its [assembly: Dependency] platform services.
        private static readonly Assembly Head = Assembly.Load("RSAP.UWP");
        private static readonly MethodInfo HeadExceptionHandler = Head.GetType("RSAP.UWP.NativeClasses.ExceptionHandler", true).GetMethod("App_UnhandledException");

        /// <summary>Answers DisplayAlert: true for the accept button, false for cancel.</summary>
        public static Func<AlertArguments, bool> AnswerAlert { get; set; } = args =>
        {
            Console.WriteLine($"[{args.Title}] {args.Message} ({args.Accept}/{args.Cancel}) -> {args.Cancel}");
            return false;
        };

        /// <summary>Answers DisplayActionSheet with the text of the chosen button.</summary>
        public static Func<ActionSheetArguments, string> AnswerActionSheet { get; set; } = args =>
        {
            var answer = args.Cancel ?? args.Buttons?.FirstOrDefault();
            Console.WriteLine($"[{args.Title}] {string.Join(" | ", args.Buttons ?? Enumerable.Empty<string>())} -> {answer}");
            return answer;
        };

        /// <summary>Shows a toast or an alert that needs no answer.</summary>
        public static Action<string> Notify { get; set; } = Console.WriteLine;

        /// <summary>Asks the user for the path of the file to pick; null or empty cancels.</summary>
        public static Func<string> AskFilePath { get; set; } = () =>
        {
            Console.Write("File to pick (path, empty to cancel): ");
            return Console.ReadLine();
        };

        public static void Init()
        {
            if (_initialized)
                return;
            _initialized = true;

            Windows.System.Launcher.Host = uri =>
            {
                Notify("Open " + uri.GetComponents(UriComponents.AbsoluteUri & ~UriComponents.UserInfo, UriFormat.UriEscaped));
                return true;
            };
            Device.PlatformServices = new PlatformServices();
            Device.Info = new HostDeviceInfo();
            Device.SetIdiom(TargetIdiom.Desktop);
            DependencyService.Register<ISystemResourcesProvider, SystemResourcesProvider>();

            MessagingCenter.Subscribe<Page, AlertArguments>(Subscriber, Page.AlertSignalName, (page, args) => args.SetResult(AnswerAlert(args)));
            MessagingCenter.Subscribe<Page, ActionSheetArguments>(Subscriber, Page.ActionSheetSignalName, (page, args) => args.SetResult(AnswerActionSheet(args)));
            UserDialogs.Instance = new HostDialogs();
            DependencyService.RegisterSingleton<IFilePicker>(new HostFilePicker());
            Xamarin.Essentials.FilePicker.Host = async () => await new HostFilePicker().PickAsync() is PickedFile file ? new Xamarin.Essentials.FileResult(file.FullPath) : null;
            Xamarin.Essentials.Email.Host = message => Notify("E-mail: " + message.Subject + Environment.NewLine + message.Body?.Trim()
                + string.Concat(message.Attachments.Select(attachment => Environment.NewLine + "Attached: " + attachment.FullPath)));
        }

        /// <summary>
        /// Hands an exception the app left unhandled to the UWP head's handler, as the head's App
        /// subscribes it to Application.UnhandledException; true when the handler handled it.
        /// </summary>
        public static bool Unhandled(Exception exception)
        {
            var args = new Windows.UI.Xaml.UnhandledExceptionEventArgs(exception);
            HeadExceptionHandler.Invoke(null, new object[] { Application.Current, args });
            return args.Handled;
        }

        /// <summary>
        /// Puts an element (the application, a page, a popup) on the screen as a renderer would: its
        /// pages, and those added under it later, count as shown, so that their alerts are sent.
        /// </summary>
        public static void Show(Element element)
        {
            if (!Shown.Add(element))
                return;
            Enable(element);
            element.DescendantAdded += (sender, e) => Enable(e.Element);
        }

        private static void Enable(Element element)
        {
            if (element is Page page)
                IsPlatformEnabled.SetValue(page, true);
            foreach (var child in ((IElementController)element).LogicalChildren)
                Enable(child);
        }

        private class HostDeviceInfo : DeviceInfo
        {
            public override Size PixelScreenSize => new Size(1280, 800);
            public override Size ScaledScreenSize => PixelScreenSize;
            public override double ScalingFactor => 1;
        }

        private class SystemResourcesProvider : ISystemResourcesProvider
        {
            public IResourceDictionary GetSystemResources() => new ResourceDictionary();
        }

        private class HostFilePicker : IFilePicker
        {
            public Task<PickedFile> PickAsync()
            {
                var path = AskFilePath()?.Trim();
                if (string.IsNullOrEmpty(path))
                    return Task.FromResult<PickedFile>(null);
                if (!File.Exists(path))
                {
                    Notify("No such file: " + path);
                    return Task.FromResult<PickedFile>(null);
                }
                path = Path.GetFullPath(path);
                return Task.FromResult(new PickedFile(path, Path.GetFileName(path), () => Task.FromResult<Stream>(File.OpenRead(path))));
            }
        }

        private class HostDialogs : IUserDialogs
        {
            public IDisposable Toast(string title, TimeSpan? dismissTimer = null) => Show(title);
            public IDisposable ErrorToast(string title, string description, int timeoutMillis) => Show((title + " " + description).Trim());
            public IDisposable Alert(string message, string title = null, string okText = null) => Show(string.IsNullOrEmpty(title) ? message : title + ": " + message);

            private static IDisposable Show(string text)
            {
                Notify(text);
                return new Shown();
            }

            private class Shown : IDisposable
            {
                public void Dispose()
                {
                }
            }
        }
    }
}
