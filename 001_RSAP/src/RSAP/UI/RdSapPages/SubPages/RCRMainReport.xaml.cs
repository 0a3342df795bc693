/*
 * Shows a survey's main retrofit report as a page of stacked sub-controls and keeps this section's
 * validation state current. Each sub-control is built on the same survey and column width. The
 * constructor sets up the view model and gets the survey's dwelling menu, then builds the form
 * while a ".ctor" action is recorded, so validation asked for during building is skipped until one
 * final pass. After that, validation runs again on changes to the survey's Age and RetrofitData
 * objects, on the photo controls' TimeToValidate events and each time the page appears.
 */
using System;
using System.ComponentModel;
using Microsoft.AppCenter.Analytics;
using RSAP.Classes;
using RSAP.UI.Controls;
using RSAP.UI.MenuControls;
using RSAP.UI.RdSapPages.SubControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Survey_Class = RSAP.RdSAP.Survey_Class;

namespace RSAP.UI.RdSapPages.SubPages
{
  [XamlCompilation(XamlCompilationOptions.Compile)]
  public partial class RCRMainReport : ContentPage
  {
    private readonly ActionHistory Actions = new();
    private PageViewModel MyViewModel = new();
    private Survey_Class CurrentSurvey;
    private DwellingMenu CurrentDwellingMenu;

    public RCRMainReport(Survey_Class survey)
    {
      InitializeComponent();
      Analytics.TrackEvent("MainRetrofitReport");
      Actions.AddAction(".ctor");
      Title = RetrofitStrings.MainPageTitle;
      // From here on the page uses the survey returned by SetupModel, not the constructor
      // argument.
      CurrentSurvey = MyViewModel.SetupModel(survey);
      BindingContext = MyViewModel;

      CurrentDwellingMenu = MasterScreen.Instance.GetDwellingMenu(CurrentSurvey);

      // Call all the subroutines, and add the subs to the StackLayout
      BuildForm();

      Actions.RemoveAction(".ctor");

      // OnAppearing repeats these subscriptions but removes them first, so the page keeps one
      // subscription per source.
      CurrentSurvey.Age.PropertyChanged += RetrofitDataOnPropertyChanged; // For High Rise message triggers
      CurrentSurvey.RetrofitData.PropertyChanged += RetrofitDataOnPropertyChanged; // For High Rise

      ValidateScreen();
    }

    protected override void OnAppearing()
    {
      base.OnAppearing();
      // Removing before adding stops a second subscription when the constructor or an earlier
      // appearance already added one.
      CurrentSurvey.Age.PropertyChanged -= RetrofitDataOnPropertyChanged;
      CurrentSurvey.RetrofitData.PropertyChanged -= RetrofitDataOnPropertyChanged;
      CurrentSurvey.Age.PropertyChanged += RetrofitDataOnPropertyChanged; // For High Rise message triggers
      CurrentSurvey.RetrofitData.PropertyChanged += RetrofitDataOnPropertyChanged; // For High Rise
      // Validation is queued on the main thread rather than run inside OnAppearing itself.
      Device.BeginInvokeOnMainThread(() =>
      {
        ValidateScreen();
      });
    }

    protected override void OnDisappearing()
    {
      base.OnDisappearing();
      // While the page is hidden, edits to the survey no longer trigger its validation.
      CurrentSurvey.Age.PropertyChanged -= RetrofitDataOnPropertyChanged;
      CurrentSurvey.RetrofitData.PropertyChanged -= RetrofitDataOnPropertyChanged;
    }

    private void RetrofitDataOnPropertyChanged(object sender, PropertyChangedEventArgs e)
    {
      // Validation runs for every property change, before any handling specific to the property.
      ValidateScreen();
      switch (e.PropertyName)
      {
        case "IsHighRise":
          break;
        case "PlanningRestrictions":
          // A change to planning restrictions or heritage type raises a change notification for
          // the controls stack.
          OnPropertyChanged(nameof(StkControls));
          break;
        case "HeritageType":
          OnPropertyChanged(nameof(StkControls));
          break;
        case "PlanningInfoSource":
          StkControls?.ForceLayout();
          break;
      }
      // The survey's property name is raised again on this page, so page bindings using that name
      // refresh.
      OnPropertyChanged(e.PropertyName);
    }

    private void BuildForm()
    {
      AddSubControl(new RetrofitRiskPathway(CurrentSurvey, MyViewModel.ColumnWidth));
      var planningRestrictions = new RetrofitPlanningRestrictions(CurrentSurvey, MyViewModel.ColumnWidth);
      AddSubControl(planningRestrictions);

      AddSubControl(new RetrofitHighRise(CurrentSurvey, MyViewModel.ColumnWidth));

      AddSubControl(new RetrofitSiteConstraints(CurrentSurvey, MyViewModel.ColumnWidth));

      AddSubControl(new RetrofitWeather(CurrentSurvey, MyViewModel.ColumnWidth));

      AddSubControl(new RetrofitExtensions(CurrentSurvey, MyViewModel.ColumnWidth));

      var internalPhotos = new RetrofitInternalPhotos(CurrentSurvey, MyViewModel.ColumnWidth);
      // Of the sub-controls added here, only the two photo controls have their TimeToValidate
      // events wired to validation.
      internalPhotos.TimeToValidate += Control_TimeToValidate;
      AddSubControl(internalPhotos);

      var externalPhotos = new RetrofitExternalPhotos(CurrentSurvey, MyViewModel.ColumnWidth);
      externalPhotos.TimeToValidate += Control_TimeToValidate;
      AddSubControl(externalPhotos);

      AddSubControl(new RetrofitIssues(CurrentSurvey, MyViewModel.ColumnWidth));
    }

    private void Control_TimeToValidate(object sender, EventArgs e)
    {
      ValidateScreen();
    }

    private void AddSubControl(View control)
    {
      // Each sub-control is centred vertically and given its share of any extra space in the
      // stack.
      control.VerticalOptions = LayoutOptions.CenterAndExpand;
      StkControls.Children.Add(control);
    }

    #region VALIDATION

    public void ValidateScreen(object sender = null, EventArgs e = null)
    {
      // Any recorded action, such as ".ctor" while the form is being built, makes validation
      // return without doing anything.
      if (Actions.ActionsList.Count > 0) return;

      // With no dwelling menu or no validation controller, validation is skipped.
      if (CurrentDwellingMenu?.ValidationController == null) return;

      CurrentDwellingMenu?.ValidationController.ValidateSection(MyEnums.ValidationEnums.ValidationItems.RCRMain);
      CurrentDwellingMenu?.UpdateUI();

      Title = RetrofitStrings.MainPageTitle;

      // The RCRMain results are shown through the ValidationRCRMainReport and PgeRCRMainReport
      // elements.
      CurrentDwellingMenu?.ValidationController.ShowValidation(MyEnums.ValidationEnums.ValidationItems.RCRMain, ValidationRCRMainReport, PgeRCRMainReport, "");
    }

    #endregion
  }
}
