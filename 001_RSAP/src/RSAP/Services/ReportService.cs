using System;
using System.Linq;
using System.Text;
using System.ServiceModel;
using AlveTix;
using RSAP.Classes;
using RSAP.ReportsService;

namespace RSAP.Services
{
    class ReportService
    {
        /// <summary>
        /// Static members are read in this field initializer, so SecurityBinding and EndpointUrl
        /// are evaluated once, when the single instance is constructed.
        /// </summary>
        public ReportsClient ServiceClient = new ReportsClient(SecurityBinding, new EndpointAddress(EndpointUrl));
        public string Encript = "ENCRYPT_KEY_PLACEHOLDER";
        public string Transaction = "TRANSACTION_ID_PLACEHOLDER";

        private static ReportService _instance;

        private ReportService()
        {
        }

        /// <summary>
        /// The first read creates the instance, and later reads return the same one.
        /// </summary>
        public static ReportService Instance => _instance ?? (_instance = new ReportService());

        private static string EndpointUrl
        {
            get
            {
                // Development points at a local address; an environment matching none of the three
                // cases falls to the last return.
                if (Globals.GlobalEnviroment == Globals.Enviroments.Development)
                {
                    return Globals.ServiceAddress("http://localhost:11606/");
                }
                if (Globals.GlobalEnviroment == Globals.Enviroments.UAT)
                {
                    return Globals.ServiceAddress("http://reportsetservice-uat.example/");
                }
                if (Globals.GlobalEnviroment == Globals.Enviroments.Live)
                {
                    return Globals.ServiceAddress("http://reportservice-live.example/");
                }
                return Globals.ServiceAddress("http://reportsetservice-dev.example/");
            }
        }
        /// <summary>
        /// A property rather than a method, so each read builds a fresh binding and reads
        /// EndpointUrl again.
        /// </summary>
        private static BasicHttpBinding SecurityBinding
        {
            get
            {
                var result = new BasicHttpBinding(BasicHttpSecurityMode.None)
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
                // Every address given above is a plain http literal, so unless
                // Globals.ServiceAddress changes the scheme, this check resolves to no security.
                if (EndpointUrl.ToLower().Contains("https://"))
                    result.Security.Mode = BasicHttpSecurityMode.Transport;
                else result.Security.Mode = BasicHttpSecurityMode.None;
                result.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;
                return result;
            }
        }

    }
}
