/*
 * Holds the app's one client of the XML download service and builds the parts of its requests:
 * the report selection (report type, country, where to download from) and the signed-in user's
 * credentials.
 */
using System;
using System.ServiceModel;
using RSAP.Classes;
using RSAP.MyEnums;
using RSAP.XMLDownloadSvc;

namespace RSAP.Services
{
    class XMLDownload
    {
        public XMLDownloadClient ServiceClient = new XMLDownloadClient(LodgementService.GetSecurityBinding(EndpointUrl), new EndpointAddress(EndpointUrl));
        public SecurityClass ServiceSecurity = new SecurityClass { Transaction = "TRANSACTION_ID_PLACEHOLDER", Encryption = "ENCRYPT_KEY_PLACEHOLDER" };

        private static XMLDownload _instance;

        private XMLDownload()
        {
        }

        public static XMLDownload Instance => _instance ?? (_instance = new XMLDownload());

        private static string EndpointUrl
        {
            get
            {
                if (Globals.GlobalEnviroment == Globals.Enviroments.Live)
                {
                    return Globals.ServiceAddress("http://xmldownload-live.example/XMLDownload.svc");
                }
                return Globals.ServiceAddress("http://xmldownload-uat.example/XMLDownload.svc");
            }
        }

        public SelectionClass GetXMLSelection(SurveyObjectEnums.SurveyType type, SurveyEnums.CountryCode country, DownLoadTypeType downLoadType)
        {
            return new SelectionClass { ReportType = type.ToString(), Country = (int)country, DownLoadType = downLoadType };
        }

        public SelectionClass GetXMLSelection(SurveyEnums.ReportType type, SurveyEnums.CountryCode country, DownLoadTypeType downLoadType)
        {
            return new SelectionClass { ReportType = type.ToString(), Country = (int)country, DownLoadType = downLoadType };
        }

        public CredentialsClass GetCredentials()
        {
            return new CredentialsClass
            {
                MelnemexUID = MelnemexService.Instance.ServiceSecurity?.Username,
                MelnemexPWD = MelnemexService.Instance.ServiceSecurity?.Password
            };
        }
    }
}
