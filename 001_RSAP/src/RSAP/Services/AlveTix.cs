/*
 * Holds one shared client for the Melnemex_Services WCF endpoint, along with the transaction and
 * encrypt values that go with it, and posts rating values to a ratings API to get an image result
 * back. The first read of Instance builds the object. The field initializer resolves the endpoint
 * for the current environment and builds a binding whose security mode follows that address. The
 * constructor then fills ServiceSecurity.
 */
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using System.Net.Http;
using RSAP.Classes;
using System.ServiceModel;
using AlveTix;
using SecurityData = RSAP.RdSAP.SecurityData;
using RSAP.Services;

namespace RSAP.Services
{
    class AlveTix
    {
        /// <summary>
        /// Runs before the constructor body, so the binding and the endpoint address are both
        /// resolved from Globals.GlobalEnviroment at the moment Instance is first read; this class
        /// does not rebuild the client if the environment changes later.
        /// </summary>
        public Melnemex_ServicesClient ServiceClient = new Melnemex_ServicesClient(GetSecurityBinding(), new EndpointAddress(EndpointUrl));
        public SecurityData ServiceSecurity;

        private static AlveTix _instance;

        private AlveTix()
        {
            // Fields start as null, so on construction this test always passes and SetupSecurity
            // runs.
            if (ServiceSecurity == null)
                SetupSecurity();
        }

        /// <summary>
        /// The instance is created on the first read and reused on later reads; the private
        /// constructor leaves this as the only way to get one.
        /// </summary>
        public static AlveTix Instance => _instance ?? (_instance = new AlveTix());

        private static string EndpointUrl
        {
            get
            {
                // Each known environment maps to its own address, passed through
                // Globals.ServiceAddress; an environment not listed falls through to the final
                // return.
                if (Globals.GlobalEnviroment == Globals.Enviroments.Development)

                {
                    return Globals.ServiceAddress("https://devws2.example/_vti_bin/WCF/Melnemex_DevServices/Melnemex_Services.svc");
                }
                if (Globals.GlobalEnviroment == Globals.Enviroments.UAT)
                {
                    return Globals.ServiceAddress("http://rsap-uat.example/_vti_bin/WCF/Melnemex_LiveServices/Melnemex_Services.svc");
                }
                if (Globals.GlobalEnviroment == Globals.Enviroments.Live)
                {
                    return Globals.ServiceAddress("http://RSAPService-Live.example/");
                }
                return Globals.ServiceAddress("http://devws2.example/_vti_bin/WCF/Melnemex_DevServices/Melnemex_Services.svc");
            }
        }

        /// <summary>
        /// Assigns a new SecurityData on every call, so a caller holding the earlier object keeps
        /// the old values.
        /// </summary>
        public void SetupSecurity()
        {
            ServiceSecurity = new SecurityData();
            ServiceSecurity.TransactionID = "TRANSACTION_ID_PLACEHOLDER";
            ServiceSecurity.Encrypt = "ENCRYPT_KEY_PLACEHOLDER";
        }

        private static BasicHttpBinding GetSecurityBinding()
        {
            // Every size quota is int.MaxValue (2147483647), so the binding does not cut off large
            // replies. With Buffered transfer, WCF requires MaxBufferSize to equal
            // MaxReceivedMessageSize, and setting both to the maximum meets that. All four
            // timeouts are one minute.
            var result = new BasicHttpBinding(BasicHttpSecurityMode.None)
            {
                Name = "SecurityBypass",
                CloseTimeout = TimeSpan.FromMinutes(1),
                OpenTimeout = TimeSpan.FromMinutes(1),
                ReceiveTimeout = TimeSpan.FromMinutes(1),
                SendTimeout = TimeSpan.FromMinutes(1),
                AllowCookies = false,
                MaxBufferSize = int.MaxValue,
                MaxReceivedMessageSize = 2147483647,
                MaxBufferPoolSize = 2147483647,
                TextEncoding = Encoding.UTF8,
                TransferMode = TransferMode.Buffered,
                ReaderQuotas =
                {
                    MaxDepth = int.MaxValue,
                    MaxStringContentLength = int.MaxValue,
                    MaxArrayLength = int.MaxValue,
                    MaxBytesPerRead = int.MaxValue,
                    MaxNameTableCharCount = int.MaxValue
                }
            };

            if(EndpointUrl.ToLower().Contains("https://"))
                result.Security.Mode = BasicHttpSecurityMode.Transport;
            else result.Security.Mode = BasicHttpSecurityMode.None;
            // No client credential is sent at the transport level in either mode.
            result.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            return result;
        }

        /// <summary>
        /// Posts the country and the two rating values as JSON and returns the parsed reply, or
        /// null when the request, the read or the parse fails.
        /// </summary>
        public async Task<ImageResult> GetRatingsGraph(int country, int current, int potential)
        {
            var urlToPost = Globals.ServiceAddress("https://rsapservice-live.example/Ratings/api/ratings");
            var countryText = "";
            // Codes 1 and 2 both map to "England & Wales", and 3 and 4 map to their own names. Any
            // other code, such as 0 or 5, leaves countryText empty, and the request is still sent.
            if (country.Equals(1) || country.Equals(2)) countryText = "England & Wales";
            if (country.Equals(3)) countryText = "Scotland";
            if (country.Equals(4)) countryText = "Northern Ireland"; 

            ImageRequest newImageRequest = new ImageRequest
            {
                Country = countryText,
                CurrentRating = current,
                PotentialRating = potential,
                TransactionID = "TRANSACTION_ID_PLACEHOLDER",
                Encrypt = "ENCRYPT_KEY_PLACEHOLDER"
            };

            var json = JsonConvert.SerializeObject(newImageRequest);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            // The 256000-byte cap makes the request fail on a larger response body, which the
            // catch below turns into a null result.
            var client = new HttpClient
            {
                MaxResponseContentBufferSize = 256000
            };

            // string.Format with an empty argument leaves the URL unchanged unless it contains a
            // {0} slot. This line sits before the try, so an exception from it goes to the caller
            // instead of becoming null.
            var uri = new Uri(string.Format(urlToPost, string.Empty));
            HttpResponseMessage response = null;

            try
            {

                response = await client.PostAsync(uri, content);
                // The status code is not checked, so an error body is parsed the same way as a
                // success; an empty body deserializes to null, and that null is returned.
                var returnResult = await response.Content.ReadAsStringAsync();
                if (returnResult != null)
                {
                    var returnObject = JsonConvert.DeserializeObject<ImageResult>(returnResult);
                    return returnObject;
                }
            }
            catch (Exception e)
            {
                // Failures are only written to the console; the method then falls through to
                // return null.
                Console.WriteLine(e);
            }
            finally
            {
                // Runs even after the return inside the try, disposing the response, content and
                // client once the body has already been read into a string.
                response?.Dispose();
                content.Dispose();
                client.Dispose();
            }

            return null;
        }

        /// <summary>
        /// Newtonsoft fills these properties from the reply's JSON fields by matching names.
        /// </summary>
        public class ImageResult
        {
            public bool Success { get; set; }
            public string Data { get; set; }
        }

        /// <summary>
        /// Serialized as it stands, so each property name becomes a JSON key in the request body.
        /// </summary>
        public class ImageRequest {
            public string Country { get; set; }
            public int CurrentRating { get; set; }
            public int PotentialRating { get; set; }
            public string TransactionID { get; set; }
            public string Encrypt { get; set; }
        }
    }
}
