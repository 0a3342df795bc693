/*
 * Shows a notification with a title, text and integer message ID.
 */
namespace RSAP.Classes
{
    public interface INotification
    {
        void Show(string MessageTitle, string MessageText, int MessageID);
    }
}
