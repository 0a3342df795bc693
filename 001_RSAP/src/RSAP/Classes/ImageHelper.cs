/*
 * Keeps survey photos as JPEG files in a folder for each user and survey, and keeps the Picture
 * records in LocalData's DeviceImages list in step with those files. Each instance is bound to a
 * name prefix and a survey GUID. The prefix picks out one section's photos, and a new photo takes
 * the bare prefix or the first free prefix_N name. Saving writes a 75x75 "-thumb.jpg" beside the
 * full image, which may be resized and has its capture date stamped in the top-right corner.
 * Deleting removes the files and the matching records, and passes each removed name to UploadData.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Xamarin.Forms;
using System.IO;
using RSAP.RdSAP;
using SkiaSharp;
using PCLStorage;
using System.Xml.Serialization;
using RSAP.Classes;
using Microsoft.AppCenter.Crashes;
using RSAP.Classes.ExifData;

namespace RSAP.Classes
{
    public class ImageHelper
    {
        /// <summary>
        /// Section prefix that new photo names are built from and that the listing and delete
        /// methods filter on. When it is null or empty, the two Check methods return every
        /// qualifying file in the folder.
        /// </summary>
        private string FileName;
        /// <summary>
        /// Survey GUID, used as the last folder in Path and as the key for the DeviceImages entry
        /// in LoadLocalImages.
        /// </summary>
        private string GUID;

        /// <summary>
        /// Rebuilt from LocalUserDetails.UserID on every read, e.g. LocalData/42/Surveys/{GUID}
        /// with the platform separator, so LocalUserDetails must be set before any file method
        /// runs.
        /// </summary>
        public string Path => "LocalData" + PortablePath.DirectorySeparatorChar + LocalData.Instance.LocalUserDetails.UserID.ToString() + PortablePath.DirectorySeparatorChar + "Surveys" + PortablePath.DirectorySeparatorChar + GUID;
        /// <summary>
        /// Rescans the folder on every access and strips ".jpg", so "Roof_1.jpg" becomes "Roof_1".
        /// </summary>
        public List<string> PhotoNamesInSection => CheckLocalImages().Select(k => k.Replace(".jpg", "")).ToList();

        public ImageHelper(string fileName, string guid)
        {
            FileName = fileName;
            GUID = guid;
        }

        /// <summary>
        /// Registers image files found on disk that have no Picture record yet for this survey. The
        /// file label becomes both the name and the type.
        /// </summary>
        public void LoadLocalImages()
        {
            try
            {
                var localImages = GetLocalImageDetails();
                foreach (var image in localImages)
                {
                    // Files already recorded under any entry with this GUID are skipped, so
                    // repeated calls add no duplicates.
                    if (LocalData.Instance.LocalUserDetails.DeviceImages.FirstOrDefault(k => k.SurveyGUID == GUID && k.Pictures.FirstOrDefault(a => a.ImageName == image.myImageName) != null) != null)
                    {
                        continue;
                    }
                    var picture = new Picture { ImageName = image.myImageName, ImageType = image.myLabel, Notes = image.myNotes, IsUploaded = false };
                    // A Picture is added only when a DeviceImages entry for this GUID already
                    // exists; none is created here, so files for an unregistered survey are left
                    // out.
                    if (LocalData.Instance.LocalUserDetails.DeviceImages.Any(k => k.SurveyGUID == GUID))
                        LocalData.Instance.LocalUserDetails.DeviceImages.First(k => k.SurveyGUID == GUID).Pictures.Add(picture);
                }
            }
            catch (Exception x)
            {
                // The first failure ends the loop and is sent to App Center. Pictures added before
                // it stay in the list.
                Crashes.TrackError(x);
            }
        }

        public List<string> CheckLocalImages()
        {
            // Thumbnails and files ending "-deleted-.jpg" are excluded, so only full images are
            // listed.
            List<string> imageList = FileFunctions.GetDirectoryInfo(Path, true).FileInfo.Select(k => k.Name).Where(k => k.EndsWith(".jpg") && !k.EndsWith("-thumb.jpg") && !k.EndsWith("-deleted-.jpg")).ToList();
            if (imageList == null) return new List<string>();
            if (string.IsNullOrEmpty(FileName)) return imageList;
            // Requiring "_" or "." after the prefix keeps "Roof.jpg" and "Roof_2.jpg" for prefix
            // Roof but drops "Roofline.jpg".
            return imageList.Where(k => (k.StartsWith(FileName + "_") || k.StartsWith(FileName + "."))).ToList();
        }

        public List<string> CheckLocalThumbImages()
        {
            List<string> imageList = FileFunctions.GetDirectoryInfo(Path, true).FileInfo.Select(k => k.Name).Where(k => k.EndsWith("-thumb.jpg")).ToList();
            if (imageList == null) return new List<string>();
            if (string.IsNullOrEmpty(FileName)) return imageList;
            // Thumbnails carry "-thumb" straight after the photo name, so "Roof-thumb.jpg" and
            // "Roof_2-thumb.jpg" both match prefix Roof.
            return imageList.Where(k => (k.StartsWith(FileName + "_") || k.StartsWith(FileName + "-"))).ToList();
        }

        public List<ImageDetails> GetLocalImageDetails()
        {
            List<ImageDetails> imageDetails = new List<ImageDetails>();
            List<string> images = CheckLocalImages();
            foreach (string imageName in images)
            {
                // CheckLocalImages returns bare file names, so here only ".jpg" is stripped:
                // "Roof_1.jpg" gives both name and label "Roof_1".
                string imageLabel = imageName.Replace(Path, "").Replace(".jpg", "");
                ImageDetails imageDetail = new ImageDetails { myImageName = imageLabel, myLabel = imageLabel };
                imageDetails.Add(imageDetail);
            }
            return imageDetails;
        }



        public string SaveImage(byte[] bytes, Picture picture)
        {
            string returnString = string.Empty;
            string imageData = string.Empty;
            string gpsLocation = string.Empty;
            // The next free name is claimed first, so the thumbnail and the full image share it.
            picture.ImageName = GetNewPhotoNameWithIndex;
            ImageSource thumbNailImageSoure;
            try
            {
                //Now Saving The Thumb Image
                byte[] thumbNailBytes = DependencyService.Get<IResizer>().ResizeImage(bytes, 75, 75);
                // The thumbnail is made from the bytes as received, before any stamp is drawn. A
                // null result from the resizer just skips the thumbnail file.
                if (thumbNailBytes != null)
                    FileFunctions.SaveFile(Path, picture.ImageName + "-thumb.jpg", thumbNailBytes, true);
                thumbNailImageSoure = ImageSource.FromStream(() => new MemoryStream(thumbNailBytes));
            }
            catch (Exception x)
            {
                // Errors are appended rather than thrown, so the full image is still attempted
                // after a thumbnail failure. An empty return means both saves succeeded.
                returnString += "Thumbnail Error - " + x.Message + Environment.NewLine;
            }
            try
            {
                // Without a DateTaken the bytes are saved unchanged, with no resize and no stamp.
                if (picture.DateTaken != null)
                {
                    MemoryStream stream = new MemoryStream(bytes);
                    bytes = TimeStampImage(stream, picture.DateTaken);
                }
                FileFunctions.SaveFile(Path, picture.ImageName + ".jpg", bytes, true);
            }
            catch (Exception x)
            {
                returnString += "Picture Error - " + x.Message + Environment.NewLine;
            }
            return returnString;
        }

        public string SaveImage(RSAP.Classes.MediaPicker.MediaFile myMediaFile, ImageDetailsAndPicture newImageAndPicture, string myCaptureDate = null)
        {

            // A null media file returns an empty string. A processed one returns "OK" with any
            // error lines appended after it.
            if (myMediaFile == null)
                return "";
            string returnString = "OK";
            string imageData = "";
            string gpsLocation = "";
            ImageDetails thisImage = newImageAndPicture.imageDetails;
            thisImage.myImageName = GetNewPhotoNameWithIndex;
            using (Stream stream = myMediaFile.GetStream())
            {
                MetaData md = new MetaData();
                // Metadata supplied with the media file is used first. Otherwise EXIF is read from
                // the stream.
                md = myMediaFile.MetaData ?? new ExifReader().ReadJpeg(stream);

                // The capture date falls back from DateTimeOriginal to DateTime, then to the
                // caller's date, and finally to "Unable to Determine", which is then stamped on
                // the image as text.
                if (md.DateTimeOriginal != null)
                    imageData = md.DateTimeOriginal;
                else if(md.DateTime!= null)
                    imageData=md.DateTime;
                else if (!string.IsNullOrWhiteSpace(myCaptureDate))
                    imageData = myCaptureDate;
                else
                    imageData = "Unable to Determine";

                gpsLocation = GetGPSLocation(md.GpsLatitude, md.GpsLatitudeRef.ToString(), md.GpsLongitude, md.GpsLongitudeRef.ToString());
            }

            //Converting Bytes to edited image with timeStamp
            byte[] fileBytes;
            using (var s = new MemoryStream())
            {
                // A second stream is opened for the copy, separate from the one the EXIF read
                // used.
                using (Stream mediaStream = myMediaFile.GetStream())
                    mediaStream.CopyTo(s);
                // This call is outside any try, so a resize or decode failure here propagates
                // before any file is written.
                fileBytes = TimeStampImage(s, imageData);
            }
            try
            {
                //Now Saving The Thumb Image
                byte[] thumbNailBytes = DependencyService.Get<IResizer>().ResizeImage(fileBytes, 75, 75);
                // Unlike the byte overload, this thumbnail is made from the stamped and possibly
                // resized bytes.
                if (thumbNailBytes != null)
                    FileFunctions.SaveFile(Path, thisImage.myImageName + "-thumb.jpg", thumbNailBytes, true);
            }
            catch (Exception x)
            {
                returnString += "Thumbnail Error - " + x.Message + Environment.NewLine;
            }
            try
            {
                FileFunctions.SaveFile(Path, thisImage.myImageName + ".jpg", fileBytes, true);
            }
            catch (Exception x)
            {
                returnString += "Picture Error - " + x.Message + Environment.NewLine;
            }
            // Once the files exist, the details reload from Path and the Picture is marked as
            // local and not uploaded. LocalUserDetails is then saved with the new date and
            // location.
            thisImage.LoadImage(Path, GUID);
            newImageAndPicture.picture.IsDownloaded = true;
            newImageAndPicture.picture.IsUploaded = false;
            newImageAndPicture.picture.DateUploaded = default;
            newImageAndPicture.picture.DateTaken = imageData;
            newImageAndPicture.picture.GPSLocation = gpsLocation;
            thisImage.myCaptureTime = imageData;
            thisImage.GPSLocation = gpsLocation;
            LocalData.Instance.SaveLocalUserDetails();
            return returnString;
        }

        /// <summary>
        /// Returns new JPEG bytes; the caller's stream is read but not written.
        /// </summary>
        byte[] TimeStampImage(MemoryStream myStream, string dateTaken)
        {
            var size = DependencyService.Get<IResizer>().GetDimensionsFrom(myStream.ToArray());
            // Portrait images taller than 1536 are resized with height 1536. Failing that, images
            // wider than 1536 are resized with width 1536. The other side is the original
            // multiplied by 1536 divided by the long side. Smaller images pass through unchanged.
            if (size.Height > size.Width && size.Height > 1536)
            {
                byte[] resizedPhotoBytes = DependencyService.Get<IResizer>().ResizeImage(myStream.ToArray(), (float)(size.Width * (1536 / size.Height)), 1536);
                myStream = new MemoryStream(resizedPhotoBytes);
            }
            else if (size.Width > 1536)
            {
                byte[] resizedPhotoBytes = DependencyService.Get<IResizer>().ResizeImage(myStream.ToArray(), 1536, (float)(size.Height * (1536 / size.Width)));
                myStream = new MemoryStream(resizedPhotoBytes);
            }
            // Rewinds the stream so Skia decodes from the start, whichever stream is now in use.
            myStream.Position = 0;

            //Used To Edit Image
            using (SKManagedStream skStream = new SKManagedStream(myStream))
            {
                using (SKBitmap bitmap = SKBitmap.Decode(skStream))
                {
                    using (SKSurface surface = SKSurface.Create(bitmap.Info))
                    {
                        surface.Canvas.DrawBitmap(bitmap, 0, 0);
                        SKPaint paint = new SKPaint
                        {
                            Style = SKPaintStyle.Fill,
                            StrokeWidth = 1,
                            FakeBoldText = true,
                            Color = SKColors.White
                        };
                        SKPaint boxFill = new SKPaint { Color = SKColors.Black };
                        float textWidth = paint.MeasureText(dateTaken);
                        float xScale = bitmap.Width > bitmap.Height ? 0.25f : 0.5f;
                        // The text is first measured at the paint's default size (12), then scaled
                        // so it spans a quarter of the width on landscape images and half
                        // otherwise. For example, a 1536-wide landscape image with a measured
                        // width of 60 gives 0.25*1536*12/60 = 76.8.
                        paint.TextSize = xScale * bitmap.Width * paint.TextSize / textWidth;
                        SKRect textBounds = new SKRect();
                        paint.MeasureText(dateTaken, ref textBounds);
                        // Right-aligns the text against the image edge; its baseline sits one text
                        // height below the top.
                        float xText = bitmap.Width - textBounds.Width;
                        float yText = 0 + textBounds.Height;
                        // The black box starts 10 pixels left of the text and runs to the right
                        // edge, and from the top down to the text height plus 20.
                        SKRect rect = new SKRect(xText - 10, 0, bitmap.Width, textBounds.Height + 20);
                        surface.Canvas.DrawRect(rect, boxFill);
                        surface.Canvas.DrawText(dateTaken, xText, yText, paint);
                        using (SKImage image = surface.Snapshot())
                        {
                            // Re-encoding as JPEG at quality 80 flattens the stamp into the
                            // pixels.
                            using (SKData data = image.Encode(SKEncodedImageFormat.Jpeg, 80))
                            {
                                using (MemoryStream output = new MemoryStream())
                                {
                                    data.SaveTo(output);
                                    return output.ToArray();
                                }
                            }
                        }
                    }
                }
            }
        }

        private string GetGPSLocation(double[] lat, string latRef, double[] lon, string lonRef)
        {
            string gpsLocation = "";
            // Only latitude is tested: all-zero degrees, minutes and seconds count as no position.
            // Both arrays are indexed 0 to 2, so each needs at least three items.
            if (lat[0] == 0 && lat[1] == 0 && lat[2] == 0)
                return "Unknown";
            // Whole words are shortened to single letters regardless of case. Any other reference
            // passes through as it is.
            if (latRef.ToLower() == "north")
                latRef = "N";
            else if (latRef.ToLower() == "south")
                latRef = "S";
            if (lonRef.ToLower() == "east")
                lonRef = "E";
            else if (lonRef.ToLower() == "west")
                lonRef = "W";
            // For example, latitude [51,30,12] North and longitude [0,7,5] West give 51°30'12"N
            // 0°7'5"W. The numbers use current-culture formatting.
            gpsLocation = lat[0].ToString() + "°" + lat[1].ToString() + "'" + lat[2].ToString() + "\"" + latRef + " ";
            gpsLocation += lon[0].ToString() + "°" + lon[1].ToString() + "'" + lon[2].ToString() + "\"" + lonRef;
            return gpsLocation;
        }

        public string GetNewPhotoNameWithIndex
        {
            get
            {
                // With no photos yet for the prefix, the bare prefix is used. Otherwise the first
                // unused name among prefix, prefix_1 … prefix_512 is taken, e.g. "Roof" and
                // "Roof_1" exist → "Roof_2".
                if (!PhotoNamesInSection.Any())
                    return FileName;
                else
                {
                    List<string> nameList = new List<string> { FileName };
                    for (int i = 1; i <= 512; i++)
                        nameList.Add(FileName + "_" + i.ToString());
                    // First throws InvalidOperationException when all 513 names are taken. Each
                    // candidate check rescans the folder through PhotoNamesInSection.
                    return nameList.First(k => !PhotoNamesInSection.Contains(k));
                }
            }
        }

        internal void DeleteImage(ImageDetailsAndPicture imageDetailsAndPicture, Survey_Class CurrentSurvey)
        {
            bool success=FileFunctions.DeleteFile(imageDetailsAndPicture.imageDetails.Folder, imageDetailsAndPicture.imageDetails.myImageName + ".jpg", true);
            success=FileFunctions.DeleteFile(imageDetailsAndPicture.imageDetails.Folder, imageDetailsAndPicture.imageDetails.myImageName + "-thumb.jpg", true);
            // The record is removed only from the entry that matches both RdSapID and GUID. If
            // none matches, the save and the UploadData call still run.
            LocalData.Instance.LocalUserDetails.DeviceImages.FirstOrDefault(k => k.RDSAPID == CurrentSurvey.General.RdSapID && k.SurveyGUID == CurrentSurvey.Info.GUID)?.Pictures.Remove(imageDetailsAndPicture.picture);
            LocalData.Instance.SaveLocalUserDetails();
            UploadData.Instance.DeleteImages(new MediaItem { RDSAPID = CurrentSurvey.General.RdSapID, Name = imageDetailsAndPicture.picture.ImageName });
        }

        internal void DeleteImages(Survey_Class CurrentSurvey)
        {
            IList<IFile> allFiles;
            // Returns before touching any records when the folder does not exist.
            if (FileFunctions.GetDirectoryInfo(Path, true).FolderInfo == null)
                return;

            else
            {
                allFiles = FileFunctions.GetDirectoryInfo(Path, true).FileInfo;
            }
            // Unlike CheckLocalImages, this filter also takes the "-thumb" and "-deleted-" files,
            // so every file for the prefix is removed.
            foreach (string fileToDelete in allFiles.Select(k => k.Name).Where(k => k.EndsWith(".jpg") && (k.StartsWith(FileName + "_") || k.StartsWith(FileName + ".") || k.StartsWith(FileName + "-"))).ToList())
            {
                FileFunctions.DeleteFile(Path, fileToDelete, true);
            }
            var lp = (LocalData.Instance.LocalUserDetails.DeviceImages.FirstOrDefault(k => k.RDSAPID == CurrentSurvey.General.RdSapID && k.SurveyGUID == CurrentSurvey.Info.GUID));
            // UploadData is called for each record before RemoveAll, because this loop reads the
            // same list that RemoveAll then clears.
            foreach (var picture in lp?.Pictures.Where(k => k.ImageType == FileName) ?? Enumerable.Empty<Picture>())
            {
                UploadData.Instance.DeleteImages(new MediaItem { RDSAPID = CurrentSurvey.General.RdSapID, Name = picture.ImageName });
            }
            LocalData.Instance.LocalUserDetails.DeviceImages.FirstOrDefault(k => k.RDSAPID == CurrentSurvey.General.RdSapID && k.SurveyGUID == CurrentSurvey.Info.GUID)?.Pictures.RemoveAll(k => k.ImageType == FileName);
            LocalData.Instance.SaveLocalUserDetails();
        }

        /// <summary>
        /// Pairs the on-screen ImageDetails with its stored Picture record, so SaveImage and
        /// DeleteImage can update both together.
        /// </summary>
        public class ImageDetailsAndPicture
        {
            public ImageDetails imageDetails;
            public Picture picture;
        }
    }
}
