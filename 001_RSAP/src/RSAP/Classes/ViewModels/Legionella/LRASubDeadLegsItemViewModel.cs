/*
 * Wraps one dead-leg or redundant-pipe record as a bindable item view model for the shared
 * risk/defect entry control. Each property reads and writes straight through to ThisDeadLeg and
 * raises PropertyChanged. Changes to the line number, type or location also raise IssueHeader,
 * because the header text is built from those three values. The constructor stores the record and
 * the control, then hides at once the rows of the shared control that this section does not use,
 * so the control's named children must already exist when it is passed in. Interface members that
 * this section does not use are plain auto-properties that the record never sees.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using RSAP.Pickers;
using static RSAP.RdSAP.Survey_Class;
using RSAP.UI.RdSapPages.Legionella;
using RSAP.UI.RdSapPages.SubControls.Legionella;
using RSAP.Annotations;
using RSAP.MyEnums;
using Xamarin.Forms;
using Syncfusion.SfImageEditor.XForms;

namespace RSAP.Classes.ViewModels.Legionella
{
    public class LRASubDeadLegsItemViewModel : INotifyPropertyChanged, ILRARiskDefectItemViewModel
    {
        private LRASubControlRiskDefectsItem thisControl;

        /// <summary>
        /// The constructor replaces this default instance with its argument, so the setters write
        /// into whatever object the caller supplied. The null check in IssueHeader covers a null
        /// argument.
        /// </summary>
        public LegionellaDeadLegsClass ThisDeadLeg = new LegionellaDeadLegsClass();
        public event PropertyChangedEventHandler PropertyChanged;
        public int LineId
        {
            get { return ThisDeadLeg.LineId;
            }
            set
            {
                ThisDeadLeg.LineId = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IssueHeader));
            }
        }
        public int Type
        {
            get { return ThisDeadLeg.DeadLegsType; }
            set
            {
                ThisDeadLeg.DeadLegsType = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IssueHeader));
            }
        }
        public string Location
        {
            get { return ThisDeadLeg.DeadLegsLocation; }
            set
            {
                ThisDeadLeg.DeadLegsLocation = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IssueHeader));
            }
        }
        public int Recommendation
        {
            get { return ThisDeadLeg.Recommendation; }
            set
            {
                ThisDeadLeg.Recommendation = value;
                OnPropertyChanged();
            }
        }
        public int ResponsiblePerson
        {
            get { return ThisDeadLeg.ResponsiblePerson; }
            set
            {
                ThisDeadLeg.ResponsiblePerson = value;
                OnPropertyChanged();
            }
        }
        public string Comments
        {
            get { return ThisDeadLeg.Comments; }
            set
            {
                ThisDeadLeg.Comments = value;
                OnPropertyChanged();
            }
        }

        // Unused interface members
        public int DefectRisk { get; set; }
        public int HotOrCold { get; set; }
        public int Temperature { get; set; }
        public int OutsideTapLocation { get; set; }
        public int IntegralNonReturn { get; set; }
        public int SeperateNonReturn { get; set; }
        public string PhotoName
        {
            // Derived only from LineId. For example, LineId 3 gives "Dead Leg or Redundant 3", so
            // the name changes whenever LineId changes.
            get { return "Dead Leg or Redundant " + LineId.ToString(); }
        }

        public string IssueHeader
        {
            get
            {
                if (ThisDeadLeg == null) return string.Empty;
                // The stored Type integer is cast to DeadLegRedundantType and the member name is
                // passed through PickerController.CleanDescription. For LineId 2 and Location
                // "Kitchen", the header is "2", then the cleaned type name, then "Kitchen",
                // separated by spaces. An integer with no matching enum member prints as its
                // number.
                return $"{LineId} {PickerController.CleanDescription(((LegionellaEnums.DeadLegRedundantType)Type).ToString())} {Location}";
            }
        }

        // Unused interface methods
        public void SelectionChanged(object sender, string type)
        {
            throw new NotImplementedException();
        }

        public LRASubDeadLegsItemViewModel(LegionellaDeadLegsClass thisDeadLeg, LRASubControlRiskDefectsItem control)
        {
            ThisDeadLeg = thisDeadLeg;
            thisControl = control;
            SetupControlDisplay();
        }

        public void SetupControlDisplay()
        {
            // For each unused field, this hides the label and the input and sets the height of the
            // grid row holding the label to zero, so the hidden field leaves no gap. The row index
            // comes from Grid.GetRow on the label, so only the label's row is collapsed.
            thisControl.LabelDefectRisk.IsVisible = thisControl.PkrDefectRisk.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelDefectRisk)].Height = new GridLength(0, GridUnitType.Absolute);

            thisControl.LabelHotOrCold.IsVisible = thisControl.PkrHotOrCold.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelHotOrCold)].Height = new GridLength(0, GridUnitType.Absolute);

            thisControl.LabelTemperature.IsVisible = thisControl.StkTemperature.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelTemperature)].Height = new GridLength(0, GridUnitType.Absolute);

            thisControl.LabelIntegral.IsVisible = thisControl.PkrIntegralNon.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelIntegral)].Height = new GridLength(0, GridUnitType.Absolute);

            thisControl.LabelSeperate.IsVisible = thisControl.PkrSeperateNon.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelSeperate)].Height = new GridLength(0, GridUnitType.Absolute);
        }

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // When no name is passed, CallerMemberName supplies the calling property's name. So
            // the first call in each setter announces that property, and the second call names
            // IssueHeader explicitly.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
