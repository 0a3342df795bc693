/*
 * Opens a record's survey image folder over FTP once the OSA details call completes. The result
 * string is split on ':', the second part is decrypted, and both parts go in as user info of an
 * FTP URI ending in the rdsapID, which the system launcher opens.
 */
using System;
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

[assembly: Xamarin.Forms.Dependency(typeof(RSAP.UWP.NativeClasses.OSADirectoryController))]

namespace RSAP.UWP.NativeClasses
{
    public class OSADirectoryController : IOSAController
    {
        public void GetOsaComplete(Get_OSA_DetailsCompletedEventArgs e, IOSAController.OSARequiredFields OSAInfo)
        {
            if (e.Error == null)
            { // เช็คว่า return error ออกมาหรือเปล่า
                if (e.Result != null)
                {
                    // A result without ':' has one part, so strFTPInfo[1] throws and the catch
                    // shows the dialog.
                    string[] strFTPInfo = e.Result.Split(':');
                    try
                    {
                        string FTP = "ftp://" + strFTPInfo[0] + ":" + OSAController.Str_Decrypt(strFTPInfo[1]) + "@ftp-live.surveyfiles.example/Survey%20Images/" + OSAInfo.rdsapID;
                        var folderUri = new Uri(FTP);

                        if (!string.IsNullOrEmpty(OSAInfo.rdsapID))
                        {
                            // The launch task is not awaited, so only exceptions raised while
                            // building the URI reach the catch.
                            var task = Windows.System.Launcher.LaunchUriAsync(folderUri).AsTask();
                        }
                    }
                    catch (Exception)
                    {
                        var dialog = new MessageDialog("The survey folder could not be opened.");
                        var dialogTask = dialog.ShowAsync();
                    }
                }
            }
        }
    }
}
