/*
 * Lists photo sync states; IsUploadingAndDownloading (3) equals IsUploading | IsDownloading (1 |
 * 2).
 */
namespace RSAP.MyEnums
{
    public class PhotoEnums
    {
        public PhotoEnums() { }

        public enum ImageSyncStatus
        {
            NoStatus = 0,
            IsUploading = 1,
            IsDownloading = 2,
            IsUploadingAndDownloading = 3,
            IsSynced = 4,
            NoImages = 5
        }
    }
}
