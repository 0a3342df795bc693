/*
 * Keeps the whirlpool and spa bath entries in the survey's legionella data in step with the stack
 * of item controls that displays them, one collapsed control per entry. Adding and removing change
 * the collection and the stack together and then validate the whirlpool section once.
 */
using Newtonsoft.Json;
using RSAP.Annotations;
using RSAP.MyEnums;
using static RSAP.MyEnums.ValidationEnums;
using RSAP.Pickers;
using RSAP.RdSAP;
using static RSAP.RdSAP.Survey_Class;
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
    public class LRASubWhirlpoolViewModel : LRASubRiskDefectViewModel
    {
        public ObservableCollection<LegionellaWhirlpoolClass> Items
        {
            get
            {
                // Returns the survey's own collection, so adding or removing through Items changes
                // the survey object directly. It is null when there is no survey or no legionella
                // data.
                return CurrentSurvey?.LegionellaData?.Whirlpools;
            }
        }
        public LRASubWhirlpoolViewModel(Survey_Class currentSurvey, LegionellaForm containingPage,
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

        protected virtual void SetupItem(LegionellaWhirlpoolClass newShower)
        {
            // Subscribing to the record lets the base handler LegionellaOnPropertyChanged react to
            // field edits. Controls are appended, so the on-screen order follows the call order,
            // which for SetupRows is the collection order.
            newShower.PropertyChanged += LegionellaOnPropertyChanged;
            LRASubControlRiskDefectsItem LRASubDeadLegsItemControl =
                new LRASubControlRiskDefectsItem(CurrentSurvey, newShower);
            LRASubDeadLegsItemControl.RemoveMe += RemoveItem;
            LRASubDeadLegsItemControl.Collapse();
            thisControl.StkRiskDefects.Children.Add(LRASubDeadLegsItemControl);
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
            // The control is removed before the record. The cast assumes that the item control's
            // CurrentItemViewModel is an LRAWhirlpoolItemViewModel, whose ThisWhirlpool is the
            // exact record to take out of Items.
            Items.Remove(((LRAWhirlpoolItemViewModel)subform.SubRiskDefectItemViewModel.CurrentItemViewModel).ThisWhirlpool);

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
            // While any action marker is pending, as during AddNewItem or RemoveItem, validation
            // is deferred until the marker is removed and this method is called again.
            if (Actions.ActionsList.Count > 0) return;
            if (CurrentDwellingMenu?.ValidationController == null) return;

            CurrentDwellingMenu?.ValidationController.ValidateSection(ValidationItems.LRAWhirlpool);
            CurrentDwellingMenu?.UpdateUI();

            // The title is reset to a copy of InitialTitle before ShowValidation runs, so every
            // validation pass starts from the same title.
            containingPage.Title = string.Copy(InitialTitle);

            CurrentDwellingMenu.ValidationController.ShowValidation(ValidationItems.LRAWhirlpool,
                (containingPage as LRASubWhirlpools)?.ValidationLRASubWhirlpools, containingPage);
        }

        public override void AddNewItem()
        {
            Actions.AddAction("AddNewItem");
            // A new entry gets one more than the highest existing LineId, or 1 when the list is
            // empty. With IDs 1, 2 and 5 present, the new entry is 6, so gaps left by removals
            // below the maximum are never filled.
            var newShower = new LegionellaWhirlpoolClass
            {
                LineId = Items.Any()
                    ? Items.Max(k => k.LineId) + 1
                    : 1,
                WhirlpoolLocation = string.Empty,
                WhirlpoolType = 0,
                WhirlpoolDefectRisk = 0,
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
