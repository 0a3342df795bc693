/*
 * Shows the stored hot water defects as a stack of collapsible item controls, one per record in
 * the survey's hot water defect collection. Construction builds a control for each existing record
 * and then validates. Adding creates a record with the next line number; removing asks for
 * confirmation, then drops the control, the record and any photo. Each operation is recorded in
 * Actions while it runs, so validation waits and then runs once at the end. That run updates the
 * menu, the page title and the stored hot water validation list.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using RSAP.Annotations;
using RSAP.MyEnums;
using static RSAP.MyEnums.ValidationEnums;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI;
using RSAP.UI.RdSapPages.Legionella;
using RSAP.UI.RdSapPages.SubControls.Legionella;
using Xamarin.Forms;

namespace RSAP.Classes.ViewModels.Legionella
{
    public class LRAHotWaterDefectViewModel : LRASubRiskDefectViewModel
    {
        /// <summary>
        /// Reads the survey's collection directly, so adds and removes change the stored data. The
        /// result is null when LegionellaData is null, but HotWaterStorage itself must be present.
        /// </summary>
        public ObservableCollection<Survey_Class.LegionellaHotWaterDefectsClass> Items => CurrentSurvey?.LegionellaData?.HotWaterStorage.HotWaterDefects;

        public LRAHotWaterDefectViewModel(Survey_Class currentSurvey, LegionellaForm containingPage, LRASubControlRiskDefect control)
            : base(currentSurvey, containingPage, control, true)
        {
            SetupRows();
            ValidateScreen();
        }

        protected override void SetupRows()
        {
            foreach (Survey_Class.LegionellaHotWaterDefectsClass item in Items)
            {
                SetupItem(item);
            }
        }

        protected virtual void SetupItem(Survey_Class.LegionellaHotWaterDefectsClass newDefect)
        {
            // Subscribes to the record before its control is built. Each control starts collapsed
            // and is appended, so controls follow the collection's order.
            newDefect.PropertyChanged += LegionellaOnPropertyChanged;
            LRASubControlRiskDefectsItem subform = new LRASubControlRiskDefectsItem(CurrentSurvey, newDefect);
            subform.RemoveMe += RemoveItem;
            subform.Collapse();

            thisControl.StkRiskDefects.Children.Add(subform);

        }

        /// <summary>
        /// async void because it handles the item's RemoveMe event. The action entry stays in place
        /// across the await, so no validation runs while the dialog is open.
        /// </summary>
        protected override async void RemoveItem(object sender, System.EventArgs e)
        {
            Actions.AddAction("RemoveItem");
            LRASubControlRiskDefectsItem subform = (LRASubControlRiskDefectsItem)sender;
            // A null sender casts to null and is caught here. A sender of another type makes the
            // cast throw.
            if (subform == null)
            {
                Actions.RemoveAction("RemoveItem");
                return;
            }

            bool confirm = await MasterScreen.Instance.DisplayAlert("Confirm Delete", "Are you sure you want to remove this Entry?", "Yes", "No", FlowDirection.LeftToRight);
            // Every early exit removes the action entry, because a leftover entry would block all
            // later validation.
            if (confirm == false)
            {
                Actions.RemoveAction("RemoveItem");
                return;
            }

            thisControl.StkRiskDefects.Children.Remove(subform);
            // The record comes from the item's inner view model, which must be an
            // LRAHotWaterDefectsItemViewModel for this cast to succeed.
            Items.Remove(((LRAHotWaterDefectsItemViewModel) subform.SubRiskDefectItemViewModel.CurrentItemViewModel).ThisDefect);

            // Images are deleted only when the item has a photo name; the survey GUID is passed
            // along with it.
            if (!string.IsNullOrEmpty(subform.SubRiskDefectItemViewModel.PhotoName))
            {
                ImageHelper helper = new ImageHelper(subform.SubRiskDefectItemViewModel.PhotoName, CurrentSurvey.Info.GUID);
                helper.DeleteImages(CurrentSurvey);
            }

            Actions.RemoveAction("RemoveItem");
            ValidateScreen();
        }

        protected override void ValidateScreen()
        {
            if (Actions.ActionsList.Count > 0)
                return;

            if (CurrentDwellingMenu?.ValidationController == null)
                return;
            //Run validation check
            CurrentDwellingMenu?.ValidationController.ValidateSection(ValidationItems.LRAHotWaterDefects);
            //Update the UI for the item on the menu
            CurrentDwellingMenu?.UpdateUI();
            //Replace the Title
            containingPage.Title = string.Copy(this.InitialTitle);
            // A page that is not LRAStoredHotWater passes a null list.
            CurrentDwellingMenu.ValidationController.ShowValidation(ValidationItems.LRAHotWaterDefects, (containingPage as LRAStoredHotWater)?.ValidationLRAStoredHotWater, containingPage, "");
        }

        public override void AddNewItem()
        {
            // The action entry keeps validation from running until the record and its control both
            // exist. The new LineId is one more than the current maximum, or 1 when the list is
            // empty. For example, ids 1, 2 and 5 give 6. Removals leave gaps, and existing ids are
            // never renumbered.
            Actions.AddAction("AddNewItem");
            //Create a new defect object for this property.
            Survey_Class.LegionellaHotWaterDefectsClass newDefect = new Survey_Class.LegionellaHotWaterDefectsClass
            {
                LineId = Items.Any() ? Items.Max(k => k.LineId) + 1 : 1,
                DefectRisk = 0,
                Recommendation = 0,
                ResponsiblePerson = 0,
                Comments = string.Empty
            };

            Items.Add(newDefect);
            SetupItem(newDefect);

            Actions.RemoveAction("AddNewItem");
            ValidateScreen();
        }
    }
}
