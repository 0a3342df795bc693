/*
 * A Xamarin.Forms page that shows a survey's photo slots in three table sections (mandatory,
 * mandatory-selected, optional) and opens a photo page when a slot is tapped. The constructor
 * finds the survey's stored device pictures and its dwelling menu while a pending action is held
 * in ActionHistory. OnAppearing builds the cells on first show, starts image processing or
 * refreshes local images, adds or removes extra floor plan and site note slots, and then
 * validates. When a photo page closes, the tapped cell is replaced by a new cell built from the
 * survey. When the drag-and-drop page closes, all sections are cleared so the next appearance
 * rebuilds them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AppCenter.Analytics;
using RSAP.Classes;
using RSAP.MyEnums;
using RSAP.RdSAP;
using RSAP.UI.Controls;
using RSAP.UI.MenuControls;
using RSAP.UI.RdSapPages.SubControls.Shared;
using RSAP.UI.RdSapPages.SubPages.Shared;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class PhotoCollection : ContentPage
	{
		/// <summary>
		/// While this holds a pending action, ValidateScreen does nothing. The constructor adds one
		/// action at its start and removes it at its end.
		/// </summary>
		private readonly ActionHistory Actions = new ActionHistory();
		/// <summary>
		/// True only from OnAppearing's main-thread block until OnDisappearing. Because it is still
		/// false when the constructor calls ValidateScreen, that call returns at once.
		/// </summary>
		private bool Visible = false;
		private Survey_Class CurrentSurvey;
		private DwellingMenu CurrentDwellingMenu;
		/// <summary>
		/// Name of the last tapped slot. Multi_Disappearing uses it to find the cell to rebuild.
		/// </summary>
		public string ReturningControl;
		private LocalPictures myLocalPictures;
		public Survey_Class GetSurvey => CurrentSurvey;

		public PhotoCollection(Survey_Class currentSurvey)
		{
			Visible = false;

			InitializeComponent();

			Analytics.TrackEvent("PhotoCollection");
			Actions.AddAction();
			CurrentSurvey = currentSurvey;
			BindingContext = this;

			// Only EPC, EPR and RAR surveys get the plan control.
			switch (CurrentSurvey.Info.SurveyType)
			{
				case (int)SurveyObjectEnums.SurveyType.EPC:
				case (int)SurveyObjectEnums.SurveyType.EPR:
				case (int)SurveyObjectEnums.SurveyType.RAR:
					planUpControl.SetCurrentSurvey(currentSurvey);
					planUpControl.IsVisible = true;
					break;
				default:
					break;
			}

			OnPropertyChanged("planUpControl");

			// Takes the first image set that matches either the survey GUID or a positive RdSAP
			// ID. It can be null, and the slot checks below allow for that. It is read once here,
			// so later picture changes are not seen by this field.
			myLocalPictures = (from b in LocalData.Instance.LocalUserDetails.DeviceImages
							   where b.SurveyGUID == currentSurvey.Info.GUID ||
									 (b.RDSAPID > 0 && b.RDSAPID.Equals(CurrentSurvey.General.RdSapID))
							   select b).FirstOrDefault();

			if (Device.RuntimePlatform == "UWP")
			{
				BtnDrop.IsVisible = true;
			}

			CurrentDwellingMenu = MasterScreen.Instance.GetDwellingMenu(currentSurvey);

			Actions.RemoveAction();
			ValidateScreen();
		}

		private void SetupControls()
		{
			TblSectionMandatory.Add(new MandatoryPhotoViewCells(CurrentSurvey));
			TblSectionMandatorySelected.Add(new MandatorySelectedPhotoViewCells(CurrentSurvey));
			TblSectionOptional.Add(new OptionalPhotoViewCells(CurrentSurvey));

			foreach (var v in TblSectionMandatory)
				(v as PhotoControlViewCell).Grid_Tapped += TapGestureRecogniser_OnTapped;

			foreach (var v in TblSectionMandatorySelected)
				(v as PhotoControlViewCell).Grid_Tapped += TapGestureRecogniser_OnTapped;

			foreach (var v in TblSectionOptional)
				(v as PhotoControlViewCell).Grid_Tapped += TapGestureRecogniser_OnTapped;

		}

		protected override void OnDisappearing()
		{
			base.OnDisappearing();
			Visible = false;
		}

		protected override void OnAppearing()
		{
			base.OnAppearing();

			Device.BeginInvokeOnMainThread(() =>
			{
				// The sections are empty on first show or after Dragger_Disappearing cleared them.
				// Otherwise the existing cells are kept and not added twice.
				if (TblSectionMandatory.Count.Equals(0))
					SetupControls();

				Visible = true;

				// ProcessAll is started on a background task and not awaited.
				if (LocalData.Instance.CurrentLocalUser.AutoProcessMedia && SharedFunctions.IsOnline())
				{ Task.Run(UploadData.Instance.ProcessAll); }
				else
				{ UploadData.Instance.UpdateLocalImages(); }

				CheckForAdditionalSiteNotesAndFloorPlans();

				ValidateScreen();
				LoadingBox.IsVisible = false;
				LoadingLabel.IsVisible = false;
			});
		}

		private void CheckForAdditionalSiteNotesAndFloorPlans()
		{
			// Slot 3 goes after slot 2, or after slot 1 if slot 2 is missing. Slot 2 is handled
			// first so that slot 3 can land after it.
			CheckAndInsertorRemoveMandatory("Floor Plans 2", "Floor Plans 1");
			CheckAndInsertorRemoveMandatory("Floor Plans 3", "Floor Plans 2", "Floor Plans 1");

			CheckAndInsertorRemoveMandatory("Site Notes 2", "Site Notes 1");
			CheckAndInsertorRemoveMandatory("Site Notes 3", "Site Notes 2", "Site Notes 1");
		}

		/// <summary>
		/// Example: if the pictures hold "Floor Plans 2" and slot 1 sits at index 4 with no slot 2
		/// cell, a new cell is inserted at index 5. If no picture has that name, any existing cell
		/// for it is removed.
		/// </summary>
		private void CheckAndInsertorRemoveMandatory(string photoSlotToCheck, string photoSlotToPostCede, string photoSlotToPostCedeContingency = "")
		{
			if (myLocalPictures?.Pictures?.Any(B => B.ImageName == photoSlotToCheck) == true)
			{
				if (TblSectionMandatory?.Any(B => (B as PhotoControlViewCell).Name == photoSlotToCheck) != true)
				{
					var advRec = TblSectionMandatory?.FirstOrDefault(B => (B as PhotoControlViewCell).Name == photoSlotToPostCede);
					// With no predecessor cell and no fallback name, nothing is inserted.
					if (advRec == null && photoSlotToPostCedeContingency == "") return;
					if (advRec == null && photoSlotToPostCedeContingency != "")
					{
						advRec = TblSectionMandatory?.FirstOrDefault(B => (B as PhotoControlViewCell).Name == photoSlotToPostCedeContingency);
					}

					if (advRec == null) return;

					var insertIndex = TblSectionMandatory.IndexOf(advRec) + 1;

					var insertedControl = new PhotoControlViewCell(CurrentSurvey, photoSlotToCheck, photoSlotToCheck);
					insertedControl.Grid_Tapped += TapGestureRecogniser_OnTapped;
					TblSectionMandatory.Insert(insertIndex, insertedControl);
				}
			}
			else
			{
				var control = TblSectionMandatory?.FirstOrDefault(B => (B as PhotoControlViewCell).Name == photoSlotToCheck);
				if (control != null)
					TblSectionMandatory.Remove(control);
			}
		}

		/// <summary>
		/// Revalidates the Photos section and refreshes the dwelling menu, but only once the page
		/// is visible and no action is pending.
		/// </summary>
		private void ValidateScreen(object sender = null, EventArgs e = null)
		{
			if (!Visible) return;
			if (Actions.ActionsList.Count > 0) return;
			if (CurrentDwellingMenu?.ValidationController == null) return;
			CurrentDwellingMenu?.ValidationController.ValidateSection(ValidationEnums.ValidationItems.Photos);
			CurrentDwellingMenu?.UpdateUI();
		}

		/// <summary>
		/// This is UWP only to allow drag and drop photograph management.
		/// </summary>
		private void BtnDrop_OnClicked(object sender, EventArgs e)
		{
			// Drag and drop needs a non-zero RdSAP ID.
			if (CurrentSurvey.General.RdSapID == 0)
			{
				DisplayAlert("Please Save Online First", "An RdSAP reference is required before entering this section", "OK");
				return;
			}

			ImagesDragDrop dragger = new ImagesDragDrop(CurrentSurvey, this, myLocalPictures);
			// The loading overlay stays up until OnAppearing hides it when this page shows again.
			LoadingBox.IsVisible = true;
			LoadingLabel.IsVisible = true;
			dragger.Disappearing += Dragger_Disappearing;
			Navigation.PushModalAsync(dragger);
		}

		/// <summary>
		/// If we get in here we're expecting that the user has backed out of the ImagesDragDrop.xaml.cs
		/// </summary>
		private void Dragger_Disappearing(object sender, EventArgs e)
		{
			// Emptying the sections makes OnAppearing call SetupControls again.
			TblSectionMandatory.Clear();
			TblSectionMandatorySelected.Clear();
			TblSectionOptional.Clear();
		}

		private void TapGestureRecogniser_OnTapped(object sender, EventArgs e)
		{
			var control = sender as PhotoControlViewCell;
			RdMultiPhoto photo = new RdMultiPhoto(CurrentSurvey, control.Name, control.Tag);
			ReturningControl = control.Name;
			photo.Disappearing += Multi_Disappearing;
			Navigation.PushAsync(photo);
		}

		private void Multi_Disappearing(object sender, EventArgs e)
		{
			// The sections are searched in order, mandatory first, and the first match wins. The
			// index is only used when a matching cell was found.
			PhotoControlViewCell control = TblSectionMandatory.FirstOrDefault(k => (k as PhotoControlViewCell).Name == ReturningControl) as PhotoControlViewCell;

			int index = TblSectionMandatory.IndexOf(control);
			if (control != null)
			{
				UpdateControl(control, TblSectionMandatory, index);
				OnPropertyChanged("TblSectionMandatory");
				return;
			}

			control = TblSectionMandatorySelected.FirstOrDefault(k => (k as PhotoControlViewCell).Name == ReturningControl) as PhotoControlViewCell;

			index = TblSectionMandatorySelected.IndexOf(control);
			if (control != null)
			{
				UpdateControl(control, TblSectionMandatorySelected, index);
				OnPropertyChanged("TblSectionMandatorySelected");
				return;
			}

			control = TblSectionOptional.FirstOrDefault(k => (k as PhotoControlViewCell).Name == ReturningControl) as PhotoControlViewCell;

			index = TblSectionOptional.IndexOf(control);
			if (control != null)
			{
				UpdateControl(control, TblSectionOptional, index);
				OnPropertyChanged("TblSectionOptional");
				return;
			}
		}

		private void UpdateControl(PhotoControlViewCell control, TableSection container, int controlIndex)
		{
			// A new cell replaces the old one at the same position. It needs its own tap handler
			// because it is a new instance.
			var removedControl = new PhotoControlViewCell(CurrentSurvey, control.Name, control.Tag);
			removedControl.Grid_Tapped += TapGestureRecogniser_OnTapped;
			container[controlIndex] = removedControl;
		}
	}
}
