/*
 * The app's one client of the main survey service (sign-in, news, surveys, images, files), with the
 * security data every call sends and the signed-in user's details.
 */
using System;
using System.Net.Http;
using System.ServiceModel;
using System.Text;
using System.Threading.Tasks;
using Newtonsoft.Json;
using RSAP.Classes;
using RSAP.RdSAP;

namespace RSAP.Services
{
    public class MelnemexService
    {
        public Melnemex_ServicesClient ServiceClient = new Melnemex_ServicesClient(GetSecurityBinding(), new EndpointAddress(EndpointUrl));
        public SecurityData ServiceSecurity;
        public LogonClass myUserDetails;

        private static MelnemexService _instance;

        private MelnemexService()
        {
            if (ServiceSecurity == null)
                SetupSecurity();
        }

        public static MelnemexService Instance => _instance ?? (_instance = new MelnemexService());

        private static string EndpointUrl
        {
            get
            {
                if (Globals.GlobalEnviroment == Globals.Enviroments.Development)
                {
                    return Globals.ServiceAddress("https://devws2.example/_vti_bin/WCF/Melnemex_DevServices/Melnemex_Services.svc");
                }
                if (Globals.GlobalEnviroment == Globals.Enviroments.UAT)
                {
                    return Globals.ServiceAddress("http://rsap-uat.example/_vti_bin/WCF/Melnemex_LiveServices/Melnemex_Services.svc");
                }
                return Globals.ServiceAddress("http://RSAPService-Live.example/");
            }
        }

        public void SetupSecurity()
        {
            ServiceSecurity = new SecurityData();
            ServiceSecurity.TransactionID = "TRANSACTION_ID_PLACEHOLDER";
            ServiceSecurity.Encrypt = "ENCRYPT_KEY_PLACEHOLDER";
        }

        private static BasicHttpBinding GetSecurityBinding()
        {
            var result = new BasicHttpBinding(BasicHttpSecurityMode.None)
            {
                CloseTimeout = TimeSpan.FromMinutes(1),
                OpenTimeout = TimeSpan.FromMinutes(1),
                ReceiveTimeout = TimeSpan.FromMinutes(1),
                SendTimeout = TimeSpan.FromMinutes(1),
                MaxBufferSize = int.MaxValue,
                MaxReceivedMessageSize = int.MaxValue,
                TextEncoding = Encoding.UTF8,
                ReaderQuotas = System.Xml.XmlDictionaryReaderQuotas.Max
            };
            if (EndpointUrl.ToLower().StartsWith("https://"))
                result.Security.Mode = BasicHttpSecurityMode.Transport;
            return result;
        }

        /// <summary>
        /// Asks the service to e-mail the survey's share information to the signed-in user.
        /// </summary>
        public async Task<ShareResult> SendShareData(int rdsapId)
        {
            var request = new ShareRequest
            {
                RdSapID = rdsapId,
                Username = ServiceSecurity.Username,
                Password = ServiceSecurity.Password,
                TransactionID = ServiceSecurity.TransactionID,
                Encrypt = ServiceSecurity.Encrypt
            };
            var content = new StringContent(JsonConvert.SerializeObject(request), Encoding.UTF8, "application/json");
            try
            {
                using (var client = new HttpClient())
                {
                    var response = await client.PostAsync(Globals.ServiceAddress("http://rsapservice-live.example/Share/api/share"), content);
                    return JsonConvert.DeserializeObject<ShareResult>(await response.Content.ReadAsStringAsync());
                }
            }
            catch (Exception e)
            {
                Console.WriteLine(e);
            }

            return null;
        }

        public class ShareRequest
        {
            public int RdSapID { get; set; }
            public string Username { get; set; }
            public string Password { get; set; }
            public string TransactionID { get; set; }
            public string Encrypt { get; set; }
        }

        public class ShareResult
        {
            public bool success { get; set; }
            public string errorMessage { get; set; }
        }
    }
}
