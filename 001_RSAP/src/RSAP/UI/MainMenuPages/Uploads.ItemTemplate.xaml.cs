/*
 * Builds, in code rather than XAML, the row template for the uploads list. Each row is a ViewCell
 * with a selection highlight drawn behind a stack of three text rows and a separator. The rows are
 * bound to the item's RDSAPID, SurveyRef, Name, Type, CaptureDate and Notes. IsSelected and
 * NotesVisible control which parts show. CreateBodyLabel gives every label the same themed style.
 */
using System;
using RSAP;
using Acr.UserDialogs;
using SkiaSharp;
using Xamarin.Essentials;
using RSAP.Services;
using RSAP.UI.Controls;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Syncfusion.SfPdfViewer.XForms;
using Microsoft.AppCenter;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Color = System.Drawing.Color;

namespace RSAP.UI.MainMenuPages {
	public partial class Uploads : ContentPage {
		/// <summary>
		/// The template stores a factory rather than a view, so each cell it creates gets its own
		/// fresh set of views, bound to that row's item.
		/// </summary>
		public static readonly DataTemplate UploadItemTemplate = new DataTemplate(CreateUploadItemCell);

		private static ViewCell CreateUploadItemCell() {
			var selectedMarker = new BoxView();
			selectedMarker.SetDynamicResource(VisualElement.BackgroundColorProperty, "navBackgroundL3Selected");
			selectedMarker.SetBinding(VisualElement.IsVisibleProperty, "IsSelected");

			var idLabel = CreateBodyLabel("RDSAPID");
			idLabel.FontAttributes = FontAttributes.Bold;
			idLabel.VerticalOptions = LayoutOptions.End;

			var surveyRefLabel = CreateBodyLabel("SurveyRef");
			Grid.SetColumn(surveyRefLabel, 1);
			surveyRefLabel.VerticalOptions = LayoutOptions.End;
			surveyRefLabel.Margin = new Thickness(0);
			surveyRefLabel.FontSize = 13d;

			// The Auto column takes only the width the ID needs, and the survey reference fills
			// the rest.
			var headerGrid = new Grid {
				HeightRequest = 25d,
				Margin = new Thickness(5d, 0d),
				ColumnDefinitions = {
					new ColumnDefinition { Width = GridLength.Auto },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
				}
			};
			headerGrid.Children.Add(idLabel);
			headerGrid.Children.Add(surveyRefLabel);

			var nameLabel = CreateBodyLabel("Name");
			Grid.SetColumn(nameLabel, 0);
			nameLabel.VerticalOptions = LayoutOptions.Center;
			nameLabel.FontSize = 10d;

			var typeLabel = CreateBodyLabel("Type");
			Grid.SetColumn(typeLabel, 1);
			typeLabel.VerticalOptions = LayoutOptions.Center;
			typeLabel.FontSize = 10d;

			var captureDateLabel = CreateBodyLabel("CaptureDate");
			Grid.SetColumn(captureDateLabel, 2);
			captureDateLabel.VerticalOptions = LayoutOptions.Center;
			captureDateLabel.FontSize = 10d;

			// Three star columns split the row width into equal thirds.
			var detailGrid = new Grid {
				HeightRequest = 25d,
				Margin = new Thickness(5d, 0d),
				ColumnDefinitions = {
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) },
					new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) }
				}
			};
			detailGrid.Children.Add(nameLabel);
			detailGrid.Children.Add(typeLabel);
			detailGrid.Children.Add(captureDateLabel);

			var notesLabel = CreateBodyLabel("Notes");
			notesLabel.FontAttributes = FontAttributes.Italic;
			notesLabel.Margin = new Thickness(0d, 0d, 0d, 5d);
			notesLabel.VerticalOptions = LayoutOptions.Start;
			notesLabel.FontSize = 10d;
			// When NotesVisible is false, the notes row is hidden and takes no space.
			notesLabel.SetBinding(VisualElement.IsVisibleProperty, "NotesVisible");

			var separator = new BoxView { HeightRequest = 1d };
			separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "bodyLabelText");

			var content = new StackLayout { Spacing = 0d };
			content.Children.Add(headerGrid);
			content.Children.Add(detailGrid);
			content.Children.Add(notesLabel);
			content.Children.Add(separator);

			// The root grid defines no rows or columns, so both children share one cell. The
			// marker is added first, so it draws behind the content.
			var root = new Grid();
			root.Children.Add(selectedMarker);
			root.Children.Add(content);

			return new ViewCell { View = root };
		}

		private static Label CreateBodyLabel(string textPath) {
			var label = new Label { LineBreakMode = LineBreakMode.TailTruncation };
			// Dynamic resources follow theme changes at runtime. The text colour is set on the
			// label itself, so it wins over any colour the style sets.
			label.SetDynamicResource(VisualElement.StyleProperty, "defaultLabelStyle");
			label.SetBinding(Label.TextProperty, textPath);
			label.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");
			return label;
		}
	}
}
