/*
 * Keeps one shared copy of the app's settings and the current user's details, and reads and writes
 * them and individual surveys as JSON text files under a LocalData folder on the device. Settings
 * sit at LocalData/Settings.dat, user details sit in a folder named by user ID, and surveys sit in
 * that user's Surveys folder, named by GUID. Survey paths are built from the UserID in
 * LocalUserDetails, so the user's details must be loaded before any survey is saved or loaded.
 * When a JSON read fails because the file begins with '<', the loaders reread the same file
 * through DeSerializeXML. Every method reports failure through its return value or AppCenter
 * rather than by throwing.
 */
using System;
using System.IO;
using System.Linq;
using PCLStorage;
using RSAP.RdSAP;
using Xamarin.Forms;
using static System.Environment;



namespace RSAP.Classes
{
    public class LocalData
    {
        private static LocalData _instance;
        /// <summary>
        /// Both start as fresh objects so callers have defaults before any load. The load methods
        /// replace them only when the file has content.
        /// </summary>
        public UserDetails LocalUserDetails = new UserDetails();
        public Settings LocalSettings = new Settings();
        public LocalUser CurrentLocalUser;

        /// <summary>
        /// Private, so all code shares the single object from Instance.
        /// </summary>
        private LocalData()
        {
        }

        /// <summary>
        /// Created on first access and then reused for the life of the process.
        /// </summary>
        public static LocalData Instance => _instance ?? (_instance = new LocalData());

        /// <summary>
        /// Writes the whole of LocalSettings to Settings.dat. On any exception Success is false,
        /// the handled message is returned and the error is sent to AppCenter.
        /// </summary>
        public ResultClass SaveSettings()
        {
            ResultClass result = new ResultClass();
            try
            {
                string data;
                data = SharedFunctions.SerializeToJson(LocalSettings);
                FileFunctions.SaveFile("LocalData", "Settings.dat", data, true);
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.ErrorMessage = ErrorHandling.Handle(ex, "SaveSettings");
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }

            return result;
        }

        public ResultClass LoadSettings()
        {
            ResultClass result = new ResultClass();
            try
            {
                string data = FileFunctions.LoadFileString("LocalData", "Settings.dat", true);
                // An empty or whitespace file leaves the current LocalSettings in place, so a
                // first run keeps the defaults and still reports success.
                if (!string.IsNullOrWhiteSpace(data))
                    LocalSettings = SharedFunctions.DeSerializeJson<Settings>(data);
                result.Success = true;
            }
            catch (Exception ex)
            {
                if (ex.Message.Equals(
                    "Unexpected character encountered while parsing value: <. Path '', line 0, position 0."))
                {
                    try
                    {
                        LocalSettings = DeSerializeXML<Settings>("Settings.dat");
                        result.Success = true;
                    }
                    catch (Exception ex1)
                    {
                        result.ErrorMessage = ErrorHandling.Handle(ex1, "LoadSettings");
                    }
                }
                else
                    result.ErrorMessage = ErrorHandling.Handle(ex, "LoadSettings");
            }

            return result;
        }

        public ResultClass SaveLocalUserDetails()
        {
            ResultClass result = new ResultClass();
            try
            {
                char directorySeparatorChar = PortablePath.DirectorySeparatorChar;
                string data = SharedFunctions.SerializeToJson(LocalUserDetails);
                string specialPath=string.Empty;
                // On macOS the file goes to the system's local application data folder. On other
                // platforms it goes to LocalData/<UserID>; for user 42 that is
                // LocalData/42/UserDetails.dat. LoadLocalUserDetails reads the same folder.
                if (Device.RuntimePlatform == "macOS")
                {
                    var specialFolder = Environment.SpecialFolder.LocalApplicationData;
                    specialPath = Environment.GetFolderPath(specialFolder);
                }
                else
                {
                    specialPath = "LocalData" + directorySeparatorChar.ToString() + LocalUserDetails.UserID.ToString();
                }


                FileFunctions.SaveFile(specialPath, "UserDetails.dat", data, true);
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.ErrorMessage = ErrorHandling.Handle(ex, "SaveLocalUserDetails");
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }

            return result;
        }

