/*
 * Deletes the focused photo of the multi-photo page and shows each photo's sync state on its
 * button border. The delete button attaches a completion handler before asking the image helper to
 * delete. The handler detaches itself and stops the timer. It then rebuilds the name-to-button map
 * for the photos that remain, removes the photo from the list and from the grid, and refocuses the
 * first photo. GetStatusImage fills that map from the upload service, and SetStatusbutton flips
 * the borders of entries still uploading or downloading.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using RSAP.Classes;
using RSAP.RdSAP;
using RSAP.Services;
using Microsoft.AppCenter.Crashes;
using RSAP.MyEnums;
using Xamarin.Forms;

namespace RSAP.UI.RdSapPages.SubPages.Shared
{
	public partial class RdMultiPhoto 
	{
		#region UI Events

		private void BtnDeleteImage_OnClicked(object sender, EventArgs e)
		{
			// Passes only when the focused index points at an existing picture, so the indexer
			// below stays in range.
			if (SectionPictures.Any(B => SectionPictures.IndexOf(B) == FocusedPictureIndex))
			{
				// Removing before adding keeps the handler attached once, however often the button
				// is clicked.
				MelnemexService.Instance.ServiceClient.DeleteImageCompleted -= ServiceClient_DeleteImageCompleted;
				MelnemexService.Instance.ServiceClient.DeleteImageCompleted += ServiceClient_DeleteImageCompleted;
				imageHelper.DeleteImage(SectionPictures[FocusedPictureIndex], CurrentSurvey);
			}
		}


		private void ServiceClient_DeleteImageCompleted(object sender, DeleteImageCompletedEventArgs e)
		{
			MelnemexService.Instance.ServiceClient.DeleteImageCompleted -= ServiceClient_DeleteImageCompleted;
			// Set before the list changes, so the timer stops acting on buttons that are about to
			// go.
			ForceTimerStop = true;
			try
			{
				ImageHelper.ImageDetailsAndPicture deletingPicture;
				deletingPicture = SectionPictures[FocusedPictureIndex];
				unsyncedImageNames = new Dictionary<string, FrameStatusObject>();
				for (int i = 0; i < SectionPictures.Count; i++)
				{
					if (i != FocusedPictureIndex)
					{
						// Pairs picture i with the i-th ImageButton in the grid, so the grid's
						// button order must match SectionPictures.
						unsyncedImageNames.Add(SectionPictures[i].picture.ImageName,
							new FrameStatusObject()
							{
								button =
									GrdPhotoCollection.Children.Where(k => k is ImageButton).ToArray()[i] as ImageButton,
								status = PhotoEnums.ImageSyncStatus.NoStatus
							});
					}
				}

				myLocalPictures.Pictures = LocalData.Instance.LocalUserDetails.DeviceImages
					.FirstOrDefault(k => k.RDSAPID == CurrentSurvey.General.RdSapID && k.SurveyGUID == CurrentSurvey.Info.GUID)
					?.Pictures;
				// Saved first because the grid removal runs later on the main thread, after
				// SetCurrentFocusedPhoto(0) has changed FocusedPictureIndex.
				var removedIndex = FocusedPictureIndex;
				SectionPictures.RemoveAt(removedIndex);
				Device.InvokeOnMainThreadAsync(() =>
					GrdPhotoCollection.Children.RemoveAt(removedIndex));
			}
			catch (Exception exception)
			{
				Crashes.TrackError(exception);
			}

			OnPropertyChanged(nameof(GrdPhotoCollection));
			OnPropertyChanged(nameof(SectionPictures));
			// With no photos left there is nothing to focus and no timer to restart.
			if (!SectionPictures.Any())
				return;
			SetCurrentFocusedPhoto(0);
			SetupTimers();
		}

		private void GetStatusImage(ImageButton button, string name)
		{
			// Entries are added or replaced by image name, so the map holds the latest button and
			// status for each photo.
			switch (UploadData.Instance.CheckImageStatus(CurrentSurvey.General.RdSapID, name,CurrentSurvey.Info.GUID))
			{
				case PhotoEnums.ImageSyncStatus.IsDownloading:
					UploadData.Instance.ProcessAll();
					if (!unsyncedImageNames.ContainsKey(name))
						unsyncedImageNames.Add(name,
							new FrameStatusObject() {button = button, status = PhotoEnums.ImageSyncStatus.IsDownloading});
					unsyncedImageNames[name] = new FrameStatusObject()
						{button = button, status = PhotoEnums.ImageSyncStatus.IsDownloading};
					break;
				case PhotoEnums.ImageSyncStatus.IsUploading:
					UploadData.Instance.ProcessAll();
					if (!unsyncedImageNames.ContainsKey(name))
						unsyncedImageNames.Add(name,
							new FrameStatusObject() {button = button, status = PhotoEnums.ImageSyncStatus.IsUploading});
					unsyncedImageNames[name] = new FrameStatusObject()
						{button = button, status = PhotoEnums.ImageSyncStatus.IsUploading};
					break;
				case PhotoEnums.ImageSyncStatus.IsSynced:
					 // Synced photos get a fixed green border and no map entry.
					 button.BorderColor = Color.Green;
					break;
				case PhotoEnums.ImageSyncStatus.NoStatus:
					if (!unsyncedImageNames.ContainsKey(name))
						unsyncedImageNames.Add(name,
							new FrameStatusObject() {button = button, status = PhotoEnums.ImageSyncStatus.NoStatus});
					unsyncedImageNames[name] = new FrameStatusObject()
						{button = button, status = PhotoEnums.ImageSyncStatus.NoStatus};
					 button.BorderColor = Color.Transparent;
					break;
				default:
					break;
			}
		}

		private void SetStatusbutton(FrameStatusObject frameStatusObject)
		{
			// Each call flips the colour, so a timer calling it repeatedly makes the border blink.
			// For example, an uploading border goes Green, then Transparent, then Green.
			switch (frameStatusObject.status)
			{
				case PhotoEnums.ImageSyncStatus.IsDownloading:
					frameStatusObject.button.BorderColor = frameStatusObject.button.BorderColor == Color.Red ? Color.Transparent : Color.Red;
					break;
				case PhotoEnums.ImageSyncStatus.IsUploading:
					frameStatusObject.button.BorderColor = frameStatusObject.button.BorderColor == Color.Green ? Color.Transparent : Color.Green;
					break;
				// Synced and unstatused entries keep their current border.
				default:
					return;
			}
		}

		protected override void OnDisappearing()
		{
			unsyncedImageNames.Clear();
		}

		protected override bool OnBackButtonPressed()
		{
			Navigation.PopAsync();
			// Returning true stops the platform from handling back a second time after PopAsync.
			return true;
		}

		#endregion

		#region UI Events

		private void BtnBack_OnClicked(object sender, EventArgs e)
		{
			// Sends the click through the same path as the hardware back button.
			Device.BeginInvokeOnMainThread(() => SendBackButtonPressed());
		}

		#endregion

		/// <summary>
		/// A value type, so changing an entry means assigning a whole new value to the dictionary
		/// slot.
		/// </summary>
		struct FrameStatusObject
		{
			public PhotoEnums.ImageSyncStatus status;
			public ImageButton button;
		}
	}
}
