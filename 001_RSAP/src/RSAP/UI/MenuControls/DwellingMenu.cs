/*
 * Builds the side menu for one survey. It picks a menu collection by survey type, gives each item
 * an auto-height grid row and passes item clicks on through ButtonClicked. A
 * SurveyValidationController made for the dwelling supplies a flag for each section. UpdateUI
 * pushes those flags into the items, raises SurveyValidated and saves local user details. The
 * floor-plan entry switches between its sketch and Planup forms whenever the dwelling's
 * HasPlanUpDrawing changes. The first item in the collection acts as the dwelling header: it is
 * skipped by validation and by SelectNone, and the TopDwelling click path uses it to collapse the
 * other items.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RSAP.Classes;
using RSAP.MyEnums;
using RSAP.RdSAP;
using RSAP.UI.Controls;
using RSAP.UI.RdSapPages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static RSAP.UI.Controls.MenuItem;
using MenuItem = RSAP.UI.Controls.MenuItem;

namespace RSAP.UI.MenuControls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class DwellingMenu : ContentView
	{
		public DwellingMenu(Survey_Class dwelling)
		{
			InitializeComponent();
			CurrentDwelling = dwelling;
			// GetMenuItems reads CurrentDwelling.Info.SurveyType, so CurrentDwelling must be set
			// first. Every later step reads menuItems.
			menuItems = GetMenuItems();

			// The controller must exist before ValidateSurvey and ChangeFloorPlanMenuItem below,
			// since both go through ValidationController.
			SetValidator(dwelling);

			var localImageHelper = new ImageHelper("", dwelling.Info.GUID);
			localImageHelper.LoadLocalImages();

			ValidationController.ValidateSurvey();
			UpdateUI();
			// A UserID of zero or less is replaced with the signed-in user's ID, converted to int.
			if (dwelling.Info.UserID <= 0)
				dwelling.Info.UserID = Convert.ToInt32(Services.MelnemexService.Instance.myUserDetails.ID);

			// Makes the floor-plan item's type and header match HasPlanUpDrawing. It validates
			// that section and calls UpdateUI again on its own.
			ChangeFloorPlanMenuItem();
			
			SetButtonClickEvent();
			AddGridRows();
			SetMenuControlsToGrid();
			CurrentDwelling.Info.PropertyChanged += InfoOnPropertyChanged;
		}

		public List<CancelledRecommendation> Cancellations = new List<CancelledRecommendation>();

		/// <summary>
		/// Only a change to HasPlanUpDrawing triggers work; other Info property changes are
		/// ignored.
		/// </summary>
		private void InfoOnPropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "HasPlanUpDrawing")
				ChangeFloorPlanMenuItem();
		}

		private void ChangeFloorPlanMenuItem()
		{
			// The else-if test is the plain negation, so exactly one branch runs. Both branches
			// revalidate the same PLanUpFloorPlans section before refreshing.
			if (CurrentDwelling.Info.HasPlanUpDrawing)
			{
				SwapFloorPlansToPlanUp();
				ValidationController.ValidateSection(ValidationEnums.ValidationItems.PLanUpFloorPlans);
				UpdateUI();
				
			}
			else if (!CurrentDwelling.Info.HasPlanUpDrawing)
			{
				SwapFloorPlansToSketch();
				ValidationController.ValidateSection(ValidationEnums.ValidationItems.PLanUpFloorPlans);
				UpdateUI();
			}
		}

		public void RefreshMenuItems()
		{
			// Rebuilds the menu on the main thread. The old items are taken out of the grid before
			// the new collection replaces them, so no stale children stay behind.
			Device.BeginInvokeOnMainThread(() =>
			{
				// ItemDwelling goes through the click handler here and again at the end, and each
				// call also raises ButtonClicked.
				ItemSurveys_OnButtonClicked(ItemDwelling);
				foreach (var oldItem in menuItems)
					GrdRdSapSurvey.Children.Remove(oldItem);
				menuItems.Clear();
				menuItems = GetMenuItems();
				ValidationController.ValidateSurvey();
				UpdateUI();
				SetButtonClickEvent();
				AddGridRows();
				SetMenuControlsToGrid();
				// Unsubscribing before subscribing keeps exactly one InfoOnPropertyChanged handler
				// attached, however often the menu is refreshed.
				CurrentDwelling.Info.PropertyChanged -= InfoOnPropertyChanged;
				CurrentDwelling.Info.PropertyChanged += InfoOnPropertyChanged;
				ItemSurveys_OnButtonClicked(ItemDwelling);
			});
		}
		
		/// <summary>
		/// Changes the first item of type itemToRemove in place rather than replacing the control.
		/// Example: going to Planup turns the RsapFloorPlans item into PlanupFloorPlans with the
		/// header "Planup Floor Plans". If no item matches, for example because it was already
		/// swapped, nothing changes.
		/// </summary>
		private void SwapMenuItems(ActionType itemToRemove, ActionType itemToAdd, string header)
		{
			var itemSwap = menuItems.Find(k => k.MyActionType == itemToRemove);
			if (itemSwap == null) return;
			itemSwap.MyActionType = itemToAdd;
			itemSwap.MyHeaderLabel = header;
			OnPropertyChanged("menuItems");
		}

		private void SwapFloorPlansToSketch()
		{
			SwapMenuItems(ActionType.PlanupFloorPlans, ActionType.RsapFloorPlans, "Sketch Floor Plans");
		}

		private void SwapFloorPlansToPlanUp()
		{
			SwapMenuItems(ActionType.RsapFloorPlans, ActionType.PlanupFloorPlans, "Planup Floor Plans");
		}

		private MenuCollection GetMenuItems()
		{
			// Any SurveyType other than LRA, RAR, RCVSR or EPR, including a value outside the
			// enum, gets the EPC menu. Only the LRA menu receives data from the survey.
			switch ((MyEnums.SurveyObjectEnums.SurveyType)CurrentDwelling.Info.SurveyType)
			{
				case MyEnums.SurveyObjectEnums.SurveyType.LRA:
					return new LRAMenuItems(CurrentDwelling.LegionellaData);
				case MyEnums.SurveyObjectEnums.SurveyType.RAR:
					return new RARMenuItems();
				case MyEnums.SurveyObjectEnums.SurveyType.RCVSR:
					return new RetrofitMenuItems();
				case MyEnums.SurveyObjectEnums.SurveyType.EPR:
					return new EPRMenuItems();
				default:
					return new EPCMenuItems();
			}
		}

		private void SetValidator(Survey_Class dwelling)
		{
			ValidationController = new SurveyValidationController(dwelling);
		}

		private void SetMenuControlsToGrid()
		{
			foreach (var menuItem in menuItems)
				GrdRdSapSurvey.Children.Add(menuItem);
		}

		private void AddGridRows()
		{
			// Clearing first keeps the row count equal to the item count when this runs again. For
			// example, 12 items give 12 auto rows.
			GrdRdSapSurvey.RowDefinitions.Clear();
			for (var row = 0; row < menuItems.Count; row++)
				GrdRdSapSurvey.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
		}

		private void SetButtonClickEvent()
		{
			// Handlers are attached each time this runs, so it should only see freshly built
			// items, as in the constructor and RefreshMenuItems.
			foreach (var menuItem in menuItems)
				menuItem.ButtonClicked += ItemSurveys_OnButtonClicked;
		}

		public void OpenPageWithoutClick(ActionType action)
		{
			// Opens the first item with the given action as if it had been clicked; an unknown
			// action does nothing.
			var selectedControl = menuItems.FirstOrDefault((k) => k.MyActionType == action);
			if (selectedControl != null) ItemSurveys_OnButtonClicked(selectedControl);
		}
		
		public event SurveyItemClicked ButtonClicked;
		private bool _isDwellingCollapsed = false;
		private bool _isRdSapCollapsed = false;

		/// <summary>
		/// Trace starting from false: menuItems[0] is hidden, ChangeRdSapExpanse(false) hides every
		/// other item, the flag becomes true, the icon shows Maximize and GrdMain spacing is 0. The
		/// next click reverses all of this, with the icon showing Minimize and spacing back to 1.
		/// </summary>
		private void ItemSurveys_OnButtonClicked(MenuItem source)
		{
			if (source.MyActionType == ActionType.TopDwelling)
			{
				this.menuItems[0].IsVisible = _isDwellingCollapsed;
				// _isRdSapCollapsed is only read here, so while it stays false the other items
				// follow the dwelling toggle.
				if (!_isRdSapCollapsed)
				{
					ChangeRdSapExpanse(_isDwellingCollapsed, this.menuItems[0]);
					GrdRdSapSurvey.RowSpacing = 0;
				}
				_isDwellingCollapsed = !_isDwellingCollapsed;
				source.MyExpandSource = ImageSource.FromFile(_isDwellingCollapsed ? "Images/Maximize.png" : "Images/Minimize.png");
				GrdMain.RowSpacing = _isDwellingCollapsed ? 0 : 1;
			}

			// Raised for every click, including the TopDwelling toggle, with the current dwelling.
			ButtonClicked?.Invoke(source, CurrentDwelling);
		}

		/// <summary>
		/// Sets every item except source to the collapse value. True shows the items and sets the
		/// Minimize icon; false hides them and sets Maximize.
		/// </summary>
		private void ChangeRdSapExpanse(bool collapse, MenuItem source)
		{
			foreach(MenuItem item in menuItems)
				if (item != source)
					item.IsVisible = collapse;

			source.MyExpandSource = ImageSource.FromFile(!collapse ? "Images/Maximize.png" : "Images/Minimize.png");
		}

		/// <summary>
		/// Clears the selection on every item except the header at index 0.
		/// </summary>
		public void SelectNone()
		{
			foreach (MenuItem item in menuItems)
				if (item != menuItems[0])
					item.UpdateSelected(false);
		}

		public void SetSelection(ActionType myMenuItem)
		{
			// Marks only the first matching item; other items keep their current selection state.
			var selectedControl = menuItems.FirstOrDefault((k) => k.MyActionType == myMenuItem);
			if (selectedControl != null) selectedControl.UpdateSelected(true);
		}

		public SurveyValidationController _validationController;

		public SurveyValidationController ValidationController
		{
			get => _validationController;
			private set => _validationController = value;
		}

		public delegate void ValidatedSurvey(Survey_Class currentSurvey);

		public event ValidatedSurvey SurveyValidated;
		public Survey_Class CurrentDwelling { get; set; }

		/// <summary>
		/// Indexed at 0 for the header, and searched by MyActionType for swaps, selection and
		/// opening.
		/// </summary>
		private MenuCollection menuItems;

		/// <summary>
		/// Sets the header label from CustomerReference1, then gives each item the controller flag
		/// for its action type. Items whose type has no case here are left unchanged. The result
		/// returned is the outcome of saving local user details.
		/// </summary>
		public ResultClass UpdateUI()
		{
			ItemDwelling.MyHeaderLabel = CurrentDwelling.General.CustomerReference1;
			
			// Validates all current headers
			foreach (var item in menuItems)
			{
				if (item == menuItems[0]) continue; //Do not check the dwelling header

				switch (item.MyActionType)
				{
					case ActionType.RsapPropertyDetails:
						item.ValidStatus(ValidationController.GetFlag(ValidationEnums.ValidationFlags.Property));
						break;
					case ActionType.RsapAgeDimensions:
						item.ValidStatus(ValidationController.GetFlag(ValidationEnums.ValidationFlags.Age));
						break;
					case ActionType.RsapFloor:
						item.ValidStatus(ValidationController.GetFlag(ValidationEnums.ValidationFlags.Floor));
						break;
					case ActionType.RsapWalls:
						item.ValidStatus(ValidationController.GetFlag(ValidationEnums.ValidationFlags.Walls));
						break;
					case ActionType.RsapRoof:
						item.ValidStatus(ValidationController.GetFlag(ValidationEnums.ValidationFlags.Roof));
						break;
					case ActionType.RsapDoor:
						item.ValidStatus(ValidationController.GetFlag(ValidationEnums.ValidationFlags.Doors));
						break;
					case ActionType.RsapRenewable:
						item.ValidStatus(ValidationController.GetFlag(ValidationEnums.ValidationFlags.Renewable));
						break;
					case ActionType.RsapHeating:
						item.ValidStatus(ValidationController.GetFlag(ValidationEnums.ValidationFlags.Heating));
						break;
					case ActionType.RsapWater:
						item.ValidStatus(ValidationController.GetFlag(ValidationEnums.ValidationFlags.Water));
						break;
					case ActionType.RsapSpecial:
						item.ValidStatus(ValidationController.GetFlag(ValidationEnums.ValidationFlags.Special));
						break;
					case ActionType.RsapAddenda:
						item.ValidStatus(ValidationController.GetFlag(ValidationEnums.ValidationFlags.Addenda));
						break;
					case ActionType.PhotoCollection:
						item.ValidStatus(ValidationController.GetFlag(ValidationEnums.ValidationFlags.Photos));
						break;
					case ActionType.RsapFloorPlans:
						item.ValidStatus(ValidationController.GetFlag(ValidationEnums.ValidationFlags.FloorPlans));
						break;
					case ActionType.PlanupFloorPlans:
						item.ValidStatus(ValidationController.GetFlag(ValidationEnums.ValidationFlags.PlanUpFloorPlans));
						break;
					case ActionType.RCRHeader:
						item.ValidStatus(ValidationController.GetFlag(ValidationEnums.ValidationFlags.RCRHeader));
						break;
					case ActionType.RCRMain:
						item.ValidStatus(ValidationController.GetFlag(ValidationEnums.ValidationFlags.RCRSurvey));
						break;
					case ActionType.LRAMain:
						item.ValidStatus(ValidationController.GetFlag(ValidationEnums.ValidationFlags.LRAGeneral));
						break;
					case ActionType.LRAStoredColdWater:
						item.ValidStatus(ValidationController.GetFlag(ValidationEnums.ValidationFlags.LRAStoredColdWater));
						break;
					case ActionType.LRAStoredHotWater:
						item.ValidStatus(ValidationController.GetFlag(ValidationEnums.ValidationFlags.LRAStoredHotWater));
						break;
					case ActionType.LRAOutletTemps:
						item.ValidStatus(ValidationController.GetFlag(ValidationEnums.ValidationFlags.LRAOutletTemps));
						break;
					case ActionType.LRAShowers:
						item.ValidStatus(ValidationController.GetFlag(ValidationEnums.ValidationFlags.LRAShowers));
						break;
					case ActionType.LRAOtherSystems:
						item.ValidStatus(ValidationController.GetFlag(ValidationEnums.ValidationFlags.LRAOtherSystems));
						break;
					case ActionType.LRAAdviceAndSignatures:
						item.ValidStatus(ValidationController.GetFlag(ValidationEnums.ValidationFlags.LRAAdviceAndSignatures));
						break;
				}
			}

			// Subscribers are told about the validated survey before the save runs.
			SurveyValidated?.Invoke(CurrentDwelling);
			return LocalData.Instance.SaveLocalUserDetails();
		}
	}
}
