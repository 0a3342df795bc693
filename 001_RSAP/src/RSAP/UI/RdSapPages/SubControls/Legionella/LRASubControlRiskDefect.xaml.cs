/*
 * Builds a Xamarin.Forms view that serves as its own binding context and picks a legionella defect
 * view model according to the defect type it is given. Each view model receives the survey, the
 * containing page and this view. Clicking the add button hands the work to whichever view model
 * was chosen.
 */
using System;
using RSAP.Classes.ViewModels.Legionella;
using static RSAP.MyEnums.LegionellaEnums;
using RSAP.RdSAP;
using RSAP.UI.Controls;
using RSAP.UI.RdSapPages.Legionella;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls.Legionella
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LRASubControlRiskDefect : ContentView
    {
        /// <summary>
        /// Set once in the constructor from the defect type, and left null when the type matches no
        /// case.
        /// </summary>
        LRASubRiskDefectViewModel SubRiskDefectViewModel;
        /// <summary>
        /// A plain auto-property that raises no change notification, so the constructor raises one
        /// by hand after assigning it.
        /// </summary>
        public string AddButtonText { get; set; }
        public LRASubControlRiskDefect(Survey_Class currentSurvey, LegionellaForm containingPage, LegionellaDefectType type, string addText = "Add Issue", int identifier = -1)
        {
            InitializeComponent();
            // Setting the view as its own binding context lets the XAML bind directly to
            // AddButtonText.
            BindingContext = this;
            AddButtonText = addText;
            // The binding context is set before AddButtonText is assigned, so without this
            // notification the bound button would keep the value it read earlier.
            OnPropertyChanged("AddButtonText");
            switch (type)
            {
                // Only this view model receives the identifier, which defaults to -1; the other
                // types ignore it.
                case LegionellaDefectType.ColdWaterCistern:
                    SubRiskDefectViewModel = new LRASubColdWaterRiskDefectViewModel(currentSurvey, containingPage, this, identifier);
                    break;
                case LegionellaDefectType.OutletTemperature:
                    SubRiskDefectViewModel = new LRASubOutletTempsViewModel(currentSurvey, containingPage, this);
                    break;
                case LegionellaDefectType.OutletDefects:
                    SubRiskDefectViewModel = new LRASubOutletTempsDefectsViewModel(currentSurvey, containingPage, this);
                    break;
                case LegionellaDefectType.Shower:
                    SubRiskDefectViewModel = new LRASubShowersViewModel(currentSurvey, containingPage, this);
                    break;
                case LegionellaDefectType.LittleUsedOutlets:
                    SubRiskDefectViewModel = new LRASubLittleUsedViewModel(currentSurvey, containingPage, this);
                    break;
                case LegionellaDefectType.DeadLegs:
                    SubRiskDefectViewModel = new LRASubDeadLegsViewModel(currentSurvey, containingPage, this);
                    break;
                case LegionellaDefectType.OutsideTap:
                    SubRiskDefectViewModel = new LRASubOutsideTapViewModel(currentSurvey, containingPage, this);
                    break;
                case LegionellaDefectType.Whirlpool:
                    SubRiskDefectViewModel = new LRASubWhirlpoolViewModel(currentSurvey, containingPage, this);
                    break;
                case LegionellaDefectType.HotWater:
                    SubRiskDefectViewModel = new LRAHotWaterDefectViewModel(currentSurvey, containingPage, this);
                    break;
                // Any other defect type returns here, so the add button is never set up and the
                // field stays null.
                default:
                    return;
            }

            // Runs only after one of the cases has chosen a view model, which prepares the add
            // button.
            SubRiskDefectViewModel?.SetupAddNewButton();
        }

        public event EventHandler RemoveMe;

        private void AddNewDoc_OnClicked(object sender, EventArgs e)
        {
            // The view model decides what adding an item means for its own defect type.
            SubRiskDefectViewModel.AddNewItem();
        }
        
    }
}
