/*
 * Manages the list of outlet temperature readings in the survey's hot water storage data as
 * stacked, collapsible row controls. Construction builds a row for each stored reading and then
 * validates. AddNewItem and RemoveItem keep the survey collection and the stack in step,
 * re-validating afterwards. While an Actions entry is recorded for an add or remove,
 * ValidateScreen does nothing, so validation waits until the change is done.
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
    public class LRASubOutletTempsViewModel : LRASubRiskDefectViewModel
    {
        /// <summary>
        /// This is the live survey collection; changes here are changes to the survey. It is null
        /// if the survey, its Legionella data or its hot water storage is missing.
        /// </summary>
        public System.Collections.ObjectModel.ObservableCollection<LegionellaOutletTemperaturesClass> Items
        {
            get => CurrentSurvey?.LegionellaData?.HotWaterStorage?.OutletTemperatures;
        }
        /// <summary>
        /// Subscribes the base change handler to the reading, creates its row, sends the row's
        /// remove request to RemoveItem and adds the row collapsed at the end of the stack.
        /// </summary>
        protected virtual void SetupItem(LegionellaOutletTemperaturesClass newOuteLetTemp)
        {
            newOuteLetTemp.PropertyChanged += LegionellaOnPropertyChanged;
            LRASubControlRiskDefectsItem thisItem = new LRASubControlRiskDefectsItem(CurrentSurvey, newOuteLetTemp);
            thisItem.RemoveMe += RemoveItem;
            thisItem.Collapse();
            thisControl.StkRiskDefects.Children.Add(thisItem);
        }

        public LRASubOutletTempsViewModel(Survey_Class currentSurvey, LegionellaForm containingPage,
            LRASubControlRiskDefect control) : base(currentSurvey, containingPage, control,true)
        {
            SetupRows();
            ValidateScreen();
        }
        
        protected override void SetupRows()
        {
            foreach (LegionellaOutletTemperaturesClass thisOuteLetTemp in Items) SetupItem(thisOuteLetTemp);
        }
        
        /// <summary>
        /// Waits for the user to confirm. On "Yes" it removes the row and the reading, deletes any
        /// photos stored under the row's photo name for this survey, then re-validates. Deleting
        /// the photos matters because names come from line numbers, which a later reading can
        /// reuse.
        /// </summary>
        protected override async void RemoveItem(object sender, EventArgs e)
        {
            Actions.AddAction("RemoveItem");
            var subform = (LRASubControlRiskDefectsItem) sender;
            if (subform == null) { Actions.RemoveAction("RemoveItem"); return; }
            var confirm = await MasterScreen.Instance.DisplayAlert("Confirm Delete","Are you sure you want to remove this Entry?", "Yes", "No", flowDirection: FlowDirection.LeftToRight);
            if (!confirm) { Actions.RemoveAction("RemoveItem"); return; }
            thisControl.StkRiskDefects.Children.Remove(subform);
            // The cast expects an outlet temperature item view model; ThisOutletTemp is the same
            // object held in Items.
            Items.Remove(((LRASubOutletTempsItemViewModel) subform.SubRiskDefectItemViewModel.CurrentItemViewModel).ThisOutletTemp);
            if(!string.IsNullOrEmpty(subform.SubRiskDefectItemViewModel.PhotoName))
            {
                ImageHelper helper = new ImageHelper(subform.SubRiskDefectItemViewModel.PhotoName, CurrentSurvey.Info.GUID);
                helper.DeleteImages(CurrentSurvey);
            }
            Actions.RemoveAction("RemoveItem");
            ValidateScreen();
        }

        /// <summary>
        /// Re-validates the outlet temperature section, refreshes the menu, resets the page title
        /// and passes the page's validation view to ShowValidation, or null when the page is of
        /// another type.
        /// </summary>
        protected override void ValidateScreen()
        {
            if(Actions.ActionsList.Count > 0) return;
            if(CurrentDwellingMenu?.ValidationController == null) return;
            CurrentDwellingMenu?.ValidationController.ValidateSection(MyEnums.ValidationEnums.ValidationItems.LRAOutletTemps);
            CurrentDwellingMenu?.UpdateUI();
            containingPage.Title = string.Copy(InitialTitle);
            CurrentDwellingMenu.ValidationController.ShowValidation(MyEnums.ValidationEnums.ValidationItems.LRAOutletTemps, (containingPage as LRASubOutletTemps)?.ValidationLRAOutletTemps, containingPage,"");
        }
        
        public override void AddNewItem()
        {
            Actions.AddAction("AddNewItem");
            // The new line number is the highest existing LineId plus one, or 1 when the list is
            // empty. If readings 1, 2 and 3 exist and 3 is removed, the next reading is 3 again.
            LegionellaOutletTemperaturesClass newDefectsItem = new LegionellaOutletTemperaturesClass()
            {
                LineId = Items.Any() ? Items.Max(k => k.LineId) + 1 : 1,
                    OutletType = 0,
                    HotOrCold = 0,
                    Temperature = 0,
                    OutletLocation = string.Empty,
                    Comments = string.Empty
            };
            // The survey gains the reading first, then SetupItem shows it as a row.
            Items.Add(newDefectsItem);
            SetupItem(newDefectsItem);
            Actions.RemoveAction("AddNewItem");
            ValidateScreen();
        }
    }
}
