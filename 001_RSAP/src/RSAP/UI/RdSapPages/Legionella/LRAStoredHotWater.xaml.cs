/*
 * Drives the stored hot water page of a legionella risk assessment, binding it to an
 * LRAHotWaterViewModel for the current survey. A yes/no defects picker writes through the view
 * model. The page listens for the view model's property changes to show or hide a defect control
 * inside GrdMain. It re-validates the screen after each change.
 */
using RSAP.RdSAP;
using RSAP.Classes.ViewModels.Legionella;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using RSAP.Pickers;
using static RSAP.MyEnums.ValidationEnums;
using RSAP.MyEnums;
using RSAP.UI.RdSapPages.SubControls;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.Legionella
{
    


    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LRAStoredHotWater : LegionellaForm
    {

        /// <summary>
        /// Bound as the page's BindingContext in SetupViewModel; the private setter means only this
        /// page replaces it.
        /// </summary>
        public LRAHotWaterViewModel HotWaterViewModel { get; private set; }


        public LRAStoredHotWater(Survey_Class currentSurvey) : base(currentSurvey)
        {
            // A view model is built here only if none is assigned by the time the constructor body
            // runs.
            if (HotWaterViewModel == null)
            {
                HotWaterViewModel = new LRAHotWaterViewModel(currentSurvey);
            }
            
            // Shows the defect control on load when HasDefects already equals 1, the same test the
            // change handler uses later.
            if (HotWaterViewModel.HasDefects == 1)
            {
                HotWaterViewModel.ShowDefectControl(this, GrdMain);
            }

            // Subscribed after the initial check, so later changes are handled by
            // HotWaterViewModelOnPropertyChanged.
            HotWaterViewModel.PropertyChanged += HotWaterViewModelOnPropertyChanged;
            HotWaterViewModel.ValidateScreen();
        }

        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("LegionellaHotWaterStorage");
            Title = "Hot Water Storage";
        }

        protected override void SetupPickers()
        {
            // Options come from the YesNo enum, with HasDefects as the starting selection.
            PickerController.SetupPicker(PkHotWaterDefects, PickerController.PickerFromEnum(typeof(StandardEnums.YesNo)),
                HotWaterViewModel.HasDefects);
        }

        protected override void SetupPhotoControl()
        {
            CreatePhotoControl("Hot Water Cylinder", "", GrdMain, 3, 1);
            CreatePhotoControl("Hot Water Temperature Reading", "", GrdMain, 4, 1);
        }

        protected override void SetupViewModel()
        {
            // Replaces any existing view model rather than checking for one first.
            HotWaterViewModel = new LRAHotWaterViewModel(CurrentSurvey);

            BindingContext = HotWaterViewModel;

            HotWaterViewModel.ValidateScreen(this, Title, ValidationItems.LRAStoredHotWater, ValidationLRAStoredHotWater);
        }

        private void PkHotWaterDefects_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            // Routes the picker change through the view model under the HasDefects name.
            HotWaterViewModel.SelectionChanged(sender, nameof(HotWaterViewModel.HasDefects));
        }

        void HotWaterViewModelOnPropertyChanged(object sender, global::System.ComponentModel.PropertyChangedEventArgs e)
        {
            // Only HasDefects toggles the defect control; any other property change just
            // re-validates.
            switch (e.PropertyName)
            {
                case nameof(HotWaterViewModel.HasDefects):
                    if (HotWaterViewModel.HasDefects == 1)
                    {
                        HotWaterViewModel.ShowDefectControl(this, GrdMain);
                        break;
                    }
                    else
                    {
                        HotWaterViewModel.HideDefectControl(GrdMain);
                    }
                    break;
            }
            HotWaterViewModel.ValidateScreen();

        }
    }
}
