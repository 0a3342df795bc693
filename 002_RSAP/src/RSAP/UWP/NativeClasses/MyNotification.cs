/*
 * Shows a toast with the given title and text. It builds ToastGeneric XML, clears at most one
 * earlier scheduled toast of the same group, and schedules the new toast five seconds ahead
 * through one notifier kept per instance.
 */
using RSAP.Classes;
using System;
using Windows.Data.Xml.Dom;
using Windows.UI.Notifications;
using Xamarin.Forms;

[assembly: Xamarin.Forms.Dependency(typeof(RSAP.UWP.NativeClasses.MyNotification))]

namespace RSAP.UWP.NativeClasses
{
    class MyNotification : INotification
    {
        ToastNotifier myNotifier = ToastNotificationManager.CreateToastNotifier();
        public void Show(string MessageTitle, string MessageText, int MessageID)
        {
            // Title and text are HTML-encoded so characters such as < or & cannot break the XML
            // that LoadXml parses.
            string toastXmlStringForVisual = $@"<visual>
                    <binding template='ToastGeneric'>
                    <text>{System.Net.WebUtility.HtmlEncode(MessageTitle)}</text>
                    <text>{System.Net.WebUtility.HtmlEncode(MessageText)}</text>
                    </binding>
                </visual>";
            var toast = string.Format(@"<toast>
                    {0}
                </toast>", toastXmlStringForVisual);
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.LoadXml(toast);

            ToastNotification toastNotification = new ToastNotification(xmlDoc);
            toastNotification.ExpirationTime = DateTime.Now.AddDays(2);

            toastNotification.Tag = MessageID.ToString();
            toastNotification.RemoteId = MessageID.ToString();
            // An ID of 2 gives the group "Upload"; every other ID, including 0 or negatives, gives
            // "Download".
            if (MessageID == 2) toastNotification.Group = "Upload";
            else toastNotification.Group = "Download";

            var hist = myNotifier.GetScheduledToastNotifications();
            if (hist.Count > 0)
            {

                // Only the first scheduled toast is examined. It is removed when its visible text
                // contains the group word, e.g. a title holding "Upload" for ID 2.
                var item = hist.GetEnumerator(); item.MoveNext();
                var totest = item.Current;
                if (totest.Content.InnerText.Contains(toastNotification.Group)) myNotifier.RemoveFromSchedule(totest);
            }
            var date = DateTime.Now.AddSeconds(5);
            var scheduledNotif = new ScheduledToastNotification(xmlDoc, date);

            myNotifier.AddToSchedule(scheduledNotif);
        }        
    }
}
