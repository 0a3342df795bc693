/*
 * The members of SurveyFunctions that need the calculation service's survey type and the screens:
 * ConvertSurvey (the survey as the calculation service takes it) and CreateSurveyNotes (the survey
 * notes report, shown in the PDF viewer). They join the build with the calculation service client
 * and with the screens.
 */
using RSAP.Classes;
using RSAP.RdSAP;
using RSAP.Services;
using System;
using System.IO;
using System.Linq;
using System.Runtime.Serialization;
using Services = RSAP.Services;
using RSAP.UI;
using RSAP.UI.RdSapPages.SubPages;

namespace RSAP
{
    public partial class SurveyFunctions
    {
        /// <summary>
        /// Converts the Survey Object to the Service Object
        /// </summary>
        public static CalculationService.Survey_Class ConvertSurvey(Survey_Class survey)
        {
            DataContractSerializer mySerializer = new DataContractSerializer(typeof(Survey_Class));
            MemoryStream TransferStream = new MemoryStream();
            mySerializer.WriteObject(TransferStream, survey);
            TransferStream.Position = 0;
            // Reads the local survey's bytes back as the service type, so the two types must share
            // data contract names and namespaces. There is no catch here, unlike CopySurvey, so a
            // mismatch throws to the caller.
            DataContractSerializer mySerializer2 = new DataContractSerializer(typeof(CalculationService.Survey_Class));
            CalculationService.Survey_Class ConvertedSurvey = (CalculationService.Survey_Class)mySerializer2.ReadObject(TransferStream);
            return ConvertedSurvey;
        }

        /// <summary>
        /// Being async void, this method cannot be awaited, and its exceptions do not reach
        /// callers. When offline it returns without any message. Otherwise it shows the loading
        /// page, asks whether pictures go on the report, then starts the report request; the result
        /// arrives through GotSiteNotes.
        /// </summary>
        public static async void CreateSurveyNotes()
        {
            if (!SharedFunctions.IsOnline())
                return;
            MasterScreen.Instance.GetLoadingPage().SetMessage("Loading Survey Notes");
            // The loading page stays on the stack until ProcessGotSiteNotes removes it.
            await MasterScreen.Instance.GetNavigation().Navigation.PushAsync(MasterScreen.Instance.GetLoadingPage(), false);
            bool showPhotos = await MasterScreen.Instance.DisplayAlert("Survey Notes", "Show Pictures on Report?", "Yes", "No");
            // Subscribes before the call starts so the completion event cannot be missed;
            // GotSiteNotes removes the handler again once it fires.
            Services.MelnemexService.Instance.ServiceClient.Create_Survey_ReportBySurveyCompleted += GotSiteNotes;
            // Sends the current survey, the user ID converted to int, the picture choice and the
            // service security object.
            Services.MelnemexService.Instance.ServiceClient.Create_Survey_ReportBySurveyAsync(MasterScreen.Instance.GetCurrentSurvey(), Convert.ToInt32(Services.MelnemexService.Instance.myUserDetails.ID), showPhotos, Services.MelnemexService.Instance.ServiceSecurity);
        }

        private static void GotSiteNotes(object sender, RdSAP.Create_Survey_ReportBySurveyCompletedEventArgs e)
        {
            // Unsubscribes first, so this handler runs once per request and handlers do not pile
            // up over repeated reports.
            Services.MelnemexService.Instance.ServiceClient.Create_Survey_ReportBySurveyCompleted -= GotSiteNotes;
            // Navigation and alerts in ProcessGotSiteNotes must run on the main thread, so the
            // work is posted there.
            Xamarin.Forms.Device.BeginInvokeOnMainThread(() =>
            {
                ProcessGotSiteNotes(e);
            });
        }
        private static async void ProcessGotSiteNotes(RdSAP.Create_Survey_ReportBySurveyCompletedEventArgs e)
        {
            // A non-blank result that does not contain the word Error is treated as a document
            // path. The last segment after '/' becomes the file name, and the viewer opens
            // DocumentUrl followed by Rsap/ and that name; for example, reports/notes.pdf opens
            // Rsap/notes.pdf under DocumentUrl.
            if (!string.IsNullOrWhiteSpace(e.Result) && !e.Result.Contains("Error"))
            {
                string filename = e.Result.Split('/').Last();
                string url = string.Empty;
                Classes.Globals.Enviroments currentEnv = Classes.Globals.Enviroments.Live;
                Classes.Globals.Enviroments env = Classes.Globals.Enviroments.Live;
                url = string.Format("{0}Rsap/{1}", Classes.Globals.DocumentUrl, filename);
                RdPdfViewer newRdPdfViewer = new RdPdfViewer(url, false, MasterScreen.Instance.GetCurrentSurvey(), null, false, null, false, true);
                await MasterScreen.Instance.GetNavigation().Navigation.PushAsync(newRdPdfViewer);
            }

            // Shows the service's error message when the call failed.
            if (e.Error != null)
                await MasterScreen.Instance.DisplayAlert("Getting Site Notes", e.Error.Message, "OK");

            // Runs in every outcome, so the loading page is removed whether a report opened, an
            // error showed, or neither happened. The check avoids removing a page that is no
            // longer on the stack.
            if (MasterScreen.Instance.GetNavigation().Navigation.NavigationStack.Contains(MasterScreen.Instance.GetLoadingPage()))
                MasterScreen.Instance.GetNavigation().Navigation.RemovePage(MasterScreen.Instance.GetLoadingPage());
        }
    }
}
