/*
 * Presents one retrofit issue record as an editable view that binds to itself and writes combo box
 * selections back into the issue object. The constructor stores the survey, issue and internal
 * flag, builds the XAML tree, then refreshes bindings, loads the three pickers from the issue's
 * current values and adds a photo control named from the issue's item number. Any change on the
 * issue refreshes the header text through a PropertyChanged subscription that is renewed whenever
 * the parent changes. Expand and Collapse toggle the detail grid and its icon, and the remove
 * button raises an event for the host to act on.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using RSAP.Classes;
using static RSAP.MyEnums.RetrofitEnums;
using RSAP.Pickers;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls.Retrofit.Issues
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class IssuesSubform : ContentView
    {
        public IssuesSubform(RdSAP.Survey_Class currentSurvey, RdSAP.Survey_Class.Retrofit.RetrofitIssueClass issueData,
            List<PickerObjectItem> externalLocations, bool isInternalIssue)
        {
            this.Actions = new ActionHistory();
            this.Max = "Images/Maximize.png";
            this.Min = "Images/Minimize.png";
            this.CurrentSurvey = currentSurvey;
            this.Issue = issueData;
            this.IsInternalIssue = isInternalIssue;
            // For internal issues ExternalLocations stays null; IssueHeader only reads it in the
            // external branch.
            if (!IsInternalIssue)
                this.ExternalLocations = externalLocations;

            // Must run before SetupPickers and SetupPhotoControls, which use the named controls it
            // creates, such as PkrActionRequired and PhotoStack.
            this.InitializeComponent();
            this.Actions.AddAction(".ctor");

            // With the view as its own binding context, XAML bindings resolve against properties
            // such as IssueHeader and Issue.
            this.BindingContext = this;

            // Raised after the binding context is set, so bindings re-read these values.
            this.OnPropertyChanged("IsInternalIssue");
            this.OnPropertyChanged("IsExternalLocation");
            this.OnPropertyChanged("DefectDescription");

            this.OnPropertyChanged("InternalDefectLocation");
            this.SetupPickers();

            this.SetupPhotoControls();

            this.OnPropertyChanged("IssueHeader");
            // Keeps the header in step with edits to any property of the issue.
            this.Issue.PropertyChanged += this.Issue_PropertyChanged;

            this.Actions.RemoveAction(".ctor");
        }

        private readonly ActionHistory Actions;

        public RdSAP.Survey_Class.Retrofit.RetrofitIssueClass Issue { get; set; }
        public RdSAP.Survey_Class CurrentSurvey { get; set; }
        public List<PickerObjectItem> ExternalLocations;
        public PhotoControl Photo1;

        public bool IsInternalIssue { get; set; }

        public RadComboBoxControl GetPkrDefectLocation => this.PkrDefectLocation;

        public bool IsExternalLocation => !this.IsInternalIssue;

        public TextAlignment LeftColumnTextAllign => TextAlignment.End;

        public LayoutOptions LeftColumnControlAlignment => LayoutOptions.End;

        private void Issue_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            this.OnPropertyChanged("IssueHeader");
        }

        protected override void OnParentSet()
        {
            base.OnParentSet();
            // Removing first means repeated parent changes never stack a second handler; re-adding
            // only while attached stops a detached view from reacting.
            this.Issue.PropertyChanged -= this.Issue_PropertyChanged;
            if (this.Parent != null)
                this.Issue.PropertyChanged += this.Issue_PropertyChanged;
        }

        private void SetupPickers()
        {
            PickerController.SetupPicker(this.PkrActionRequired, RetrofitPickers.ActionBeforeRetrofits, Issue.PriorAction);
            PickerController.SetupPicker(this.PkrDefectLocation, RetrofitPickers.ExternalDefectLocation, Issue.ExternalDefectLocation);
            // The defect list depends on IsInternalIssue; PkrDefectType_OnSelectedIndexChanged
            // must pick the same list so a selected index maps back to the right value.
            PickerController.SetupPicker(this.PkrDefectType, IsInternalIssue ? RetrofitPickers.TypeOfDefects : RetrofitPickers.TypeOfDefectExternal, Issue.TypeOfDefect);
        }

        /// <summary>
        /// Min is shown while the detail grid is expanded, Max while it is collapsed.
        /// </summary>
        private readonly ImageSource Max;
        private readonly ImageSource Min;

        private void SetupPhotoControls()
        {
            // Both templates are filled with the item number, so each issue's photos get their own
            // name, used here for both name arguments.
            var photo1Name = string.Format(this.IsInternalIssue ? RetrofitStrings.PhotoNameInternalIssueLinePhoto : RetrofitStrings.PhotoNameExternalIssueLinePhoto, this.Issue.ItemNumber);
            this.Photo1 = new PhotoControl(this.CurrentSurvey, photo1Name, photo1Name);
            this.Photo1.MultiPhotoClosed += this.Photo1_MultiPhotoClosed;
            this.PhotoStack.Children.Add(this.Photo1);
        }

        private void Photo1_MultiPhotoClosed(object sender, EventArgs e)
        {
            // Raising a change for Issue makes every binding on the issue re-read after the photo
            // view closes.
            this.OnPropertyChanged("Issue");
        }

        private void PkrDefectType_OnSelectedIndexChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            // An index of -1 means no selection, so the stored value is left as it is instead of
            // being overwritten.
            if (((RadComboBoxControl)sender).SelectedIndex == -1) return;

            Actions.AddAction("PkrDefectType_OnSelectedIndexChanged");
            this.Issue.TypeOfDefect = PickerController.GetSelectedEnumValue(this.PkrDefectType, IsInternalIssue ? RetrofitPickers.TypeOfDefects : RetrofitPickers.TypeOfDefectExternal);
            Actions.RemoveAction("PkrDefectType_OnSelectedIndexChanged");
        }

        private void PkrDefectLocation_OnSelectedIndexChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            if (((RadComboBoxControl)sender).SelectedIndex == -1) return;
            Actions.AddAction("PkrDefectLocation_OnSelectedIndexChanged");
            this.Issue.ExternalDefectLocation = PickerController.GetSelectedEnumValue(this.PkrDefectLocation, RetrofitPickers.ExternalDefectLocation);
            Actions.RemoveAction("PkrDefectLocation_OnSelectedIndexChanged");
        }

        private void PkrActionRequired_OnSelectedIndexChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            if (((RadComboBoxControl)sender).SelectedIndex == -1) return;
            Actions.AddAction("PkrActionRequired_OnSelectedIndexChanged");
            this.Issue.PriorAction = PickerController.GetSelectedEnumValue(this.PkrActionRequired, RetrofitPickers.ActionBeforeRetrofits);
            Actions.RemoveAction("PkrActionRequired_OnSelectedIndexChanged");
        }

        public string IssueHeader {
            get {
                if (this.Issue == null) return string.Empty;

                // Example: an internal issue with item number 2, location Kitchen and TypeOfDefect
                // 0 gives "2 Kitchen " with a trailing space; a non-zero value is cast to the
                // TypeOfDefect enum and underscores become spaces. For external issues the
                // location description is looked up by EnumValue, and no match yields null, which
                // concatenates as empty.
                return this.IsInternalIssue
                    ? this.Issue.ItemNumber + " " + this.Issue.InternalDefectLocation + " " +
                      (this.Issue.TypeOfDefect == 0 ? "" : ((MyEnums.RetrofitEnums.TypeOfDefect)this.Issue.TypeOfDefect).ToString().Replace("_", " "))
                    : this.Issue.ItemNumber + " " + this.ExternalLocations.Where(k => k.EnumValue == this.Issue.ExternalDefectLocation).Select(k => k.Description).FirstOrDefault() +
                      " " + (this.Issue.TypeOfDefect == 0 ? "" : ((MyEnums.RetrofitEnums.TypeOfDefect)this.Issue.TypeOfDefect).ToString().Replace("_", " "));
            }
        }

        private void BtnExpander_OnClicked(object sender, EventArgs e)
        {
            Actions.AddAction("BtnExpander_OnClicked");

            // isVisible holds the target state, the opposite of the current one.
            var isVisible = !this.GrdItemLine.IsVisible;

            if (!isVisible)
            {
                this.Collapse();
            }
            else
            {

                this.Expand();
            }

            this.OnPropertyChanged("GrdItemLine");
            Actions.RemoveAction("BtnExpander_OnClicked");
        }

        public void Expand()
        {
            this.GrdItemLine.IsVisible = true;
            // Auto lets the row grow to fit the detail grid; Collapse shrinks it to one unit
            // instead.
            this.MainGrid.RowDefinitions[1].Height = GridLength.Auto;
            this.ImgExpand.Source = this.Min;
        }

        public void Collapse()
        {
            this.GrdItemLine.IsVisible = false;
            this.MainGrid.RowDefinitions[1].Height = 1;
            this.ImgExpand.Source = this.Max;
        }

        public event EventHandler RemoveMe;

        private void BtnRemove_OnClicked(object sender, EventArgs e)
        {
            // Passes the view itself as sender so the host knows which subform to remove; with no
            // subscriber nothing happens.
            this.RemoveMe?.Invoke(this, e);
        }
    }
}
