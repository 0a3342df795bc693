/*
 * Builds a photo page entirely in code and drives it from shared ApplicationData state:
 * OnAppearing works out the survey reference for the current survey type, then either shows a
 * blank placeholder, loads the current photo through a MultiPhotoHandler, or builds the multi-walk
 * photo list. The button handlers write photo paths, notes and deletions through
 * MultiPhotoCollectionHandler and RecordHandler, and reset flags such as _photoType and
 * mPhotoHasBeenTaken that the next OnAppearing reads. Long work is bracketed by TaskBeginIndicator
 * and TaskEndIndicator, which show the busy overlay and lock the back button, thumbnails and main
 * image. Every handler catches its own exceptions and reports them to AuditPage instead of
 * throwing.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading.Tasks;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RSAP.UI.Controls;
using RSAP.UI.Other_Pages;
using Xamarin.Forms.Internals;
using View = Xamarin.Forms.View;

namespace RSAP.UI.RdSapPages.SubPages.Shared
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RdMultiPhoto : ContentPage
	{
		#region Blank images

		/// <summary>
		/// Placeholder paths are resolved once, when the page is constructed, through the platform
		/// IPhotoLibrary service; only _blankImagePath is shown by this page, while the rotated
		/// variants are public for callers.
		/// </summary>
		string _blankImagePath =
			DependencyService.Get<IPhotoLibrary>().GetResource("RSAP.Images.GrayCold.png", "0FB2DAAF");

		public string GetBlankImagePath => _blankImagePath;

		public string BlankImageRotation90 =
			DependencyService.Get<IPhotoLibrary>().GetResource("RSAP.Images.GrayCold3.png", "BB0C271A");

		public string BlankImageRotation180 =
			DependencyService.Get<IPhotoLibrary>().GetResource("RSAP.Images.GrayCold181.png", "2D124960");

		public string BlankImageRotation270 =
			DependencyService.Get<IPhotoLibrary>().GetResource("RSAP.Images.GrayCold4.png", "3B20F12F");

		#endregion

		#region Page controls

		Label LblHeader;
		Grid grdMainImage;
		Image MyImage;
		Button BtnSave;
		BoxView bvDLImage;
		Image IDLImage;
		Button BtnUpdate;
		Grid GrdPhotoCollection;
		Entry txtNotes;
		Button BtnSaveNotes;
		Button BtnEditImage;
		Button BtnDeleteImage;
		Button BtnAddPhoto;
		Button BtnSelectPhoto;
		Button BtnBack;
		BusyIndicator myBusyIndicator;

		#endregion

		string _photoType;
		string _originalPage;
		MultiPhotoHandler _thisMultiPhotoHandler;
		string _ExitSurveyReferenceNumber;
		/// <summary>
		/// Evaluated once at construction: ConstrainedInternet or no access both give "No Network",
		/// otherwise the platform INetworkState reports the state string.
		/// </summary>
		string _networkOperator = Connectivity.NetworkAccess.ToString() == "ConstrainedInternet" ? "No Network" : Connectivity.NetworkAccess == NetworkAccess.None ? "No Network" : DependencyService.Get<INetworkState>().GetState();

		public RdMultiPhoto()
		{
			#region Initialize page

			InitializeComponent();

			#endregion
		}

		/// <summary>
		/// Builds the whole visual tree in code; bindings such as PageHeaderString and
		/// CurrentImage.myCaptureTime resolve against whatever BindingContext the page is given. In
		/// grdMainImage, later children draw over earlier ones: the 2-pixel margin on the
		/// background box leaves the border box showing as a frame, the transparent BtnSave covers
		/// the image as its tap target, and the hidden download overlay and BtnUpdate sit above
		/// that. The busy indicator is added last and spans both body rows so it covers everything
		/// when visible.
		/// </summary>
		void InitializeComponent()
		{
			Title = "Photos";
			NavigationPage.SetHasBackButton(this, false);
			NavigationPage.SetBackButtonTitle(this, "Back");

			var rootGrid = new Grid
			{
				Margin = Device.RuntimePlatform == Device.UWP ? new Thickness(10)
				       : Device.RuntimePlatform == Device.iOS || Device.RuntimePlatform == Device.Android ? new Thickness(0, 10)
				       : new Thickness(0),
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Star }
				}
			};
			rootGrid.SetDynamicResource(VisualElement.BackgroundColorProperty, "bodyBackground");

			#region Header

			var headerBox = new BoxView();
			headerBox.SetDynamicResource(VisualElement.BackgroundColorProperty, "headerBackground");
			Grid.SetRow(headerBox, 0);
			rootGrid.Children.Add(headerBox);

			LblHeader = new Label
			{
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				VerticalOptions = LayoutOptions.CenterAndExpand
			};
			LblHeader.SetDynamicResource(VisualElement.StyleProperty, "defaultLabelStyle");
			LblHeader.SetDynamicResource(Label.FontAttributesProperty, "headerFontStyle");
			LblHeader.SetDynamicResource(Label.TextColorProperty, "headerText");
			LblHeader.SetBinding(Label.TextProperty, "PageHeaderString");
			Grid.SetRow(LblHeader, 0);
			rootGrid.Children.Add(LblHeader);

			#endregion

			var bodyGrid = new Grid
			{
				Margin = Device.RuntimePlatform == Device.iOS || Device.RuntimePlatform == Device.Android
					         ? new Thickness(10)
					         : new Thickness(0),
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Star },
					new RowDefinition { Height = GridLength.Auto }
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = new GridLength(4, GridUnitType.Star) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
				}
			};
			Grid.SetRow(bodyGrid, 1);

			#region Main image

			grdMainImage = new Grid();
			Grid.SetRow(grdMainImage, 0);

			var imageBorder = new BoxView();
			imageBorder.SetDynamicResource(VisualElement.BackgroundColorProperty, "statusBorderColour");
			grdMainImage.Children.Add(imageBorder);

			var imageBackground = new BoxView { Margin = new Thickness(2) };
			imageBackground.SetDynamicResource(VisualElement.BackgroundColorProperty, "statusBackColour");
			grdMainImage.Children.Add(imageBackground);

			MyImage = new Image
			{
				VerticalOptions = LayoutOptions.CenterAndExpand,
				HorizontalOptions = LayoutOptions.CenterAndExpand,
				Margin = new Thickness(2)
			};
			AbsoluteLayout.SetLayoutFlags(MyImage, AbsoluteLayoutFlags.All);
			AbsoluteLayout.SetLayoutBounds(MyImage, new Rectangle(0, 1, 1, 1));
			grdMainImage.Children.Add(MyImage);

			BtnSave = new Button
			{
				BackgroundColor = Xamarin.Forms.Color.Transparent,
				Text = "",
				BorderColor = Xamarin.Forms.Color.Transparent,
				IsVisible = true
			};
			BtnSave.SetDynamicResource(VisualElement.StyleProperty, "defaultButtonStyle");
			BtnSave.Clicked += BtnSave_OnClicked;
			grdMainImage.Children.Add(BtnSave);

			bvDLImage = new BoxView { Margin = new Thickness(2), IsVisible = false };
			bvDLImage.SetDynamicResource(VisualElement.BackgroundColorProperty, "BusyBackColor");
			grdMainImage.Children.Add(bvDLImage);

			IDLImage = new Image
			{
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Center,
				WidthRequest = 50,
				HeightRequest = 50,
				Margin = new Thickness(2),
				Source = ImageSource.FromFile("Images/DownloadPlaceholder.png"),
				IsVisible = false
			};
			grdMainImage.Children.Add(IDLImage);

			BtnUpdate = new Button
			{
				BackgroundColor = Xamarin.Forms.Color.Transparent,
				Text = "",
				BorderColor = Xamarin.Forms.Color.Transparent,
				IsVisible = false
			};
			BtnUpdate.SetDynamicResource(VisualElement.StyleProperty, "defaultButtonStyle");
			BtnUpdate.Clicked += BtnUpdate_Clicked;
			grdMainImage.Children.Add(BtnUpdate);

			bodyGrid.Children.Add(grdMainImage);

			#endregion

			#region Photo collection

			GrdPhotoCollection = new Grid();

			var photoScroll = new ScrollView { Content = GrdPhotoCollection };
			Grid.SetColumn(photoScroll, 1);
			bodyGrid.Children.Add(photoScroll);

			#endregion

			#region Notes

			var notesGrid = new Grid
			{
				RowDefinitions =
				{
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto },
					new RowDefinition { Height = GridLength.Auto }
				},
				ColumnDefinitions =
				{
					new ColumnDefinition { Width = GridLength.Auto },
					new ColumnDefinition { Width = GridLength.Star },
					new ColumnDefinition { Width = GridLength.Auto }
				}
			};
			Grid.SetRow(notesGrid, 1);

			var notesLabel = new Label { Text = "Notes:", HorizontalOptions = LayoutOptions.Start };
			notesLabel.SetDynamicResource(VisualElement.StyleProperty, "defaultLabelStyle");
			notesLabel.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");
			notesGrid.Children.Add(notesLabel);

			txtNotes = new Entry
			{
				VerticalOptions = LayoutOptions.Fill,
				HorizontalOptions = LayoutOptions.Fill,
				VerticalTextAlignment = TextAlignment.Start,
				IsEnabled = false
			};
			txtNotes.SetDynamicResource(VisualElement.StyleProperty, "defaultEntryStyle");
			Grid.SetColumn(txtNotes, 1);
			Grid.SetRowSpan(txtNotes, 2);
			notesGrid.Children.Add(txtNotes);

			BtnSaveNotes = new Button
			{
				Text = "Save Notes",
				Margin = new Thickness(5, 0),
				VerticalOptions = LayoutOptions.Center,
				IsEnabled = false
			};
			BtnSaveNotes.SetDynamicResource(VisualElement.StyleProperty, "defaultButtonStyle");
			BtnSaveNotes.SetDynamicResource(Button.TextColorProperty, "buttonText");
			BtnSaveNotes.SetDynamicResource(VisualElement.BackgroundColorProperty, "buttonBackground");
			BtnSaveNotes.SetDynamicResource(Button.BorderColorProperty, "buttonBorder");
			BtnSaveNotes.SetBinding(View.HorizontalOptionsProperty, "LeftColumnControlAlignment");
			BtnSaveNotes.Clicked += BtnSaveNotes_Clicked;
			Grid.SetColumn(BtnSaveNotes, 2);
			Grid.SetRow(BtnSaveNotes, 1);
			notesGrid.Children.Add(BtnSaveNotes);

			var captureTimeLabel = new Label
			{
				Text = "Capture Time:",
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.Center
			};
			captureTimeLabel.SetDynamicResource(VisualElement.StyleProperty, "defaultLabelStyle");
			captureTimeLabel.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");
			Grid.SetRow(captureTimeLabel, 2);
			notesGrid.Children.Add(captureTimeLabel);

			var captureTimeValue = new Label
			{
				VerticalOptions = LayoutOptions.Center,
				HorizontalOptions = LayoutOptions.Start
			};
			captureTimeValue.SetDynamicResource(VisualElement.StyleProperty, "defaultLabelStyle");
			captureTimeValue.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");
			captureTimeValue.SetBinding(Label.TextProperty, "CurrentImage.myCaptureTime");
			Grid.SetColumn(captureTimeValue, 1);
			Grid.SetRow(captureTimeValue, 2);
			notesGrid.Children.Add(captureTimeValue);

			BtnEditImage = new Button { Text = "Edit Image", IsVisible = false };
			BtnEditImage.SetDynamicResource(VisualElement.StyleProperty, "defaultButtonStyle");
			BtnEditImage.SetDynamicResource(Button.TextColorProperty, "buttonText");
			BtnEditImage.SetDynamicResource(VisualElement.BackgroundColorProperty, "buttonBackground");
			BtnEditImage.SetDynamicResource(Button.BorderColorProperty, "buttonBorder");
			BtnEditImage.Clicked += BtnEditImage_OnClicked;
			Grid.SetRow(BtnEditImage, 3);
			Grid.SetColumnSpan(BtnEditImage, 2);
			notesGrid.Children.Add(BtnEditImage);

			BtnDeleteImage = new Button { Text = "Delete Image", IsEnabled = false };
			BtnDeleteImage.SetDynamicResource(VisualElement.StyleProperty, "defaultButtonStyle");
			BtnDeleteImage.SetDynamicResource(Button.TextColorProperty, "buttonText");
			BtnDeleteImage.SetDynamicResource(VisualElement.BackgroundColorProperty, "buttonBackground");
			BtnDeleteImage.SetDynamicResource(Button.BorderColorProperty, "buttonBorder");
			BtnDeleteImage.Clicked += BtnDeleteImage_OnClicked;
			Grid.SetRow(BtnDeleteImage, 3);
			Grid.SetColumn(BtnDeleteImage, 2);
			notesGrid.Children.Add(BtnDeleteImage);

			bodyGrid.Children.Add(notesGrid);

			#endregion

			#region Photo buttons

			var buttonStack = new StackLayout
			{
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.Fill,
				Orientation = StackOrientation.Vertical
			};
			Grid.SetRow(buttonStack, 1);
			Grid.SetColumn(buttonStack, 1);

			BtnAddPhoto = new Button
			{
				Text = "Take Photo",
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Margin = new Thickness(0)
			};
			BtnAddPhoto.SetDynamicResource(VisualElement.StyleProperty, "defaultButtonStyle");
			BtnAddPhoto.SetDynamicResource(Button.TextColorProperty, "buttonText");
			BtnAddPhoto.SetDynamicResource(VisualElement.BackgroundColorProperty, "buttonBackground");
			BtnAddPhoto.SetDynamicResource(Button.BorderColorProperty, "buttonBorder");
			BtnAddPhoto.Clicked += BtnAddPhoto_OnClicked;
			Grid.SetRow(BtnAddPhoto, 0);
			buttonStack.Children.Add(BtnAddPhoto);

			BtnSelectPhoto = new Button
			{
				Text = "Select Image",
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Margin = new Thickness(0)
			};
			BtnSelectPhoto.SetDynamicResource(VisualElement.StyleProperty, "defaultButtonStyle");
			BtnSelectPhoto.SetDynamicResource(Button.TextColorProperty, "buttonText");
			BtnSelectPhoto.SetDynamicResource(VisualElement.BackgroundColorProperty, "buttonBackground");
			BtnSelectPhoto.SetDynamicResource(Button.BorderColorProperty, "buttonBorder");
			BtnSelectPhoto.Clicked += BtnSelectPhoto_OnClicked;
			Grid.SetRow(BtnSelectPhoto, 1);
			buttonStack.Children.Add(BtnSelectPhoto);

			BtnBack = new Button
			{
				BackgroundColor = Xamarin.Forms.Color.DarkRed,
				Text = "Back",
				HorizontalOptions = LayoutOptions.Fill,
				VerticalOptions = LayoutOptions.FillAndExpand,
				Margin = new Thickness(0)
			};
			BtnBack.SetDynamicResource(VisualElement.StyleProperty, "defaultButtonStyle");
			BtnBack.SetDynamicResource(Button.TextColorProperty, "buttonText");
			BtnBack.SetDynamicResource(Button.BorderColorProperty, "buttonBorder");
			BtnBack.Clicked += BtnBack_OnClicked;
			Grid.SetRow(BtnBack, 2);
			buttonStack.Children.Add(BtnBack);

			bodyGrid.Children.Add(buttonStack);

			#endregion

			#region Divider lines

			var verticalLine = new Xamarin.Forms.Shapes.Line
			{
				HorizontalOptions = LayoutOptions.End,
				WidthRequest = 2,
				VerticalOptions = LayoutOptions.Fill,
				BackgroundColor = Xamarin.Forms.Color.DarkSlateGray,
				Margin = new Thickness(0, 0, -5, 0)
			};
			Grid.SetColumn(verticalLine, 0);
			Grid.SetRowSpan(verticalLine, 2);
			bodyGrid.Children.Add(verticalLine);

			var horizontalLine = new Xamarin.Forms.Shapes.Line
			{
				HorizontalOptions = LayoutOptions.Fill,
				HeightRequest = 2,
				VerticalOptions = LayoutOptions.End,
				BackgroundColor = Xamarin.Forms.Color.DarkSlateGray,
				Margin = new Thickness(0, 0, 0, -5)
			};
			Grid.SetColumn(horizontalLine, 0);
			Grid.SetColumnSpan(horizontalLine, 2);
			bodyGrid.Children.Add(horizontalLine);

			#endregion

			myBusyIndicator = new BusyIndicator { MessageText = "Loading", IsVisible = false };
			Grid.SetRowSpan(myBusyIndicator, 2);
			bodyGrid.Children.Add(myBusyIndicator);

			rootGrid.Children.Add(bodyGrid);

			Content = rootGrid;
		}

		/// <summary>
		/// Order matters: DefaultValues sets the exit survey reference that later saves use, before
		/// any photo is loaded.
		/// </summary>
		protected override void OnAppearing()
		{
			try
			{
				DefaultValues();
				BusyIndicator();

				if (!ApplicationData.IsMultiWalk)
				{
					GrdPhotoCollection.BackgroundColor = Xamarin.Forms.Color.White;

					// No photo yet: only Take Photo is offered and the placeholder is shown; the
					// flag is cleared by the add, select and delete handlers, so returning from
					// them shows this state unless something else sets it again.
					if (!ApplicationData.mPhotoHasBeenTaken)
					{
						BtnSelectPhoto.IsEnabled = false;
						BtnAddPhoto.IsVisible = true;
						BtnDeleteImage.IsVisible = false;
						BtnEditImage.IsVisible = false;
						grdMainImage.BackgroundColor = Xamarin.Forms.Color.White;

						MyImage.Source = _blankImagePath;
					}
					else
					{
						BtnSelectPhoto.IsEnabled = true;
						BtnAddPhoto.IsVisible = false;

						// Both branches load the photo; the non-"Add Photo" branch also restores
						// the button captions.
						if (ApplicationData._photoType == "Add Photo")
						{
							GetPhoto();
						}
						else
						{
							BtnEditImage.Text = "Edit Image";
							BtnAddPhoto.Text = "Take Image";
							GetPhoto();
						}
					}
				}
				else
				{
					GenerateMultiWalkPhotoList();
				}
			}
			catch (Exception ex)
			{
				AuditPage.SendMessage(GetType().Name, ex.Source, ex);
			}
		}

		/// <summary>
		/// Picks how the exit survey reference is found from mSurveyType; a survey type matching no
		/// case leaves every reference as it was. Occupancy Assessment writes the shared
		/// ApplicationData._ExitSurveyReferenceNumber, while the other cases write this page's own
		/// field.
		/// </summary>
		void DefaultValues()
		{
			try
			{
				var multiPhotoCollection = new MultiPhotoCollectionHandler();

				switch (ApplicationData.mSurveyType)
				{
					case "Energy Rating Survey":
					{
						if (NetworkStatusChecker.IsNetworkConnected)
						{
							if (Preferences.Get(nameof(ApplicationData.SurveyReferenceNumber), null) is null)
							{
								SurveyReferenceNumber.GetSurveyReferenceNumber();
							}

							// A new assessment creates a handler with an empty photo type and
							// loads details with a null key instead of fetching a reference.
							if (ApplicationData.IsNew && ApplicationData.IsAssessment)
							{
								try
								{
									_thisMultiPhotoHandler = new MultiPhotoHandler(MyImage, LblHeader, "", txtNotes, IDLImage, null, null, null);
								   ((RdSapDataTable)_thisMultiPhotoHandler).LoadDetails(null);
								}
								catch (Exception e)
								{
									AuditPage.SendMessage(GetType().Name, e.Source, e);
								}
							}
							else if (ApplicationData.IsNew)
							{
							  _ExitSurveyReferenceNumber =
							    multiPhotoCollection.GetExitSurveyReferenceNumber(ApplicationData.ServerSurveyReferenceNumber);
							}
							else
							{
							  _ExitSurveyReferenceNumber =
							    multiPhotoCollection.GetExitSurveyReferenceNumber(ApplicationData.ServerSurveyReferenceNumber);
							}
						}
						else if (Preferences.Get(nameof(ApplicationData.PropertyReferenceNumber), null) is null)
						{
						    MainThread.BeginInvokeOnMainThread(async () =>
						                                       {
						                                           try
						                                           {
						                                               var result =
						                                                   await DisplayAlert("Wifi Connection Required",
						                                                                      "Connect to Wifi to avoid being charged for mobile data uploads",
						                                                                      "Upload", "Cancel");

						                                               if (result)
						                                               {
						                                                   InitialisationPage.GetPropertyReferenceNumber();
						                                               }
						                                           }
						                                           catch (Exception ex)
						                                           {
						                                               AuditPage.SendMessage(GetType().Name, ex.Source, ex);
						                                           }
						                                       }
						                                      );
						}
						else
						{
						    _ExitSurveyReferenceNumber =
						        Preferences.Get(nameof(ApplicationData.PropertyReferenceNumber), null) as string;
						}

						break;
					}

					case "Occupancy Assessment":
					{
						// New properties key on StaticTables.MainTableRecord and existing ones on
						// mRecordSelected; an empty key in either case falls back to the server
						// survey reference.
						if (ApplicationData._propertyStatus == "New")
						{
							if (StaticTables.MainTableRecord == "")
							{
								ApplicationData._ExitSurveyReferenceNumber =
									multiPhotoCollection.GetExitSurveyReferenceNumber(ApplicationData.ServerSurveyReferenceNumber);
							}
							else
							{
								ApplicationData._ExitSurveyReferenceNumber =
									multiPhotoCollection.GetMainTableRecord(StaticTables.MainTableRecord);
							}
						}
						else
						{
							if (ApplicationData.mRecordSelected == "")
							{
								ApplicationData._ExitSurveyReferenceNumber =
									multiPhotoCollection.GetExitSurveyReferenceNumber(ApplicationData.ServerSurveyReferenceNumber);
							}
							else
							{
								ApplicationData._ExitSurveyReferenceNumber =
									multiPhotoCollection.GetMainTableRecord(ApplicationData.mRecordSelected);
							}
						}

						break;
					}

					case "Domestic_RdSap":
					case "Smsap_Domestic_New":
					case "Smsap_Domestic_Existing":
					case "Smsap_NonDomestic":
					{
						if (NetworkStatusChecker.IsNetworkConnected)
						{
							if (Preferences.Get(nameof(ApplicationData.SurveyReferenceNumber), null) is null)
							{
								SurveyReferenceNumber.GetSurveyReferenceNumber();
							}

							_ExitSurveyReferenceNumber =
								multiPhotoCollection.GetExitSurveyReferenceNumber(ApplicationData.ServerSurveyReferenceNumber);
						}
						else
						{
							// Offline, the main table record is used when one is set, otherwise
							// the server survey reference.
							if (StaticTables.MainTableRecord == "")
							{
								_ExitSurveyReferenceNumber =
									multiPhotoCollection.GetExitSurveyReferenceNumber(ApplicationData.ServerSurveyReferenceNumber);
							}
							else
							{
								_ExitSurveyReferenceNumber = multiPhotoCollection.GetMainTableRecord(StaticTables.MainTableRecord);
							}
						}

						break;
					}
				}
			}
			catch (Exception ex)
			{
				AuditPage.SendMessage(GetType().Name, ex.Source, ex);
			}
		}
		
		/// <summary>
		/// Builds the capture file name and starts the camera. For example, with _photoType "Roof"
		/// a normal survey gives "Image_Roof_&lt;new guid&gt;.jpg", while multi-walk uses the row
		/// id, so retaking for the same row gives the same name. If GetPhotoType was never called,
		/// the null type concatenates as empty, giving "Image__&lt;guid&gt;.jpg".
		/// </summary>
		void BtnAddPhoto_OnClicked(object sender, EventArgs e)
		{
			try
			{
				StartStopIndicator();

				string fileName = !ApplicationData.IsMultiWalk ? "Image_" + _photoType + "_" + Guid.NewGuid() + ".jpg"
				                                               : "Image_" + _photoType + "_" + ApplicationData.GlobalRowIdColumn
				                + ".jpg";

				// Marks the pending operation so OnAppearing knows a fresh photo is expected, and
				// clears the taken flag until the capture completes.
				ApplicationData._photoType = "Add Photo";
				ApplicationData.mPhotoHasBeenTaken = false;

				PhotoLibrary.TakePhotoAsync(this, fileName);
			}
			catch (Exception ex)
			{
				AuditPage.SendMessage(GetType().Name, ex.Source, ex);
			}
		}
		
		/// <summary>
		/// Opens the picker. In a normal survey the global _photoType is preferred over the page's
		/// own when it is non-empty, so after a Take Photo it is "Add Photo"; in multi-walk the
		/// file name is left empty.
		/// </summary>
		void BtnSelectPhoto_OnClicked(object sender, EventArgs e)
		{
			try
			{
				StartStopIndicator();

				string fileName = "";

				if (!ApplicationData.IsMultiWalk)
				{
					if (ApplicationData._photoType == "")
					{
						fileName = "Image_" + _photoType + "_" + Guid.NewGuid() + ".jpg";
					}
					else
					{
						fileName = "Image_" + ApplicationData._photoType + "_" + Guid.NewGuid() +
						           ".jpg";
					}
				}

				ApplicationData._photoType = "Edit Image";
				ApplicationData.mPhotoHasBeenTaken = false;

				PhotoLibrary.PickPhotoAsync(this, fileName);
			}
			catch (Exception ex)
			{
				AuditPage.SendMessage(GetType().Name, ex.Source, ex);
			}
		}
		
		/// <summary>
		/// Stores the current image reference. Outside multi-walk, an existing ImageUID stores
		/// mNewFilePath under that id; otherwise a pending NewImage is stored with no id and
		/// cleared so a second tap does not add it again; with neither, a blank entry is written
		/// and the photo reloaded.
		/// </summary>
		void BtnUpdate_Clicked(object sender, EventArgs e)
		{
			try
			{
				StartStopIndicator();

				var mulitPhotoCollection = new MultiPhotoCollectionHandler();

				if (!ApplicationData.IsMultiWalk)
				{
					if (ApplicationData.ImageUID != "")
					{
						mulitPhotoCollection.AddDataToTable(ApplicationData.ServerSurveyReferenceNumber,
						                                    _ExitSurveyReferenceNumber,
						                                    ApplicationData.mNewFilePath, ApplicationData.ImageUID);
					}
					else if (ApplicationData.NewImage != "")
					{
						mulitPhotoCollection.AddDataToTable(ApplicationData.ServerSurveyReferenceNumber,
						                                    _ExitSurveyReferenceNumber,
						                                    ApplicationData.NewImage, "");

						ApplicationData.NewImage = "";
					}
					else
					{
						RecordHandler.RemoveGlobalRowPhoto(ApplicationData.ImageUID, ApplicationData.mPage,
						                                   GrdPhotoCollection);

						mulitPhotoCollection.AddDataToTable(ApplicationData._ExitSurveyReferenceNumber,
						                                    ApplicationData._ExitSurveyReferenceNumber, "", "");

						GetPhoto();
					}
				}
				else
				{
					// Multi-walk mirrors this: a row id stores the path against it, otherwise a
					// pending path is stored and cleared, otherwise a blank entry is written and
					// the list is rebuilt after disposing the previous build task.
					if (ApplicationData.GlobalRowIdColumn != "")
					{
						mulitPhotoCollection.AddGlobalRowAndDataToTable(ApplicationData.GlobalRowIdColumn,
						                                                ApplicationData.mNewFilePath);
					}
					else if (ApplicationData.mNewFilePath != "")
					{
						mulitPhotoCollection.AddGlobalRowAndDataToTable(ApplicationData.GlobalRowIdColumn,
						                                                ApplicationData.mNewFilePath);

						ApplicationData.mNewFilePath = "";
					}
					else
					{
						mulitPhotoCollection.AddDataToTable(ApplicationData._ExitSurveyReferenceNumber,
						                                    ApplicationData._ExitSurveyReferenceNumber, "", "");

						taskGenerateMultiWalkPhotoList?.Dispose();
						GenerateMultiWalkPhotoList();
					}
				}
			}
			catch (Exception ex)
			{
				AuditPage.SendMessage(GetType().Name, ex.Source, ex);
			}
		}
		
		/// <summary>
		/// Notes are empty-safe: no text is stored as a single space, and each apostrophe is
		/// doubled, so "it's" becomes "it''s".
		/// </summary>
		void BtnSaveNotes_Clicked(object sender, EventArgs e)
		{
			try
			{
				StartStopIndicator();

				string mNotes = string.IsNullOrEmpty(txtNotes.Text) ? " " : Regex.Replace(txtNotes.Text, @"'", "''");

				var mulitPhotoCollection = new MultiPhotoCollectionHandler();

				if (!ApplicationData.IsMultiWalk)
				{
					// Gives the image an id before saving, so later ImageUID checks in the update
					// and delete handlers take their non-empty branches.
					if (ApplicationData.ImageUID == "")
					{
						ApplicationData.ImageUID = Guid.NewGuid().ToString();
					}

					mulitPhotoCollection.AddDataNotesToTable(ApplicationData.ServerSurveyReferenceNumber,
					                                         _ExitSurveyReferenceNumber,
					                                         ApplicationData.mPhotoDate, mNotes);
				}
				else
				{
					// In multi-walk, notes are saved only when a row is selected; otherwise
					// nothing is written.
					if (ApplicationData.GlobalRowIdColumn != "")
					{
						mulitPhotoCollection.AddGlobalRowAndDataNotesToTable(ApplicationData.ExitSurveyReferenceNumber,
						                                                     ApplicationData.GlobalRowIdColumn,
						                                                     ApplicationData.mPhotoDate, mNotes);
					}
				}
			}
			catch (Exception ex)
			{
				AuditPage.SendMessage(GetType().Name, ex.Source, ex);
			}
		}
		
		/// <summary>
		/// The save work is posted to the UI thread, so the outer try only covers the posting; the
		/// inner try catches failures from the awaited saves. Files are saved first, then either
		/// the edit/exit variables are recorded and details reloaded, with the null-conditional
		/// skipping a missing handler, or the multi-walk list is saved.
		/// </summary>
		async void BtnSave_OnClicked(object sender, EventArgs e)
		{
			try
			{
				StartStopIndicator();

				var mulitPhotoCollection = new MultiPhotoCollectionHandler();

				MainThread.BeginInvokeOnMainThread(async () =>
				                                   {
				                                       try
				                                       {
				                                           if (!ApplicationData.IsMultiWalk)
				                                           {
				                                               await mulitPhotoCollection.SaveMultiPhotoFilesAsync();

				                                               mReasonForEditExit.EditExitVariables();
				                                               ((RdSapDataTable)_thisMultiPhotoHandler)?.LoadDetails(null);
				                                           }
				                                           else
				                                           {
				                                               await mulitPhotoCollection.SaveMultiPhotoFilesAsync();

				                                               await SaveMultiWalkPhotoList(sender, e);
				                                           }
				                                       }
				                                       catch (Exception ex)
				                                       {
				                                           AuditPage.SendMessage(GetType().Name, ex.Source, ex);
				                                       }
				                                   }
				                                  );
			}
			catch (Exception ex)
			{
				AuditPage.SendMessage(GetType().Name, ex.Source, ex);
			}
		}
		
		/// <summary>
		/// Loads the stored photo stream, keyed by the server survey reference plus "_", into the
		/// handler's SetMyPhoto callback, then resets the shared capture state. The capture time is
		/// set to 0001-01-01 01:00 rather than left at a live value, and the external stream is
		/// released only for photos not held internally. StartStopIndicator is called again at the
		/// end, mirroring the call at the start.
		/// </summary>
		void BtnEditImage_OnClicked(object sender, EventArgs e)
		{
			try
			{
				StartStopIndicator();

				ApplicationData._photoType = "Edit Image";

				var multiPhotoCollection = new MultiPhotoCollectionHandler();

				if (ApplicationData.mCorrupt != -1)
				{
					var filePath = DependencyService.Get<IPhotoLibrary>().GetDirectoryPath("Photos");
				}
				else
				{
					if (!ApplicationData.IsMultiWalk)
					{
					    TaskBeginIndicator();

					    DependencyService.Get<IPhotoLibrary>()
						                .GetPhotoDataStreamAsync(ApplicationData.ServerSurveyReferenceNumber + "_",
						                                         ApplicationData._photoType, _thisMultiPhotoHandler.SetMyPhoto);

					    mReasonForEditExit.GetEditExitVariables();

						ApplicationData.mNewImage = false;
						ApplicationData.mPhotoDataStream = null;
						ApplicationData.mCaptureTime = new DateTime(0001, 01, 01, 01, 0, 0);

						if (!ApplicationData.IsInternalPhoto)
						{
							ApplicationData.mExternalStreamFull.Dispose();
						}

						TaskEndIndicator();
					}
				}

				StartStopIndicator();
			}
			catch (Exception ex)
			{
				AuditPage.SendMessage(GetType().Name, ex.Source, ex);
			}
		}
		
		/// <summary>
		/// Clearing mPhotoHasBeenTaken makes the next OnAppearing show the placeholder.
		/// </summary>
		void BtnDeleteImage_OnClicked(object sender, EventArgs e)
		{
			try
			{
				StartStopIndicator();

				ApplicationData.mPhotoHasBeenTaken = false;

				var mulitPhotoCollection = new MultiPhotoCollectionHandler();

				// Outside multi-walk, a photo is removed only when it has an id; the record is
				// then rewritten blank and the view reloaded.
				if (!ApplicationData.IsMultiWalk)
				{
					if (ApplicationData.ImageUID != "")
					{
						RecordHandler.RemovePhoto(ApplicationData.ImageUID, ApplicationData.mPage,
						                          ApplicationData.ApplicationName, GrdPhotoCollection);

						mulitPhotoCollection.AddDataToTable(ApplicationData._ExitSurveyReferenceNumber,
						                                    ApplicationData._ExitSurveyReferenceNumber, "", "");

						GetPhoto();
					}
				}
				else
				{
					if (ApplicationData.GlobalRowIdColumn != "")
					{
						// Multi-walk deletion also needs EntitiesCanDelete for the current page;
						// clearing GlobalRowIdColumn afterwards means later update and notes calls
						// see no selected row.
						if (ApplicationData.EntitiesCanDelete(ApplicationData.mPage))
						{
							RecordHandler.RemoveGlobalRowPhoto(ApplicationData.GlobalRowIdColumn, ApplicationData.mPage, GrdPhotoCollection);
							ApplicationData.GlobalRowIdColumn = "";

							taskGenerateMultiWalkPhotoList?.Dispose();
							GenerateMultiWalkPhotoList();
						}
					}
				}
			}
			catch (Exception ex)
			{
				AuditPage.SendMessage(GetType().Name, ex.Source, ex);
			}
		}
		
		/// <summary>
		/// Records the edit/exit entry first, then restores mPage if it still names this page. A
		/// normal survey navigates back; multi-walk stays on the page, rebuilds the list and leaves
		/// multi-walk mode. Thumbnails are cleared either way so the next appearance starts empty.
		/// </summary>
		async void BtnBack_OnClicked(object sender, EventArgs e)
		{
			try
			{
				StartStopIndicator();

				ReasonForEditExit.AddEditExitToTable(ApplicationData._ExitSurveyReferenceNumber);

				if (ApplicationData.mPage == "MultiPhoto")
				{
					ApplicationData.mPage = _originalPage;
				}

				if (!ApplicationData.IsMultiWalk)
				{
					await NavService.GoBack();
				}
				else
				{
					taskGenerateMultiWalkPhotoList.Dispose();
					GenerateMultiWalkPhotoList();

					ApplicationData.IsMultiWalk = false;
				}

				GrdPhotoCollection.Children.Clear();
			}
			catch (Exception ex)
			{
				AuditPage.SendMessage(GetType().Name, ex.Source, ex);
			}
		}

		/// <summary>
		/// Sets the photo type used in new file names and passed to the handler; callers set it
		/// before the page's buttons are used.
		/// </summary>
		public void GetPhotoType(string currentPhotoType)
		{
			_photoType = currentPhotoType;
		}

		/// <summary>
		/// Replaces the handler with a new one on every call. An ImageUID loads by that id with a
		/// null file number; otherwise mRecordSelected is used with an empty id. Details load only
		/// when ApplicationData.mPhotoType is non-empty, which is a different value from the page's
		/// _photoType.
		/// </summary>
		void GetPhoto()
		{
			TaskBeginIndicator();

			var photoUID = "";
			string fileNo = null;

			if (ApplicationData.ImageUID != "")
			{
				photoUID = ApplicationData.ImageUID;
			}
			else
			{
				fileNo = ApplicationData.mRecordSelected;
			}

			_thisMultiPhotoHandler = new MultiPhotoHandler(MyImage, LblHeader, _photoType, txtNotes, IDLImage, null, BtnSaveNotes, GrdPhotoCollection);
			if (ApplicationData.mPhotoType != "")
			{
				_thisMultiPhotoHandler.LoadDetails(fileNo, photoUID);
			}

			TaskEndIndicator();
		}

		void BusyIndicator()
		{
		   #region Busy indicator

#pragma warning disable CS0618
		   myBusyIndicator.BackgroundColor = Color.FromHex(Preferences.Get("BusyBackColor", string.Empty));
#pragma warning restore CS0618
		   #endregion
		}

		/// <summary>
		/// Posted to the UI thread so it works from any caller; locks back, thumbnails and main
		/// image while busy.
		/// </summary>
		void TaskBeginIndicator()
		{
			MainThread.BeginInvokeOnMainThread(() =>
			                                   {
			                                       myBusyIndicator.IsVisible = true;
			                                       myBusyIndicator.IsBusy = true;

			                                       BtnBack.IsEnabled = false;
			                                       GrdPhotoCollection.IsEnabled = false;
			                                       grdMainImage.IsEnabled = false;
			                                   });
		}

		/// <summary>
		/// Keeps the controls locked, then after a 1000 ms delay hides the overlay and unlocks them
		/// on the UI thread, so the overlay stays up for about a second after each task ends.
		/// </summary>
		void TaskEndIndicator()
		{
			MainThread.BeginInvokeOnMainThread(() =>
			                                   {
			                                       BtnBack.IsEnabled = false;
			                                       GrdPhotoCollection.IsEnabled = false;
			                                       grdMainImage.IsEnabled = false;

			                                       Task.WhenAll(Task.Delay(1000)).ContinueWith(t =>
			                                                                                   {
			                                                                                       MainThread.
				                                                                                       BeginInvokeOnMainThread(() => 
				                                                                                                               {
				                                                                                                                   myBusyIndicator.IsVisible = false;
				                                                                                                                   myBusyIndicator.IsBusy = false;

				                                                                                                                   BtnBack.IsEnabled = true;
				                                                                                                                   GrdPhotoCollection.IsEnabled = true;
				                                                                                                                   grdMainImage.IsEnabled = true;
				                                                                                                               }
				                                                                                                              );
			                                                                                   }
				                                                  );
			                                   }
			                                  );
		}
	}
}
