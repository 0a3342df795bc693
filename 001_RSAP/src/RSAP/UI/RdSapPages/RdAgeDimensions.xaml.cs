/*
 * Shows a tabbed survey page that edits the dimension type and conservatory details of the current
 * survey and adds one dimensions sub-page per extension. Picker changes write straight into the
 * survey, then re-run validation for the Age and Conservatory sections through the dwelling menu.
 * Validation is held back by two things: the page must be visible, and no action may be open in
 * the action history. The constructor and each picker handler keep an action open while they
 * change state.
 */
using Microsoft.AppCenter.Analytics;
using RSAP.Classes;
using RSAP.MyEnums;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.Controls;
using RSAP.UI.MenuControls;
using RSAP.UI.RdSapPages.SubControls;
using RSAP.UI.RdSapPages.SubPages;
using System;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdAgeDimensions : TabbedPage
    {
		private Survey_Class CurrentSurvey;
		private DwellingMenu CurrentDwellingMenu;		
		private readonly PageViewModel MyViewModel = new PageViewModel();
		private readonly ActionHistory Actions = new ActionHistory();
		private bool Visible = true;

		public RdAgeDimensions(Survey_Class currentSurvey)
		{
			InitializeComponent();

			Analytics.TrackEvent("RdAgeDimensions");
			// While ".ctor" is recorded, any ValidateScreen call reached during setup returns
			// early; it is removed before the final explicit validation.
			Actions.AddAction(".ctor");

			CurrentSurvey = MyViewModel.SetupModel(currentSurvey);

			planUpControl.SetCurrentSurvey(currentSurvey);
			planUpControl1.SetCurrentSurvey(currentSurvey);

			PopulatePickers();
			BindingContext = MyViewModel;
			CurrentDwellingMenu = MasterScreen.Instance.GetDwellingMenu(CurrentSurvey);

			// The bound is inclusive, so NumberOfExtension 2 adds three sub-pages for
			// Extensions[0], [1] and [2].
			for (int extension = 0; extension <= currentSurvey.Age.NumberOfExtension; extension++)
			{
				RdSubDimensions RdSubDimensionsPage = new RdSubDimensions(currentSurvey.Extensions[extension], currentSurvey.General.Country, (SurveyEnums.BuildingType)currentSurvey.General.PropertyType1, CurrentDwellingMenu, currentSurvey);
				Children.Add(RdSubDimensionsPage);
			}

			Actions.RemoveAction(".ctor");

			CreatePhotoControl("Shower", grdDetails, 4, 2);
			CreatePhotoControl("Additional 1", grdConservatory, 1, 2);

			ValidateScreen();
		}

		/// <summary>
		/// The same text is passed as both photo name arguments, and the control is placed in the
		/// given grid cell.
		/// </summary>
		private void CreatePhotoControl(string name, Grid parent, int row, int column)
		{
			PhotoControl thePhotoControl = new PhotoControl(CurrentSurvey, name, name);
			Grid.SetRow(thePhotoControl, row);
			Grid.SetColumn(thePhotoControl, column);
			parent.Children.Add(thePhotoControl);
		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			// Hidden pages skip validation; OnAppearing clears this flag and validates again to
			// catch up.
			Visible = false;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();
			Visible = true;
			ValidateScreen();
		}

		private void PopulatePickers()
		{
			// Each picker lists only Active entries, preselected from the survey's stored value,
			// while the handlers read selections back against the full lists.
			var dimTypes = DimensionsPickers.DimensionTypes.Where(c => c.Active).ToList();
			PickerController.SetupPicker(PkrDimType, dimTypes, CurrentSurvey.Age.DimType);

			var conservatoryTypes = ConservatoryPickers.Conservatory_Types.Where(c => c.Active).ToList();
			PickerController.SetupPicker(PkrConservType, conservatoryTypes, CurrentSurvey.Conservatory.ConservatoryType);
			
			var treeNameTypeCodes = ConservatoryPickers.RoomHeightCodes.Where(c => c.Active).ToList();
			PickerController.SetupPicker(PkrConservHeight, treeNameTypeCodes, CurrentSurvey.Conservatory.RoomHeight);
		}

		private void PkrDimType_OnSelectedIndexChanged(object sender, EventArgs e)
		{
			// Recording the handler name keeps validation from running while the value is being
			// written; validation runs once after removal.
			Actions.AddAction(nameof(PkrDimType_OnSelectedIndexChanged));
			CurrentSurvey.Age.DimType = PickerController.GetSelectedEnumValue(PkrDimType, DimensionsPickers.DimensionTypes);
			Actions.RemoveAction(nameof(PkrDimType_OnSelectedIndexChanged));
			ValidateScreen();
		}

		private void PkrConservType_OnSelectedIndexChanged(object sender, EventArgs e)
		{
			Actions.AddAction(nameof(PkrConservType_OnSelectedIndexChanged));
			CurrentSurvey.Conservatory.ConservatoryType = PickerController.GetSelectedEnumValue(PkrConservType, ConservatoryPickers.Conservatory_Types);
			// The conservatory detail grid is shown only when the stored type code equals 4.
			GrdHasConservitory.IsVisible = CurrentSurvey.Conservatory.ConservatoryType == 4;
			Actions.RemoveAction(nameof(PkrConservType_OnSelectedIndexChanged));
			ValidateScreen();
		}

		private void PkrConservHeight_OnSelectedIndexChanged(object sender, EventArgs e)
		{
			Actions.AddAction(nameof(PkrConservHeight_OnSelectedIndexChanged));
			CurrentSurvey.Conservatory.RoomHeight = PickerController.GetSelectedEnumValue(PkrConservHeight, ConservatoryPickers.RoomHeightCodes);
			Actions.RemoveAction(nameof(PkrConservHeight_OnSelectedIndexChanged));
			ValidateScreen();
		}

		/// <summary>
		/// The optional sender and event arguments let this serve as an event handler as well as a
		/// direct call.
		/// </summary>
		public void ValidateScreen(object sender = null, EventArgs e = null)
		{
			if (!Visible)
				return;
			if (Actions.ActionsList.Count > 0)
				return;
			if (CurrentDwellingMenu?.ValidationController == null) return;
			
			// Once lodged, every tab is locked before validation runs.
			if (SurveyFunctions.IsLodged(CurrentSurvey.Info.Success))
				SharedFunctions.LockObject(Children.ToList());
			
			CurrentDwellingMenu?.ValidationController.ValidateSection(ValidationEnums.ValidationItems.Age);
			CurrentDwellingMenu?.UpdateUI();
			// Both titles are reset on each pass before ShowValidation receives the page.
			PgeBasicDetails.Title = "Basic Details";
			CurrentDwellingMenu?.ValidationController.ShowValidation(ValidationEnums.ValidationItems.Age, ValidationBasic, PgeBasicDetails, "");

			PgeConservatory.Title = "Conservatory";
			CurrentDwellingMenu?.ValidationController.ShowValidation(ValidationEnums.ValidationItems.Conservatory, ValidationConservatory, PgeConservatory, "");
		}
	}
}
