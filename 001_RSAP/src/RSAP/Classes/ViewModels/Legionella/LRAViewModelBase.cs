/*
 * Base for legionella view models. It finds the dwelling menu for the survey and re-runs section
 * validation whenever a property change is raised. The four-argument ValidateScreen must be called
 * first to record the form, the title, the validation section and the list. Until then the
 * parameterless overload returns without doing anything. After that, each validation checks the
 * section, refreshes the menu, restores the page's base title and shows the issues in the list.
 * Two helpers hide or show views; for views in a grid they also shrink or restore the row.
 * SelectionChanged (a picker's value to a property) and ValueChangedForVisibility (views shown by
 * a property's value) do nothing here; the view models of pages with pickers or hidden rows
 * override them.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using RSAP.Annotations;
using static RSAP.MyEnums.ValidationEnums;
using RSAP.RdSAP;
using RSAP.UI;
using RSAP.UI.Controls;
using RSAP.UI.MenuControls;
using RSAP.UI.RdSapPages.Legionella;
using Xamarin.Forms;

namespace RSAP.Classes.ViewModels.Legionella
{
    public class LRAViewModelBase : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing field for CurrentSurvey. It is null until the constructor or the getter fills
        /// it.
        /// </summary>
        private Survey_Class _currentSurvey;

        protected ValidationItems ValidationSection;
        protected DwellingMenu CurrentDwellingMenu;

        /// <summary>
        /// Captures the base title of the containing form
        /// </summary>
        protected string PageTitle { get; set; }
        protected LegionellaForm ThisPage { get; set; }
        protected ValidationList PageValidationList { get; set; }

        public Survey_Class CurrentSurvey
        {
            get
            {
                // Lazily creates an empty survey so the getter never returns null. If null is
                // passed to the constructor, the read on the next line therefore creates a new
                // survey.
                if (_currentSurvey == null)
                    _currentSurvey = new Survey_Class();
                return _currentSurvey;
            }
            private set { _currentSurvey = value; }
        }

        /// <summary>
        /// An in-progress operation adds a named entry here. While any entry exists, ValidateScreen
        /// returns early.
        /// </summary>
        protected readonly ActionHistory Actions = new ActionHistory();

        public LRAViewModelBase(Survey_Class currentSurvey)
        {
            CurrentSurvey = currentSurvey;

            CurrentDwellingMenu = MasterScreen.Instance.GetDwellingMenu(CurrentSurvey);
        }

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
            // Every change notification triggers validation, so raising several changes in a row
            // validates each time unless an action is recorded.
            ValidateScreen();
        }

        /// <summary>
        /// Validate the screen
        /// </summary>
        /// <param name="thisPage">Should be the containing LRA form e.g. LRAMain, since it won't reference a subform directly</param>
        /// <param name="title">The original title of the page</param>
        /// <param name="validationSection">The validation enum relevant to this page</param>
        /// <param name="validationLRAMain">The validation list that will be used to display any issues, on the containing form</param>
        public virtual void ValidateScreen(LegionellaForm thisPage, string title, ValidationItems validationSection, ValidationList validationLRAMain)
        {
            ThisPage = thisPage;
            // Only the first title is kept, so the base title captured on the first call is the
            // one restored on every later validation.
            if (string.IsNullOrEmpty(PageTitle))
                PageTitle = string.Copy(title);

            ValidationSection = validationSection;
            PageValidationList = validationLRAMain;

            ValidateScreen();
        }

        public virtual void ValidateScreen(object sender = null, System.EventArgs e = null)
        {
            // Skipped while any action is recorded, such as during an add or an open confirmation
            // dialog, so validation runs once when the action ends.
            if (Actions.ActionsList.Count > 0)
                return;

            if (CurrentDwellingMenu?.ValidationController == null)
                return;

            // Both are set only by the four-argument overload, so validation waits until that call
            // has been made.
            if (PageValidationList == null || ThisPage == null)
                return;

            //Run validation check
            CurrentDwellingMenu?.ValidationController.ValidateSection(ValidationSection);
            //Update the UI for the item on the menu
            CurrentDwellingMenu?.UpdateUI();
            //Replace the Title
            ThisPage.Title = string.Copy(this.PageTitle);
            // The title is reset just before this call, so each run starts from the captured base
            // title.
            CurrentDwellingMenu?.ValidationController.ShowValidation(ValidationSection, PageValidationList, ThisPage, "");
        }

        public virtual void SelectionChanged(object sender, string dataPoint)
        {
        }

        public virtual void ValueChangedForVisibility(string propertyName, Dictionary<View, Grid> controlsList)
        {
        }

        /// <summary>
        /// Hides or shows each view and sets the height of its row in the paired grid: Auto when
        /// visible, 0.1 when hidden. The row comes from Grid.GetRow on the view, so the view must
        /// sit in that grid and that row must exist, or the indexer throws.
        /// </summary>
        protected virtual void ToggleControlVisibility(bool isVisible, Dictionary<View, Grid> controlsList)
        {
            foreach (KeyValuePair<View, Grid> keyValuePair in controlsList)
            {
                keyValuePair.Key.IsVisible = isVisible;

                int controlRow = Grid.GetRow(keyValuePair.Key);
                
                keyValuePair.Value.RowDefinitions[controlRow].Height = isVisible ? GridLength.Auto : new GridLength(0.1d);
            }
        }
        /// <summary>
        /// Changes visibility only; grid rows keep their height.
        /// </summary>
        protected virtual void ToggleControlVisibility(bool isVisible, List<View> controlsList)
        {
            foreach (View view in controlsList)
            {
                view.IsVisible = isVisible;
            }
        }

    }
}
