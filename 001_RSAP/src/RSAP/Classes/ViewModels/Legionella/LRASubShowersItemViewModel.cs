/*
 * Wraps one shower record as the editable item behind a risk-defect row control. Each property
 * reads and writes straight through to the record and raises PropertyChanged so bindings refresh.
 * Setters for the values shown in IssueHeader also raise a change for IssueHeader, so the summary
 * line is rebuilt. The constructor stores the record and the control, then collapses the control's
 * rows for fields a shower does not use.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using RSAP.Annotations;
using static RSAP.RdSAP.Survey_Class;
using RSAP.UI.RdSapPages.SubControls.Legionella;
using Xamarin.Forms;

namespace RSAP.Classes.ViewModels.Legionella
{
    public class LRASubShowersItemViewModel : INotifyPropertyChanged, ILRARiskDefectItemViewModel
    {
        /// <summary>
        /// The constructor replaces this default instance with the record passed in.
        /// </summary>
        public LegionellaShowerClass ThisShower = new LegionellaShowerClass();

        /// <summary>
        /// Must be non-null at construction, because SetupControlDisplay dereferences it straight
        /// away.
        /// </summary>
        private readonly LRASubControlRiskDefectsItem thisControl;

        public int LineId
        {
            get => ThisShower.LineId;
            set
            {
                ThisShower.LineId = value;
                OnPropertyChanged(nameof(LineId));
                // LineId is part of IssueHeader, so the header change is raised too.
                OnPropertyChanged(nameof(IssueHeader));
            }
        }

        public int Type
        {
            get => ThisShower.ShowerType;
            set
            {
                ThisShower.ShowerType = value;
                OnPropertyChanged(nameof(Type));
                OnPropertyChanged(nameof(IssueHeader));
            }
        }
        public string Location
        {
            get => ThisShower.ShowerLocation;
            set
            {
                ThisShower.ShowerLocation = value;
                OnPropertyChanged(nameof(Location));
                OnPropertyChanged(nameof(IssueHeader));
            }
        }
        public int DefectRisk
        {
            get => ThisShower.DefectRisk;
            set
            {
                ThisShower.DefectRisk = value;
                OnPropertyChanged(nameof(DefectRisk));
                OnPropertyChanged(nameof(IssueHeader));
            }
        }
        /// <summary>
        /// Recommendation is not part of IssueHeader, so only its own change is raised.
        /// </summary>
        public int Recommendation
        {
            get => ThisShower.Recommendation;
            set
            {
                ThisShower.Recommendation = value;
                OnPropertyChanged(nameof(Recommendation));
            }
        }
        public int ResponsiblePerson
        {
            get => ThisShower.ResponsiblePerson;
            set
            {
                ThisShower.ResponsiblePerson = value;
                OnPropertyChanged(nameof(ResponsiblePerson));
            }
        }
        public string Comments
        {
            get => ThisShower.Comments;
            set
            {
                ThisShower.Comments = value;
                OnPropertyChanged(nameof(Comments));
            }
        }


        /// <summary>
        /// These are not stored on the record and raise no change notification; SetupControlDisplay
        /// hides their rows for showers.
        /// </summary>
        public int HotOrCold { get; set; }
        public int Temperature { get; set; }
        public int OutsideTapLocation { get; set; }
        public int IntegralNonReturn { get; set; }
        public int SeperateNonReturn { get; set; }
        public string PhotoName { get; }

        /// <summary>
        /// Joins the line id, the cleaned shower-type enum name, the location and the cleaned
        /// defect enum name with spaces, e.g. LineId 3 and Location "Bathroom" give "3 &lt;type&gt;
        /// Bathroom &lt;defect&gt;". An int with no matching enum member turns into its digits
        /// through ToString.
        /// </summary>
        public string IssueHeader => ThisShower == null ? string.Empty : $@"{LineId} {Pickers.PickerController.CleanDescription(((MyEnums.LegionellaEnums.LegionellaShowerType)Type).ToString())} {Location} {Pickers.PickerController.CleanDescription(((MyEnums.LegionellaEnums.ShowerDefects)DefectRisk).ToString())}";

        /// <summary>
        /// Picker selections cause no further changes for a shower item.
        /// </summary>
        public void SelectionChanged(object sender, string type)
        {
        }


        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            // The null-conditional call means nothing is raised while no view is subscribed.
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public LRASubShowersItemViewModel(LegionellaShowerClass thisShower, LRASubControlRiskDefectsItem control)
        {
            ThisShower = thisShower;
            thisControl = control;
            // Runs after thisControl is assigned, since it reads the control's elements.
            SetupControlDisplay();
        }

        /// <summary>
        /// For each unused field, hides the label and its input, then sets the row's height to zero
        /// so no gap remains even if the row has a fixed height. The row index is read from the
        /// label, so each label and its input must share a grid row.
        /// </summary>
        public void SetupControlDisplay()
        {
            thisControl.LabelHotOrCold.IsVisible = thisControl.PkrHotOrCold.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelHotOrCold)].Height = new GridLength(0, GridUnitType.Absolute);
            thisControl.LabelTemperature.IsVisible = thisControl.StkTemperature.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelTemperature)].Height = new GridLength(0, GridUnitType.Absolute);
            thisControl.LabelIntegral.IsVisible = thisControl.PkrIntegralNon.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelIntegral)].Height = new GridLength(0, GridUnitType.Absolute);
            thisControl.LabelSeperate.IsVisible = thisControl.PkrSeperateNon.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelSeperate)].Height = new GridLength(0, GridUnitType.Absolute);
            // The photo row hides only its label here.
            thisControl.LabelPhoto.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelPhoto)].Height = new GridLength(0, GridUnitType.Absolute);
        }
    }
}
