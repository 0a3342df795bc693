/*
 * Lazily creates one shared object that holds a WCF client for a fixed PDF endpoint and a
 * credential object, then packs report parameters into request objects. The client field
 * initializer runs before the constructor and builds its binding from the static address and
 * binding properties. The constructor then fills in the credentials. Each GetPdfSelection call
 * builds a new request that reads the assessor number from the signed-in user's details, so those
 * details must be loaded before any request is built.
 */
using System;
using System.ServiceModel;
using System.Text;
using RSAP.PDFService;

namespace RSAP.Services
{
    // Created new for the RD PDF
    /// <summary>
    /// Main API Commication Class
    /// </summary>
    class GetPdfService
    {
        // single ton class
        private static GetPdfService _instance;

        /// <summary>
        /// Security Class
        /// </summary>
        public SecurityClass ServiceSecurity = null;

        /// <summary>
        /// Client for the PDF web service
        /// </summary>
        public PdfServiceClient ServiceClient = new PdfServiceClient(SecurityBinding,
            new System.ServiceModel.EndpointAddress(EndpointUrl));

        /// <summary>
        /// Sets up the service security
        /// </summary>
        private GetPdfService()
        {
            // ServiceSecurity is always null at this point because its initializer sets null, so
            // construction always fills the credentials.
            if (ServiceSecurity == null)
                SetupSecurity();

        }

        /// <summary>
        /// Gets a singleton of the class for non static methods and properties
        /// </summary>
        public static GetPdfService Instance => _instance ?? (_instance = new GetPdfService());

        /// <summary>
        /// The binding also reads this address to choose its security mode, so changing the scheme
        /// here changes that mode too.
        /// </summary>
        private static String EndpointUrl
        {
            get
            {
                return Classes.Globals.ServiceAddress("https://pdfdownload-live.example/PdfService.svc");
            }
        }

        /// <summary>
        /// Using the BasicHTTP for HTML as opposed to the HTTPSBinding
        /// </summary>
        private static BasicHttpBinding SecurityBinding
        {
            // Each read builds a new binding; the client field initializer reads it once per
            // instance.
            get
            {
                // Ten-minute timeouts and limits at Int32.MaxValue let a large PDF reply arrive as
                // one buffered message without hitting quota faults. Buffered mode holds the whole
                // reply in memory before returning it.
                BasicHttpBinding securityBinding = new BasicHttpBinding()
                {
                    Name = "SecurityBypass",
                    CloseTimeout = TimeSpan.FromMinutes(10),
                    OpenTimeout = TimeSpan.FromMinutes(10),
                    ReceiveTimeout = TimeSpan.FromMinutes(10),
                    SendTimeout = TimeSpan.FromMinutes(10),
                    AllowCookies = false,
                    MaxBufferSize = Int32.MaxValue,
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
                securityBinding.Security.Mode = EndpointUrl.ToLower().Contains("https://")
                     ? BasicHttpSecurityMode.Transport
                     : BasicHttpSecurityMode.None;
                // The transport sends no HTTP-level client credentials such as basic auth or a
                // client certificate.
                securityBinding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                return securityBinding;
            }
        }

        /// <summary>
        /// Used for Partners as a code to access certain data
        /// </summary>
        public void SetupSecurity()
        {
            // Each call replaces any earlier credential object with a new one that holds these two
            // fixed values.
            ServiceSecurity = new SecurityClass
            {
                Encryption = "YOUR_ENCRYPTION_KEY",
                Transaction = "YOUR_TRANSACTION_ID"
            };
        }

        /// <summary>
        /// For use in the Actual reports and other factshets
        /// </summary>
        /// <param name="country"></param>
        /// <param name="type"></param>
        /// <param name="reportType"></param>
        /// <param name="language"></param>
        /// <param name="xml"></param>
        /// <returns></returns>
        public SelectionClass GetPdfSelection(int country, RSAP.PDFService.AssessmentAssessmentType type,
            RSAP.PDFService.AssessmentDataType reportType, int language, string xml, string rrn, string rdSapId, string additionalReportUrl = "")
        {
            // Language 2 maps to 1 and every other value maps to 0, so both 1 and 5 become 0. The
            // country cast is unchecked, so an int with no matching member still passes. The
            // assessor number is read at call time, and this throws if myUserDetails is null.
            SelectionClass selection = new SelectionClass
            {
                Country = (CountryCountryType)country,
                Assessment = type,
                PDFType = reportType,
                Evironment = GetEnviroment(),
                language = (CountrylanguagelanguageType)(language == 2 ? 1 : 0),
                XML = xml,
                AssessorNo = MelnemexService.Instance.myUserDetails.MelnemexNumber,
                RRN = rrn,
                RdSapID = rdSapId,
                AdditionalReportUrl = additionalReportUrl
            };
            // This only builds the request; nothing is sent to ServiceClient here.
            return selection;

        }

        /// <summary>
        /// Gets the environment sent with each request
        /// </summary>
        /// <returns></returns>
        private EnvironmentEnviornmentType GetEnviroment()
        {
            // This is always LIVE, which matches the fixed live endpoint.
            return EnvironmentEnviornmentType.LIVE;
        }
    }
}
