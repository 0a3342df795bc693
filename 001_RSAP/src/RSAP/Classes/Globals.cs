/*
 * Holds app-wide version and environment constants, picks the report download address for the
 * current environment, and reads and edits the per-survey notes kept in LocalData's user details.
 */
using Plugin.Connectivity;
using RSAP.Classes;
using System.Collections.Generic;
using System.Linq;

namespace RSAP.Classes
{
    public static class Globals
    {
        public const bool TESTING = false;

        //**************************Software version and software ennviroment ********************************
        public const string APP_VERSION = "4.1.1";
        public const string BUILD_NO = "7.926";
        public const string SOFTWARE_NAME = "Melnemex RSAP";

        public const Enviroments MY_ENVIROMENT = Enviroments.Live;
        public enum Enviroments
        {
            Dev,
            QA,
            OTE,
            Live,
            Uat,
            Development = Dev,
            UAT = Uat
        }

        /// <summary>
        /// The environment the service wrappers pick their addresses by.
        /// </summary>
        public static Enviroments GlobalEnviroment => MY_ENVIROMENT;

        /// <summary>
        /// The one address setting: environment variable RSAP_SERVICE_URL (e.g. http://127.0.0.1:5080).
        /// When it is set, it replaces the scheme and host of a service address and the address keeps
        /// its own path; unset, the address stays as the code gives it.
        /// </summary>
        public static string ServiceAddress(string address)
        {
            string baseUrl = System.Environment.GetEnvironmentVariable("RSAP_SERVICE_URL");
            if (string.IsNullOrWhiteSpace(baseUrl))
                return address;
            return baseUrl.TrimEnd('/') + new System.Uri(address).PathAndQuery;
        }

        /// <summary>
        ///  replaces http: with https: in a document url; a server given by the address setting (RSAP_SERVICE_URL) keeps its own scheme
        /// </summary>
        public static string SecureUrl(string url)
        {
            return string.IsNullOrWhiteSpace(System.Environment.GetEnvironmentVariable("RSAP_SERVICE_URL")) ? url.Replace("http:", "https:") : url;
        }

        public const string RSAP_CALC_VERSION = "2.2.0.1";
        public const string OA_CALC_VERSION = "2.1.0.0";
        public const bool ISBETA = false;
        public static string DocumentUrl
        {
            get
            {
                // OTE, QA and Uat share one address and Live has its own; Dev has no case and
                // falls through to the final return.
                switch (MY_ENVIROMENT)
                {
                    case Enviroments.OTE:
                    case Enviroments.QA:
                    case Enviroments.Uat:
                        return ServiceAddress("http://reportsdownload-uat.example/");
                    case Enviroments.Live:
                        return ServiceAddress("http://reportsdownload-live.example/");
                }
                return ServiceAddress("http://reportsdownload-dev.example/");
            }
        }

        public static bool IsOffline;

        // Notes
        public static string GetNotes(int rdsapId)
        {
            // Looks notes up by RdSapId and uses the first match; a survey with no note gets an
            // empty entry added, so a read also creates a record.
            var note = LocalData.Instance.LocalUserDetails.SurveyNotes.Where(b => b.RdSapId == rdsapId).FirstOrDefault();
            if(note != null)
            {
                return note.Note;
            }
            else
            {
                LocalData.Instance.LocalUserDetails.SurveyNotes.Add(new Notes { RdSapId = rdsapId, Note = "" });
                return "";
            }
        }

        /// <summary>
        /// Updates the first note for this RdSapId, or adds one when none exists, so repeated calls
        /// never add duplicates.
        /// </summary>
        public static void SetNotes(int rdsapId, string note)
        {
            var localnote = LocalData.Instance.LocalUserDetails.SurveyNotes.Where(b => b.RdSapId == rdsapId).FirstOrDefault();
            if (localnote != null)
            {
                localnote.Note = note;
            }
            else
            {
                LocalData.Instance.LocalUserDetails.SurveyNotes.Add(new Notes { RdSapId = rdsapId, Note = note });
            }
        }

        /// <summary>
        /// Removes only the first matching note and does nothing when none exists. None of these
        /// note methods save LocalUserDetails.
        /// </summary>
        public static void RemoveNotes(int rdsapId)
        {
            var localnote = LocalData.Instance.LocalUserDetails.SurveyNotes.Where(b => b.RdSapId == rdsapId).FirstOrDefault();
            if (localnote != null)
            {
                LocalData.Instance.LocalUserDetails.SurveyNotes.Remove(localnote);
            }
        }

        public class Notes
        {
            public int RdSapId { get; set; }
            public string Note { get; set; }
        }
    }
}
