/*
 * Wraps one cold water cistern defect record for a defect item control. It reads and writes
 * LineId, DefectRisk, Recommendation, ResponsiblePerson and Comments straight through to the
 * record and raises a change event for each. Changes to LineId and DefectRisk also raise a change
 * for IssueHeader, which joins the two into the item's heading. On construction it keeps the
 * record and the control, then hides every optional row on the control, collapsing both the views
 * and their grid rows. The other auto-properties exist only on this object and raise no events.
 */
using System;
using System.ComponentModel;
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
    public class LRAColdWaterCisternDefectsItemViewModel : INotifyPropertyChanged, ILRARiskDefectItemViewModel
    {
        /// <summary>
        /// The item control whose rows SetupControlDisplay hides. It is set once in the
        /// constructor.
        /// </summary>
        private readonly LRASubControlRiskDefectsItem thisControl;

        public int LineId
        {
            get => ThisCisternDefect.LineId;
            set
            {
                ThisCisternDefect.LineId = value;
                OnPropertyChanged();
                // IssueHeader is computed from LineId, so bound headings need their own
                // notification to refresh.
                OnPropertyChanged(nameof(IssueHeader));
            }
        }

        public int DefectRisk
        {
            get => ThisCisternDefect.DefectRisk;
            set
            {
                ThisCisternDefect.DefectRisk = value;
                OnPropertyChanged();
                // The header text also depends on DefectRisk.
                OnPropertyChanged(nameof(IssueHeader));
            }
        }

        public int Recommendation
        {
            get => ThisCisternDefect.Recommendation;
            set
            {
                ThisCisternDefect.Recommendation = value;
                OnPropertyChanged();
            }
        }

        public int ResponsiblePerson
        {
            get => ThisCisternDefect.ResponsiblePerson;
            set
            {
                ThisCisternDefect.ResponsiblePerson = value;
                OnPropertyChanged();
            }
        }

        public string Comments
        {
            get => ThisCisternDefect.Comments;
            set
            {
                ThisCisternDefect.Comments = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// These values are not written to the defect record and raise no change events, so
        /// bindings to them do not refresh after a set.
        /// </summary>
        public int Type { get; set; }
        public int HotOrCold { get; set; }
        public int Temperature { get; set; }
        public string Location { get; set; }
        public int OutsideTapLocation { get; set; }
        public int IntegralNonReturn { get; set; }
        public int SeperateNonReturn { get; set; }

        public string PhotoName {get;}

        public string IssueHeader {
            get 
            {
                // Returns an empty header when the constructor was given a null record.
                if (ThisCisternDefect == null)
                    return string.Empty;
                else
                    return $"{LineId} {PickerController.CleanDescription(((LegionellaEnums.CisternDefectOrRisk) DefectRisk).ToString())}";
            } 
        }

        /// <summary>
        /// This empty initial record is replaced in the constructor by the one passed in, so edits
        /// go to the caller's record.
        /// </summary>
        public Survey_Class.LegionellaColdWaterDefectsClass ThisCisternDefect = new Survey_Class.LegionellaColdWaterDefectsClass();

        public LRAColdWaterCisternDefectsItemViewModel(Survey_Class.LegionellaColdWaterDefectsClass thisCisternDefect, LRASubControlRiskDefectsItem control)
        {
            ThisCisternDefect = thisCisternDefect;
            thisControl = control;

            // Runs only after thisControl is assigned, because it reads the control's labels and
            // grid.
            SetupControlDisplay();
        }

        public void SetupControlDisplay()
        {
            //Hide all rows to begin with, until which one is visible is determined
            thisControl.LabelType.IsVisible = thisControl.PkrType.IsVisible = false;
            // The row index is taken from the label, so each input must share its label's row. An
            // absolute height of zero removes the row from the layout.
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelType)].Height = new GridLength(0, GridUnitType.Absolute);

            thisControl.LabelHotOrCold.IsVisible = thisControl.PkrHotOrCold.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelHotOrCold)].Height = new GridLength(0, GridUnitType.Absolute);

            thisControl.LabelTemperature.IsVisible = thisControl.StkTemperature.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelTemperature)].Height = new GridLength(0, GridUnitType.Absolute);

            thisControl.LabelLocation.IsVisible = thisControl.EntryDefectLocation.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelLocation)].Height = new GridLength(0, GridUnitType.Absolute);

            thisControl.LabelIntegral.IsVisible = thisControl.PkrIntegralNon.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelIntegral)].Height = new GridLength(0, GridUnitType.Absolute);

            thisControl.LabelSeperate.IsVisible = thisControl.PkrSeperateNon.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelSeperate)].Height = new GridLength(0, GridUnitType.Absolute);

            // For the photo row, only the label is hidden.
            thisControl.LabelPhoto.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelPhoto)].Height = new GridLength(0, GridUnitType.Absolute);
        }

        /// <summary>
        /// Picker selections cause no further changes for this item.
        /// </summary>
        public void SelectionChanged(object sender, string type)
        {
        }

        #region SupportsChangeMethods

        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // Only notifies listeners; no validation runs from this class.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
