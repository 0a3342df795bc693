/*
 * Fetches a survey's lodged report from the OSA service and then emails it, opens it in a PDF
 * viewer, or hands it to a platform handler for directory delivery. Either constructor fills the
 * shared OSAInfo fields. CheckDirectory then posts a directory check and, only on an "OK" reply,
 * subscribes GetOsaComplete and calls GetOsaDetails. When the service raises its completed event,
 * GetOsaComplete reads the Format field set by CheckDirectory and routes to GetOsaReport or to the
 * IOSAController implementation. Emailing downloads the file first and keeps its name in the
 * Filename field for the download callback.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Xml;
using Newtonsoft.Json;
using System.Windows.Input;
using Xamarin.Essentials;
using Xamarin.Forms;
using Device = Xamarin.Forms.Device;
using Environment = System.Environment;
using static RSAP.MyEnums.SurveyObjectEnums;
using RSAP.Services;
using System.Security.Cryptography;

namespace RSAP.Classes
{
    public  class OSAController
    {
        /// <summary>
        /// Survey details shared by every step of the report flow. They are set once in a
        /// constructor and passed along to GetOsaReport, the platform handler and the email body.
        /// </summary>
        private IOSAController.OSARequiredFields OSAInfo = new IOSAController.OSARequiredFields();
        /// <summary>
        /// Name of the file being emailed. EmailReport stores it so Request_DownloadDataCompleted
        /// can write the downloaded bytes under the same name.
        /// </summary>
        private string Filename;
        /// <summary>
        /// Delivery mode chosen by the latest CheckDirectory call. GetOsaComplete reads it later,
        /// so it must be set before the service's completed event fires.
        /// </summary>
        private ReportFormat Format;

        public OSAController(UI.MainMenuPages.OnlineSurveys.Item item)
        {
            OSAInfo.rdsapID = item.RDSAPID;
            OSAInfo.lodged = item.Lodged;
            OSAInfo.address = item.Address;

            // Maps the list item's survey type text to the enum. Any text other than the three
            // listed, including null, falls back to EPR.
            OSAInfo.surveyType = item.SurveyType switch
            {
                "RCVSR" => SurveyType.RCVSR,
                "RAR" => SurveyType.RAR,
                "LRA" => SurveyType.LRA,
                _ => SurveyType.EPR,
            };

        }
        public OSAController(RdSAP.Survey_Class currentSurvey)
        {

            OSAInfo.rdsapID = (currentSurvey.General.RdSapID.ToString());
            // Only a success value of exactly 1 counts as lodged. Unlodged surveys later produce
            // no report in GetOsaReport.
            OSAInfo.lodged = currentSurvey.Info.Success == 1;
            // Joins the two address lines and the postcode with single spaces, so an empty line
            // leaves a double space.
            OSAInfo.address = currentSurvey.General.AddressLine1 + " " + currentSurvey.General.AddressLine2 + " " + currentSurvey.General.PostCode;
            // Casts the stored number directly, so it must match the numeric values of the
            // SurveyType enum.
            OSAInfo.surveyType = (SurveyType)currentSurvey.Info.SurveyType;

        }

        /// <summary>
        /// Returns the service transaction token, the encryption token and the current user's
        /// registration number, in that order.
        /// </summary>
        public (string, string, string) GetSecurity()
        {
            var serviceSecurity = AddressService.Instance.ServiceSecurity;
            return (serviceSecurity.Transaction, serviceSecurity.Encryption, LocalData.Instance.LocalUserDetails.UserData.MelnemexNumber);
        }

        /// <summary>
        /// Sends the stored username and password with the service security tokens. The answer
        /// arrives only through the client's Get_OSA_DetailsCompleted event, not as a return value.
        /// </summary>
        public void GetOsaDetails()
        {

            var loginDetails = LocalData.Instance.CurrentLocalUser;
            var serviceSecurity = AddressService.Instance.ServiceSecurity;

            var security = new RdSAP.SecurityData()
            {


                Encrypt = serviceSecurity.Encryption,
                TransactionID = serviceSecurity.Transaction,
                Username = loginDetails.Username,
                Password = loginDetails.Password
            };
            MelnemexService.Instance.ServiceClient.Get_OSA_DetailsAsync(security);
        }

        public async System.Threading.Tasks.Task CheckDirectory(ReportFormat format)
        {
            await CheckDirectory(OSAInfo.rdsapID, format);
        }
        /// <summary>
        /// Asks the photo service whether the assessment's directory exists before requesting OSA
        /// details. Format is stored first so the later completed handler knows how to deliver the
        /// report.
        /// </summary>
        public async System.Threading.Tasks.Task CheckDirectory(string RdSapID, ReportFormat format)
        {

            var (Transaction, Encryption, melnemexNumber) = GetSecurity();
            Format = format;

            // Serialises as an outer "Request" object holding MelnemexNo, Assessment,
            // TransactionID and Encrypt, which is the body posted to Check_Directory.
            var request = new DirectCheckReq()
            {
                Request = new DirectoryCheck()
                {
                    MelnemexNo = melnemexNumber,
                    Assessment = RdSapID,
                    TransactionID = (Transaction),
                    Encrypt = Encryption
                }
            };

            // A response larger than 256000 bytes makes the request throw, and the catch below
            // reports that as a failed download.
            using var client = new HttpClient
            {
                MaxResponseContentBufferSize = 256000
            };
            var json = JsonConvert.SerializeObject(request, Newtonsoft.Json.Formatting.None);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var uri = new Uri(string.Format(Globals.ServiceAddress("https://photoservice.example/Service1.svc/Check_Directory"), string.Empty));

            try
            {
                HttpResponseMessage response = await client.PostAsync(uri, content);
                string returnResult = await response.Content.ReadAsStringAsync();

                var returnObject = JsonConvert.DeserializeObject<ReturnResult>(returnResult);

                // Only an "OK" result continues. A reply without that field leaves the property
                // null, and the resulting exception is shown by the catch below.
                if (returnObject.Check_DirectoryResult.Equals("OK"))
                {
                    // Subscribing before calling GetOsaDetails ensures the completed event cannot
                    // be missed. GetOsaComplete removes the handler again.
                    MelnemexService.Instance.ServiceClient.Get_OSA_DetailsCompleted += GetOsaComplete;
                    GetOsaDetails();
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
                Device.BeginInvokeOnMainThread(() =>
                    UI.MasterScreen.Instance.DisplayAlert("Retrieving Report", "The Report failed to download: " + e.Message, "OK"));
            }

        }

        /// <summary>
        /// Unsubscribes first so each directory check delivers one result and repeated checks don't
        /// stack handlers on the shared client.
        /// </summary>
        void GetOsaComplete(object sender, RdSAP.Get_OSA_DetailsCompletedEventArgs e)
        {
            MelnemexService.Instance.ServiceClient.Get_OSA_DetailsCompleted -= GetOsaComplete;
            try
            {
                switch (Format)
                {

                    case ReportFormat.Email:
                    case ReportFormat.Viewable:
                        GetOsaReport(e, OSAInfo, Format);
                        break;
                    // Directory delivery is left to the platform's IOSAController implementation,
                    // which is resolved through DependencyService.
                    case ReportFormat.Directory:
                        DependencyService.Get<IOSAController>()
                            .GetOsaComplete(e, OSAInfo);
                        break;
                }


            }
            catch
            {
                UI.MasterScreen.Instance.DisplayAlert("Cannot connect to OSA15 Drive", "Cannot connect to OSA15 Drive", "OK");
            }
        }

        /// <summary>
        /// Continues only when the service call had no error and returned a result. A service error
        /// is shown as an alert on the main thread.
        /// </summary>
        public void GetOsaReport(RdSAP.Get_OSA_DetailsCompletedEventArgs e, IOSAController.OSARequiredFields OSAInfo, ReportFormat format)
        {
            if (e.Error == null)
            {
                if (e.Result != null)
                {
                    var url = e.Result.Split(':');

                    try
                    {
                        // Chooses the report folder under Globals.DocumentUrl: EPR_Reports for
                        // EPR, Lodgements/Legionella for LRA, and Lodgements/Retrofit for RCVSR
                        // and RAR.
                        var link = OSAInfo.surveyType switch
                        {
                            SurveyType.EPR => Path.Combine(Globals.DocumentUrl, "EPR_Reports"),
                            SurveyType.LRA => Path.Combine(Globals.DocumentUrl, "Lodgements", "Legionella"),
                            _ => Path.Combine(Globals.DocumentUrl, "Lodgements", "Retrofit"),
                        };

                        GetOsaReport(e, OSAInfo, link, format);
                    }
                    catch (Exception ex)
                    {
                        Device.BeginInvokeOnMainThread(() =>
                             UI.MasterScreen.Instance.DisplayAlert("Retrieving Report", $"The Report failed to download: {ex.Message}", "OK"));

                    }

                }
                else
                {


                }
            }
            else
            {
                Device.BeginInvokeOnMainThread(() =>
                    UI.MasterScreen.Instance.DisplayAlert("Retrieving Report", $"The Report failed to download: {e.Error.Message}", "OK"));
            }
        }


        private void GetOsaReport(RdSAP.Get_OSA_DetailsCompletedEventArgs e, IOSAController.OSARequiredFields OSAInfo, string link, ReportFormat format)
        {
            // Only lodged surveys have a report. Unlodged ones return without any action or
            // message.
            if (OSAInfo.lodged)
            {
                var fileName = "";

                // Builds the lodged file name from the ID. For example, ID 12345 with RAR gives
                // 12345-Retrofit-Assessment-Lodged.pdf. Any type not listed uses the EPR name.
                switch (OSAInfo.surveyType)
                {
                    case SurveyType.RCVSR:
                        fileName = OSAInfo.rdsapID + "-RCVSR-Lodged.pdf";
                        break;
                    case SurveyType.RAR:
                        fileName = OSAInfo.rdsapID + "-Retrofit-Assessment-Lodged.pdf";
                        break;
                    case SurveyType.LRA:
                        fileName = OSAInfo.rdsapID + "-LRA-Lodged.pdf";
                        break;
                    default:
                        fileName = OSAInfo.rdsapID + "-Lodged_EPR.pdf";
                        break;
                }

                // Email gets the folder and name separately because the name is also used for the
                // cached copy. Directory is not handled here.
                switch (format)
                {
                    case ReportFormat.Email:
                        EmailReport(OSAInfo, link, fileName);
                        break;
                    case ReportFormat.Viewable:
                        OpenReport(OSAInfo, Path.Combine(link, fileName));
                        break;
                }
            }
        }

        /// <summary>
        /// Starts the download and returns at once. The remaining work happens in
        /// Request_DownloadDataCompleted, which reads the Filename field set here.
        /// </summary>
        private async void EmailReport(IOSAController.OSARequiredFields OSAInfo, string link, string fileName)
        {
            try
            {
                WebClient request = new WebClient();
                Filename = fileName;
                request.DownloadDataCompleted += Request_DownloadDataCompleted;
                request.DownloadDataAsync(new Uri(link + "/" + fileName));
            }
            catch
            {

            }

        }

        private async void Request_DownloadDataCompleted(object sender, DownloadDataCompletedEventArgs e)
        {
            try
            {

                // A missing, failed, empty or cancelled download stops here with an alert asking
                // the user to email the document manually.
                if (e == null || e.Error != null || e.Result == null || e.Cancelled)
                {
                    Device.BeginInvokeOnMainThread(() =>
                    UI.MasterScreen.Instance.DisplayAlert("Retrieving Report", "The Report failed to download. Please download the document and email manually", "OK"));

                    return;
                }

                byte[] fileData = e.Result;

                // Writes the PDF into the app cache so the email can attach it by path.
                string file = Path.Combine(FileSystem.CacheDirectory, Filename);

                File.WriteAllBytes(file, fileData);
                string body = "";
                  

                // iOS gets an HTML body with break tags, and its body format is set to HTML below.
                // Other platforms get plain text with the platform newline.
                if (Device.RuntimePlatform == Device.iOS)
                {
                    body = "This is to confirm that I have lodged the attached " + OSAInfo.surveyType.ToString() + " under the address of </br>";
                    body = body + OSAInfo.address + "</br>";
                }
                else
                    {
                    body = "This is to confirm that I have lodged the attached " + OSAInfo.surveyType.ToString() + " under the address of " + Environment.NewLine;
                    body = body + OSAInfo.address + Environment.NewLine;
                    }

                // The subject reads, for example, "Lodged RAR - " followed by the address.
                EmailMessage message = new EmailMessage
                {
                    Subject = "Lodged " + OSAInfo.surveyType.ToString() + " - " + OSAInfo.address,
                   
                    Body = body

                };

                message.Attachments.Add(new EmailAttachment(file));
                if (Device.RuntimePlatform == Device.iOS) message.BodyFormat = EmailBodyFormat.Html;
              

                // The composer is opened on the main thread because the download callback may run
                // on another thread.
                Device.BeginInvokeOnMainThread(async () =>
                {

                    await Email.ComposeAsync(message);
                });

            }
            catch (Exception ex)
            {

                Device.BeginInvokeOnMainThread(() =>
                    UI.MasterScreen.Instance.DisplayAlert("Retrieving Report", "The Report failed to download: " + ex.Message + ". Please download the document manually and email manually", "OK"));




            }
        }

        /// <summary>
        /// Pushes a PDF viewer for the report URL onto the main navigation stack. The viewer's
        /// remaining arguments are fixed values.
        /// </summary>
        private void OpenReport(IOSAController.OSARequiredFields OSAInfo, string url)
        {
            try
            {
                UI.RdSapPages.SubPages.RdPdfViewer newRdPdfViewer = new UI.RdSapPages.SubPages.RdPdfViewer(url, false, null, null, false, "", false, false);

                Device.BeginInvokeOnMainThread(() =>
                    UI.MasterScreen.Instance.GetNavigation().Navigation.PushAsync(newRdPdfViewer));

            }
            catch (Exception ex)
            {

                Device.BeginInvokeOnMainThread(() =>
                    UI.MasterScreen.Instance.DisplayAlert("Retrieving Report", "The Report failed to open: " + ex.Message, "OK"));




            }
        }

        /// <summary>
        /// Base64-decodes the input and derives key material from a passphrase and salt with
        /// Rfc2898DeriveBytes. The first 32 bytes become the AES-256 key and the next 16 the IV.
        /// The method decrypts through a CryptoStream and returns the result as UTF-8 text. Invalid
        /// base64 or padding throws.
        /// </summary>
        public static string Str_Decrypt(string Value)
        {


            var KeyArray = Convert.FromBase64String(Value);


            var Salt = Encoding.UTF8.GetBytes("SALT_PLACEHOLDER");

            var myRfc2898 = new Rfc2898DeriveBytes("PASSPHRASE_PLACEHOLDER", Salt);
            var myRijndael = new AesManaged { BlockSize = 128, KeySize = 256, Key = myRfc2898.GetBytes(256 / 8), IV = myRfc2898.GetBytes(128 / 8) };

            var myDecryptor = myRijndael.CreateDecryptor();
            var toEncryptArray = new MemoryStream();
            var objCryptoStream = new CryptoStream(toEncryptArray, myDecryptor, CryptoStreamMode.Write);
            objCryptoStream.Write(KeyArray, 0, KeyArray.Length);
            objCryptoStream.FlushFinalBlock();
            objCryptoStream.Close();

            var out_array = toEncryptArray.ToArray();
            var returnString = Encoding.UTF8.GetString(out_array, 0, out_array.Length);
            toEncryptArray.Close();

            return returnString;
        }
    }

    /// <summary>
    /// Request wrapper whose property name becomes the outer JSON key expected by Check_Directory.
    /// </summary>
    public class DirectCheckReq
    {
        public DirectoryCheck Request { get; set; }
    }

    public class DirectoryCheck
    {
        public string MelnemexNo { get; set; }
        public string Assessment { get; set; }
        public string TransactionID { get; set; }
        public string Encrypt { get; set; }
    }

    /// <summary>
    /// Holds the Check_Directory reply. CheckDirectory proceeds only when its value is "OK".
    /// </summary>
    public class ReturnResult
    {
        public string Check_DirectoryResult { get; set; }
    }
}