        /// <summary>
        /// Reads LocalData/&lt;userId&gt;/UserDetails.dat into LocalUserDetails (on macOS, UserDetails.dat
        /// in the local application data folder, where SaveLocalUserDetails writes it). The userId
        /// argument picks the folder, not the UserID already held.
        /// </summary>
        public ResultClass LoadLocalUserDetails(int userId)
        {
            ResultClass result = new ResultClass();
            try
            {
                char directorySeparatorChar = PortablePath.DirectorySeparatorChar;
                string path = "LocalData" + directorySeparatorChar.ToString() + userId.ToString();
                if (Device.RuntimePlatform == "macOS")
                    path = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData);
                string data = FileFunctions.LoadFileString(path, "UserDetails.dat", true);
                if (!string.IsNullOrWhiteSpace(data))
                    LocalUserDetails = SharedFunctions.DeSerializeJson<UserDetails>(data);
                result.Success = true;
            }
            catch (Exception ex)
            {
                // Json.NET raises this exact message when the text starts with '<'. Such a file is
                // reread through DeSerializeXML, and any other error is logged and returned as a
                // failure.
                if (ex.Message.Equals(
                    "Unexpected character encountered while parsing value: <. Path '', line 0, position 0."))
                {
                    try
                    {
                        LocalUserDetails = DeSerializeXML<UserDetails>("UserDetails.dat", null,
                            userId);
                        result.Success = true;
                    }
                    catch (Exception ex1)
                    {
                        result.Success = false;
                        Microsoft.AppCenter.Crashes.Crashes.TrackError(ex1);
                    }
                }
                else
                {
                    result.Success = false;
                    result.ErrorMessage = ErrorHandling.Handle(ex, "LoadLocalUserDetails");
                    Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                }
            }

            return result;
        }

        public ResultClass SaveLocalSurvey(Survey_Class mySurvey, string guid)
        {
            ResultClass result = new ResultClass();
            try
            {
                char directorySeparatorChar = PortablePath.DirectorySeparatorChar;
                string data = SharedFunctions.SerializeToJson(mySurvey);
                // For user 42 and GUID abc this writes LocalData/42/Surveys/abc.dat.
                string path = "LocalData" + directorySeparatorChar + LocalUserDetails.UserID + directorySeparatorChar +
                              "Surveys";
                FileFunctions.SaveFile(path, string.Concat(guid, ".dat"), data, true);
                result.Success = true;
            }
            catch (Exception ex)
            {
                result.Success = false;
                result.ErrorMessage = ErrorHandling.Handle(ex, "SaveLocalSurvey");
                Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
            }

            return result;
        }

        /// <summary>
        /// Returns the survey itself rather than a ResultClass. An empty file or a failed read
        /// yields a new, blank Survey_Class, and errors are tracked and handled rather than thrown.
        /// </summary>
        public Survey_Class LoadLocalSurvey(string guid)
        {
            Survey_Class result = new Survey_Class();
            try
            {
                char directorySeparatorChar = PortablePath.DirectorySeparatorChar;
                string path = "LocalData" + directorySeparatorChar + LocalUserDetails.UserID + directorySeparatorChar +
                              "Surveys";
                string data = FileFunctions.LoadFileString(path, string.Concat(guid, ".dat"), true);
                if (!string.IsNullOrWhiteSpace(data))
                    result = SharedFunctions.DeSerializeJson<Survey_Class>(data);
            }
            catch (Exception ex)
            {
                if (ex.Message.Equals(
                    "Unexpected character encountered while parsing value: <. Path '', line 0, position 0."))
                {
                    try
                    {
                        result = DeSerializeXML<Survey_Class>("Surveys", guid, LocalUserDetails.UserID);
                    }
                    catch (Exception ex2)
                    {
                        Microsoft.AppCenter.Crashes.Crashes.TrackError(ex2);
                        ErrorHandling.Handle(ex2, "LoadLocalSurvey");
                    }
                }
                else
                {
                    Microsoft.AppCenter.Crashes.Crashes.TrackError(ex);
                    ErrorHandling.Handle(ex, "LoadLocalSurvey");
                }
            }

            return result;
        }

        /// <summary>
        /// Picks the folder from the file name. Settings.dat is read from LocalData, and
        /// UserDetails.dat from LocalData/&lt;userId&gt;. The key Surveys means &lt;guid&gt;.dat in
        /// LocalData/&lt;userId&gt;/Surveys. Any other name leaves data null, which is still passed
        /// to SharedFunctions.DeSerialize.
        /// </summary>
        private T DeSerializeXML<T>(string fileName, string guid = "", int userId = 0)
        {
            char directorySeparatorChar = PortablePath.DirectorySeparatorChar;
            string data = null;
            if (fileName.Equals("Settings.dat"))
            {
                data = FileFunctions.LoadFileString("LocalData", fileName, true);
            }
            else if (fileName.Equals("UserDetails.dat"))
            {
                string path = "LocalData" + directorySeparatorChar + userId;
                data = FileFunctions.LoadFileString(path, fileName, true);
            }
            else if (fileName.Equals("Surveys"))
            {
                string path = "LocalData" + directorySeparatorChar + userId + directorySeparatorChar + "Surveys";
                data = FileFunctions.LoadFileString(path, string.Concat(guid, ".dat"), true);
            }

            return SharedFunctions.DeSerialize<T>(data);
        }

        /// <summary>
        /// Stores RDSAPID on the first device image whose SurveyGUID matches guid. It then saves
        /// the user details whether or not a match was found, and the save result is not checked.
        /// </summary>
        public void UpdateDeviceImages(string guid, int RDSAPID)
        {
            var result =
                LocalUserDetails.DeviceImages.Where(b => b.SurveyGUID == guid).FirstOrDefault();
            if (result != null)
                result.RDSAPID = RDSAPID;
            SaveLocalUserDetails();
        }

    }
}
