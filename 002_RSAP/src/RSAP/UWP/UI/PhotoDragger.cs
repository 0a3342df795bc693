/*
 * Shows a tabbed board of survey photos inside a Xamarin.Forms UWP page and lets the user replace
 * each photo by dropping a file onto it. When an ImagesDragDrop page is attached, the renderer
 * keeps that page and its survey and builds a native page with three tabs: mandatory,
 * mandatory-if-selected and optional. Each tab holds a three-column grid of tiles, and each tile
 * loads its stored jpg from the app's local folder. A file dropped on a tile is read, passed with
 * a Picture record to the page's ImageDropped, and then displayed. The shared _location cursor is
 * reset before each tab's tiles are built, because CreateImage advances it.
 */
using System;
using System.Threading.Tasks;
using System.Linq;

using Windows.Storage;
using RSAP.UWP.UI;
using RSAP.Classes;
using RSAP.RdSAP;
using RSAP.UI.Controls;
using Microsoft.Toolkit.Uwp.Helpers;
using Microsoft.UI.Xaml.Controls;
using Windows.ApplicationModel.DataTransfer;
using Windows.Foundation;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Page = Windows.UI.Xaml.Controls.Page;
using StorageFile = Windows.Storage.StorageFile;
namespace RSAP.UWP.UI
{
	public class PhotoDragger : Xamarin.Forms.Platform.UWP.PageRenderer
	{
		private Page _page;
		private ImagesDragDrop _imageDragDrop;
		private Survey_Class _currentSurvey;
		/// <summary>
		/// Cursor for the next tile: Item1 is the column and Item2 is the row. It is reset to (-1,
		/// 0) so that the first AddRow call yields (0, 0).
		/// </summary>
		private (int, int) _location;

		private OSAController OSAController;
		/// <summary>
		/// Returns early when the element is removed. The survey and controller are refreshed for
		/// every new element, but the native UI is built only on the first attach, when OldElement
		/// is null. Build errors go only to debug output.
		/// </summary>
		protected override void OnElementChanged(Xamarin.Forms.Platform.UWP.ElementChangedEventArgs<Xamarin.Forms.Page> e)
		{
			base.OnElementChanged(e);
			if (e.NewElement == null) return;
			// The renderer expects an ImagesDragDrop page; any other page type makes this cast
			// throw.
			_imageDragDrop = (ImagesDragDrop)e.NewElement;
			_currentSurvey = _imageDragDrop.CurrentSurvey;
			OSAController = new OSAController(_currentSurvey);
			if (e.OldElement != null || Element == null) return;
			try
			{
				_page = new Page();
				SetupUi();
				Children.Add(_page);
			}
			catch (Exception ex)
			{
				System.Diagnostics.Debug.WriteLine(ex);
			}
		}

		/// <summary>
		/// Gives the whole final size to the native page so that it fills the renderer.
		/// </summary>
		protected override Size ArrangeOverride(Size finalSize)
		{
			_page.Arrange(new Rect(0, 0, finalSize.Width, finalSize.Height));
			return finalSize;
		}

		/// <summary>
		/// The outer grid has a star row that holds the tab view, which spans both columns. Its
		/// auto bottom row holds Close in column 0 and OSA in column 1.
		/// </summary>
		private void SetupUi()
		{
			Grid windowsControl = new Grid { HorizontalAlignment = HorizontalAlignment.Stretch, VerticalAlignment = VerticalAlignment.Stretch, Padding = new Thickness(2) };
			windowsControl.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
			windowsControl.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			windowsControl.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			windowsControl.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			Button closeButton = new Button { Content = "Close", Margin = new Thickness(2), HorizontalAlignment = HorizontalAlignment.Stretch };
			Button osaButton = new Button { Content = "OSA 15", Margin = new Thickness(2), HorizontalAlignment = HorizontalAlignment.Stretch };

			osaButton.Click += OsaButton_ClickAsync;
			closeButton.Click += CloseMe;
			windowsControl.Children.Add(closeButton);
			windowsControl.Children.Add(osaButton);

			Grid.SetRow(closeButton, 1);
			Grid.SetRow(osaButton, 1);
			Grid.SetColumn(osaButton, 1);

			TabView tabView = new TabView() { VerticalAlignment = VerticalAlignment.Stretch };
			windowsControl.Children.Add(tabView);
			Grid.SetColumnSpan(tabView, 2);
			
			TabViewItem mandatoryTab = new TabViewItem{
				Header = "Mandatory"
			};
			tabView.TabItems?.Add(mandatoryTab);

			Grid mandatoryGrid = CreateTabGrid();

			// The cursor must be reset for every tab, or the tiles would continue from the
			// previous tab's last cell.
			_location.Item1 = -1;
			_location.Item2 = 0;
			// The survey GUID names the folder that holds this survey's photos and is also stored
			// in each Image's Tag.
			var guid = _currentSurvey.Info.GUID;
			// Key is the title shown under the tile. Value is the image type, which becomes the
			// file name and the tile's Tag.
			foreach (var photo in SurveyPhotoCollections.Instance.GetMandatoryPhotos(_currentSurvey))
			{
				mandatoryGrid.Children.Add(CreateImage(guid, photo.Key, photo.Value));				
			}
			
			var mandatoryGridScroll = new ScrollViewer {Content = mandatoryGrid};
			mandatoryTab.Content = mandatoryGridScroll;

			
			
			TabViewItem mandatoryIfTab = new TabViewItem{
				Header = "Mandatory if Selected"
			};
			tabView.TabItems?.Add(mandatoryIfTab);

			Grid mandatoryIfGrid = CreateTabGrid();
			_location.Item1 = -1;
			_location.Item2 = 0;

			foreach (var photo in SurveyPhotoCollections.Instance.GetSelectedMandatoryPhotos(_currentSurvey))
			{
				mandatoryIfGrid.Children.Add(CreateImage(guid, photo.Key, photo.Value));
			}
			
			var mandatoryIfGridScroll = new ScrollViewer {Content = mandatoryIfGrid};
			mandatoryIfTab.Content = mandatoryIfGridScroll;
			
			
			
			
			
			
			
			TabViewItem optionalTab = new TabViewItem{
				Header = "Optional"
			};
			tabView.TabItems?.Add(optionalTab);
			Grid optionalGrid = CreateTabGrid();
			_location.Item1 = -1;
			_location.Item2 = 0;

			foreach (var photo in SurveyPhotoCollections.Instance.GetOptionalPhotos(_currentSurvey))
			{
				optionalGrid.Children.Add(CreateImage(guid, photo.Key, photo.Value));
			}
			var optionalGridScroll = new ScrollViewer {Content = optionalGrid};
			optionalTab.Content = optionalGridScroll;
			
			
			
			
			_page.Content = windowsControl;
		}
		
