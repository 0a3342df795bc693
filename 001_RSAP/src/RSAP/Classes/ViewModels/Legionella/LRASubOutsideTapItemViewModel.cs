/*
 * Adapts one outside tap entry to the shared risk/defect row control. Each stored field gets a
 * property that writes through to the entry and raises a change notice. The constructor keeps the
 * entry and control, then hides the row fields that outside taps do not use. Members with no
 * matching field on the entry are kept only in this object.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using RSAP.Annotations;
using RSAP.MyEnums;
using RSAP.Pickers;
using static RSAP.RdSAP.Survey_Class;
using RSAP.UI.RdSapPages.SubControls.Legionella;
using RSAP.UI.RdSapPages.SubPages;
using Xamarin.Forms;

namespace RSAP.Classes.ViewModels.Legionella
{
    public class LRASubOutsideTapItemViewModel : INotifyPropertyChanged, ILRARiskDefectItemViewModel
    {
        /// <summary>
        /// This is the row control whose inapplicable fields SetupControlDisplay hides.
        /// </summary>
        private LRASubControlRiskDefectsItem thisControl;
        /// <summary>
        /// The setter also raises IssueHeader, since the header starts with the line number;
        /// Location does the same.
        /// </summary>
        public int LineId
        {
            get => ThisOutsideTap.LineId;
            set
            {
                ThisOutsideTap.LineId = value;
                OnPropertyChanged();
                OnPropertyChanged("IssueHeader");
            }
        }

        public string Location
        {
            get => ThisOutsideTap.OutsideTapLocation;
            set
            {
                ThisOutsideTap.OutsideTapLocation = value;
                OnPropertyChanged();
                OnPropertyChanged("IssueHeader");
            }
        }

        /// <summary>
        /// The setter writes through to the entry's integral non-return value; changes do not
        /// affect the header.
        /// </summary>
        public int IntegralNonReturn
        {
            get => ThisOutsideTap.IntegralNonreturn;
            set
            {
                ThisOutsideTap.IntegralNonreturn = value;
                OnPropertyChanged();
            }
        }

        public int SeperateNonReturn
        {
            get => ThisOutsideTap.SeparateNonreturn;
            set
            {
                ThisOutsideTap.SeparateNonreturn = value;
                OnPropertyChanged();
            }
        }

        public int Recommendation
        {
            get => ThisOutsideTap.Recommendation;
            set
            {
                ThisOutsideTap.Recommendation = value;
                OnPropertyChanged();
            }
        }

        public int ResponsiblePerson
        {
            get => ThisOutsideTap.ResponsiblePerson;
            set
            {
                ThisOutsideTap.ResponsiblePerson = value;
                OnPropertyChanged();
            }
        }

        public string Comments
        {
            get => ThisOutsideTap.Comments;
            set
            {
                ThisOutsideTap.Comments = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// These are plain values that are never stored on the entry; their fields are hidden from
        /// this row.
        /// </summary>
        public int Type { get; set; }
        public int DefectRisk { get; set; }
        public int HotOrCold { get; set; }
        public int Temperature { get; set; }
        public string PhotoName { get { return "Outside Taps " + LineId.ToString(); } }

        public string IssueHeader
        {
            get
            {
                if(ThisOutsideTap == null) return string.Empty;
                return $"{LineId} {Location}";
            }
        }

        /// <summary>
        /// The empty instance is replaced by the constructor's argument, so the null check in
        /// IssueHeader only matters if null was passed in.
        /// </summary>
        public LegionellaOutsideTapClass ThisOutsideTap = new LegionellaOutsideTapClass();
        /// <summary>
        /// The control must be non-null, because SetupControlDisplay uses it immediately.
        /// </summary>
        public LRASubOutsideTapItemViewModel(LegionellaOutsideTapClass thisOutsideTap, LRASubControlRiskDefectsItem control)
        {
            ThisOutsideTap = thisOutsideTap;
            thisControl = control;
            SetupControlDisplay();
        }

        /// <summary>
        /// Hides the type, defect risk, hot/cold and temperature fields along with their labels,
        /// and sets each grid row holding those labels to zero height so no blank space remains.
        /// </summary>
        public void SetupControlDisplay()
        {
            thisControl.LabelType.IsVisible = thisControl.PkrType.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelType)].Height = new GridLength(0, GridUnitType.Absolute);
            thisControl.LabelDefectRisk.IsVisible = thisControl.PkrDefectRisk.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelDefectRisk)].Height = new GridLength(0, GridUnitType.Absolute);
            thisControl.LabelHotOrCold.IsVisible = thisControl.PkrHotOrCold.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelHotOrCold)].Height = new GridLength(0, GridUnitType.Absolute);
            thisControl.LabelTemperature.IsVisible = thisControl.StkTemperature.IsVisible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelTemperature)].Height = new GridLength(0, GridUnitType.Absolute);
        }
        
        public event PropertyChangedEventHandler PropertyChanged;
        public void SelectionChanged(object sender, string type)
        {
        }

        /// <summary>
        /// CallerMemberName fills in the calling property's name, so setters pass no argument.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
