/*
 * Supplies the values an About page displays. Most are fixed strings. Two are worked out again on
 * every read: connectivity comes from SharedFunctions.IsOnline, and the data version comes from
 * the shared PCDF instance.
 */
using System;
using Xamarin.Forms;
using RSAP.Classes;
using RSAP.PCDFData;
using static RSAP.Classes.Globals;

namespace RSAP.UI.MainMenuPages
{
    /* Inherits From
     * RSAP.Classes.PageViewModel
     */
    class AboutViewModel : PageViewModel
    {
        #region Properties
        public string AppVersion => "4.1.1";
        public string SoftwareName => "Melnemex RSAP";
        public string SoftwareVersion => "Melnemex RSAP - 4.1.1";
        /// <summary>
        /// Concatenating with an empty string just yields the name of Enviroments.Live, so this
        /// always reports that value.
        /// </summary>
        public string MyEnviroment => "" + Enviroments.Live.ToString();
        public string RSAPCalcVersion => "2.2.0.1";

        public string OACalcVersion => "2.1.0.0";

        /// <summary>
        /// Expression-bodied, so each read calls IsOnline again and maps true to "Online" and false
        /// to "Offline".
        /// </summary>
        public string Connectivity => SharedFunctions.IsOnline() ? "Online" : "Offline";
        /// <summary>
        /// Read through PCDF.Instance at access time rather than stored when the view model is
        /// built.
        /// </summary>
        public string PCDFVersion => PCDF.Instance.Version;



        public string MELNEMEXMembers => "https://members.example/";
        public string Register => "https://gov.uk/find-energy-certificate";
        public string MemberNotes => "Technical Support Documentation and Useful Reference Material is available 24 hours a day via the Melnemex Members area. Please click on the link above to be taken to the Melnemex Member Area login page. Your login is the same one you use for accessing the software.";
        public string Cancellation => "https://forms.example/view.php?id=56513&done=1";
        public string PrivacyPolicy => "https://company.example/privacy-policy";
        #endregion

        #region Constructors
        /// <summary>
        /// Public Default constructor
        /// </summary>
        public AboutViewModel() : base()
        {

        }
        #endregion


    }
}
