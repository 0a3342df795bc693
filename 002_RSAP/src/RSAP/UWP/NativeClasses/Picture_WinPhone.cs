/*
 * Saves image bytes as a PNG in the user's Downloads folder. SavePictureToDisk decodes the bytes
 * into a WriteableBitmap. SaveImageToFile re-encodes its pixels, writes the file under a unique
 * name, records it in the future access list and shows the path or the error in a dialog.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using RSAP.UWP;
using RSAP.Classes;
using RSAP.RdSAP;
using Windows.Storage;
using System.Runtime.InteropServices.WindowsRuntime;
using Windows.Storage.Streams;
using Windows.UI.Xaml.Media.Imaging;
using Windows.System;
using Windows.Storage.AccessCache;
using Windows.UI.Popups;
using Windows.Graphics.Imaging;
using System.IO;

[assembly: Xamarin.Forms.Dependency(typeof(RSAP.UWP.NativeClasses.Picture_WinPhone))]

namespace RSAP.UWP.NativeClasses
{
    class Picture_WinPhone : IPicture
    {
        /// <summary>
        /// Being async void, this gives callers nothing to await, and decoding errors cannot be
        /// caught by them; errors during the save are handled inside SaveImageToFile.
        /// </summary>
        public async void SavePictureToDisk(String filename, byte[] imageData)
        {
            using (var stream = new InMemoryRandomAccessStream())
            {
                //Create a buffer and fill it with the image data
                await stream.WriteAsync(imageData.AsBuffer());
                stream.Seek(0); // Sets the stream position for reading.

                //Create a new WriteableBitmap object
                BitmapDecoder decoder = await BitmapDecoder.CreateAsync(stream);
                // The decoder supplies only the pixel size; the bitmap then loads its pixels from
                // the same stream.
                WriteableBitmap writeableBmp = new WriteableBitmap((int)decoder.PixelWidth, (int)decoder.PixelHeight);
                await writeableBmp.SetSourceAsync(stream);
                
                await SaveImageToFile(filename, writeableBmp);
            }
        }

        public static async Task<string> SaveImageToFile(string fileName, WriteableBitmap workBmp)
        {
            try
            {
                // write picture to the entire image
                using (var stream = new InMemoryRandomAccessStream())
                {
                    BitmapEncoder encoder = await BitmapEncoder.CreateAsync(BitmapEncoder.PngEncoderId, stream);

                    // Every name gets this suffix, so "Report" becomes "Report-RatingGraph.png".
                    fileName = fileName + "-RatingGraph.png";                    

                    encoder.SetPixelData(BitmapPixelFormat.Bgra8, BitmapAlphaMode.Straight,
                    (uint)workBmp.PixelWidth,
                    (uint)workBmp.PixelHeight, 96.0, 96.0,
                    workBmp.PixelBuffer.ToArray());

                    await encoder.FlushAsync();

                    // Rewinding after the flush makes the copy below start at the first PNG byte
                    // instead of the end.
                    stream.Seek(0);

                    // GenerateUniqueName keeps existing files: saving the same name again gives a
                    // numbered variant.
                    StorageFile file = await DownloadsFolder.CreateFileAsync(fileName, CreationCollisionOption.GenerateUniqueName);      

                    using (var stream2 = await file.OpenStreamForWriteAsync())
                    using (var readStream = stream.AsStreamForRead())
                    {
                        await readStream.CopyToAsync(stream2);
                        await stream2.FlushAsync();
                        
                    }

                    var fileList = StorageApplicationPermissions.FutureAccessList;

                    var dialog = new MessageDialog("Location: " + file.Path, "File saved");
                    
                    await dialog.ShowAsync();

                    // The returned FutureAccessList token, usable to reopen the file later, is the
                    // method's result.
                    return fileList.Add(file);
                }
            }
            catch (Exception ex)
            {
                // A failure to show the error dialog is swallowed; null then signals that nothing
                // was saved.
                try
                {
                    await new MessageDialog(ex.Message, "File not saved").ShowAsync();
                }
                catch { }
                return null;
            }
        }
    }
}
