/*
 * Shows the defects of one cold water cistern, chosen by a zero-based index, as a stack of
 * collapsible item controls. The constructor stores the index, gives that cistern an empty defect
 * collection if it has none, builds a control per existing defect and validates. Add and remove
 * wrap their work in an Actions entry, so validation runs once afterwards. Removal first asks for
 * confirmation, then drops the control, the record and any stored photo. Validation results show
 * on the cold water defects page under a label naming the cistern.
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
    public class LRASubColdWaterRiskDefectViewModel : LRASubRiskDefectViewModel
    {
        /// <summary>
        /// Index into ColdWaterCisterns. It must be in range, or every read of Items throws.
        /// </summary>
        private int CisternID;

        /// <summary>
        /// Evaluated on each access, so the collection created in the constructor is picked up.
        /// </summary>
        public ObservableCollection<Survey_Class.LegionellaColdWaterDefectsClass> Items => CurrentSurvey?.LegionellaData?.ColdWaterCisterns[CisternID]?.ColdWaterDefects;

        public LRASubColdWaterRiskDefectViewModel(Survey_Class currentSurvey, LegionellaForm containingPage, LRASubControlRiskDefect control, int cisternId)
            : base(currentSurvey, containingPage, control, true)
        {
            // Assigned before Items is first read, because Items depends on it.
            CisternID = cisternId;

            // Guarantees that SetupRows, AddNewItem and RemoveItem never see a null collection.
            if (Items == null)
                CurrentSurvey.LegionellaData.ColdWaterCisterns[CisternID].ColdWaterDefects = new ObservableCollection<Survey_Class.LegionellaColdWaterDefectsClass>();

            SetupRows();
            ValidateScreen();
        }

        protected override void SetupRows()
        {
            foreach (Survey_Class.LegionellaColdWaterDefectsClass item in Items)
            {
                SetupItem(item);
            }
        }

        protected virtual void SetupItem(Survey_Class.LegionellaColdWaterDefectsClass newDefect)
        {
            // Subscribes to the record's changes, then appends a collapsed control. The stack
            // order therefore matches the collection order.
            newDefect.PropertyChanged += LegionellaOnPropertyChanged;
            LRASubControlRiskDefectsItem subform = new LRASubControlRiskDefectsItem(CurrentSurvey, newDefect);
            subform.RemoveMe += RemoveItem;
            subform.Collapse();

            thisControl.StkRiskDefects.Children.Add(subform);

        }

        /// <summary>
        /// async void because it handles RemoveMe. The action entry holds validation off for the
        /// whole confirmation dialog.
        /// </summary>
        protected override async void RemoveItem(object sender, System.EventArgs e)
        {
            Actions.AddAction("RemoveItem");
            LRASubControlRiskDefectsItem subform = (LRASubControlRiskDefectsItem) sender;
            // Catches only a null sender; a sender of another type makes the cast above throw.
            if(subform == null)
            {
                Actions.RemoveAction("RemoveItem");
                return;
            }

            bool confirm = await MasterScreen.Instance.DisplayAlert("Confirm Delete", "Are you sure you want to remove this Entry?", "Yes", "No", FlowDirection.LeftToRight);
            if(confirm == false)
            {
                // The entry must be cleared on every exit, or validation stays blocked from then
                // on.
                Actions.RemoveAction("RemoveItem");
                return;
            }

            thisControl.StkRiskDefects.Children.Remove(subform);

            // The item's inner view model must be an LRAColdWaterCisternDefectsItemViewModel for
            // this cast to succeed.
            Items.Remove(((LRAColdWaterCisternDefectsItemViewModel)subform.SubRiskDefectItemViewModel.CurrentItemViewModel).ThisCisternDefect);

            // Photo files are deleted only when a photo name is set.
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
            CurrentDwellingMenu?.ValidationController.ValidateSection(ValidationItems.LRAColdWaterDefects);
            //Update the UI for the item on the menu
            CurrentDwellingMenu?.UpdateUI();
            //Replace the Title
            containingPage.Title = string.Copy(this.InitialTitle);
            // The label is one-based, so CisternID 0 is shown as "Cistern 1". A page of another
            // type passes a null list.
            CurrentDwellingMenu.ValidationController.ShowValidation(ValidationItems.LRAColdWaterDefects, (containingPage as LRASubControlColdWaterDefectsPage)?.ValidationLRASubControlColdWaterDefectsPage, containingPage, $"Cistern {CisternID + 1}");
        }

        public override void AddNewItem()
        {
            // Line numbers are counted within this cistern only. For example, existing ids 2 and 4
            // give 5, and an empty cistern starts at 1.
            Actions.AddAction("AddNewItem");
            //Create a new defect object for this property.
            Survey_Class.LegionellaColdWaterDefectsClass newDefect = new Survey_Class.LegionellaColdWaterDefectsClass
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
