/*
 * Builds in code a layout for one defect item: a header row and a two-column detail grid of
 * labelled combo boxes, entries and a temperature field. Text is bound by path to the
 * BindingContext, and styles and colours come from dynamic resources, so they follow resource
 * changes. Clicks and selection changes are wired to handlers.
 */
using System;
using RSAP.UI.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RSAP.UI.RdSapPages.SubControls.Legionella;

namespace RSAP.UI.RdSapPages.SubControls.Legionella
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class LRASubControlRiskDefectsItem : ContentView
	{
		#region Controls

		public Grid MainGrid, GrdItemLine;
		public BoxView HeaderControl;
		public Label LblHeader, LabelType, LabelHotOrCold, LabelTemperature, LabelLocation, LabelIntegral, LabelSeperate,
			LabelDefectRisk, LabelRecommendation, LabelResponsiblePerson, LabelComments, LabelPhoto;
		public Button BtnButton, BtnRemove;
		public ImageButton ImgExpand;
		public StackLayout StkTemperature;
		public Entry EntryDefectLocation, EntryComments;
		public RadComboBoxControl PkrType, PkrHotOrCold, PkrIntegralNon, PkrSeperateNon, PkrDefectRisk, PkrRecommendation,
			PkrResponsiblePerson;

		#endregion

		#region Ctor

		public LRASubControlRiskDefectsItem()
		{
			// Sets Content only at its end, so the view shows nothing until this has run.
			InitializeComponent();
		}

		#endregion

		#region Layout

		/// <summary>
		/// All header views sit in row 0 and overlap. Later additions draw on top, so BtnButton
		/// covers the header label, while ImgExpand and BtnRemove stay above it and can still be
		/// tapped.
		/// </summary>
		private void InitializeComponent()
		{
			MainGrid = new Grid();
			MainGrid.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
			MainGrid.RowDefinitions.Add(new RowDefinition { Height = new GridLength(1, GridUnitType.Star) });

			HeaderControl = new BoxView();
			HeaderControl.SetDynamicResource(VisualElement.BackgroundColorProperty, "buttonBackground");
			MainGrid.Children.Add(HeaderControl);

			LblHeader = new Label
			{
				VerticalOptions = LayoutOptions.Center,
				LineBreakMode = LineBreakMode.TailTruncation,
				Margin = new Thickness(40, 5, 5, 5),
				FontSize = Device.GetNamedSize(NamedSize.Body, typeof(Label))
			};
			LblHeader.SetDynamicResource(VisualElement.StyleProperty, "defaultLeftColumnLabelStyle");
			LblHeader.SetDynamicResource(Label.TextColorProperty, "navTextL1");
			LblHeader.SetBinding(Label.TextProperty, "IssueHeader");
			Grid.SetRow(LblHeader, 0);
			MainGrid.Children.Add(LblHeader);

			BtnButton = new Button
			{
				VerticalOptions = LayoutOptions.Fill,
				BackgroundColor = Color.Transparent
			};
			BtnButton.SetDynamicResource(VisualElement.StyleProperty, "defaultButtonStyle");
			Grid.SetRow(BtnButton, 0);
			BtnButton.Clicked += BtnExpander_OnClicked;
			MainGrid.Children.Add(BtnButton);

			ImgExpand = new ImageButton
			{
				WidthRequest = 30,
				HorizontalOptions = LayoutOptions.Start,
				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(5)
			};
			Grid.SetRow(ImgExpand, 0);
			ImgExpand.Clicked += BtnExpander_OnClicked;
			MainGrid.Children.Add(ImgExpand);

			BtnRemove = new Button
			{
				HorizontalOptions = LayoutOptions.End,
				WidthRequest = 100,
				HeightRequest = 30,
				Text = "Remove",
				Background = new SolidColorBrush(Color.Red),
				TextColor = Color.White,
				VerticalOptions = LayoutOptions.Fill,
				BackgroundColor = Color.Transparent
			};
			BtnRemove.SetDynamicResource(VisualElement.StyleProperty, "defaultButtonStyle");
			Grid.SetRow(BtnRemove, 0);
			BtnRemove.Clicked += BtnRemove_OnClicked;
			MainGrid.Children.Add(BtnRemove);

			GrdItemLine = new Grid { RowSpacing = 0 };
			Grid.SetRow(GrdItemLine, 1);
			GrdItemLine.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			GrdItemLine.ColumnDefinitions.Add(new ColumnDefinition { Width = new GridLength(1, GridUnitType.Star) });
			for (int row = 0; row < 12; row++)
				GrdItemLine.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });

			LabelType = CreateLeftColumnLabel("Type", 0);
			GrdItemLine.Children.Add(LabelType);
			PkrType = CreateComboBox(0);
			PkrType.SelectionChanged += PkrType_OnSelectionChanged;
			GrdItemLine.Children.Add(PkrType);

			LabelHotOrCold = CreateLeftColumnLabel("Hot or Cold", 1);
			GrdItemLine.Children.Add(LabelHotOrCold);
			PkrHotOrCold = CreateComboBox(1);
			PkrHotOrCold.SelectionChanged += PkrHotOrCold_OnSelectionChanged;
			GrdItemLine.Children.Add(PkrHotOrCold);

			LabelTemperature = CreateLeftColumnLabel("Temperature", 2);
			GrdItemLine.Children.Add(LabelTemperature);

			StkTemperature = new StackLayout
			{
				Margin = new Thickness(5, 5, 20, 5),
				Orientation = StackOrientation.Horizontal
			};
			Grid.SetRow(StkTemperature, 2);
			Grid.SetColumn(StkTemperature, 1);
			StkTemperature.SetBinding(View.HorizontalOptionsProperty, "LeftColumnControlAlignment");

			var entryTemperature = new Entry
			{
				HorizontalOptions = LayoutOptions.Fill,
				VerticalTextAlignment = TextAlignment.Start,
				Margin = new Thickness(0)
			};
			entryTemperature.SetDynamicResource(VisualElement.StyleProperty, "defaultEntryStyle");
			entryTemperature.SetBinding(Entry.TextProperty, "Temperature");
			StkTemperature.Children.Add(entryTemperature);

			var labelDegrees = new Label
			{
				Text = "°C",
				HorizontalOptions = LayoutOptions.End,
				VerticalOptions = LayoutOptions.Center,
				Margin = new Thickness(0)
			};
			labelDegrees.SetDynamicResource(VisualElement.StyleProperty, "defaultLeftColumnLabelStyle");
			labelDegrees.SetBinding(Label.HorizontalTextAlignmentProperty, "LeftColumnTextAllign");
			labelDegrees.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");
			StkTemperature.Children.Add(labelDegrees);
			GrdItemLine.Children.Add(StkTemperature);

			LabelLocation = CreateLeftColumnLabel("Location", 3);
			GrdItemLine.Children.Add(LabelLocation);
			EntryDefectLocation = CreateEntry("Location", 3);
			GrdItemLine.Children.Add(EntryDefectLocation);

			LabelIntegral = CreateLeftColumnLabel("Integral non-return", 4);
			GrdItemLine.Children.Add(LabelIntegral);
			PkrIntegralNon = CreateComboBox(4);
			PkrIntegralNon.SelectionChanged += PkrIntegralNon_SelectionChanged;
			GrdItemLine.Children.Add(PkrIntegralNon);

			LabelSeperate = CreateLeftColumnLabel("Seprate non-return", 5);
			GrdItemLine.Children.Add(LabelSeperate);
			PkrSeperateNon = CreateComboBox(5);
			PkrSeperateNon.SelectionChanged += PkrSeperateNon_SelectionChanged;
			GrdItemLine.Children.Add(PkrSeperateNon);

			LabelDefectRisk = CreateLeftColumnLabel("Defect Risk", 6);
			GrdItemLine.Children.Add(LabelDefectRisk);
			PkrDefectRisk = CreateComboBox(6);
			PkrDefectRisk.SelectionChanged += PkrDefectRisk_OnSelectionChanged;
			GrdItemLine.Children.Add(PkrDefectRisk);

			LabelRecommendation = CreateLeftColumnLabel("Recommendation", 7);
			GrdItemLine.Children.Add(LabelRecommendation);
			PkrRecommendation = CreateComboBox(7);
			PkrRecommendation.SelectionChanged += PkrRecommendation_OnSelectionChanged;
			GrdItemLine.Children.Add(PkrRecommendation);

			LabelResponsiblePerson = CreateLeftColumnLabel("Responsible Person", 8);
			GrdItemLine.Children.Add(LabelResponsiblePerson);
			PkrResponsiblePerson = CreateComboBox(8);
			PkrResponsiblePerson.SelectionChanged += PkrResponsiblePerson_OnSelectionChanged;
			GrdItemLine.Children.Add(PkrResponsiblePerson);

			LabelComments = CreateLeftColumnLabel("Comments", 9);
			GrdItemLine.Children.Add(LabelComments);
			EntryComments = CreateEntry("Comments", 9);
			GrdItemLine.Children.Add(EntryComments);

			LabelPhoto = new Label
			{
				Text = "Photo",
				LineBreakMode = LineBreakMode.WordWrap,
				Margin = new Thickness(5, 5, 20, 5),
				VerticalOptions = LayoutOptions.Center
			};
			LabelPhoto.SetDynamicResource(VisualElement.StyleProperty, "defaultLeftColumnLabelStyle");
			LabelPhoto.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");
			Grid.SetColumn(LabelPhoto, 0);
			Grid.SetRow(LabelPhoto, 10);
			GrdItemLine.Children.Add(LabelPhoto);

			MainGrid.Children.Add(GrdItemLine);

			Content = MainGrid;
		}

		/// <summary>
		/// Puts the label in column 0. Its alignment is bound to LeftColumnControlAlignment and
		/// LeftColumnTextAllign on the BindingContext.
		/// </summary>
		private static Label CreateLeftColumnLabel(string text, int row)
		{
			var label = new Label
			{
				Text = text,
				Margin = new Thickness(5, 5, 20, 5),
				VerticalOptions = LayoutOptions.Center
			};
			label.SetDynamicResource(VisualElement.StyleProperty, "defaultLeftColumnLabelStyle");
			Grid.SetColumn(label, 0);
			Grid.SetRow(label, row);
			label.SetBinding(View.HorizontalOptionsProperty, "LeftColumnControlAlignment");
			label.SetBinding(Label.HorizontalTextAlignmentProperty, "LeftColumnTextAllign");
			label.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");
			return label;
		}

		/// <summary>
		/// Puts the combo box in column 1; no items or bindings are set here.
		/// </summary>
		private static RadComboBoxControl CreateComboBox(int row)
		{
			var comboBox = new RadComboBoxControl { Margin = new Thickness(5) };
			comboBox.SetDynamicResource(VisualElement.StyleProperty, "defaultRadComboBoxControlStyle");
			Grid.SetRow(comboBox, row);
			Grid.SetColumn(comboBox, 1);
			return comboBox;
		}

		/// <summary>
		/// Binds Text to bindingPath, so CreateEntry("Comments", 9) edits the context's Comments
		/// value in row 9.
		/// </summary>
		private static Entry CreateEntry(string bindingPath, int row)
		{
			var entry = new Entry { Margin = new Thickness(5) };
			entry.SetDynamicResource(VisualElement.StyleProperty, "defaultEntryStyle");
			Grid.SetRow(entry, row);
			Grid.SetColumn(entry, 1);
			entry.SetBinding(Entry.TextProperty, bindingPath);
			return entry;
		}

		#endregion
	}
}
