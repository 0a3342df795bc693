// Stand-in for Windows.UI.Notifications (the toast notifier) and Windows.Data.Xml.Dom.XmlDocument:
// the app's schedule of toasts is kept in memory (GetScheduledToastNotifications lists it) and each
// toast added is printed to the console (its text lines) where Windows would show it.
using System;
using System.Collections.Generic;
using System.Linq;
using Windows.Data.Xml.Dom;

namespace Windows.Data.Xml.Dom
{
    public class XmlDocument : global::System.Xml.XmlDocument { }
}

namespace Windows.UI.Notifications
{
    public static class ToastNotificationManager
    {
        public static ToastNotifier CreateToastNotifier() => new ToastNotifier();
    }

    public sealed class ToastNotification
    {
        public ToastNotification(XmlDocument content) => Content = content;

        public XmlDocument Content { get; }
        public DateTimeOffset? ExpirationTime { get; set; }
        public string Tag { get; set; }
        public string Group { get; set; }
        public string RemoteId { get; set; }
    }

    public sealed class ScheduledToastNotification
    {
        public ScheduledToastNotification(XmlDocument content, DateTimeOffset deliveryTime)
        {
            Content = content;
            DeliveryTime = deliveryTime;
        }

        public XmlDocument Content { get; }
        public DateTimeOffset DeliveryTime { get; }
    }

    public sealed class ToastNotifier
    {
        private static readonly List<ScheduledToastNotification> Schedule = new List<ScheduledToastNotification>();

        public IReadOnlyList<ScheduledToastNotification> GetScheduledToastNotifications()
        {
            lock (Schedule)
                return Schedule.ToList();
        }

        public void AddToSchedule(ScheduledToastNotification scheduledToast)
        {
            lock (Schedule)
                Schedule.Add(scheduledToast);
            var lines = scheduledToast.Content.GetElementsByTagName("text").Cast<global::System.Xml.XmlNode>().Select(n => n.InnerText);
            Console.WriteLine($"[Toast {scheduledToast.DeliveryTime:HH:mm:ss}] {string.Join(" - ", lines)}");
        }

        public void RemoveFromSchedule(ScheduledToastNotification scheduledToast)
        {
            lock (Schedule)
                Schedule.Remove(scheduledToast);
        }
    }
}
