/*
 * Video quality levels, Low to High, with implicit values 0 to 2.
 */
namespace RSAP.Classes.MediaPicker
{
    public enum VideoQuality
    {
        Low, Medium, High
    }
}
