/*
 * Manages the survey's outside tap entries as stacked, collapsible row controls inside the section
 * control. The constructor builds rows for the stored taps and validates once. AddNewItem and
 * RemoveItem update both the survey collection and the stack, then validate. Each change is
 * bracketed by an Actions entry, and ValidateScreen returns early while one is recorded, so
 * validation runs only after the change has finished.
 */
using System;
using System.Linq;
using RSAP.RdSAP;
using static RSAP.RdSAP.Survey_Class;
using RSAP.UI;
using RSAP.UI.RdSapPages.Legionella;
using RSAP.UI.RdSapPages.SubControls.Legionella;
using RSAP.UI.RdSapPages.SubPages;
using Xamarin.Forms;

namespace RSAP.Classes.ViewModels.Legionella
{
    public class LRASubOutsideTapViewModel : LRASubRiskDefectViewModel
    {
        /// <summary>
        /// This collection is held directly on the Legionella data rather than under hot water
        /// storage. It is the live survey list and is null when the survey or its Legionella data
        /// is missing.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<LegionellaOutsideTapClass> Items
        {
            get => CurrentSurvey?.LegionellaData?.OutsideTaps;
        }
        /// <summary>
        /// Connects the base change handler to the tap, builds its row, routes the row's remove
        /// request to RemoveItem and appends the row collapsed.
        /// </summary>
        protected virtual void SetupItem(LegionellaOutsideTapClass newOutsideTap)
        {
            newOutsideTap.PropertyChanged += LegionellaOnPropertyChanged;
            LRASubControlRiskDefectsItem thisItem = new LRASubControlRiskDefectsItem(CurrentSurvey, newOutsideTap);
            thisItem.RemoveMe += RemoveItem;
            thisItem.Collapse();
            thisControl.StkRiskDefects.Children.Add(thisItem);
        }

        public LRASubOutsideTapViewModel(Survey_Class currentSurvey, LegionellaForm containingPage,
            LRASubControlRiskDefect control) : base(currentSurvey, containingPage, control, true)
        {
            SetupRows();
            ValidateScreen();
        }
        
        protected override void SetupRows()
        {
            foreach (LegionellaOutsideTapClass thisOutsideTap in Items) SetupItem(thisOutsideTap);
        }
        
        /// <summary>
        /// Changes nothing until the user confirms. It then drops the row and the tap, deletes
        /// photos filed under the row's photo name for this survey, and re-validates.
        /// </summary>
        protected override async void RemoveItem(object sender, EventArgs e)
        {
            Actions.AddAction("RemoveItem");
            var subform = (LRASubControlRiskDefectsItem) sender;
            if (subform == null) { Actions.RemoveAction("RemoveItem"); return; }
            var confirm = await MasterScreen.Instance.DisplayAlert("Confirm Delete","Are you sure you want to remove this Entry?", "Yes", "No", flowDirection: FlowDirection.LeftToRight);
            if (!confirm) { Actions.RemoveAction("RemoveItem"); return; }
            thisControl.StkRiskDefects.Children.Remove(subform);
            // The cast expects the row's item view model to be an outside tap one; ThisOutsideTap
            // is the object held in Items.
            Items.Remove(((LRASubOutsideTapItemViewModel) subform.SubRiskDefectItemViewModel.CurrentItemViewModel).ThisOutsideTap);
            if(!string.IsNullOrEmpty(subform.SubRiskDefectItemViewModel.PhotoName))
            {
                ImageHelper helper = new ImageHelper(subform.SubRiskDefectItemViewModel.PhotoName, CurrentSurvey.Info.GUID);
                helper.DeleteImages(CurrentSurvey);
            }
            Actions.RemoveAction("RemoveItem");
            ValidateScreen();
        }

        /// <summary>
        /// Validates the outside taps section, refreshes the menu, restores the title and shows
        /// results in the page's validation view, or null when the page is not an outside taps
        /// page.
        /// </summary>
        protected override void ValidateScreen()
        {
            if(Actions.ActionsList.Count > 0) return;
            if(CurrentDwellingMenu?.ValidationController == null) return;
            CurrentDwellingMenu?.ValidationController.ValidateSection(MyEnums.ValidationEnums.ValidationItems.LRAOutsideTaps);
            CurrentDwellingMenu?.UpdateUI();
            containingPage.Title = string.Copy(InitialTitle);
            CurrentDwellingMenu.ValidationController.ShowValidation(MyEnums.ValidationEnums.ValidationItems.LRAOutsideTaps, (containingPage as LRASubOutsideTaps)?.ValidationLRASubOutsideTaps, containingPage,"");
        }
        
        public override void AddNewItem()
        {
            Actions.AddAction("AddNewItem");
            // The line number is one above the current maximum, so LineIds 1 and 4 give 5 and an
            // empty list gives 1. Every other field starts at zero or empty.
            LegionellaOutsideTapClass newDefectsItem = new LegionellaOutsideTapClass()
            {
                LineId = Items.Any() ? Items.Max(k => k.LineId) + 1 : 1,
                    OutsideTapLocation = string.Empty,
                    IntegralNonreturn = 0,
                    SeparateNonreturn = 0,
                    Recommendation = 0,
                    ResponsiblePerson = 0,
                    Comments = string.Empty
            };
            // Adding to Items puts the tap into the survey; SetupItem then displays it.
            Items.Add(newDefectsItem);
            SetupItem(newDefectsItem);
            Actions.RemoveAction("AddNewItem");
            ValidateScreen();
        }
    }
}
