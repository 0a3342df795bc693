/*
 * Holds the app's one client of the lodgement service and builds the lodgement requests: the
 * report type and the survey's RdSAP ID with the partner security and the signed-in assessor's
 * number; the caller adds the report's XML.
 */
using System;
using System.ServiceModel;
using System.Text;
using RSAP.Classes;
using RSAP.LodgementSvc;

namespace RSAP.Services
{
    class LodgementService
    {
        public LodgementClient ServiceClient = new LodgementClient(GetSecurityBinding(EndpointUrl), new EndpointAddress(EndpointUrl));
        public SecurityClass ServiceSecurity = new SecurityClass { Transaction = "TRANSACTION_ID_PLACEHOLDER", Encryption = "ENCRYPT_KEY_PLACEHOLDER" };

        private static LodgementService _instance;

        private LodgementService()
        {
        }

        public static LodgementService Instance => _instance ?? (_instance = new LodgementService());

        private static string EndpointUrl
        {
            get
            {
                if (Globals.GlobalEnviroment == Globals.Enviroments.Live)
                {
                    return Globals.ServiceAddress("http://lodgement-live.example/Lodgement.svc");
                }
                return Globals.ServiceAddress("http://lodgement-uat.example/Lodgement.svc");
            }
        }

        public MelnemexRequestClass GetRequest(AssessmentAssessmentType type, int rdSapId)
        {
            return new MelnemexRequestClass
            {
                AssessorNo = MelnemexService.Instance.myUserDetails?.MelnemexNumber,
                RdSapID = rdSapId,
                Security = ServiceSecurity,
                Selection = new SelectionClass { Assessment = type, Country = CountryCountryType.England, Evironment = EnvironmentEnviornmentType.LIVE }
            };
        }

        /// <summary>
        /// The binding of the lodgement and XML download services: transport security for an https address.
        /// </summary>
        internal static BasicHttpBinding GetSecurityBinding(string endpointUrl)
        {
            var result = new BasicHttpBinding(BasicHttpSecurityMode.None)
            {
                Name = "SecurityBypass",
                CloseTimeout = TimeSpan.FromMinutes(2),
                OpenTimeout = TimeSpan.FromMinutes(2),
                ReceiveTimeout = TimeSpan.FromMinutes(2),
                SendTimeout = TimeSpan.FromMinutes(2),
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
            if (endpointUrl.ToLower().Contains("https://"))
                result.Security.Mode = BasicHttpSecurityMode.Transport;
            else result.Security.Mode = BasicHttpSecurityMode.None;
            result.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            return result;
        }
    }
}
