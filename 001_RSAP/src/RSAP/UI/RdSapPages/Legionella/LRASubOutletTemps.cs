/*
 * Shows the outlet temperature screen of a legionella survey and keeps its view model, pickers and
 * photo controls in step. The base form's setup hooks build the view model, pickers, a risk-defect
 * control and two photo controls. Each yes/no picker forwards its selection to the view model
 * under the matching property name. The view model's PropertyChanged event then drives which label
 * and photo control are visible in GrdMain.
 */
using System.Collections.Generic;
using System.Linq;
using Microsoft.AppCenter.Analytics;
using RSAP.Classes.ViewModels.Legionella;
using static RSAP.MyEnums.LegionellaEnums;
using static RSAP.MyEnums.StandardEnums;
using static RSAP.MyEnums.ValidationEnums;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.SubControls;
using RSAP.UI.RdSapPages.SubControls.Legionella;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.Legionella
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LRASubOutletTemps : LegionellaForm
    {
        public LRASubOutletTempViewModel SubOutletTempViewModel { get; private set; }

        public LRASubOutletTemps(Survey_Class currentSurvey) : base(currentSurvey)
        {
            // The base constructor runs before this body, so ??= keeps any view model already
            // assigned there and only creates one when the property is still null.
            SubOutletTempViewModel ??= new LRASubOutletTempViewModel(currentSurvey);
            // Visibility of the extra-photo and corroded-outlet sections is driven from this
            // subscription rather than from the picker handlers directly.
            SubOutletTempViewModel.PropertyChanged += OutletTempViewModelOnPropertyChanged;
        }

        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
            Analytics.TrackEvent("LegionellaOutletTemps");
            Title = "Outlet Temperatures";
        }

        protected override void SetupViewModel()
        {
            SubOutletTempViewModel = new LRASubOutletTempViewModel(CurrentSurvey);
            BindingContext = SubOutletTempViewModel;
            // Registers this screen under the outlet-temperatures validation item so its fields
            // are checked with the page title as context.
            SubOutletTempViewModel.ValidateScreen(this, Title, ValidationItems.LRAOutletTemps, ValidationLRAOutletTemps);
        }

        protected override void SetupOtherControls()
        {
            // The defect list for outlet temperatures sits in row 1, spanning both grid columns.
            var controlRiskDefect = new LRASubControlRiskDefect(CurrentSurvey, this, LegionellaDefectType.OutletTemperature, "Add Outlet");
            Grid.SetRow(controlRiskDefect, 1);
            Grid.SetColumnSpan(controlRiskDefect, 2);
            controlRiskDefect.Margin = new Thickness(5);
            GrdMain.Children.Add(controlRiskDefect);
        }

        protected override void SetupPickers()
        {
            // Each yes/no picker is populated from the YesNo enum and preselected with the view
            // model's current answer.
            PickerController.SetupPicker(PkCorrodedOutlets, PickerController.PickerFromEnum(typeof(YesNo)), SubOutletTempViewModel.HasCorrodedOutlets);
            PickerController.SetupPicker(PkMorePhotos, PickerController.PickerFromEnum(typeof(YesNo)), SubOutletTempViewModel.NeedOutletPhotos);
            PickerController.SetupPicker(PkOtletTempDefects, PickerController.PickerFromEnum(typeof(YesNo)), SubOutletTempViewModel.HasOutletDefects);
        }

        protected override void SetupPhotoControl()
        {
            // These names must match the strings searched for in
            // OutletTempViewModelOnPropertyChanged, which locates each photo control by name.
            CreatePhotoControl("Outlet Temperature Additional", "", GrdMain, 3, 1, false);
            CreatePhotoControl("Corroded or Unclean Outlet", "", GrdMain, 5, 1, false);
        }

        private void PkMorePhotos_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            // nameof keeps the property name passed here identical to the one the PropertyChanged
            // switch matches on.
            SubOutletTempViewModel.SelectionChanged(sender, nameof(LRASubOutletTempViewModel.NeedOutletPhotos));
        }

        private void PkCorrodedOutlets_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            SubOutletTempViewModel.SelectionChanged(sender, nameof(LRASubOutletTempViewModel.HasCorrodedOutlets));
        }

        private void PkOtletTempDefects_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            SubOutletTempViewModel.SelectionChanged(sender, nameof(LRASubOutletTempViewModel.HasOutletDefects));
        }
        
        private void OutletTempViewModelOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(LRASubOutletTempViewModel.NeedOutletPhotos):
                    // Each view is paired with the grid that holds it, so the view model can
                    // toggle both the label and the photo control together.
                    SubOutletTempViewModel.ValueChangedForVisibility(e.PropertyName, new Dictionary<View, Grid>()
                    {
                        { LabelMorePhotos, GrdMain },
                        { GrdMain.Children.FirstOrDefault(B => B is PhotoControl && (B as PhotoControl).Name == "Outlet Temperature Additional"), GrdMain }
                    });
                    break;
                // Answering the corroded-outlets question shows or hides the corroded outlet photo
                // section.
                case nameof(LRASubOutletTempViewModel.HasCorrodedOutlets):
                    SubOutletTempViewModel.ValueChangedForVisibility(e.PropertyName, new Dictionary<View, Grid>()
                    {
                        { LabelCorrodedPhotos, GrdMain },
                        { GrdMain.Children.FirstOrDefault(B => B is PhotoControl && (B as PhotoControl).Name == "Corroded or Unclean Outlet"), GrdMain }
                    });
                    // Other properties, including HasOutletDefects, fall through without changing
                    // any visibility here.
                    break;
            }
        }
    }
}
