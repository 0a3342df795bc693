/*
 * Wraps a postcode and address search service behind one lazily created shared instance.
 * Construction fills ServiceSecurity with a transaction token and encryption key, and builds a WCF
 * client whose binding security follows the endpoint scheme. GetAddressSelection assembles the
 * country, language, assessment and environment block for requests. Each search or add method
 * serializes its request to JSON, POSTs it with a fresh HttpClient to an operation path under the
 * same endpoint, and deserializes the reply into that operation's response wrapper. Three of them
 * rename a key in the raw JSON so the reply fits a shared wrapper type, and JSON parse failures
 * come back as null.
 */
namespace RSAP.Services
{
    using System;
    using System.Collections.ObjectModel;
    using System.Diagnostics;
    using System.Net.Http;
    using System.ServiceModel;
    using System.Text;
    using System.Threading.Tasks;

    using RSAP.AddressSearchService;
    using static RSAP.Classes.Globals;

    internal class AddressService
    {
        /// <summary>
        /// Null until Instance is first read, then holds the one instance for the rest of the
        /// process.
        /// </summary>
        private static AddressService _instance;

        /// <summary>
        /// Filled by SetupSecurity during construction; public, so any caller can read or replace
        /// it afterwards.
        /// </summary>
        public SecurityClass ServiceSecurity;

        /// <summary>
        /// Built for each new AddressService before the constructor body runs. The binding and the
        /// endpoint address both read EndpointUrl, so Globals.ServiceAddress is called twice here.
        /// </summary>
        public AddressSearchClient ServiceClient = new AddressSearchClient(GetSecurityBinding(), new EndpointAddress(EndpointUrl));

        /// <summary>
        /// ServiceSecurity has no initializer, so it is null at this point on every construction
        /// and SetupSecurity always runs.
        /// </summary>
        private AddressService()
        {
            if (this.ServiceSecurity == null)
            {
                this.SetupSecurity();
            }
        }

        /// <summary>
        /// Creates the instance on the first read and returns that same object on every later read.
        /// </summary>
        public static AddressService Instance => _instance ?? (_instance = new AddressService());

        /// <summary>
        /// Resolved through Globals.ServiceAddress from the default shown, and recomputed on every
        /// read. It is the base for every operation URL below.
        /// </summary>
        private static string EndpointUrl
        {
            get
            {
                return ServiceAddress("http://postcodesearch.example/AddressSearch.svc");
            }
        }

        /// <summary>
        /// Builds the binding for ServiceClient. It uses ten-minute open, close, send and receive
        /// timeouts, buffered UTF-8 messages, and message and buffer limits at the int maximum so
        /// large replies are not rejected.
        /// </summary>
        private static BasicHttpBinding GetSecurityBinding()
        {
            var binding = new BasicHttpBinding
                              {
                                  Name = "SecurityBypass",
                                  CloseTimeout = TimeSpan.FromMinutes(10),
                                  OpenTimeout = TimeSpan.FromMinutes(10),
                                  ReceiveTimeout = TimeSpan.FromMinutes(10),
                                  SendTimeout = TimeSpan.FromMinutes(10),
                                  AllowCookies = false,
                                  MaxBufferSize = int.MaxValue,
                                  MaxReceivedMessageSize = 2147483647,
                                  MaxBufferPoolSize = 2147483647,
                                  TextEncoding = Encoding.UTF8,
                                  TransferMode = TransferMode.Buffered
                              };
            // Reader quotas limit the XML reader separately from the message size, so they are
            // raised as well. Otherwise deep or long replies could still fail while within
            // MaxReceivedMessageSize.
            binding.ReaderQuotas.MaxDepth = int.MaxValue;
            binding.ReaderQuotas.MaxStringContentLength = int.MaxValue;
            binding.ReaderQuotas.MaxArrayLength = int.MaxValue;
            binding.ReaderQuotas.MaxBytesPerRead = int.MaxValue;
            binding.ReaderQuotas.MaxNameTableCharCount = int.MaxValue;

            if (EndpointUrl.ToLower().Contains("https://"))
            {
                binding.Security.Mode = BasicHttpSecurityMode.Transport;
            }
            else
            {
                binding.Security.Mode = BasicHttpSecurityMode.None;
            }

            // No client credential is sent at the transport level in either security mode.
            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;

            return binding;
        }

        /// <summary>
        /// Creates a new SecurityClass and sets its Encryption and Transaction values. Calling it
        /// again replaces the previous object rather than updating it.
        /// </summary>
        public void SetupSecurity()
        {
            #region Security Credentials

            this.ServiceSecurity = new SecurityClass();

            string token = "YOUR_TRANSACTION_TOKEN";
            string key = "YOUR_ENCRYPTION_KEY";

            this.ServiceSecurity.Encryption = key;
            this.ServiceSecurity.Transaction = token;

            #endregion
        }

