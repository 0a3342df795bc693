/*
 * Provides one shared, lazily built WCF client for the calculation service, configuring its
 * binding and a two-minute operation timeout at first use. It also holds an encryption key and a
 * transaction token as public strings.
 */
namespace RSAP.Services
{
    using System;
    using System.ServiceModel;
    using System.Text;

    using RSAP.CalculationService;

    internal class CalcService
    {
        private static CalcService _instance;

        /// <summary>
        /// Null until ServiceClient is first read.
        /// </summary>
        private CalculationService1Client _ServiceClient;

        /// <summary>
        /// Public strings that no member of this class reads.
        /// </summary>
        public string Encript = "YOUR_ENCRYPTION_KEY";
        public string Transaction = "YOUR_TRANSACTION_TOKEN";

        private CalcService()
        {
        }

        /// <summary>
        /// Creates the instance on the first read. The constructor does nothing, so the client is
        /// only built when ServiceClient is read.
        /// </summary>
        public static CalcService Instance => _instance ?? (_instance = new CalcService());

        private static string EndpointUrl
        {
            get
            {
                return Classes.Globals.ServiceAddress("http://calculation.example/");
            }
        }

        /// <summary>
        /// Builds the client on the first read and reuses it afterwards. The channel's
        /// OperationTimeout is set to two minutes, matching the binding timeouts.
        /// </summary>
        public CalculationService1Client ServiceClient
        {
            get
            {
                if (this._ServiceClient == null)
                {
                    this._ServiceClient = new CalculationService1Client(GetSecurityBinding(), new EndpointAddress(EndpointUrl));
                    this._ServiceClient.InnerChannel.OperationTimeout = TimeSpan.FromMinutes(2);
                }

                return this._ServiceClient;
            }
        }

        /// <summary>
        /// Uses the same binding shape as the address service but with two-minute timeouts.
        /// </summary>
        private static BasicHttpBinding GetSecurityBinding()
        {
            var binding = new BasicHttpBinding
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
                                  TransferMode = TransferMode.Buffered
                              };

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

            binding.Security.Transport.ClientCredentialType = HttpClientCredentialType.None;

            return binding;
        }
    }
}