		/// <summary>
		/// This is an async void event handler; it awaits the OSA directory check for the RdSAP21
		/// format.
		/// </summary>
		private async void OsaButton_ClickAsync(object sender, RoutedEventArgs e)
		{
			await OSAController.CheckDirectory(ReportFormat.RdSAP21);
		}

		/// <summary>
		/// Asks the Forms page to close first and then disposes this renderer.
		/// </summary>
		private void CloseMe(object sender, RoutedEventArgs e)
		{
			_imageDragDrop.CloseMe();
			Dispose();
		}

		/// <summary>
		/// Fills the cells row by row, wrapping after column 2. Starting from (-1, 0), successive
		/// calls give (0,0), (1,0), (2,0), then (0,1), so the fourth tile starts row 1.
		/// </summary>
		private void AddRow()
		{
			_location.Item1++;
			if (_location.Item1 <= 2) return;
			_location.Item1 = 0;
			_location.Item2++;
		}

		/// <summary>
		/// Three equal star columns and seven auto rows give 21 distinct cells per tab.
		/// </summary>
		private Grid CreateTabGrid()
		{
			Grid mandatoryGrid = new Grid
			{
				Padding = new Thickness(2), HorizontalAlignment = HorizontalAlignment.Stretch,
				VerticalAlignment = VerticalAlignment.Stretch
			};
			mandatoryGrid.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});
			mandatoryGrid.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});
			mandatoryGrid.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});
			mandatoryGrid.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});
			mandatoryGrid.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});
			mandatoryGrid.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});
			mandatoryGrid.RowDefinitions.Add(new RowDefinition {Height = GridLength.Auto});
			mandatoryGrid.ColumnDefinitions.Add(new ColumnDefinition
			{
				Width = new GridLength(1, GridUnitType.Star)
			});
			mandatoryGrid.ColumnDefinitions.Add(new ColumnDefinition
			{
				Width = new GridLength(1, GridUnitType.Star)
			});
			mandatoryGrid.ColumnDefinitions.Add(new ColumnDefinition
			{
				Width = new GridLength(1, GridUnitType.Star)
			});
			return mandatoryGrid;
		}
		
		/// <summary>
		/// Each tile is a grid with the image in its star row and the title bar in its auto row.
		/// NewGrid_Drop reads the image as Children[0], so the image must be added before the
		/// title. The tile's Tag carries the image type; the image's Tag carries the survey GUID.
		/// </summary>
		private Grid CreateImage(string guid, string name, string tag)
		{
			
			AddRow();
			Image image = new Image() { CanDrag = true, AllowDrop = true, Margin = new Thickness(2), HorizontalAlignment = HorizontalAlignment.Stretch, VerticalAlignment = VerticalAlignment.Stretch, Height = 180, Tag = guid};
			image.Drop += Image_OnDrop;
			Grid grid = new Grid()
			{
				BorderThickness = new Thickness(5),
				BorderBrush = new SolidColorBrush(Color.FromArgb(255, 120, 120, 120)),
				Background = new SolidColorBrush(Color.FromArgb(255, 254, 254, 254)),
				AllowDrop = true,
				CanDrag = true,
				Padding = new Thickness(2),
				Margin = new Thickness(2),
				HorizontalAlignment = HorizontalAlignment.Stretch,
				VerticalAlignment = VerticalAlignment.Stretch,
				Tag = tag,
			};
			grid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });
			grid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			grid.DragOver += NewGrid_DragOver;
			grid.Drop += NewGrid_Drop;

			grid.DropCompleted += NewGrid_DropCompleted;

			
			var titleGrid = new Border
			{
				BorderThickness = new Thickness(5),
				BorderBrush = new SolidColorBrush(Color.FromArgb(255, 120, 120, 120)),
				Background = new SolidColorBrush(Color.FromArgb(255, 120, 120, 120)),
				Margin = new Thickness(2),
				Child = new TextBlock {
					Text = name, Foreground = new SolidColorBrush(Colors.White), Margin = new Thickness(2),
					HorizontalAlignment = HorizontalAlignment.Left
				}
			};
			Grid.SetRow(titleGrid, 1);
			
			
			// This call is not awaited, so the tile is returned at once and the picture appears
			// when loading finishes. If the file is missing, GetFileAsync throws into the
			// discarded Task and the tile stays blank.
			SetImage(image, guid, tag);
			grid.Children.Add(image);
			grid.Children.Add(titleGrid);
			Grid.SetRow(grid, _location.Item2);
			Grid.SetColumn(grid, _location.Item1);

			return grid;
		}

		private async Task SetImage(Image image, string guid, string tag)
		{
			image.Source = await GetSource(tag, guid);
		}

		/// <summary>
		/// Builds the path LocalData/&lt;UserID&gt;/Surveys/&lt;guid&gt;/&lt;imageType&gt;.jpg
		/// relative to the app's local folder. For example, type "Front" resolves to that survey
		/// folder plus "Front.jpg".
		/// </summary>
		private async Task<BitmapImage> GetSource(string imageType, string guid)
		{
			char dSep = PCLStorage.PortablePath.DirectorySeparatorChar;
 			string dir = $"LocalData{dSep}{LocalData.Instance.LocalUserDetails.UserID}{dSep}Surveys{dSep}{guid}";
			var file = $@"{dir}\{imageType}.jpg";
 
			var bitmapImage = new BitmapImage();
			
			var sampleFile = await ApplicationData.Current.LocalFolder.GetFileAsync(file);
			// The stream can be disposed as soon as SetSourceAsync completes, because the bitmap
			// has already taken the data.
			using (var stream = await sampleFile.OpenAsync(FileAccessMode.Read))
			{
				await bitmapImage.SetSourceAsync(stream);
			}
			return bitmapImage;
		}

		private void NewGrid_DropCompleted(UIElement sender, DropCompletedEventArgs args)
		{
		}

		/// <summary>
		/// Only storage-item drops are handled, and only the first item is used. Items that are not
		/// files, such as folders, fail the StorageFile cast and are ignored.
		/// </summary>
		private async void NewGrid_Drop(object sender, DragEventArgs e)
		{
			if(e.DataView.Contains(StandardDataFormats.StorageItems))
			{
				var items = await e.DataView.GetStorageItemsAsync();
				if (items.Count > 0)
				{
					var grid = (Grid) sender;
					var image = (Image)grid.Children[0];
					var newFile = items[0] as StorageFile;
					if (newFile == null) return;
					
					BitmapImage bitmapImage = new BitmapImage();
					
					using (var stream = await newFile.OpenAsync(FileAccessMode.Read))
					{
						await bitmapImage.SetSourceAsync(stream);
					}
					
					// The file is read twice: once decoded for display and once as raw bytes for
					// the page.
					var bytes = await StorageFileHelper.ReadBytesAsync(newFile);

					// The tile's Tag holds the image type, and the image's Tag holds the survey
					// GUID, which is passed on as imageName.
					var imageType = (string)grid.Tag;
					var imageName = (string)image.Tag;
					var picture = new Picture
					{
						ImageName = newFile.Name,
						DateTaken = newFile.DateCreated.ToString(),
						ImageType = imageType
					};
					
					
					// The page is told about the new photo before the tile shows it.
					_imageDragDrop.ImageDropped(bytes, newFile.Path, imageName, picture, imageType);
					image.Source = bitmapImage;
					
					
				}
			}
		}

		/// <summary>
		/// Accepts drops as Copy so the source file stays in place, and hides the default caption
		/// and glyph.
		/// </summary>
		private void NewGrid_DragOver(object sender, DragEventArgs e)
		{
			e.AcceptedOperation = DataPackageOperation.Copy;
			e.DragUIOverride.IsCaptionVisible = false;
			e.DragUIOverride.IsGlyphVisible = false;
		}

		/// <summary>
		/// Only logs the drop. The handler does not mark the event handled, so it bubbles to the
		/// tile grid, whose NewGrid_Drop does the real work.
		/// </summary>
		private void Image_OnDrop(object sender, DragEventArgs e)
		{
			Console.WriteLine("Image dropped {0}", e.Data);
		}
	}
}
