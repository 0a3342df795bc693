/*
 * Defines the platform callback that delivers OSA details for directory reports, and the survey
 * fields passed along with them.
 */
using static RSAP.MyEnums.SurveyObjectEnums;
using RSAP.RdSAP;

namespace RSAP.Classes
{
    public interface IOSAController
    {
        void GetOsaComplete(Get_OSA_DetailsCompletedEventArgs e, OSARequiredFields OSAInfo);

        public class OSARequiredFields
        {
            public string rdsapID;
            public SurveyType surveyType;
            public bool lodged;
            public string address;
        }

    }
}
