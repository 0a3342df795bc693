/*
 * Gives a shared WCF client for the floor plans service and builds a SecurityDetails from the
 * credentials held by MelnemexService. It also converts floor plan image types between the service
 * enum and the FloorPlanData enum. The client and its binding are created when Instance is first
 * read, and the binding's transport security is chosen from the endpoint scheme. The two
 * ConvertType overloads are inverses for the five named values.
 */
namespace RSAP.Services
{
    using System;
    using System.ServiceModel;
    using System.Text;

    using RSAP.Classes;
    using RSAP.FloorPlansSvc;

    internal class FloorPlansService
    {
        #region Private Fields
        /// <summary>
        /// Set on the first read of Instance.
        /// </summary>
        private static FloorPlansService _instance;
        #endregion

        #region Constructors

        private FloorPlansService()
        {
        }

        #endregion

        #region Public Properties

        /// <summary>
        /// The first read runs the constructor, which in turn runs the ServiceClient field
        /// initializer below.
        /// </summary>
        public static FloorPlansService Instance => _instance ?? (_instance = new FloorPlansService());

        #endregion

        #region Public Fields

        /// <summary>
        /// Built once per instance. EndpointUrl is read both here and inside GetSecurityBinding.
        /// </summary>
        public FloorPlansClient ServiceClient =
            new FloorPlansClient(GetSecurityBinding(), new EndpointAddress(EndpointUrl));

        #endregion

        #region Private Properties

        /// <summary>
        /// Resolved through Globals.ServiceAddress from the default shown, on every read.
        /// </summary>
        private static string EndpointUrl
        {
            get
            {
                return Globals.ServiceAddress("http://floorplans.example/");
            }
        }

        #endregion

        #region Public Methods/Functions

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

        /// <summary>
        /// Builds a new SecurityDetails on every read, copying Encrypt, TransactionID, Username and
        /// Password from MelnemexService.Instance.ServiceSecurity at that moment. Later changes
        /// there therefore show on the next read. If ServiceSecurity is null, the read throws.
        /// </summary>
        public static SecurityDetails MySecurity => new SecurityDetails
        {
            Encryption = MelnemexService.Instance.ServiceSecurity.Encrypt,
            Transaction = MelnemexService.Instance.ServiceSecurity.TransactionID,
            Username = MelnemexService.Instance.ServiceSecurity.Username,
            Password = MelnemexService.Instance.ServiceSecurity.Password
        };

        /// <summary>
        /// Maps the service enum to the application enum. Missing gives Unknown, and so does any
        /// value outside the listed members, such as one cast from an unmatched integer.
        /// </summary>
        public static Classes.FloorPlanData.FloorPlanImage.FloorPlanImageType ConvertType(FloorPlansSvc.FloorPlanImage.ImageTypes value)
        {
            switch (value)
            {
                case FloorPlansSvc.FloorPlanImage.ImageTypes.missing:
                    return Classes.FloorPlanData.FloorPlanImage.FloorPlanImageType.Unknown;
                case FloorPlansSvc.FloorPlanImage.ImageTypes.sketch:
                    return Classes.FloorPlanData.FloorPlanImage.FloorPlanImageType.Sketch;
                case FloorPlansSvc.FloorPlanImage.ImageTypes.draft:
                    return Classes.FloorPlanData.FloorPlanImage.FloorPlanImageType.Draft;
                case FloorPlansSvc.FloorPlanImage.ImageTypes.final:
                    return Classes.FloorPlanData.FloorPlanImage.FloorPlanImageType.Final;
                case FloorPlansSvc.FloorPlanImage.ImageTypes.amendment:
                    return Classes.FloorPlanData.FloorPlanImage.FloorPlanImageType.Amendment;
                default:
                    return Classes.FloorPlanData.FloorPlanImage.FloorPlanImageType.Unknown;
            }
        }

        /// <summary>
        /// Reverse mapping, where Unknown and any unlisted value give missing. Named values
        /// round-trip, for example draft → Draft → draft and missing → Unknown → missing.
        /// </summary>
        public static FloorPlansSvc.FloorPlanImage.ImageTypes ConvertType(Classes.FloorPlanData.FloorPlanImage.FloorPlanImageType value)
        {
            switch (value)
            {
                case Classes.FloorPlanData.FloorPlanImage.FloorPlanImageType.Unknown:
                    return FloorPlansSvc.FloorPlanImage.ImageTypes.missing;
                case Classes.FloorPlanData.FloorPlanImage.FloorPlanImageType.Sketch:
                    return FloorPlansSvc.FloorPlanImage.ImageTypes.sketch;
                case Classes.FloorPlanData.FloorPlanImage.FloorPlanImageType.Draft:
                    return FloorPlansSvc.FloorPlanImage.ImageTypes.draft;
                case Classes.FloorPlanData.FloorPlanImage.FloorPlanImageType.Final:
                    return FloorPlansSvc.FloorPlanImage.ImageTypes.final;
                case Classes.FloorPlanData.FloorPlanImage.FloorPlanImageType.Amendment:
                    return FloorPlansSvc.FloorPlanImage.ImageTypes.amendment;
                default:
                    return FloorPlansSvc.FloorPlanImage.ImageTypes.missing;
            }
        }
        #endregion
    }
}
