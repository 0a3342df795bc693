/*
 * Shows and edits one survey's internal or external retrofit issues, chosen by a constructor flag,
 * as a stack of collapsed IssuesSubform views, one per issue. Adding and removing an issue changes
 * the bound collection and the view stack together. For external issues, the defect-location
 * picker list is the base list plus one "Ext n" entry per extension, and it is rebuilt whenever
 * the survey's NumberOfExtension changes. An ActionHistory works as a busy flag: validation is
 * skipped while any action is recorded, so it runs once when setup, adding or removal finishes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.AppCenter.Analytics;
using RSAP.Classes;
using RSAP.MyEnums;
using RSAP.Pickers;
using RSAP.RdSAP;
using static RSAP.RdSAP.Survey_Class.Retrofit;
using RSAP.UI.Controls;
using RSAP.UI.MenuControls;
using RSAP.UI.RdSapPages.SubControls.Retrofit.Issues;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RCRIntExtIssues : ContentPage
    {
        /// <summary>
        /// Actions recorded here hold off ValidateScreen until they are removed.
        /// </summary>
        private readonly ActionHistory Actions;
        public Survey_Class CurrentSurvey;
        /// <summary>
        /// Stays null on internal-issue pages, because only the external path builds it.
        /// </summary>
        public List<PickerObjectItem> ExternalLocations;
        private DwellingMenu CurrentDwellingMenu;

        public RCRIntExtIssues(Survey_Class survey, bool isInternalIssues)
        {
            Actions = new ActionHistory();
            InitializeComponent();
            Analytics.TrackEvent(GetType().Name);

            // Guards the setup below, so the handler calls and row setup do not trigger validation
            // part-way through.
            Actions.AddAction(".ctor");

            IsInternalIssues = isInternalIssues;
            Title = IsInternalIssues
                ? RetrofitStrings.InternalIssuesPageName
                : RetrofitStrings.ExternalIssuesPageName;
            BindingContext = this;
            // The survey edited is the dwelling menu's current dwelling, not necessarily the
            // instance passed in.
            CurrentDwellingMenu = MasterScreen.Instance.GetDwellingMenu(survey);
            CurrentSurvey = CurrentDwellingMenu.CurrentDwelling;
            SetupAddNewButton();

            if (!isInternalIssues)
            {
                ExternalLocations = new List<PickerObjectItem>();
                CurrentSurvey.Age.PropertyChanged += Age_PropertyChanged;
                // Called directly so the location list exists before SetupRows hands it to each
                // subform.
                Age_PropertyChanged(null, new System.ComponentModel.PropertyChangedEventArgs("NumberOfExtension"));
                CurrentSurvey.RetrofitData.PropertyChanged += RetrofitDataOnPropertyChanged;
            }

            SetupRows();
            Actions.RemoveAction(".ctor");
            // Runs after ".ctor" is removed, so this is the first validation that is not skipped.
            ValidateScreen();
        }

        private void RetrofitDataOnPropertyChanged(object sender,
            System.ComponentModel.PropertyChangedEventArgs e)
        {
            ValidateScreen();
            OnPropertyChanged(e.PropertyName);
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            if (IsInternalIssues)
            {
                return;
            }

            // Removing before adding stops a second subscription when the constructor already
            // attached the handler, so each change fires once.
            CurrentSurvey.Age.PropertyChanged -= Age_PropertyChanged;
            CurrentSurvey.Age.PropertyChanged += Age_PropertyChanged;
            CurrentSurvey.RetrofitData.PropertyChanged -= RetrofitDataOnPropertyChanged;
            CurrentSurvey.RetrofitData.PropertyChanged += RetrofitDataOnPropertyChanged;
            // Rebuilds the locations in case the extension count changed while the page was
            // hidden.
            Age_PropertyChanged(null, new System.ComponentModel.PropertyChangedEventArgs("NumberOfExtension"));
            ValidateScreen();
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            if (IsInternalIssues)
            {
                return;
            }

            CurrentSurvey.Age.PropertyChanged -= Age_PropertyChanged;
            CurrentSurvey.RetrofitData.PropertyChanged -= RetrofitDataOnPropertyChanged;
        }

        public bool IsInternalIssues { get; }

        /// <summary>
        /// Points at the survey's internal or external collection according to IsInternalIssues,
        /// and is null when CurrentSurvey is null.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<RetrofitIssueClass> Items =>
            IsInternalIssues
                ? CurrentSurvey?.RetrofitData.InternalRetrofitIssues
                : CurrentSurvey?.RetrofitData.ExternalRetrofitIssues;

        private void SetupAddNewButton()
        {
            AddNewDoc.FontSize = 32;
            AddNewDoc.FontAttributes = FontAttributes.Bold;
            AddNewDoc.TextColor = Color.Green;
            AddNewDoc.VerticalOptions = LayoutOptions.Center;

            AddNewDoc.Padding = new Thickness(-1, -10, -1, -1);
            AddNewDoc.HeightRequest = 32;
            AddNewDoc.WidthRequest = 32;
            AddNewDoc.Text = "+";

            AddNewDoc.BackgroundColor = Color.Transparent;
        }

        private void Age_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only a change to the extension count on an external page affects the location list.
            if (e.PropertyName != "NumberOfExtension" || IsInternalIssues)
            {
                return;
            }

            SetAllExternalLocations();
            SetupExternalLocationPickers();
        }

        private void SetAllExternalLocations()
        {
            ExternalLocations.Clear();
            // Each added item takes EnumValue and IndexValue one above the last item. For example,
            // if the last base item has 5 and 5 and there are two extensions, "Ext 1" gets 6 and
            // "Ext 2" gets 7.
            ExternalLocations = RetrofitPickers.ExternalDefectLocation;

            for (var i = 1; i <= CurrentSurvey.Age.NumberOfExtension; i++)
            {
                ExternalLocations.Add(new PickerObjectItem
                {
                    EnumValue = ExternalLocations[ExternalLocations.Count - 1].EnumValue + 1,
                    Description = "Ext " + i,
                    Category = "ExternalDefectLocation",
                    IndexValue = ExternalLocations[ExternalLocations.Count - 1].IndexValue + 1
                });
            }
        }

        private void SetupRows()
        {
            foreach (var issue in Items)
            {
                SetupItem(issue);
            }
        }

        private void RetrofitDataIssueOnPropertyChanged(object sender,
            System.ComponentModel.PropertyChangedEventArgs e)
        {
            OnPropertyChanged(nameof(CurrentSurvey.RetrofitData));
            OnPropertyChanged(e.PropertyName);
        }

        private void AddNewDoc_OnClicked(object sender, EventArgs e)
        {
            Actions.AddAction(nameof(AddNewDoc_OnClicked));
            var newIssue = new RetrofitIssueClass
            {
                ItemNumber = Items.Any() ? Items.Max(k => k.ItemNumber) + 1 : 1,
                DefectDescription = string.Empty,
                InternalDefectLocation = string.Empty,
                ExternalDefectLocation = 0,
                PriorAction = 0,
                TypeOfDefect = 0
            };

            // The issue goes into the collection before its view is built, so the data and
            // StkIssues stay in the same order.
            Items.Add(newIssue);
            SetupItem(newIssue);
            Actions.RemoveAction(nameof(AddNewDoc_OnClicked));
            ValidateScreen();
        }

        private void SetupItem(RetrofitIssueClass newIssue)
        {
            // Edits to any field of this issue revalidate the screen and raise the same property
            // name on the page.
            newIssue.PropertyChanged += RetrofitDataOnPropertyChanged;
            var subform =
                new IssuesSubform(CurrentSurvey, newIssue, ExternalLocations,
                    IsInternalIssues);
            subform.RemoveMe += RemoveItem;
            subform.Collapse();
            subform.Photo1.MultiPhotoClosed += SubControlPhotoChanges;
            StkIssues.Children.Add(subform);
        }

        /// <summary>
        /// async void because it handles the subform's RemoveMe event. Each early return also
        /// removes its action, or ValidateScreen would stay blocked.
        /// </summary>
        private async void RemoveItem(object sender, EventArgs e)
        {
            Actions.AddAction(nameof(RemoveItem));
            var subform = (IssuesSubform) sender;
            if (subform == null)
            {
                Actions.RemoveAction(nameof(RemoveItem));
                return;
            }

            var confirm = await DisplayAlert("Confirm Delete",
                "Are you sure you want to remove this Entry?", "Yes",
                "No", FlowDirection.LeftToRight);
            if (!confirm)
            {
                Actions.RemoveAction(nameof(RemoveItem));
                return;
            }

            // Removes the view first, then the issue, then deletes the images stored under the
            // photo control's name and the survey GUID.
            StkIssues.Children.Remove(subform);
            Items.Remove(subform.Issue);
            var helper = new ImageHelper(subform.Photo1.Name, CurrentSurvey.Info.GUID);
            helper.DeleteImages(CurrentSurvey);
            Actions.RemoveAction(nameof(RemoveItem));
            ValidateScreen();
        }

        private void SubControlPhotoChanges(object sender, EventArgs e)
        {
            ValidateScreen();
        }

        private void SetupExternalLocationPickers()
        {
            if (IsInternalIssues)
            {
                return;
            }

            // Rebinds every subform's picker to the new list, keeping the issue's stored location
            // selected, and gives the subform the new list for later use.
            foreach (var view in StkIssues.Children)
            {
                if (!(view is IssuesSubform subform))
                {
                    continue;
                }

                PickerController.SetupPicker(subform.GetPkrDefectLocation, ExternalLocations,
                    subform.Issue.ExternalDefectLocation);
                subform.ExternalLocations = ExternalLocations;
            }
        }

        /// <summary>
        /// The optional parameters let this method also serve as an event handler.
        /// </summary>
        public void ValidateScreen(object sender = null, EventArgs e = null)
        {
            if (Actions.ActionsList.Count > 0)
            {
                return;
            }

            if (CurrentDwellingMenu?.ValidationController == null)
            {
                return;
            }


            // Revalidates the RCR main section and refreshes the dwelling menu before showing this
            // page's own issue validation in ValidationIntExtIssues and PgeIntExtIssues.
            CurrentDwellingMenu?.ValidationController.ValidateSection(
                ValidationEnums.ValidationItems.RCRMain);
            CurrentDwellingMenu?.UpdateUI();

            Title = IsInternalIssues
                ? RetrofitStrings.InternalIssuesPageName
                : RetrofitStrings.ExternalIssuesPageName;
            CurrentDwellingMenu.ValidationController.ShowValidation(
                IsInternalIssues
                    ? ValidationEnums.ValidationItems.RCRInternalIssues
                    : ValidationEnums.ValidationItems.RCRExternalIssues,
                ValidationIntExtIssues, PgeIntExtIssues, string.Empty);
        }
    }
}
