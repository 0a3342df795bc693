/*
 * Wraps one whirlpool or spa bath record so a bound form can edit it. Every edit is written
 * straight through to the wrapped record and raises a change notice. Edits to line, type, location
 * or defect risk also refresh the summary line, because the summary is built from those four
 * values. At construction the view model gets the form control and collapses the rows that this
 * kind of entry does not use.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using RSAP.Annotations;
using static RSAP.MyEnums.LegionellaEnums;
using RSAP.Pickers;
using static RSAP.RdSAP.Survey_Class;
using RSAP.UI.RdSapPages.SubControls.Legionella;
using Xamarin.Forms;

namespace RSAP.Classes.ViewModels.Legionella
{
    /// <summary>
    /// All bound values live on the wrapped record, so the form and the record always stay in step.
    /// </summary>
    public class LRAWhirlpoolItemViewModel : INotifyPropertyChanged, ILRARiskDefectItemViewModel
    {
        /// <summary>
        /// The form this view model configures; it must be set before SetupControlDisplay runs.
        /// </summary>
        private RSAP.UI.RdSapPages.SubControls.Legionella.LRASubControlRiskDefectsItem thisControl;

        /// <summary>
        /// The default instance is replaced by the constructor argument. If null is passed in, the
        /// IssueHeader guard comes into play.
        /// </summary>
        public LegionellaWhirlpoolClass ThisWhirlpool = new LegionellaWhirlpoolClass();

        /// <summary>
        /// The control must not be null, because SetupControlDisplay reads its labels and grid rows
        /// straight away.
        /// </summary>
        public LRAWhirlpoolItemViewModel(LegionellaWhirlpoolClass thisWhirlppol, LRASubControlRiskDefectsItem control)
        {
            ThisWhirlpool = thisWhirlppol;
            thisControl = control;
            SetupControlDisplay();
        }

        #region Line

        /// <summary>
        /// Besides its own notice, this raises one for IssueHeader so the summary redraws when the
        /// line changes.
        /// </summary>
        public int LineId
        {
            get => ThisWhirlpool.LineId;
            set
            {
                ThisWhirlpool.LineId = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IssueHeader));
            }
        }

        #endregion

        #region Item

        public int Type
        {
            get => ThisWhirlpool.WhirlpoolType;
            set
            {
                ThisWhirlpool.WhirlpoolType = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IssueHeader));
            }
        }

        public string Location
        {
            get => ThisWhirlpool.WhirlpoolLocation;
            set
            {
                ThisWhirlpool.WhirlpoolLocation = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IssueHeader));
            }
        }

        public int DefectRisk
        {
            get => ThisWhirlpool.WhirlpoolDefectRisk;
            set
            {
                ThisWhirlpool.WhirlpoolDefectRisk = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IssueHeader));
            }
        }

        /// <summary>
        /// Not part of the summary, so only its own change notice is raised.
        /// </summary>
        public int Recommendation
        {
            get => ThisWhirlpool.Recommendation;
            set
            {
                ThisWhirlpool.Recommendation = value;
                OnPropertyChanged();
            }
        }

        public int ResponsiblePerson
        {
            get => ThisWhirlpool.ResponsiblePerson;
            set
            {
                ThisWhirlpool.ResponsiblePerson = value;
                OnPropertyChanged();
            }
        }

        public string Comments
        {
            get => ThisWhirlpool.Comments;
            set
            {
                ThisWhirlpool.Comments = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// These auto-properties have no backing record and raise no notice. Their form rows are
        /// hidden by SetupControlDisplay.
        /// </summary>
        public int HotOrCold { get; set; }
        public int Temperature { get; set; }
        public int OutsideTapLocation { get; set; }
        public int IntegralNonReturn { get; set; }
        public int SeperateNonReturn { get; set; }

        public string PhotoName { get; }

        #endregion

        #region Bound_Properties

        public string IssueHeader
        {
            get
            {
                // Prevents a null reference when the wrapped record is null.
                if (ThisWhirlpool == null) return string.Empty;
                return
                    $@"{LineId} {PickerController.CleanDescription(((WhirlpoolSpaBathType) Type).ToString())} {Location} {PickerController.CleanDescription(((WhirlpoolSpaBathDefectRisk) DefectRisk).ToString())}";
            }
        }

        #endregion

        #region Event_Handling
        public void SelectionChanged(object sender, string type)
        {
        }

        /// <summary>
        /// Each hidden field's label and input are made invisible, and the label's grid row is set
        /// to zero height so no blank gap is left. The row index comes from the label, so the input
        /// is taken to share that row.
        /// </summary>
        public void SetupControlDisplay()
        {
            //Temperature
            thisControl.LabelHotOrCold.IsVisible = thisControl.PkrHotOrCold.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelHotOrCold)].Height = new GridLength(0);

            thisControl.LabelTemperature.IsVisible = thisControl.StkTemperature.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelTemperature)].Height = new GridLength(0);

            thisControl.LabelIntegral.IsVisible = thisControl.PkrIntegralNon.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelIntegral)].Height = new GridLength(0);

            thisControl.LabelSeperate.IsVisible = thisControl.PkrSeperateNon.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelSeperate)].Height = new GridLength(0);

            //Photo
            thisControl.LabelPhoto.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelPhoto)].Height = new GridLength(0);
        }

        #endregion




        public event PropertyChangedEventHandler PropertyChanged;

        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
