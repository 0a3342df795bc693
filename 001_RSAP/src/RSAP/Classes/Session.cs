/*
 * Tracks whether each survey's current content matches its last recorded save, with separate
 * checksum lists for local and online copies. UpdateCheckList records a checksum when a survey is
 * saved. SyncedStatus recomputes the checksum and compares it with the recorded one.
 * SetupLocalCheckList fills the local list from every stored local survey.
 */
using Newtonsoft.Json;
using RSAP.RdSAP;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml.Serialization;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RSAP.Classes
{
    public class SessionData
    {
        public List<Survey_Class> OpenSurveys = new List<Survey_Class>();
        public List<Checksum> OnlineCheckList = new List<Checksum>();
        public List<Checksum> LocalCheckList = new List<Checksum>();

        public void SetupLocalCheckList()
        {
            List<LocalSurvey> localSurveys = LocalData.Instance.LocalUserDetails.LocalSurveys;
            foreach (LocalSurvey lS in localSurveys)
            {
                Survey_Class survey = LocalData.Instance.LoadLocalSurvey(lS.SurveyGUID);
                // Surveys that load without a GUID are skipped rather than given a new one.
                if (!string.IsNullOrWhiteSpace(survey.Info?.GUID))
                    UpdateCheckList(survey, true);
            }
        }

        public void UpdateCheckList(Survey_Class mySurvey, bool Local)
        {
            List<Checksum> checkList = Local ? LocalCheckList : OnlineCheckList;
            // A blank GUID is filled in on the survey itself, so the caller's object changes.
            if (string.IsNullOrWhiteSpace(mySurvey.Info.GUID))
                mySurvey.Info.GUID = System.Guid.NewGuid().ToString();
            string checksum = SharedFunctions.GenerateChecksum(mySurvey);
            bool newItem = false;
            // There is one entry per GUID: an existing entry is overwritten, and otherwise a new
            // one is added.
            Checksum checksumItem = checkList.Where(b => b.SurveyGUID == mySurvey.Info.GUID).FirstOrDefault();
            if (checksumItem == null)
            {
                checksumItem = new Checksum();
                newItem = true;
            }
            checksumItem.SurveyGUID = mySurvey.Info.GUID;
            checksumItem.ChecksumValue = checksum;
            if (newItem)
                checkList.Add(checksumItem);

        }

        public string SyncedStatus(Survey_Class mySurvey, bool Local)
        {
            // No GUID or no recorded entry gives "Not Saved". Equal checksums give "Saved", and
            // any other value gives "Different".
            if (string.IsNullOrWhiteSpace(mySurvey.Info.GUID))
                return "Not Saved";
            List<Checksum> checkList = Local ? LocalCheckList : OnlineCheckList;

            Checksum myChecksum = checkList.Where(b => b.SurveyGUID == mySurvey.Info.GUID).FirstOrDefault();

            if (myChecksum == null)
                return "Not Saved";

            string checksum = SharedFunctions.GenerateChecksum(mySurvey);
            if (myChecksum.ChecksumValue == checksum)
                return "Saved";

            return "Different";
        }

    }
    public class Checksum
    {
        public string SurveyGUID;
        public string ChecksumValue;
    }

    public class UserDetails
    {
        public int UserID = 0;
        public LogonClass UserData = new LogonClass();
        public List<LocalSurvey> LocalSurveys = new List<LocalSurvey>();
        public SessionData ActiveSession = new SessionData();
        public List<Globals.Notes> SurveyNotes { get; set; } = new List<Globals.Notes>();
        /// <summary>
        /// Newtonsoft leaves these three lists out of this object's JSON, so they must be filled
        /// and saved by other means.
        /// </summary>
        [JsonIgnore]
        public List<LocalPictures> DeviceImages = new List<LocalPictures>();
        [JsonIgnore]
        public List<LocalSupportingDocs> DeviceFiles = new List<LocalSupportingDocs>();
        [JsonIgnore]
        public List<FloorPlanData> FloorPlans = new List<FloorPlanData>();
    }
}
