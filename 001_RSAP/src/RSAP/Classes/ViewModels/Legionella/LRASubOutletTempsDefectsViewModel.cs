/*
 * Manages the list of outlet-defect entries in the survey's hot water storage data, with one
 * collapsible row control per entry stacked inside the section control. The constructor builds a
 * row for every existing entry and then validates. AddNewItem and RemoveItem change the survey
 * collection and the stack together, then re-validate. Each add or remove is bracketed by an
 * Actions entry, and ValidateScreen returns at once while any action is recorded, so validation
 * only runs once a change has finished.
 */
using System;
using System.Linq;
using RSAP.RdSAP;
using static RSAP.RdSAP.Survey_Class;
using RSAP.UI;
using RSAP.UI.RdSapPages.Legionella;
using RSAP.UI.RdSapPages.SubControls.Legionella;
using Xamarin.Forms;

namespace RSAP.Classes.ViewModels.Legionella
{
    public class LRASubOutletTempsDefectsViewModel : LRASubRiskDefectViewModel
    {
        /// <summary>
        /// This is the survey's live collection, so adding or removing here changes the survey
        /// itself. It is null when any level above it is missing, and SetupRows and AddNewItem need
        /// it to exist.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<LegionellaOutletTemperatureDefectsClass> Items
        {
            get => CurrentSurvey?.LegionellaData?.HotWaterStorage?.OutletTempDefects;
        }
        /// <summary>
        /// Hooks the base change handler to the entry, builds its row control, routes the row's
        /// remove request to RemoveItem and appends the row collapsed at the end of the stack.
        /// </summary>
        protected virtual void SetupItem(LegionellaOutletTemperatureDefectsClass newOuteLetTempDefect)
        {
            newOuteLetTempDefect.PropertyChanged += LegionellaOnPropertyChanged;
            LRASubControlRiskDefectsItem thisItem = new LRASubControlRiskDefectsItem(CurrentSurvey, newOuteLetTempDefect);
            thisItem.RemoveMe += RemoveItem;
            thisItem.Collapse();
            thisControl.StkRiskDefects.Children.Add(thisItem);
        }

        /// <summary>
        /// Rows must be built before ValidateScreen runs so the first validation sees every
        /// existing entry.
        /// </summary>
        public LRASubOutletTempsDefectsViewModel(Survey_Class currentSurvey, LegionellaForm containingPage,
            LRASubControlRiskDefect control) : base(currentSurvey, containingPage, control,true)
        {
            SetupRows();
            ValidateScreen();
        }
        
        protected override void SetupRows()
        {
            foreach (LegionellaOutletTemperatureDefectsClass thisOuteLetTempDefect in Items) SetupItem(thisOuteLetTempDefect);
        }
        
        /// <summary>
        /// Nothing is changed until the user answers "Yes". The row then leaves the stack, its
        /// entry leaves the survey and any photos filed under the row's photo name for this survey
        /// are deleted, after which the section is re-validated.
        /// </summary>
        protected override async void RemoveItem(object sender, EventArgs e)
        {
            Actions.AddAction("RemoveItem");
            var subform = (LRASubControlRiskDefectsItem) sender;
            if (subform == null) { Actions.RemoveAction("RemoveItem"); return; }
            var confirm = await MasterScreen.Instance.DisplayAlert("Confirm Delete","Are you sure you want to remove this Entry?", "Yes", "No", flowDirection: FlowDirection.LeftToRight);
            if (!confirm) { Actions.RemoveAction("RemoveItem"); return; }
            thisControl.StkRiskDefects.Children.Remove(subform);
            // The cast expects the row's item view model to be the outlet-defect one; its entry is
            // the object held in Items.
            Items.Remove(((LRASubOutletTempsDefectsItemViewModel) subform.SubRiskDefectItemViewModel.CurrentItemViewModel).ThisOutletTempDefect);
            if(!string.IsNullOrEmpty(subform.SubRiskDefectItemViewModel.PhotoName))
            {
                ImageHelper helper = new ImageHelper(subform.SubRiskDefectItemViewModel.PhotoName, CurrentSurvey.Info.GUID);
                helper.DeleteImages(CurrentSurvey);
            }
            Actions.RemoveAction("RemoveItem");
            ValidateScreen();
        }

        /// <summary>
        /// Validates the outlet-defect section, refreshes the menu, restores the page title and
        /// shows the results in the page's validation view, which is null when the page is not an
        /// outlet-defects page.
        /// </summary>
        protected override void ValidateScreen()
        {
            // Skips validation while an add or remove is still in progress.
            if(Actions.ActionsList.Count > 0) return;
            if(CurrentDwellingMenu?.ValidationController == null) return;
            CurrentDwellingMenu?.ValidationController.ValidateSection(MyEnums.ValidationEnums.ValidationItems.LRAOutletDefects);
            CurrentDwellingMenu?.UpdateUI();
            containingPage.Title = string.Copy(InitialTitle);
            CurrentDwellingMenu.ValidationController.ShowValidation(MyEnums.ValidationEnums.ValidationItems.LRAOutletDefects, (containingPage as LRASubControlOutletTempsDefectsPage)?.ValidationLRASubControlOutletTempsDefectsPage, containingPage,"");
        }
        
        public override void AddNewItem()
        {
            Actions.AddAction("AddNewItem");
            // The new line number is one above the highest in use, not the count. For example,
            // LineIds 1, 2 and 5 give 6, and an empty list gives 1. Gaps left by removals are
            // never refilled.
            LegionellaOutletTemperatureDefectsClass newDefectsItem = new LegionellaOutletTemperatureDefectsClass()
            {
                LineId = Items.Any() ? Items.Max(k => k.LineId) + 1 : 1,
                    DefectRisk = 0,
                    Location = string.Empty,
                    Recommendation = 0,
                    ResponsiblePerson = 0,
                    Comments = string.Empty
            };
            // Adding to Items writes the entry into the survey; SetupItem then gives it a visible
            // row.
            Items.Add(newDefectsItem);
            SetupItem(newDefectsItem);
            Actions.RemoveAction("AddNewItem");
            ValidateScreen();
        }
    }
}
