using RSAP.Classes;
using RSAP.Services;
using System;
using System.ServiceModel;
using System.Text;
using RSAP.TrustmarkLodgementSvc;

namespace RSAP.Services
{
    class TrustmarkLodgementService
    {
        /// <summary>
        /// Evaluated once per instance, before the constructor body, so the environment in effect
        /// when Instance is first read fixes this client's address.
        /// </summary>
        public RetrifitServiceClient ServiceClient = new RetrifitServiceClient(GetSecurityBinding(), new EndpointAddress(EndpointUrl));
        public SecurityData ServiceSecurity;

        private static TrustmarkLodgementService _instance;

        private TrustmarkLodgementService()
        {
            // A new object's field is null, so SetupSecurity always runs here.
            if (ServiceSecurity == null)
                SetupSecurity();
        }

        public static TrustmarkLodgementService Instance => _instance ?? (_instance = new TrustmarkLodgementService());

        private static string EndpointUrl
        {
            get
            {
                // Development and UAT resolve to the same address; Live and the fallback for any
                // other environment share another.
                if (Globals.GlobalEnviroment == Globals.Enviroments.Development)
                {
                    return Globals.ServiceAddress("https://tm-lodgeuat.example/RetrifitService.svc");
                    
                }
                if (Globals.GlobalEnviroment == Globals.Enviroments.UAT)
                {
                    return Globals.ServiceAddress("https://tm-lodgeuat.example/RetrifitService.svc");
                }
                if (Globals.GlobalEnviroment == Globals.Enviroments.Live)
                {
                    return Globals.ServiceAddress("https://tm-lodge.example/RetrifitService.svc");
                }
                return Globals.ServiceAddress("https://tm-lodge.example/RetrifitService.svc");
            }
        }

        /// <summary>
        /// Each call assigns a new SecurityData, so earlier references keep the old object.
        /// </summary>
        public void SetupSecurity()
        {
            ServiceSecurity = new SecurityData();
            ServiceSecurity.TransactionID = "TRANSACTION_ID_PLACEHOLDER";
            ServiceSecurity.Encrypt = "ENCRYPT_KEY_PLACEHOLDER";
        }

        private static BasicHttpBinding GetSecurityBinding()
        {
            // With Buffered transfer, WCF requires MaxBufferSize to equal MaxReceivedMessageSize,
            // and both are 2147483647 here.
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
            // Every address listed above uses https, so this gives Transport mode unless
            // Globals.ServiceAddress returns an address without that scheme; the check ignores
            // letter case.
            if (EndpointUrl.ToLower().Contains("https://"))
                result.Security.Mode = BasicHttpSecurityMode.Transport;
            else result.Security.Mode = BasicHttpSecurityMode.None;
            result.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
            return result;
        }
    }
}
