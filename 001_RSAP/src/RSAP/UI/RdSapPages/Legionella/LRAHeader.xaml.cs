/*
 * Code-behind for a Legionella header page that keeps its logic in an LRAHeaderViewModel built
 * from the current survey. The page binds to that view model, runs header validation, fills the
 * country picker from its Country value and passes picker changes and address-search clicks
 * straight to it.
 */
using System;
using RSAP.Classes.ViewModels.Legionella;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.Legionella
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LRAHeader : LegionellaForm
    {
        public LRAHeaderViewModel HeaderViewModel { get; private set; }

        public LRAHeader(Survey_Class currentSurvey)
            : base(currentSurvey: currentSurvey, containerIndex: -1)
        {
            // The null check keeps any view model already assigned before this body runs.
            if (HeaderViewModel == null) HeaderViewModel = new LRAHeaderViewModel(survey: currentSurvey);
        }

        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();

            Microsoft.AppCenter.Analytics.Analytics.TrackEvent($"LegionellaHeader");
            Actions.AddAction("InitializeDerivedComponent");
            // ValidateScreen below passes this title.
            this.Title = "Header";
            Actions.RemoveAction("InitializeDerivedComponent");
        }

        protected override void SetupViewModel()
        {
            // This replaces any existing view model, so the binding and validation always use one
            // built from CurrentSurvey.
            HeaderViewModel = new LRAHeaderViewModel(survey: CurrentSurvey);
            this.BindingContext = HeaderViewModel;

            HeaderViewModel.ValidateScreen(thisPage: this, this.Title, MyEnums.ValidationEnums.ValidationItems.LRAHeader, ValidationLRAHeader);
        }

        protected override void SetupPickers()
        {
            // This reads Country from HeaderViewModel, so it needs the view model to be set first.
            PickerController.SetupPicker(
                myPicker: PkrCountry,
                myItemList: SurveyPickers.CountryCodes,
                mySelectedItem: HeaderViewModel.Country);
        }

        private void PkrCountry_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            HeaderViewModel.PkrCountry_OnSelectedIndexChanged(PkrCountry);
        }

        private void BtnAddressSearch_OnClicked(object sender, EventArgs e)
        {
            HeaderViewModel.BtnAddressSearch_OnClicked(this, this.Navigation);
        }
    }
}
