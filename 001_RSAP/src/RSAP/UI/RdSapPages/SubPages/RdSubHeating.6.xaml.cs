/*
 * Sets up a Xamarin.Forms heating page that hides the navigation bar and binds to ViewModel, and
 * builds a list-row template for heater entries in code. Each row is a ViewCell with a bold brand
 * label above a four-column grid of smaller detail labels, all made by one shared label helper.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RdSubHeating : ContentPage
	{
		public RdSubHeating ()
		{
			InitializeComponent ();

			NavigationPage.SetHasNavigationBar(this, false);

			#region Binding
			this.BindingContext = ViewModel;
			#endregion
		}

		#region ToolbarItems
		ToolbarItem TbShareItem;
		#endregion

		#region Templates
		static DataTemplate CreateHeaterItemTemplate()
		{
			// The factory runs once for each created cell, so every row gets its own labels and
			// grid, whose bindings resolve against that row's item.
			return new DataTemplate(() =>
			{
				var brandLabel = new Label
				{
					LineBreakMode = LineBreakMode.TailTruncation,
					FontAttributes = FontAttributes.Bold,
					Margin = new Thickness(5),
					VerticalOptions = LayoutOptions.Start
				};
				brandLabel.SetDynamicResource(VisualElement.StyleProperty, "defaultLeftColumnLabelStyle");
				brandLabel.SetBinding(Label.TextProperty, "BrandName");
				// Setting the colour after the style makes this local value win over any colour
				// the style sets, and as dynamic resources both follow runtime resource changes.
				brandLabel.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");

				var detailsGrid = new Grid();
				// Four star columns share the width equally, so a 400-unit row gives each detail
				// 100 units, and tail truncation cuts off longer text.
				detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
				detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
				detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
				detailsGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
				detailsGrid.Children.Add(CreateColumnLabel("Index_Number", 0));
				detailsGrid.Children.Add(CreateColumnLabel("ManuName", 1));
				detailsGrid.Children.Add(CreateColumnLabel("ModelName", 2));
				detailsGrid.Children.Add(CreateColumnLabel("Number_Of_Heaters", 3));

				var itemLayout = new StackLayout();
				itemLayout.Children.Add(brandLabel);
				itemLayout.Children.Add(detailsGrid);

				return new ViewCell { View = itemLayout };
			});
		}

		static Label CreateColumnLabel(string bindingPath, int column)
		{
			var label = new Label
			{
				LineBreakMode = LineBreakMode.TailTruncation,
				Margin = new Thickness(5),
				VerticalOptions = LayoutOptions.Start,
				FontSize = 11
			};
			label.SetDynamicResource(VisualElement.StyleProperty, "defaultLeftColumnLabelStyle");
			// Only the column is set, so each label stays in the grid's default row 0.
			Grid.SetColumn(label, column);
			label.SetBinding(Label.TextProperty, bindingPath);
			label.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");
			return label;
		}
		#endregion
	}
}
