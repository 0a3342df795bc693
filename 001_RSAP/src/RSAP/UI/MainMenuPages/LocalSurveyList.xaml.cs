/*
 * Builds a bindable list of the surveys stored on the device, ending in one reused marker row
 * whose text reports loading, end of results or no surveys. RefreshDataCommand calls RefreshData,
 * which clears the list, shows the marker as "Loading..." and sets IsBusy. UpdateList then turns
 * each stored survey into an Item, appends the marker again with its final text and clears IsBusy.
 * Each IsBusy change raises a property notification and makes bound controls re-query the command.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Collections.ObjectModel;
using System.Net.Http;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Windows.Input;
using System.Runtime.CompilerServices;

namespace RSAP.UI.MainMenuPages
{
    class LocalSurveyList : INotifyPropertyChanged
    {
        private bool busy;

        public event PropertyChangedEventHandler PropertyChanged;

        void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
        public System.Windows.Input.ICommand RefreshDataCommand { get; }

        public ObservableCollection<Item> Items { get; } = new ObservableCollection<Item>();
        /// <summary>
        /// One marker instance serves every refresh; Item raises no change events, so a new Address
        /// only shows once the marker is removed and added back.
        /// </summary>
        public Item loadingItem { get; } = new Item { Address = "Loading..." };

        public LocalSurveyList()
        {  
            RefreshDataCommand = new Command(() => RefreshData());
        }

        private void RefreshData()
        {
            // A refresh is skipped while one is in progress; because UpdateList runs synchronously
            // and resets the flag, this only stops re-entry.
            if (IsBusy)
                return;

            Items.Clear();
            loadingItem.Address = "Loading...";
            Items.Add(loadingItem);

            IsBusy = true;
            UpdateList();
        }
        private void UpdateList()
        {
            // Removing the marker first keeps it as the last row after the surveys are appended.
            if (Items.Contains(loadingItem)) Items.Remove(loadingItem);
            List<Classes.LocalSurvey> surveys = Classes.LocalData.Instance.LocalUserDetails?.LocalSurveys;
            // A null survey list (no user details) makes this lifted comparison false, so it is
            // treated like an empty list and shows "No Surveys".
            if (surveys?.Count > 0)
            {
                
                foreach(Classes.LocalSurvey survey in surveys)
                {
                    Item myItem = new Item();
                    myItem.GUID = survey.SurveyGUID;
                    myItem.RDSAPID = survey.RDSAPID.ToString();
                    myItem.Address = survey.Address;
                    myItem.CustomerRef1 = survey.CustomerRef1;
                    myItem.InspectionDate = survey.InspectionDate.ToString();
                    myItem.RRN = survey.RRN;
                    myItem.LodgedStatus = SurveyFunctions.GetLodgedText(survey.Success);
                    // The stored type number is cast to the enum; a value with no matching case
                    // gets the default icon.
                    myItem.SurveyIcon = ImageSource.FromFile(GetSurveyImage((MyEnums.SurveyObjectEnums.SurveyType)survey.SurveyType));
                    // A number that is not a named enum value prints as its digits.
                    myItem.SurveyType = ((MyEnums.SurveyObjectEnums.SurveyType)survey.SurveyType).ToString();
                    Items.Add(myItem);
                }

                loadingItem.Address = "No More Results";
            }
            else
            {
                loadingItem.Address = "No Surveys";
            }
            Items.Add(loadingItem);
            IsBusy = false;
        }

        public bool IsBusy
        {
            get
            {
                return busy;
            }

            set
            {
                // Notification is raised even when the value is unchanged.
                busy = value;
                OnPropertyChanged();
                ((Command)RefreshDataCommand).ChangeCanExecute();
            }
        }

        string GetSurveyImage(MyEnums.SurveyObjectEnums.SurveyType myItemSurveyType)
        {
            switch(myItemSurveyType)
            {
                case MyEnums.SurveyObjectEnums.SurveyType.EPR:
                    return "Images/EPCIcon.png";
                case MyEnums.SurveyObjectEnums.SurveyType.LRA:
                    return "Images/LRAIcon.png";
                case MyEnums.SurveyObjectEnums.SurveyType.RAR:
                    return "Images/FullRetrofitIcon.png";
                case MyEnums.SurveyObjectEnums.SurveyType.RCVSR:
                    return "Images/RCRIcon.png";
                default:
                    return "Images/EPCIcon.png";
            }
        }

        public class Item
        {
            public string GUID { get; set; }
            public string Address { get; set; }
            public string RDSAPID { get; set; }
            public string CustomerRef1 { get; set; }
            public string InspectionDate { get; set; }
            public string RRN { get; set; }
            public string LodgedStatus { get; set; }
            public string SurveyType { get; set; }
            public ImageSource SurveyIcon { get; set; }
            /// <summary>
            /// With RDSAPID "12" and Address "1 High St" this gives "12 - 1 High St"; the marker
            /// has no RDSAPID, so it gives " - Loading...".
            /// </summary>
            public override string ToString()
            {
                return this.RDSAPID + " - " + this.Address;
            }
        }
    }
}
