/*
 * Builds the ventilation risk assessment page as a vertical stack of retrofit sub-controls that
 * share one survey and one column width, then keeps the page in step with the survey's retrofit
 * data. Two of the controls, other vents and air pressure test, are shown or hidden from the
 * current ventilation types and the air permeability tested flag. Each watched property or
 * collection change re-runs validation through the dwelling menu. Handlers are attached during
 * construction, detached when the page disappears and re-attached when it appears. Validation is
 * held off while the action history holds an entry, which covers the form build in the
 * constructor.
 */
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using Microsoft.AppCenter.Analytics;
using RSAP.RdSAP;
using RSAP.Classes;
using static RSAP.MyEnums.ValidationEnums;
using RSAP.UI.MenuControls;
using RSAP.UI.RdSapPages.SubControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RCRVentilationRiskAssessment : ContentPage
    {
        /// <summary>
        /// Comes from the view model's SetupModel, not directly from the constructor argument.
        /// </summary>
        private Survey_Class CurrentSurvey;
        RetrofitOtherVents RetrofitOtherVentsControl { get; set; }
        public RetrofitAirPressureTest RetrofitAirPressureControl { get; set; } 
        /// <summary>
        /// While this holds any action, ValidateScreen returns without validating.
        /// </summary>
        private readonly ActionHistory Actions = new ActionHistory();
        private PageViewModel MyViewModel = new PageViewModel();

        private DwellingMenu CurrentDwellingMenu;

        public RCRVentilationRiskAssessment(Survey_Class survey)
        {
            InitializeComponent();
            Analytics.TrackEvent("RCRVentilationRiskAssessment");
            // The ".ctor" action brackets BuildForm, so changes raised while the sub-controls are
            // built do not trigger validation. It is removed before the first explicit
            // ValidateScreen call.
            Actions.AddAction(".ctor");
    
            Title = RetrofitStrings.VentilationPageTitle;
            CurrentSurvey = MyViewModel.SetupModel(survey);
            BindingContext = MyViewModel;
            // Must be set before ValidateScreen runs; if it has no validation controller,
            // validation is skipped.
            CurrentDwellingMenu = MasterScreen.Instance.GetDwellingMenu(CurrentSurvey);
     
            BuildForm();
            Actions.RemoveAction(".ctor");
            // Together with the three handlers attached in BuildForm, this gives one of each of
            // the four subscriptions, which OnAppearing first removes and then adds again.
            CurrentSurvey.RetrofitData.Ventilation.PropertyChanged += RetrofitDataOnPropertyChanged;
            ValidateScreen();
  
        }

        protected override void OnAppearing()
        {
            base.OnAppearing();
            // Removing before adding keeps a single copy of each handler however many times the
            // page appears, replacing the ones attached in the constructor and BuildForm.
            UnsubscribeSurveyEvents();
            SubscribeSurveyEvents();
            // Visibility is recomputed because the data may have changed while the page was hidden
            // and no handlers were attached.
            RetrofitOtherVentsControl.IsVisible = AnyOtherVents();
            RetrofitAirPressureControl.IsVisible = CurrentSurvey.RetrofitData.AirPermeabilityTested == 1;
            // Validation is posted to the main thread, so it runs after OnAppearing returns.
            Device.BeginInvokeOnMainThread(() =>
            {
                ValidateScreen();
            });
        }

        protected override void OnDisappearing()
        {
            base.OnDisappearing();
            // While the page is hidden, survey changes neither validate nor toggle controls here.
            UnsubscribeSurveyEvents();
        }

        private void SubscribeSurveyEvents()
        {
            CurrentSurvey.RetrofitData.Ventilation.PropertyChanged += RetrofitDataOnPropertyChanged;
            CurrentSurvey.RetrofitData.Ventilation.VentilationTypes.CollectionChanged += VentilationTypes_CollectionChanged;
            // One handler listens to both the ventilation object and the retrofit data, since it
            // checks property names from each.
            CurrentSurvey.RetrofitData.Ventilation.PropertyChanged += RetrofitData_PropertyChanged;
            CurrentSurvey.RetrofitData.PropertyChanged += RetrofitData_PropertyChanged;
        }

        private void UnsubscribeSurveyEvents()
        {
            CurrentSurvey.RetrofitData.Ventilation.PropertyChanged -= RetrofitDataOnPropertyChanged;
            CurrentSurvey.RetrofitData.Ventilation.VentilationTypes.CollectionChanged -= VentilationTypes_CollectionChanged;
            CurrentSurvey.RetrofitData.Ventilation.PropertyChanged -= RetrofitData_PropertyChanged;
            CurrentSurvey.RetrofitData.PropertyChanged -= RetrofitData_PropertyChanged;
        }

        private void RetrofitDataOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ValidateScreen();
        }

        private void BuildForm()
        {
            // Controls appear in StkControls in the order they are added here, each built with the
            // same survey and column width.
            AddSubControl(new RetrofitVentilation(CurrentSurvey, MyViewModel.ColumnWidth));
            AddSubControl(new RetrofitOccupancy(CurrentSurvey, MyViewModel.ColumnWidth));
            AddSubControl(new RetrofitWindows(CurrentSurvey, MyViewModel.ColumnWidth));
            AddSubControl(new RetrofitInternalDoors(CurrentSurvey, MyViewModel.ColumnWidth));
            AddSubControl(new RetrofitIExtractionFans(CurrentSurvey, MyViewModel.ColumnWidth));
            CurrentSurvey.RetrofitData.Ventilation.VentilationTypes.CollectionChanged += VentilationTypes_CollectionChanged;
            CurrentSurvey.RetrofitData.Ventilation.PropertyChanged += RetrofitData_PropertyChanged;
   
            RetrofitOtherVentsControl = new RetrofitOtherVents(CurrentSurvey, MyViewModel.ColumnWidth);
            // Initial visibility comes from the current data; later changes arrive through the
            // collection and property handlers.
            RetrofitOtherVentsControl.IsVisible = AnyOtherVents();
            AddSubControl(RetrofitOtherVentsControl);
            AddSubControl(new RetrofitCondensationMould(CurrentSurvey, MyViewModel.ColumnWidth));
            AddSubControl(new RetrofitWetRooms(CurrentSurvey, MyViewModel.ColumnWidth));
            AddSubControl(new RetrofitAirPermeabilityTest(CurrentSurvey, MyViewModel.ColumnWidth));
            RetrofitAirPressureControl = new RetrofitAirPressureTest(CurrentSurvey, MyViewModel.ColumnWidth);
            // Changes to AirPermeabilityTested on the retrofit data reach
            // RetrofitData_PropertyChanged through this subscription.
            CurrentSurvey.RetrofitData.PropertyChanged += RetrofitData_PropertyChanged;
            AddSubControl(RetrofitAirPressureControl);
            // Shown only when AirPermeabilityTested equals 1; any other value, including 0, hides
            // it.
            RetrofitAirPressureControl.IsVisible = CurrentSurvey.RetrofitData.AirPermeabilityTested == 1;
            AddSubControl(new RetrofitResult(CurrentSurvey, MyViewModel.ColumnWidth));
        }

        private void VentilationTypes_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            // Any change to the ventilation types collection rechecks the other-vents codes before
            // validating.
            RetrofitOtherVentsControl.IsVisible = AnyOtherVents();
            ValidateScreen();
        }

        private bool AnyOtherVents()
        {
            // True when at least one ventilation type is 6, 7, 8 or 9, e.g. {1, 7} gives true,
            // while {1, 2} or an empty list gives false.
            return CurrentSurvey.RetrofitData.Ventilation.VentilationTypes.Any(k => k == 7 || k == 8 || k == 6 || k == 9);
        }

        private void AddSubControl(RetrofitSubControl control)
        {
            // CenterAndExpand lets each control share the stack's spare vertical space.
            control.VerticalOptions = LayoutOptions.CenterAndExpand;
            StkControls.Children.Add(control);
        }

        #region Validation
        /// <summary>
        /// This refreshes the Screen.
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void ValidateScreen(object sender = null, EventArgs e = null)
        {
            if (Actions.ActionsList.Count > 0) { return; }
            // This early return guarantees a controller for the calls below.
            if (CurrentDwellingMenu?.ValidationController == null) { return; }

            CurrentDwellingMenu?.ValidationController.ValidateSurvey();
            CurrentDwellingMenu?.UpdateUI();
            Title = RetrofitStrings.VentilationPageTitle;
                
            // An empty string is passed where the header page passes its UPRN.
            CurrentDwellingMenu?.ValidationController.ShowValidation(ValidationItems.RCRVentilation, ValidationRCRVentilationRiskAssessment, PgeRCRVentilationRiskAssessment, "");
        }
        #endregion
        
        private void RetrofitData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // nameof yields only the final name, "AirPermeabilityTested", so a change notification
            // with that name from either watched object matches.
            if (e.PropertyName == nameof(CurrentSurvey.RetrofitData.AirPermeabilityTested))
            {
                RetrofitAirPressureControl.IsVisible = CurrentSurvey.RetrofitData.AirPermeabilityTested == 1;
            }


            // Matches notifications naming VentilationTypes itself; item changes inside the
            // collection come through VentilationTypes_CollectionChanged instead.
            if (e.PropertyName == nameof(CurrentSurvey.RetrofitData.Ventilation.VentilationTypes))
            {
                RetrofitOtherVentsControl.IsVisible = AnyOtherVents();
            }
            
            
            // Every property change validates, whether or not it toggled a control.
            ValidateScreen();
        }

    }
}