        /// <summary>
        /// Language 2 picks Wel and any other value picks Eng. Country 1 to 4 map to England,
        /// Wales, Scotland and NorthenIreland, and anything else, including 0 or negatives, falls
        /// back to England. For example, country 3 with language 1 gives Scotland with Eng.
        /// </summary>
        public SelectionClass GetAddressSelection(int country, AssessmentAssessmentType type, int language)
        {
            var ret = new SelectionClass { Assessment = type, language = language == 2 ? CountrylanguagelanguageType.Wel : CountrylanguagelanguageType.Eng };

                switch (country)
                {
                    case 1:
                        ret.Country = CountryCountryType.England;
                        break;
                    case 4:
                        ret.Country = CountryCountryType.NorthenIreland;
                        break;
                    case 3:
                        ret.Country = CountryCountryType.Scotland;
                        break;
                    case 2:
                        ret.Country = CountryCountryType.Wales;
                        break;
                    default:
                        ret.Country = CountryCountryType.England;
                        break;
                }

                // Set to LIVE whatever the arguments are.
                ret.Environment = EnvironmentEnviornmentType.LIVE;

            return ret;
        }

        /// <summary>
        /// POSTs the serialized request to LongAddressSearch and returns the unwrapped result. It
        /// returns null when the reply is not valid JSON for the wrapper, or when the reply lacks
        /// the expected key.
        /// </summary>
        public async Task<AddressResult> GetLongAddress(SearchByLongAddressRequest request)
        {
            var urlToPost = $"{EndpointUrl}/LongAddressSearch";

            // A new client is created for each call. Replies over 256000 bytes fail while
            // buffering with an HttpRequestException, which the catch below does not handle.
            var client = new HttpClient { MaxResponseContentBufferSize = 256000 };

            var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);

            var content = new StringContent(json, Encoding.UTF8, "application/json");

            // The URL has no format placeholders, so string.Format returns it unchanged.
            var uri = new Uri(string.Format(urlToPost, string.Empty));

            try
            {
                // The status code is not checked, so an error reply body goes through the same
                // parsing as a successful one.
                HttpResponseMessage response = await client.PostAsync(uri, content);
                var returnResult = await response.Content.ReadAsStringAsync();
                // Renames the key to the one SearchByLongAddressResponse reads:
                // {"LongAddressSearchResult":{...}} becomes {"SearchByLongAddressResult":{...}}.
                // Every occurrence in the body is replaced, including any inside field values.
                returnResult = returnResult.Replace("LongAddressSearchResult", "SearchByLongAddressResult");

                // An empty or "null" body deserializes to null. The property access then throws
                // NullReferenceException, which the JsonException catch does not handle.
                var returnObject = Newtonsoft.Json.JsonConvert.DeserializeObject<SearchByLongAddressResponse>(returnResult);

                return returnObject.SearchByLongAddressResult;
            }
            catch (Newtonsoft.Json.JsonException e)
            {
                // Parse errors are written to the console, and the method then falls through to
                // return null.
                Console.WriteLine(e);
            }

            return null;
        }

        /// <summary>
        /// Follows the same flow as GetLongAddress, but against LongAddressSearchL.
        /// </summary>
        public async Task<AddressResult> GetLongAddressL(SearchByLongAddressRequest request)
        {
            var urlToPost = $"{EndpointUrl}/LongAddressSearchL";

            var client = new HttpClient { MaxResponseContentBufferSize = 256000 };

            var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);

            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var uri = new Uri(string.Format(urlToPost, string.Empty));

            try
            {
                HttpResponseMessage response = await client.PostAsync(uri, content);
                var returnResult = await response.Content.ReadAsStringAsync();
                // Renames LongAddressSearchLResult so that the SearchByLongAddressResponse wrapper
                // can be reused.
                returnResult = returnResult.Replace("LongAddressSearchLResult", "SearchByLongAddressResult");

                var returnObject = Newtonsoft.Json.JsonConvert.DeserializeObject<SearchByLongAddressResponse>(returnResult);

                return returnObject.SearchByLongAddressResult;
            }
            catch (Newtonsoft.Json.JsonException e)
            {
                Console.WriteLine(e);
            }

