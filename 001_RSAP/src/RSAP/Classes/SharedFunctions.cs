/*
 * Static helpers used across the app: value conversion that falls back to a default, deep copies
 * of a survey through a data-contract round trip, UTF-8 hashing rendered as lowercase hex, and
 * connection checks that combine a global offline switch with the device's reported network types.
 * Object graphs are turned into JSON or XML text, and the checksum is the MD5 hex of the JSON
 * form. Control locking walks layouts and pages recursively and disables input controls of listed
 * types. The remaining helpers compare local and server timestamps to the second, pick a value per
 * platform, and build property reference strings.
 */
using Microsoft.AppCenter.Crashes;
using Newtonsoft.Json;
using PCLCrypto;
using Plugin.Connectivity;
using RSAP.Classes;
using RSAP.RdSAP;
using RSAP.UI.Controls;
using RSAP.UI.RdSapPages.SubControls;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using System.Security.Cryptography;
using System.Text;
using System.Xml;
using System.Xml.Serialization;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace RSAP.Classes
{
    public static class SharedFunctions
    {
        /// <summary>
        /// Null, empty or whitespace text, and any value Convert.ChangeType cannot turn into T, all
        /// leave classValue at default(T), so "abc" into an int gives 0 and a failed conversion
        /// never throws.
        /// </summary>
        public static void SetValue<T>(ref T classValue, object objectValue)
        {
            if (!string.IsNullOrWhiteSpace(objectValue?.ToString()))
            {
                try
                {
                    classValue = (T)Convert.ChangeType(objectValue, typeof(T));
                    return;
                }
                catch (Exception)
                { }
            }
            classValue = default;
        }
        /// <summary>
        /// This creates a hard copy of the current dwelling
        /// </summary>
        /// <returns></returns>
        public static Survey_Class CopyDwelling(Survey_Class dwelling)
        {
            // Writing the survey to a memory stream and reading it back builds a separate object
            // graph, so edits to the copy leave the source untouched; members the data contract
            // does not serialize are not carried over, and any serializer failure returns null.
            try
            {
                DataContractSerializer ds = new DataContractSerializer(typeof(Survey_Class));
                MemoryStream ms = new MemoryStream();
                ds.WriteObject(ms, dwelling);
                // Rewinding is required, otherwise ReadObject would start at the end of the stream
                // and find nothing to read.
                ms.Position = 0;
                Survey_Class dwellingCopy = (Survey_Class)ds.ReadObject(ms);

                return dwellingCopy;
            }
            catch (Exception)
            {
            }

            return null;
        }

        private enum HashAlgorithmMac { MD5, Sha1, Sha256, Sha384, Sha512 }

        /// <summary>
        /// The PCLCrypto value is cast by its number onto HashAlgorithmMac, so the mapping holds
        /// only while those numbers follow the order MD5, Sha1, Sha256, Sha384, Sha512; any other
        /// value throws NotSupportedException.
        /// </summary>
        private static System.Security.Cryptography.HashAlgorithm createHash(PCLCrypto.HashAlgorithm algorithm)
        {
            switch ((HashAlgorithmMac)algorithm)
            {
                case HashAlgorithmMac.MD5:
                    return System.Security.Cryptography.MD5.Create();
                case HashAlgorithmMac.Sha1:
                    return SHA1.Create();
                case HashAlgorithmMac.Sha256:
                    return SHA256.Create();
                case HashAlgorithmMac.Sha384:
                    return SHA384.Create();
                case HashAlgorithmMac.Sha512:
                    return SHA512.Create();
            }

            throw new NotSupportedException();
        }

        /// <summary>
        /// Null or whitespace input returns an empty string rather than a hash; otherwise the
        /// 16-byte MD5 digest becomes 32 lowercase hex characters.
        /// </summary>
        public static string MD5(string value)
        {
            if (string.IsNullOrWhiteSpace(value))
                return "";
            string hash = ByteArrayToHex(GetHash(PCLCrypto.HashAlgorithm.Md5, value));
            return hash;
        }
        /// <summary>
        /// Hashes the UTF-8 bytes of the data. On macOS System.Security.Cryptography is used, on the other platforms PCLCrypto.
        /// </summary>
        /// <param name="algorithm"></param>
        /// <param name="data"></param>
        /// <returns></returns>
        public static byte[] GetHash(PCLCrypto.HashAlgorithm algorithm, string data)
        {
            var bytes = Encoding.UTF8.GetBytes(data);
            // createHash's enum mapping is used only in this branch, so an algorithm it cannot map
            // fails only on macOS.
            if (Device.RuntimePlatform == Device.macOS)
            {
                using (var hash = createHash(algorithm))
                {
                    return hash.ComputeHash(bytes);
                }
            }
            else
            {
                var provider = WinRTCrypto.HashAlgorithmProvider.OpenAlgorithm(algorithm);
                return provider.HashData(bytes);
            }
        }

        /// <summary>
        /// Convert each element of the array into a 2 element hex string
        /// </summary>
        /// <param name="hash"></param>
        /// <returns></returns>
        private static string ByteArrayToHex(byte[] hash)
        {
            // Capacity is two characters per byte; the x2 format pads each byte, so 0x0A becomes
            // "0a" and 255 becomes "ff".
            StringBuilder convertedHash = new StringBuilder(hash.Length * 2);
            foreach (byte b in hash)
                convertedHash.AppendFormat("{0:x2}", b);
            return convertedHash.ToString();
        }
        /// <summary>
        /// So determines if Internet is connected regardless of the number of checks we may or may not want to do
        /// </summary>
        /// <returns></returns>
        public static bool IsOnline()
        {
            // The global offline switch overrides the device, so a connected device still reports
            // offline while it is set.
            if (Globals.IsOffline)
                return false;
            return CrossConnectivity.Current.IsConnected;
        }
        /// <summary>
        /// Devices list of connection types to work out if the only connection is via Mobile.
        /// Personally we want this to be wifi so then we dont incur any network charges - especially offline.
        /// However, if we still do turn on Data then we want to show the message.
        /// </summary>
        /// <returns></returns>
        public static bool IsMobileOnly()
        {
            // Starts true and turns false at the first non-cellular type, so an empty list of
            // connection types also counts as mobile-only, while Cellular plus WiFi gives false.
            bool result = true;

            List<Plugin.Connectivity.Abstractions.ConnectionType> connectionTypes = CrossConnectivity.Current.ConnectionTypes.ToList();
            foreach (var connectionType in connectionTypes)
            {
                if (connectionType != Plugin.Connectivity.Abstractions.ConnectionType.Cellular)
                {
                    result = false;
                    break;
                }
            }

            return result;
        }
        /// <summary>
        /// Converts a class Object into a string JSON
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="classObject"></param>
        /// <returns></returns>
        public static string SerializeToJson<T>(T classObject)
        {
            // Uses Json.NET's default settings.
            return JsonConvert.SerializeObject(classObject);
        }

        public static T DeSerializeJson<T>(string classObject)
        {
            return JsonConvert.DeserializeObject<T>(classObject);
        }

        #region Serialize/Xml - Its used way in SavedSettings but the key is to not change it. Otherwise when a previous install is upgraded then it wont work. They are also used when 
        // extracting XML data from User, Survey, Messages, Reference Data. This also generates a checksum
        public static string Serialize<T>(T ClassObject)
        {
            // Exceptions are written to debug output and reported to App Center with a tag, then
            // null is returned instead of throwing.
            try
            {
                using (MemoryStream memoryStream = new MemoryStream())
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(T));
                    serializer.Serialize(memoryStream, ClassObject);
                    memoryStream.Position = 0;
                    using (StreamReader streamReader = new StreamReader(memoryStream))
                    {
                        return streamReader.ReadToEnd();
                    }
                }
            }
            catch (Exception ex)
            {
                Debug.WriteLine(ex.ToString());
                Crashes.TrackError(ex, new Dictionary<string, string>()
                {
                    {nameof(Serialize), "Check Save LocalUserDetails"}
                });
            }
            return null;
        }

        public static T DeSerialize<T>(string ClassObjectStr)
        {
            // Unlike Serialize, this has no catch, so malformed XML or a type mismatch throws to
            // the caller.
            XmlReader reader = XmlReader.Create(new StringReader(ClassObjectStr));
            XmlSerializer serializer = new XmlSerializer(typeof(T));
            T extractedClass = (T)serializer.Deserialize(reader);
            return extractedClass;
        }

        /// <summary>
        /// Regenerates the Checksum
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="ClassObject"></param>
        /// <returns></returns>
        public static string GenerateChecksum<T>(T ClassObject)
        {
            // The checksum is taken over the JSON form, not the XML one, so it changes whenever
            // any property Json.NET writes changes value.
            string serializedString = SerializeToJson<T>(ClassObject);
            return MD5(serializedString);
        }
        #endregion

        #region DisableItems - To Easily Disable All field within a layout

        public static T TryCast<T>(object controlObj)
        {
            try
            {
                // An object already of exact type T goes through Convert.ChangeType; anything else
                // is cast directly, and a failed cast returns default(T) instead of throwing.
                if (controlObj.GetType() == typeof(T))
                    return (T)Convert.ChangeType(controlObj, typeof(T));
                else
                {
                    return (T)controlObj;
                }
            }
            catch (Exception)
            {
                return default(T);
            }
        }

        /// <summary>
        /// Based upon  this ControlObj either being a List of Pages or a StackLayout this finds all child Entries 
        /// </summary>
        /// <param name="controlObj"></param>
        public static void LockObject(Object controlObj)
        {
            // Each branch matches with the is test, so subclasses of these containers are handled
            // too; containers recurse into their content, pages are handled one by one, and an
            // object of any other type is left as it is.
            if (controlObj == null) return;
            if (controlObj.GetType() == typeof(Grid) || controlObj is Grid)
            {
                Grid grid = TryCast<Grid>(controlObj);
                DisableItems(grid.Children.ToList());
            }
            else if (controlObj.GetType() == typeof(StackLayout) || controlObj is StackLayout)
            {
                StackLayout stackLayout = TryCast<StackLayout>(controlObj);
                DisableItems(stackLayout.Children.ToList());
            }
            else if (controlObj.GetType() == typeof(List<Page>) || controlObj is List<Page>)
            {
                List<Page> pageList = TryCast<List<Page>>(controlObj);
                // Each page is passed back in, so only ContentPage items, through their Content,
                // get locked here.
                foreach (Page page in pageList)
                {
                    LockObject(page);
                }
            }
            else if (controlObj.GetType() == typeof(ScrollView) || controlObj is ScrollView)
            {
                ScrollView scrollView = TryCast<ScrollView>(controlObj);
                LockObject(scrollView.Content);
            }
            else if (controlObj.GetType() == typeof(ContentPage) || controlObj is ContentPage)
            {
                ContentPage scrollView = TryCast<ContentPage>(controlObj);
                LockObject(scrollView.Content);
            }
            else if (controlObj.GetType() == typeof(ContentView) || controlObj is ContentView)
            {
                ContentView scrollView = TryCast<ContentView>(controlObj);
                LockObject(scrollView.Content);
            }
        }

        /// <summary>
        /// Matched by exact runtime type, so a subclass of one of these controls is not disabled
        /// directly but goes back through LockObject.
        /// </summary>
        private static List<Type> entryTypeList = new List<Type>() { typeof(Entry), typeof(Picker), typeof(Xamarin.Forms.Switch), typeof(Button), typeof(DatePicker), typeof(CheckBox), typeof(RadComboBox), typeof(RadComboBoxControl), typeof(NumericalEntry) };

        private static void DisableItems(List<View> controlObjs)
        {
            foreach (View entry in controlObjs)
            {
                // Anything not listed is treated as a possible container and sent back through
                // LockObject, which is how nested layouts are reached.
                if (entryTypeList.Contains(entry.GetType()))
                {
                    ((VisualElement)entry).IsEnabled = false;
                }
                else
                    LockObject(entry);
            }
        }

        #endregion

        /// <summary>
        /// Returns true when the local time is the same as or later than the server time to the
        /// whole second, ignoring server milliseconds; local 10:00:00.700 rounds to 10:00:01 and
        /// matches server 10:00:01, local 10:00:00.400 against that server gives false, and exactly
        /// 500 ms is not rounded.
        /// </summary>
        public static bool CompareDate(DateTime localDate, DateTime serverDate)
        {
            //if there are more than 500 Milliseconds add a second - This essentially deals with any rounding up
            if (localDate.Millisecond > 500)
                localDate = localDate.AddSeconds(1);

            //date on server can never be older than time recorded locally
            if (localDate.Date < serverDate.Date)
                return false;
            else if (localDate.Date > serverDate.Date)
                return true;
            else if (localDate.Hour < serverDate.Hour)
                return false;
            else if (localDate.Hour > serverDate.Hour)
                return true;
            else if (localDate.Minute < serverDate.Minute)
                return false;
            else if (localDate.Minute > serverDate.Minute)
                return true;
            else if (localDate.Second < serverDate.Second)
                return false;

            // Reached when date, hour and minute match and the local second is equal to or greater
            // than the server's.
            return true;
        }

        /// <summary>
        /// Any platform other than iOS and Android, macOS included, gets the Windows value.
        /// </summary>
        public static T OnPlatform<T>(T iOSValue, T androidValue, T windowsValue)
        {
            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                    return iOSValue;
                case Device.Android:
                    return androidValue;
                case Device.UWP:
                    return windowsValue;
                default:
                    return windowsValue;
            }

        }
        /// <summary>
        /// This is the temp Address Description, this is used to determine that no real UPRN has been found yet but when it is then the description will be readjusted
        /// </summary>
        /// <param name="survey"></param>
        /// <returns></returns>
        public static bool HasOfflineUPRN(Survey_Class survey) => survey.General.UPRN == GetOfflineUPRN();

        /// <summary>
        /// Placeholder reference used before a real one exists; it is the same string GetNewUPRN
        /// gives for id 0.
        /// </summary>
        public static string GetOfflineUPRN()
        {
            return "UPRN-500000000000";
        }

        public static string GetNewUPRN(int rdSapId)
        {
            // The custom format keeps a literal 5 and treats the eleven zeros as digit
            // placeholders, so id 42 gives "UPRN-500000000042".
            return "UPRN-" + rdSapId.ToString("500000000000");
        }
    }
}
