/*
 * Lists the surveys stored on the device, opens a tapped survey through the master screen unless
 * the active session already has it open, and deletes a survey from the saved local user details
 * through a menu action. One list model serves as the binding context, and its refresh command
 * runs at construction and after each successful delete.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using RSAP.Classes;
using RSAP.RdSAP;
using RSAP.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Microsoft.AppCenter.Analytics;
using PCLStorage;
using Acr.UserDialogs;
using System.Xml.Serialization;

namespace RSAP.UI.MainMenuPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LocalSurveys : ContentPage
    {
        LocalSurveyList mySurveyList = new LocalSurveyList();
        MelnemexService melnemexSevice = MelnemexService.Instance;

        public LocalSurveys()
        {
            InitializeComponent();

            Analytics.TrackEvent("LocalSurveys");

          

            // The refresh runs before the list model becomes the binding context.
            mySurveyList.RefreshDataCommand.Execute(null);

            BindingContext = mySurveyList;
        }

        void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            if (e.SelectedItem == null) return;

            LocalSurveyList.Item mySelectedItem = (LocalSurveyList.Item)e.SelectedItem;

            // Tapping the placeholder loading row opens nothing and only clears the selection.
            if (!mySelectedItem.Equals(mySurveyList.loadingItem))
            {
                myBusyIndicator.IsVisible = true;
                myBusyIndicator.MessageText = "Opening Survey...";

                var OpenSurveys = LocalData.Instance.LocalUserDetails.ActiveSession.OpenSurveys;
                // Matching on GUID against the session's open surveys stops the same survey from
                // opening twice.
                Survey_Class TestSurvey = OpenSurveys.Where(b => b.Info.GUID == mySelectedItem.GUID).FirstOrDefault();

                if (TestSurvey == null)
                {
                    // If the load returns null, nothing opens and no message is shown.
                    Survey_Class tempObj = LocalData.Instance.LoadLocalSurvey(mySelectedItem.GUID);
                    if (tempObj != null)
                        MasterScreen.Instance.OpenSurvey(tempObj);
                }
                else
                {
                    DisplayAlert("Survey Open", "Survey is already open", "Ok");
                }
            }
            // Clearing the selection lets the same row be tapped again, because ItemSelected fires
            // only when the selection changes.
            myBusyIndicator.IsVisible = false;
            ((ListView)sender).SelectedItem = null; //de-select
        }

        void Delete_OnClicked(object sender, EventArgs e)
        {
            var mi = ((MenuItem)sender);
            LocalSurveyList.Item mySelectedItem = (LocalSurveyList.Item)mi.BindingContext;

            // If LocalUserDetails is null, the comparison with true fails, so the list is updated
            // and saved only after a removal succeeds.
            if (LocalData.Instance.LocalUserDetails?.LocalSurveys.Remove(LocalData.Instance.LocalUserDetails?.LocalSurveys.Where(b => b.SurveyGUID == mySelectedItem.GUID).FirstOrDefault()) == true)
            {
                mySurveyList.Items.Remove((LocalSurveyList.Item)mi.BindingContext);
                mySurveyList.RefreshDataCommand.Execute(null);
                LocalData.Instance.SaveLocalUserDetails().Handle(this);
            }
        }
    }
}