            return null;
        }

        /// <summary>
        /// POSTs to SearchByTempID and parses the reply without any key rename.
        /// </summary>
        public async Task<AddressResult> GetTempId(SearchByTempIDRequest request)
        {
            var url = $"{EndpointUrl}/SearchByTempID";

            var client = new HttpClient { MaxResponseContentBufferSize = 256000 };

            var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);

            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var uri = new Uri(string.Format(url, string.Empty));

            try
            {
                HttpResponseMessage response = await client.PostAsync(uri, content);
                var returnResult = await response.Content.ReadAsStringAsync();

                var returnObject = Newtonsoft.Json.JsonConvert.DeserializeObject<SearchByTempIDResponse>(returnResult);

                return returnObject.SearchByTempIDResult;
            }
            catch (Newtonsoft.Json.JsonException e)
            {
                // Debug.WriteLine is compiled out of release builds, so in those builds a parse
                // failure returns null and leaves no trace.
                Debug.WriteLine(e);
            }

            return null;
        }

        /// <summary>
        /// Works like GetTempId against SearchByTempIDL, with the L result key renamed to fit
        /// SearchByTempIDResponse.
        /// </summary>
        public async Task<AddressResult> GetTempIdL(SearchByTempIDRequest request)
        {
            var url = $"{EndpointUrl}/SearchByTempIDL";

            var client = new HttpClient { MaxResponseContentBufferSize = 256000 };

            var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);

            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var uri = new Uri(string.Format(url, string.Empty));

            try
            {
                HttpResponseMessage response = await client.PostAsync(uri, content);
                var returnResult = await response.Content.ReadAsStringAsync();
                returnResult = returnResult.Replace("SearchByTempIDLResult", "SearchByTempIDResult");

                var returnObject = Newtonsoft.Json.JsonConvert.DeserializeObject<SearchByTempIDResponse>(returnResult);

                return returnObject.SearchByTempIDResult;
            }
            catch (Newtonsoft.Json.JsonException e)
            {
                Debug.WriteLine(e);
            }

            return null;
        }

        /// <summary>
        /// POSTs to Add_New_Address and returns Add_New_AddressResult from the reply, or null on a
        /// JSON parse error.
        /// </summary>
        public async Task<AddAddressResult> AddNewAddress(Add_New_AddressRequest request)
        {
            var url = $"{EndpointUrl}/Add_New_Address";

            var client = new HttpClient { MaxResponseContentBufferSize = 256000 };

            var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);

            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var uri = new Uri(string.Format(url, string.Empty));

            try
            {
                HttpResponseMessage response = await client.PostAsync(uri, content);
                var returnResult = await response.Content.ReadAsStringAsync();

                var returnObject = Newtonsoft.Json.JsonConvert.DeserializeObject<Add_New_AddressResponse>(returnResult);

                return returnObject.Add_New_AddressResult;
            }
            catch (Newtonsoft.Json.JsonException e)
            {
                Debug.WriteLine(e);
            }

            return null;
        }

        /// <summary>
        /// Looks up by UPRN through SearchByUPRN, using the same request, parse and
        /// null-on-parse-error path as the other lookups.
        /// </summary>
        public async Task<AddressResult> GetAddressByUPRN(SearchByUPRNRequest request)
        {
            var url = $"{EndpointUrl}/SearchByUPRN";

            var client = new HttpClient { MaxResponseContentBufferSize = 256000 };

            var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var uri = new Uri(string.Format(url, string.Empty));

            try
            {
                HttpResponseMessage response = await client.PostAsync(uri, content);
                var returnResult = await response.Content.ReadAsStringAsync();

                var returnObject = Newtonsoft.Json.JsonConvert.DeserializeObject<SearchByUPRNResponse>(returnResult);

                return returnObject.SearchByUPRNResult;
            }
            catch (Newtonsoft.Json.JsonException e)
            {
                Debug.WriteLine(e);
            }

            return null;
        }

        /// <summary>
        /// Sends a SearchByShortAddressRequest to SearchByShortAddress and returns its unwrapped
        /// result.
        /// </summary>
        public async Task<AddressResult> GetAddressByStreet(SearchByShortAddressRequest request)
        {
            var url = $"{EndpointUrl}/SearchByShortAddress";

            var client = new HttpClient { MaxResponseContentBufferSize = 256000 };

            var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);
            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var uri = new Uri(string.Format(url, string.Empty));

            try
            {
                HttpResponseMessage response = await client.PostAsync(uri, content);
                var returnResult = await response.Content.ReadAsStringAsync();

                var returnObject = Newtonsoft.Json.JsonConvert.DeserializeObject<SearchByShortAddressResponse>(returnResult);

                return returnObject.SearchByShortAddressResult;
            }
            catch (Newtonsoft.Json.JsonException e)
            {
                Debug.WriteLine(e);
            }

            return null;
        }

        /// <summary>
        /// Returns the collection held in MultiplePostcodeSearchResult directly. A null result can
        /// mean a JSON parse failure or a reply without that key; it does not mean an empty match
        /// list.
        /// </summary>
        public async Task<ObservableCollection<AddressDetails1>> GetMultiplePostcodeSearch(MultiplePostcodeSearchRequest request)
        {
            var url = $"{EndpointUrl}/MultiplePostcodeSearch";

            var client = new HttpClient { MaxResponseContentBufferSize = 256000 };

            var json = Newtonsoft.Json.JsonConvert.SerializeObject(request);

            var content = new StringContent(json, Encoding.UTF8, "application/json");

            var uri = new Uri(string.Format(url, string.Empty));

            try
            {
                HttpResponseMessage response = await client.PostAsync(uri, content);
                var returnResult = await response.Content.ReadAsStringAsync();

                var returnObject = Newtonsoft.Json.JsonConvert.DeserializeObject<MultiplePostcodeSearchResponse>(returnResult);

                return returnObject.MultiplePostcodeSearchResult;
            }
            catch (Newtonsoft.Json.JsonException e)
            {
                Debug.WriteLine(e);
            }

            return null;
        }
    }
}
