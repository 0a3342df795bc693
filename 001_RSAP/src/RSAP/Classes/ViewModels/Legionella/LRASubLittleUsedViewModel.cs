/*
 * Manages the little-used outlet entries held in the survey's legionella data and the collapsed
 * item controls that show them, one control per entry. Construction builds the controls for
 * existing entries and then validates the section. Adding and removing keep the collection and the
 * control stack matched. Both operations hold an Actions marker while they work, which makes
 * ValidateScreen return early, and then call it once after the marker is cleared.
 */
using Newtonsoft.Json;
using RSAP.Annotations;
using RSAP.MyEnums;
using static RSAP.MyEnums.ValidationEnums;
using RSAP.Pickers;
using static RSAP.RdSAP.Survey_Class;//LegionellaClass
using RSAP.RdSAP;
using RSAP.UI;
using RSAP.UI.RdSapPages.Legionella;
using RSAP.UI.RdSapPages.SubControls.Legionella;
using RSAP.UI.RdSapPages.SubPages;
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Xamarin.Forms;

namespace RSAP.Classes.ViewModels.Legionella
{
    public class LRASubLittleUsedViewModel : LRASubRiskDefectViewModel
    {
        public ObservableCollection<LegionellaLittleUsedOutletClass> Items
        {
            get
            {
                // The survey's own collection is returned, so changes through Items alter the
                // survey object. The value is null without a survey or legionella data.
                return CurrentSurvey?.LegionellaData?.LittleUsedOutlet;
            }
        }
        public LRASubLittleUsedViewModel(Survey_Class currentSurvey, LegionellaForm containingPage,
            LRASubControlRiskDefect control) : base(currentSurvey, containingPage, control, true)
        {
            SetupRows();
            ValidateScreen();
        }

        protected override void SetupRows()
        {
            foreach (var v in Items)
            {
                SetupItem(v);
            }
        }

        protected virtual void SetupItem(LegionellaLittleUsedOutletClass newShower)
        {
            // Hooking the record's PropertyChanged lets the base handler
            // LegionellaOnPropertyChanged respond to edits. Appending the control keeps the
            // on-screen order the same as the order of calls.
            newShower.PropertyChanged += LegionellaOnPropertyChanged;
            LRASubControlRiskDefectsItem LRASubLittleUsedItemControl =
                new LRASubControlRiskDefectsItem(CurrentSurvey, newShower);
            LRASubLittleUsedItemControl.RemoveMe += RemoveItem;
            LRASubLittleUsedItemControl.Collapse();
            thisControl.StkRiskDefects.Children.Add(LRASubLittleUsedItemControl);
        }

        protected override async void RemoveItem(object sender, EventArgs e)
        {
            Actions.AddAction("RemoveItem");
            var subform = (LRASubControlRiskDefectsItem)sender;
            if (subform == null) { Actions.RemoveAction("RemoveItem"); return; }

            var confirm = await MasterScreen.Instance.DisplayAlert("Confirm Delete",
                "Are you sure you want to remove this Entry?", "Yes", "No", FlowDirection.LeftToRight);
            if (!confirm) { Actions.RemoveAction("RemoveItem"); return; }

            thisControl.StkRiskDefects.Children.Remove(subform);
            // The control leaves the stack first. The record is then found through the control's
            // CurrentItemViewModel, which is cast to LRASubLittleUsedItemViewModel and must be
            // that type.
            Items.Remove(((LRASubLittleUsedItemViewModel)subform.SubRiskDefectItemViewModel.CurrentItemViewModel).ThisLittleUsed);

            //Remove image
            if (!string.IsNullOrEmpty(subform.SubRiskDefectItemViewModel.PhotoName))
            {
                var helper = new ImageHelper(subform.SubRiskDefectItemViewModel.PhotoName, CurrentSurvey.Info.GUID);
                helper.DeleteImages(CurrentSurvey);
            }

            Actions.RemoveAction("RemoveItem");
            ValidateScreen();
        }

        protected override void ValidateScreen()
        {
            // Returning while an action is pending stops validation from running partway through
            // an add or a remove.
            if (Actions.ActionsList.Count > 0) return;
            if (CurrentDwellingMenu?.ValidationController == null) return;

            CurrentDwellingMenu?.ValidationController.ValidateSection(ValidationItems.LRALittleUsedOutlets);
            CurrentDwellingMenu?.UpdateUI();

            // Restoring a copy of InitialTitle before ShowValidation means each validation pass
            // begins from the same page title.
            containingPage.Title = string.Copy(InitialTitle);

            CurrentDwellingMenu.ValidationController.ShowValidation(ValidationItems.LRALittleUsedOutlets,
                (containingPage as LRASubLittleUsedOutlets)?.ValidationLRASubLittleUsed, containingPage);
        }

        public override void AddNewItem()
        {
            Actions.AddAction("AddNewItem");
            // The LineId is the current maximum plus one, or 1 for an empty list. With entries 3
            // and 4, the new one is 5, even if IDs 1 and 2 were removed earlier.
            var newShower = new LegionellaLittleUsedOutletClass
            {
                LineId = Items.Any()
                    ? Items.Max(k => k.LineId) + 1
                    : 1,
                LittleUsedOutletLocation = string.Empty,
                LittleUsedOutletType = 0,
                Recommendation = 0,
                ResponsiblePerson = 0,
                Comments = string.Empty
            };
            Items.Add(newShower);

            SetupItem(newShower);
            Actions.RemoveAction("AddNewItem");
            ValidateScreen();
        }
    }
}
