/*
 * Saves image bytes to disk under the given file name.
 */
namespace RSAP.Classes
{
    public interface IPicture
    {
        void SavePictureToDisk(string filename, byte[] imageData);
    }
}
