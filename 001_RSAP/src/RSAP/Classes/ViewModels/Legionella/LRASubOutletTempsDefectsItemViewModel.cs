/*
 * Wraps one outlet temperature defect record as a bindable item view model for the shared
 * risk/defect entry control. Properties pass through to ThisOutletTempDefect and raise
 * PropertyChanged. Line number, location and defect/risk changes also raise IssueHeader, since
 * those three build the header. Unlike the other sections, this record has no type, so the type
 * row is hidden and the defect/risk value appears in the header instead. The photo row is hidden
 * too, and PhotoName is always null. The constructor configures the control as soon as it stores
 * the record, so the control must already be fully built.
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
    public class LRASubOutletTempsDefectsItemViewModel : INotifyPropertyChanged, ILRARiskDefectItemViewModel
    {
        private LRASubControlRiskDefectsItem thisControl;

        /// <summary>
        /// The constructor replaces this default with the record it is given, so setters write into
        /// that caller-supplied object. IssueHeader handles a null argument.
        /// </summary>
        public LegionellaOutletTemperatureDefectsClass ThisOutletTempDefect = new LegionellaOutletTemperatureDefectsClass();
        public event PropertyChangedEventHandler PropertyChanged;
        public int LineId
        {
            get { return ThisOutletTempDefect.LineId;
            }
            set
            {
                ThisOutletTempDefect.LineId = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IssueHeader));
            }
        }
        // Unused interface members
        public int Type { get; set; }
        public string Location
        {
            get { return ThisOutletTempDefect.Location; }
            set
            {
                ThisOutletTempDefect.Location = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IssueHeader));
            }
        }
        /// <summary>
        /// The defect/risk value is part of the header, so its setter raises IssueHeader as well as
        /// its own change.
        /// </summary>
        public int DefectRisk
        {
            get { return ThisOutletTempDefect.DefectRisk; }
            set
            {
                ThisOutletTempDefect.DefectRisk = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IssueHeader));
            }
        }
        public int Recommendation
        {
            get { return ThisOutletTempDefect.Recommendation; }
            set
            {
                ThisOutletTempDefect.Recommendation = value;
                OnPropertyChanged();
            }
        }
        public int ResponsiblePerson
        {
            get { return ThisOutletTempDefect.ResponsiblePerson; }
            set
            {
                ThisOutletTempDefect.ResponsiblePerson = value;
                OnPropertyChanged();
            }
        }
        public string Comments
        {
            get { return ThisOutletTempDefect.Comments; }
            set
            {
                ThisOutletTempDefect.Comments = value;
                OnPropertyChanged();
            }
        }

        // Unused interface members
        public int HotOrCold { get; set; }
        public int Temperature { get; set; }
        public int OutsideTapLocation { get; set; }
        public int IntegralNonReturn { get; set; }
        public int SeperateNonReturn { get; set; }
        public string PhotoName
        {
            get { return null; } /*Photos not used for these questions */
        }

        public string IssueHeader
        {
            get
            {
                // Every value in the header reads through ThisOutletTempDefect, so this check
                // keeps a null record from throwing.
                if (ThisOutletTempDefect == null) return string.Empty;
                // The order differs from the other sections: line number, then location, then the
                // cleaned name of the OutletTempertureDefectOrRisk member. For LineId 2 and
                // Location "Basin", the header is "2 Basin" followed by the cleaned defect/risk
                // name. An integer with no enum member prints as its number.
                return $"{LineId} {Location} {PickerController.CleanDescription(((LegionellaEnums.OutletTempertureDefectOrRisk)DefectRisk).ToString())}";
            }
        }

        // Unused interface methods
        public void SelectionChanged(object sender, string type)
        {
            throw new NotImplementedException();
        }

        public LRASubOutletTempsDefectsItemViewModel(LegionellaOutletTemperatureDefectsClass thisOutletTemp, LRASubControlRiskDefectsItem control)
        {
            ThisOutletTempDefect = thisOutletTemp;
            thisControl = control;
            SetupControlDisplay();
        }

        public void SetupControlDisplay()
        {
            // The type row is collapsed here instead of the defect/risk row, because this section
            // records a defect/risk in place of a type.
            thisControl.LabelType.IsVisible = thisControl.PkrType.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelType)].Height = new GridLength(0, GridUnitType.Absolute);

            thisControl.LabelHotOrCold.IsVisible = thisControl.PkrHotOrCold.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelHotOrCold)].Height = new GridLength(0, GridUnitType.Absolute);

            thisControl.LabelTemperature.IsVisible = thisControl.StkTemperature.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelTemperature)].Height = new GridLength(0, GridUnitType.Absolute);

            thisControl.LabelIntegral.IsVisible = thisControl.PkrIntegralNon.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelIntegral)].Height = new GridLength(0, GridUnitType.Absolute);

            thisControl.LabelSeperate.IsVisible = thisControl.PkrSeperateNon.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelSeperate)].Height = new GridLength(0, GridUnitType.Absolute);

            // Only the photo label is hidden, but zeroing the height of its grid row also takes
            // away the space of anything else placed in that row.
            thisControl.LabelPhoto.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelPhoto)].Height = new GridLength(0, GridUnitType.Absolute);
        }

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // CallerMemberName fills in the calling setter's name when no argument is given, so
            // each setter first announces itself and then names IssueHeader explicitly where
            // needed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
