/*
 * Adapts one outlet temperature entry to the shared risk/defect row control. Its properties read
 * and write the entry's fields and raise change notices for the control to bind to. The
 * constructor stores the entry and the control, then hides the row fields that do not apply to
 * outlet temperatures. Members that have no field on the entry keep their values only in this
 * object.
 */
using System.ComponentModel;
using System.Runtime.CompilerServices;
using RSAP.Annotations;
using RSAP.MyEnums;
using RSAP.Pickers;
using static RSAP.RdSAP.Survey_Class;
using RSAP.UI.RdSapPages.SubControls.Legionella;
using Xamarin.Forms;

namespace RSAP.Classes.ViewModels.Legionella
{
    public class LRASubOutletTempsItemViewModel : INotifyPropertyChanged, ILRARiskDefectItemViewModel
    {
        /// <summary>
        /// This is the shared row control whose unused fields SetupControlDisplay hides.
        /// </summary>
        private LRASubControlRiskDefectsItem thisControl;

        /// <summary>
        /// Also raises IssueHeader because the header text includes the line number; the Type,
        /// HotOrCold and Location setters do the same for their parts of it.
        /// </summary>
        public int LineId
        {
            get => ThisOutletTemp.LineId;
            set
            {
                ThisOutletTemp.LineId = value;
                OnPropertyChanged();
                OnPropertyChanged("IssueHeader");
            }
        }


        public int Type
        {
            get => ThisOutletTemp.OutletType;
            set
            {
                ThisOutletTemp.OutletType = value;
                OnPropertyChanged();
                OnPropertyChanged("IssueHeader");
            }
        }


        public int HotOrCold
        {
            get => ThisOutletTemp.HotOrCold;
            set
            {
                ThisOutletTemp.HotOrCold = value;
                OnPropertyChanged();
                OnPropertyChanged("IssueHeader");
            }
        }


        /// <summary>
        /// Temperature is not part of IssueHeader, so only its own change is raised; Comments works
        /// the same way.
        /// </summary>
        public int Temperature
        {
            get => ThisOutletTemp.Temperature;
            set
            {
                ThisOutletTemp.Temperature = value;
                OnPropertyChanged();
            }
        }


        public string Location
        {
            get => ThisOutletTemp.OutletLocation;
            set
            {
                ThisOutletTemp.OutletLocation = value;
                OnPropertyChanged();
                OnPropertyChanged("IssueHeader");
            }
        }


        /// <summary>
        /// These are plain values that are never written to the entry; their fields are hidden from
        /// the row by SetupControlDisplay.
        /// </summary>
        public int ResponsiblePerson { get; set; }
        public int Recommendation { get; set; }
        public int DefectRisk { get; set; }
        public string Comments
        {
            get => ThisOutletTemp.Comments;
            set
            {
                ThisOutletTemp.Comments = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// These are also not stored on the entry. The two non-return fields are hidden from this
        /// row.
        /// </summary>
        public int OutsideTapLocation { get; set; }
        public int IntegralNonReturn { get; set; }
        public int SeperateNonReturn { get; set; }
        public string PhotoName { get { return "Outlet " + LineId.ToString() + " Temperature"; } }
        public string IssueHeader
        {
            get
            {
                if(ThisOutletTemp == null) return string.Empty;
                // Joins the line number, the cleaned outlet type name, the location and the
                // cleaned hot/cold name with single spaces. An int with no matching enum member
                // turns into its digits before cleaning.
                return string.Format("{0} {1} {2} {3}", LineId, PickerController.CleanDescription(((LegionellaEnums.OutletType) Type).ToString()), Location, PickerController.CleanDescription(((LegionellaEnums.HotOrCold) HotOrCold).ToString()));
            }
        }

        /// <summary>
        /// The empty instance is replaced by the constructor's argument; IssueHeader still checks
        /// for null in case null was passed.
        /// </summary>
        public LegionellaOutletTemperaturesClass ThisOutletTemp = new LegionellaOutletTemperaturesClass();
        /// <summary>
        /// The control must be non-null, since SetupControlDisplay uses it straight away.
        /// </summary>
        public LRASubOutletTempsItemViewModel(LegionellaOutletTemperaturesClass thisOutletTemp, LRASubControlRiskDefectsItem control)
        {
            ThisOutletTemp = thisOutletTemp;
            thisControl = control;
            SetupControlDisplay();
        }

        /// <summary>
        /// For each unused field, hides the label and its picker and sets the grid row holding the
        /// label to zero height, so hidden fields leave no blank gap in the row.
        /// </summary>
        public void SetupControlDisplay()
        {
            bool visible;
            thisControl.LabelIntegral.IsVisible = thisControl.PkrIntegralNon.IsVisible = visible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelIntegral)].Height = new GridLength(0, GridUnitType.Absolute);
            thisControl.LabelSeperate.IsVisible = thisControl.PkrSeperateNon.IsVisible = visible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelSeperate)].Height = new GridLength(0, GridUnitType.Absolute);
            thisControl.LabelDefectRisk.IsVisible = thisControl.PkrDefectRisk.IsVisible = visible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelDefectRisk)].Height = new GridLength(0, GridUnitType.Absolute);
            thisControl.LabelRecommendation.IsVisible = thisControl.PkrRecommendation.IsVisible = visible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelRecommendation)].Height = new GridLength(0, GridUnitType.Absolute);
            thisControl.LabelResponsiblePerson.IsVisible = thisControl.PkrResponsiblePerson.IsVisible = visible = false;
            thisControl.GrdItemLine.RowDefinitions[Grid.GetRow(thisControl.LabelResponsiblePerson)].Height = new GridLength(0, GridUnitType.Absolute);
        }
        public event PropertyChangedEventHandler PropertyChanged;
        public void SelectionChanged(object sender, string type)
        {
        }

        /// <summary>
        /// CallerMemberName supplies the calling property's name, so setters can call this with no
        /// argument.
        /// </summary>
        [NotifyPropertyChangedInvocator]
        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }
    }
}
