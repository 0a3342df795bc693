/*
 * Wraps one stored hot water defect record for a defect item control. Its shared properties read
 * and write straight through to the record and raise a change event after each set. Setting LineId
 * or DefectRisk also notifies IssueHeader, the item's heading, which joins the line number with a
 * cleaned HotWaterDefectOrRisk name. The constructor keeps the record and the control, then
 * collapses every optional row so only the shared fields show. Type, Location and the other
 * auto-properties live only on this object, are never copied to the record and raise no events.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using RSAP.Annotations;
using RSAP.MyEnums;
using static RSAP.MyEnums.ValidationEnums;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI;
using RSAP.UI.Controls;
using RSAP.UI.RdSapPages.Legionella;
using RSAP.UI.RdSapPages.SubControls.Legionella;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;

namespace RSAP.Classes.ViewModels.Legionella
{
    public class LRAHotWaterDefectsItemViewModel : INotifyPropertyChanged, ILRARiskDefectItemViewModel
    {
        /// <summary>
        /// The item control whose grid rows are collapsed; set once in the constructor.
        /// </summary>
        private readonly LRASubControlRiskDefectsItem thisControl;

        public int LineId
        {
            get => ThisDefect.LineId;
            set
            {
                ThisDefect.LineId = value;
                OnPropertyChanged();
                // The heading text includes LineId, so it is refreshed too.
                OnPropertyChanged(nameof(IssueHeader));
            }
        }

        public int DefectRisk
        {
            get => ThisDefect.DefectRisk;
            set
            {
                ThisDefect.DefectRisk = value;
                OnPropertyChanged();
                // The heading also names the defect, so it must refresh when DefectRisk changes.
                OnPropertyChanged(nameof(IssueHeader));
            }
        }

        public int Recommendation
        {
            get => ThisDefect.Recommendation;
            set
            {
                ThisDefect.Recommendation = value;
                OnPropertyChanged();
            }
        }

        public int ResponsiblePerson
        {
            get => ThisDefect.ResponsiblePerson;
            set
            {
                ThisDefect.ResponsiblePerson = value;
                OnPropertyChanged();
            }
        }

        public string Comments
        {
            get => ThisDefect.Comments;
            set
            {
                ThisDefect.Comments = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Unlike the properties above, these are not forwarded to ThisDefect, and setting them
        /// notifies nothing.
        /// </summary>
        public int Type { get; set; }
        public int HotOrCold { get; set; }
        public int Temperature { get; set; }
        public string Location { get; set; }
        public int OutsideTapLocation { get; set; }
        public int IntegralNonReturn { get; set; }
        public int SeperateNonReturn { get; set; }

        public string PhotoName { get; }

        public string IssueHeader
        {
            get
            {
                // A null record passed to the constructor gives an empty heading here.
                if (ThisDefect == null)
                    return string.Empty;
                else
                    return $"{LineId} {PickerController.CleanDescription(((LegionellaEnums.HotWaterDefectOrRisk) DefectRisk).ToString())}";
            }
        }

        /// <summary>
        /// The record created here is overwritten in the constructor, so the view model always
        /// edits the record it was given.
        /// </summary>
        public Survey_Class.LegionellaHotWaterDefectsClass ThisDefect = new Survey_Class.LegionellaHotWaterDefectsClass();

        public LRAHotWaterDefectsItemViewModel(Survey_Class.LegionellaHotWaterDefectsClass thisCisternDefect, LRASubControlRiskDefectsItem control)
        {
            ThisDefect = thisCisternDefect;
            thisControl = control;

            // thisControl must already be set, because every step below reads its views and grid.
            SetupControlDisplay();
        }

        public void SetupControlDisplay()
        {
            //Hide all rows to begin with, until which one is visible is determined
            thisControl.LabelType.IsVisible = thisControl.PkrType.IsVisible = false;
            // The row is located through the label's row, so the label and picker must sit on the
            // same row. A zero absolute height leaves no gap.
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

            // The photo row has only a label to hide.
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
            // Raises the event only; this class does not trigger validation.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
