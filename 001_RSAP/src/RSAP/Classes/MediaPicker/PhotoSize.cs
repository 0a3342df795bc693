/*
 * Photo size choices from Small to Full, plus Custom and MaxWidthHeight.
 */
namespace RSAP.Classes.MediaPicker
{
    public enum PhotoSize
    {
        Small, Medium, Large, Full, Custom, MaxWidthHeight
    }
}
