/*
 * Wraps one little-used outlet record as a bindable item view model for the shared risk/defect
 * entry control. Every property passes through to ThisLittleUsed and raises PropertyChanged. The
 * line number, outlet type and location also raise IssueHeader, since the header is composed from
 * them. The constructor keeps the record and the control and immediately collapses the shared
 * control's rows for fields that do not apply to this section. Interface members this section does
 * not need are plain auto-properties that are not stored on the record.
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
    public class LRASubLittleUsedItemViewModel : INotifyPropertyChanged, ILRARiskDefectItemViewModel
    {
        private LRASubControlRiskDefectsItem thisControl;

        /// <summary>
        /// Overwritten by the constructor argument, so the property setters update whatever record
        /// the caller handed in. IssueHeader guards against that argument being null.
        /// </summary>
        public LegionellaLittleUsedOutletClass ThisLittleUsed = new LegionellaLittleUsedOutletClass();
        public event PropertyChangedEventHandler PropertyChanged;
        public int LineId
        {
            get { return ThisLittleUsed.LineId;
            }
            set
            {
                ThisLittleUsed.LineId = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IssueHeader));
            }
        }
        public int Type
        {
            get { return ThisLittleUsed.LittleUsedOutletType; }
            set
            {
                ThisLittleUsed.LittleUsedOutletType = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IssueHeader));
            }
        }
        public string Location
        {
            get { return ThisLittleUsed.LittleUsedOutletLocation; }
            set
            {
                ThisLittleUsed.LittleUsedOutletLocation = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IssueHeader));
            }
        }
        public int Recommendation
        {
            get { return ThisLittleUsed.Recommendation; }
            set
            {
                ThisLittleUsed.Recommendation = value;
                OnPropertyChanged();
            }
        }
        public int ResponsiblePerson
        {
            get { return ThisLittleUsed.ResponsiblePerson; }
            set
            {
                ThisLittleUsed.ResponsiblePerson = value;
                OnPropertyChanged();
            }
        }
        public string Comments
        {
            get { return ThisLittleUsed.Comments; }
            set
            {
                ThisLittleUsed.Comments = value;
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
            // Built from LineId alone. For example, LineId 4 produces "Little Used Outlet 4".
            get { return "Little Used Outlet " + LineId.ToString(); }
        }

        public string IssueHeader
        {
            get
            {
                // LineId, Type and Location all read through ThisLittleUsed, so without this check
                // a null record would throw here.
                if (ThisLittleUsed == null) return string.Empty;
                // Type is cast to LittleUsedOutletType and the member name is passed through
                // PickerController.CleanDescription. With LineId 1 and Location "Plant room", the
                // header is "1", the cleaned outlet type name, then "Plant room". An integer
                // outside the enum prints as the number itself.
                return $"{LineId} {PickerController.CleanDescription(((LegionellaEnums.LittleUsedOutletType)Type).ToString())} {Location}";
            }
        }

        // Unused interface methods
        public void SelectionChanged(object sender, string type)
        {
            throw new NotImplementedException();
        }

        /// <summary>
        /// SetupControlDisplay runs from here and touches the control's labels, pickers and grid
        /// rows straight away, so the control must be fully built before this view model is
        /// created.
        /// </summary>
        public LRASubLittleUsedItemViewModel(LegionellaLittleUsedOutletClass thisShower, LRASubControlRiskDefectsItem control)
        {
            ThisLittleUsed = thisShower;
            thisControl = control;
            SetupControlDisplay();
        }

        public void SetupControlDisplay()
        {
            // Hides the label and input of each field this section does not use, and gives the
            // grid row found from the label a fixed height of zero so the hidden field takes no
            // vertical space.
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
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
