/*
 * Lists a survey's special features, opens an editor page for each, and requests a SAP calculation
 * worksheet for the survey. The constructor makes sure the feature collection exists, adds one row
 * per feature and copies the include flag to the switch. Tapping a row or pressing New pushes an
 * editor page whose delete, new and validate events call back into this page. ValidateScreen does
 * nothing while the page is hidden or while any handler has an action name registered, so handlers
 * register a name before changing data and remove it before validating. The worksheet button
 * validates the whole survey, runs the calculation locally, sends the converted worksheet to the
 * report service and opens the returned document in a viewer.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using Microsoft.AppCenter.Analytics;
using RSAP.Calculation.RdSAP_Calculation;
using RSAP.Classes;
using RSAP.Classes.RdSAPClasses;
using RSAP.ReportsService;
using RSAP.RdSAP;
using RSAP.UI.MenuControls;
using RSAP.UI.RdSapPages.SubControls;
using RSAP.UI.RdSapPages.SubPages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Device = Xamarin.Forms.Device;

namespace RSAP.UI.RdSapPages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class AppendixQueue : ContentPage
	{
		private PageViewModel MyViewModel = new PageViewModel();
		/// <summary>
		/// Names of handlers currently running; while the list is not empty, ValidateScreen returns
		/// at once.
		/// </summary>
		private readonly ActionHistory Actions = new ActionHistory();
		private readonly Services.ReportService reportService = Services.ReportService.Instance;
		/// <summary>
		/// Set false in OnDisappearing, so validation is skipped while an editor page covers this
		/// one.
		/// </summary>
		private bool Visible = true;
		private Survey_Class CurrentSurvey;
		private DwellingMenu CurrentDwellingMenu;

		/// <summary>
		/// Write-only: sets the busy text and shows the indicator, both on the main thread.
		/// </summary>
		private string LoadingMessage
		{
			set
			{
				Device.BeginInvokeOnMainThread(() =>
				{
					myBusyIndicator.MessageText = value;
					ScreenBusy = true;
				});
			}
		}

		/// <summary>
		/// Only changes the indicator's visibility; ProcessWorksheet hides it when the service
		/// replies.
		/// </summary>
		private bool ScreenBusy
		{
			set
			{
				Device.BeginInvokeOnMainThread(() =>
				{
					myBusyIndicator.IsVisible = value;
				});
			}
		}
		public AppendixQueue(Survey_Class currentSurvey)
		{
			InitializeComponent();
			Analytics.TrackEvent("RdSpecialFeatures");
			// Registering ".ctor" makes any ValidateScreen call during setup return early, for
			// example from Handle_Toggled if setting IsToggled raises Toggled; validation then
			// runs once at the end.
			Actions.AddAction(".ctor");
			// These null checks let the rest of the page iterate and add to the list without
			// further checks.
			if (currentSurvey.SpecialFeatures == null)
				currentSurvey.SpecialFeatures = new Survey_Class.SpecialFeaturesClass();
			if (currentSurvey.SpecialFeatures.SpecialFeaturesList == null)
				currentSurvey.SpecialFeatures.SpecialFeaturesList = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.SpecialFeatureDetails>();
			CurrentSurvey = MyViewModel.SetupModel<Survey_Class>(currentSurvey);
			planUpControl.SetCurrentSurvey(currentSurvey);
			CurrentDwellingMenu = MasterScreen.Instance.GetDwellingMenu(CurrentSurvey);
			SwtSpecialFeatures.IsToggled = CurrentSurvey.SpecialFeatures.Include;
			BtnNew.IsEnabled = CurrentSurvey.SpecialFeatures.Include;
			AddSpecialFeatures();
			Actions.RemoveAction(".ctor");
			ValidateScreen();
		}
		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			Visible = false;
		}
		
		protected override void OnAppearing()
		{
			base.OnAppearing();
			Visible = true;
			ValidateScreen();
		}
	
		private void AddSpecialFeatures()
		{
			foreach (Survey_Class.SpecialFeatureDetails special in CurrentSurvey.SpecialFeatures.SpecialFeaturesList)
			{
				RdSubSpecial newSpecial = new RdSubSpecial(special);
				newSpecial.Tapped += NewRdSubSpecialOnTapped;
				TblRows.Add(newSpecial);
			}
		}
		/// <summary>
		/// Opens the editor for an existing row and subscribes this page to its delete, new and
		/// validate events.
		/// </summary>
		void NewRdSubSpecialOnTapped(object sender, EventArgs e)
		{
			Actions.AddAction("NewRdSubSpecialOnTapped");
			var rdSubSpecial = (RdSubSpecial)sender;
			RdSpecialFeature rdSpecialFeature = new RdSpecialFeature(rdSubSpecial, CurrentDwellingMenu);
			rdSpecialFeature.DeleteClicked += DeleteSpecial;
			rdSpecialFeature.NewSpecialFeature += NewSpecial;
			rdSpecialFeature.ValidateSpecial += ValidateScreen;
			Navigation.PushAsync(rdSpecialFeature);
			Actions.RemoveAction("NewRdSubSpecialOnTapped");
			ValidateScreen();
		}
		public delegate void DeleteSpecialRow(RdSubSpecial rdSubSpecial);
		public delegate void NewSpecialFeature();
		public delegate void ValidateSpecial();

		public void ValidateScreen()
		{
			if (!Visible)
				return;

			if (Actions.ActionsList.Count > 0)
				return;

			// Validation needs both the dwelling menu and its controller.
			if (CurrentDwellingMenu?.ValidationController == null)
				return;

			CurrentDwellingMenu?.ValidationController?.ValidateSection(MyEnums.ValidationEnums.ValidationItems.SpecialFeatures);
			CurrentDwellingMenu.UpdateUI();
			Title = "Special Features";
			CurrentDwellingMenu?.ValidationController?.ShowValidation(MyEnums.ValidationEnums.ValidationItems.SpecialFeatures,ValidationSpecial,this);

		}

		/// <summary>
		/// Copies the switch to the survey's Include flag and enables New to match; rows already in
		/// the list stay.
		/// </summary>
		void Handle_Toggled(object sender, ToggledEventArgs e)
		{
			CurrentSurvey.SpecialFeatures.Include = SwtSpecialFeatures.IsToggled;
			BtnNew.IsEnabled = CurrentSurvey.SpecialFeatures.Include;
			ValidateScreen();
		}

		void CmdNew_Click(object sender, EventArgs e)
		{
			NewSpecial();
		}

		/// <summary>
		/// Adds the item to the survey list before building its row and editor, so the editor works
		/// on data that is already stored. The editor's NewSpecialFeature event calls this method
		/// again, adding another item.
		/// </summary>
		void NewSpecial()
		{
			Actions.AddAction("NewSpecial");
			Survey_Class.SpecialFeatureDetails specialDetails = new Survey_Class.SpecialFeatureDetails() { Description = "" };
			CurrentSurvey.SpecialFeatures.SpecialFeaturesList.Add(specialDetails);
			RdSubSpecial newSpecial = new RdSubSpecial(specialDetails);
			newSpecial.Tapped += NewRdSubSpecialOnTapped;
			TblRows.Add(newSpecial);
			RdSpecialFeature rdSpecialFeature = new RdSpecialFeature(newSpecial, CurrentDwellingMenu);
			rdSpecialFeature.DeleteClicked += DeleteSpecial;
			rdSpecialFeature.NewSpecialFeature += NewSpecial;
			rdSpecialFeature.ValidateSpecial += ValidateScreen;
			Navigation.PushAsync(rdSpecialFeature);
			Actions.RemoveAction("NewSpecial");
			ValidateScreen();
		}


		void DeleteSpecial(RdSubSpecial rdsubspecial)
		{
			Actions.AddAction("DeleteSpecial");
			// Removes both the data item and its row, so the survey list and TblRows stay in step.
			CurrentSurvey.SpecialFeatures.SpecialFeaturesList.Remove(rdsubspecial.Special);
			TblRows.Remove(rdsubspecial);
			Actions.RemoveAction("DeleteSpecial");
			ValidateScreen();
		}

		void BtnSapSheet_Click(object sender, EventArgs e)
		{
			// Checks the connection before any calculation work, because the worksheet is produced
			// by the report service.
			if (!SharedFunctions.IsOnline())
			{
				ProcessError("Unable to Connect to the Internet");
				return;
			}
			// The whole survey is validated, so an error in any section blocks the worksheet.
			CurrentDwellingMenu.ValidationController.ValidateSurvey();
			CurrentDwellingMenu.UpdateUI();
			if (CurrentDwellingMenu.ValidationController.HasErrors())
			{
				ProcessError("All other sections must be completed to obtain calculation sheet.");
				return;
			}
			// The busy indicator appears only once validation has passed; the earlier error paths
			// never show it.
			LoadingMessage = "Creating Worksheet...";
			Function2012 calculation = new Function2012();
			calculation.CalculateNow(CurrentSurvey);
			var conversion = new SAPWorksheetConversion();
			var worksheet = conversion.Convert(calculation.Calculation);

			var details = new AdditionalDetails()
			{
				Assessor = new AdditionalDetails.AssessorDetails
				{
					FirstName = Services.MelnemexService.Instance.myUserDetails.Firstname,
					LastName = Services.MelnemexService.Instance.myUserDetails.Lastname,
					MelnemexNumber = Services.MelnemexService.Instance.myUserDetails.MelnemexNumber
				},
				CalculationVersion = AdditionalDetails.CalculationType.SapCalculation,
				PcdfPrices = false,
				RdSapid = CurrentSurvey.General.RdSapID.ToString(),
				SoftwareCalculationEngine = "Xamarin RSAP",
				CalculationEngine = ""
			};

			// Subscribes on each click and unsubscribes in the completed handler, so each request
			// gets one callback. The subscription is made before the async call starts.
			reportService.ServiceClient.Create_SAP_ReportCompleted += ServiceClient_Create_SAP_ReportCompleted;
			reportService.ServiceClient.Create_SAP_ReportAsync(worksheet, details);


		}

		void ServiceClient_Create_SAP_ReportCompleted(object sender,Create_SAP_ReportCompletedEventArgs e)
		{
			reportService.ServiceClient.Create_SAP_ReportCompleted -= ServiceClient_Create_SAP_ReportCompleted;
			// The completion event may be raised off the UI thread, so the result is handled on
			// the main thread.
			Device.BeginInvokeOnMainThread(() =>
			{
				ProcessWorksheet(e);

			});
		}

		void ProcessWorksheet(Create_SAP_ReportCompletedEventArgs e)
		{
			ScreenBusy = false;
			var errorMessage = "";
			// Checks in order: a call error, then an empty result, then result text containing
			// "Error Message:". For example, a result of "Error Message: x" is shown to the user
			// unchanged.
			if (e.Error != null)
				errorMessage = e.Error.Message;
			else
			if (e.Result == null || string.IsNullOrWhiteSpace(e.Result))
				errorMessage = "Nothing Returned";
			else
			if (e.Result.Contains("Error Message:"))
				errorMessage = e.Result;
			if (!string.IsNullOrWhiteSpace(errorMessage))
			{
				ProcessError(errorMessage);
				return;
			}
			// Otherwise the result is a path that is appended to Globals.DocumentUrl.
			var url = Globals.DocumentUrl + e.Result;
			RdPdfViewer rdpdfViewer = new RdPdfViewer(url, false, CurrentSurvey);
			Navigation.PushAsync(rdpdfViewer);
		}

		private void ProcessError(string errorMessage)
		{
			Device.BeginInvokeOnMainThread(() =>
			{
				DisplayAlert("An Error Occured", errorMessage, "OK");
				// Clears any action names still registered, so ValidateScreen can run again.
				Actions.ActionsList.Clear();
			});
		}
	}
}
