/*
 * Builds a bindable list of the signed-in user's surveys on the main service, a page at a time
 * (GetUser_Surveys_Search: the surveys whose ID, address, customer reference or RRN contain the
 * search text, newest first), ending in one reused marker row (showMore) whose text reports
 * loading, more to show, end of results or no surveys. RefreshDataCommand starts again from the
 * first page with searchText; LoadMoreDataCommand fetches the next page with the text it is given.
 * CurrentFilter keeps all, lodged only or unlodged only of each page. A page shorter than a full
 * page ends the list (hasFinished).
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using RSAP.Classes;
using RSAP.MyEnums;
using RSAP.RdSAP;
using RSAP.Services;
using Xamarin.Forms;

namespace RSAP.UI.MainMenuPages
{
    public partial class OnlineSurveys
    {
        public class Item
        {
            public string RDSAPID { get; set; }
            public string Address { get; set; }
            public string CustomerRef1 { get; set; }
            public string AssessorName { get; set; }
            public string STRONumber { get; set; }
            public string InspectionDate { get; set; }
            public string RRN { get; set; }
            public string SurveyType { get; set; }
            public int Country { get; set; }
            public bool Lodged { get; set; }
            public string LodgedStatus { get; set; }
            public ImageSource SurveyIcon { get; set; }
        }
    }

    class SurveyList : INotifyPropertyChanged
    {
        private const int PageSize = 20;
        private bool busy;
        private int page;
        private readonly MelnemexService melnemexSevice = MelnemexService.Instance;

        public event PropertyChangedEventHandler PropertyChanged;

        void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public ObservableCollection<OnlineSurveys.Item> Items { get; } = new ObservableCollection<OnlineSurveys.Item>();

        public OnlineSurveys.Item showMore { get; } = new OnlineSurveys.Item { Address = "Loading..." };

        public bool hasFinished { get; private set; }

        public string searchText { get; set; }

        public SurveyObjectEnums.OnlineListFilters CurrentFilter { get; set; } = SurveyObjectEnums.OnlineListFilters.AllItems;

        public ICommand RefreshDataCommand { get; }

        public ICommand LoadMoreDataCommand { get; }

        public SurveyList()
        {
            RefreshDataCommand = new Command(() => RefreshData());
            LoadMoreDataCommand = new Command(text => LoadData(text as string));
        }

        private void RefreshData()
        {
            if (IsBusy) return;

            page = 0;
            hasFinished = false;
            Items.Clear();
            LoadData(searchText);
        }

        private void LoadData(string text)
        {
            if (IsBusy || hasFinished) return;

            if (!SharedFunctions.IsOnline())
            {
                Items.Remove(showMore);
                showMore.Address = "No Connection Found";
                Items.Add(showMore);
                return;
            }

            IsBusy = true;
            Items.Remove(showMore);
            showMore.Address = "Loading...";
            Items.Add(showMore);

            melnemexSevice.ServiceClient.GetUser_Surveys_SearchCompleted += ServiceClient_GetUser_Surveys_SearchCompleted;
            melnemexSevice.ServiceClient.GetUser_Surveys_SearchAsync(melnemexSevice.myUserDetails.ID, text ?? "", page + 1, melnemexSevice.ServiceSecurity);
        }

        private void ServiceClient_GetUser_Surveys_SearchCompleted(object sender, GetUser_Surveys_SearchCompletedEventArgs e)
        {
            melnemexSevice.ServiceClient.GetUser_Surveys_SearchCompleted -= ServiceClient_GetUser_Surveys_SearchCompleted;
            Device.BeginInvokeOnMainThread(() =>
            {
                UpdateList(e);
            });
        }

        private void UpdateList(GetUser_Surveys_SearchCompletedEventArgs e)
        {
            Items.Remove(showMore);

            if (e.Error != null)
            {
                showMore.Address = "An Error Occured: " + e.Error.Message;
            }
            else
            {
                var found = e.Result ?? new ObservableCollection<UserSurveys_Item>();
                page++;
                hasFinished = found.Count < PageSize;

                foreach (UserSurveys_Item survey in found.Where(b => CurrentFilter == SurveyObjectEnums.OnlineListFilters.AllItems
                    || b.Lodged == (CurrentFilter == SurveyObjectEnums.OnlineListFilters.LodgedOnly)))
                {
                    Items.Add(new OnlineSurveys.Item
                    {
                        RDSAPID = survey.RDSAPID,
                        Address = survey.Address,
                        CustomerRef1 = survey.CustomerRef1,
                        AssessorName = survey.AssessorName,
                        STRONumber = survey.STRONumber,
                        InspectionDate = survey.InspectionDate,
                        RRN = survey.RRN,
                        SurveyType = survey.SurveyType,
                        Country = survey.Country,
                        Lodged = survey.Lodged,
                        LodgedStatus = survey.LodgedStatus,
                        SurveyIcon = ImageSource.FromFile(GetSurveyImage(survey.SurveyType))
                    });
                }

                showMore.Address = hasFinished ? (Items.Count > 0 ? "No More Results" : "No Surveys") : "Show More...";
            }

            Items.Add(showMore);
            IsBusy = false;
        }

        public bool IsBusy
        {
            get => busy;
            set
            {
                busy = value;
                OnPropertyChanged();
                ((Command)RefreshDataCommand).ChangeCanExecute();
            }
        }

        string GetSurveyImage(string surveyType)
        {
            switch (surveyType)
            {
                case "LRA":
                    return "Images/LRAIcon.png";
                case "RAR":
                    return "Images/FullRetrofitIcon.png";
                case "RCVSR":
                    return "Images/RCRIcon.png";
                default:
                    return "Images/EPCIcon.png";
            }
        }
    }
}
