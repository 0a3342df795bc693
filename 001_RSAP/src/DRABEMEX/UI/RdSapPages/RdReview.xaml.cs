using RSAP.UI.Controls;
using System;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages
{
    /// <summary>
    /// Page Type:  RD sap Tabbed Page
    /// Page Filename:  RdReview.xaml.cs
    /// Purpose:    Code Behind file for screen where user can Review all recommendations and define them. 
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdReview : TabbedPage
    {
        #region Constructors
        /// <summary>
        /// Initialise an instance of the 'RdReview' class.
        /// </summary>
        public RdReview()
        {
            try
            {
                InitializeComponent();

                ViewModel.Title = "Recommendations";
                ViewModel.TabHeader = "Recommendations";
                ViewModel.PreBuildEnabled = true;
                ViewModel.CompleteButtonEnabled = true;

                RdBasePage<RdReviewModel>.OfflineMessage(Navigation);

                Page shp = new RdShpPage();
                shp.Parent = this;

                Page sap = new RdSapPage();
                sap.Parent = this;

                ViewModels.BindingContext = this.BindingContext;
            }
            catch (Exception exc)
            {
                exc.LogException("RdReview constructor");
            }
        }
        #endregion

        #region Templates

        /// <summary>
        /// Template for a single recommendation in the list: its description, cost saving and SAP saving,
        /// with Details and Remove entries in its context menu.
        /// </summary>
        private DataTemplate RecommendationItemTemplate => new DataTemplate(CreateRecommendationCell);

        /// <summary>
        /// Builds the cell that displays a single recommendation.
        /// </summary>
        /// <returns>ViewCell</returns>
        private ViewCell CreateRecommendationCell()
        {
            var mnuMore = new MenuItem { Text = "Details" };
            mnuMore.SetBinding(MenuItem.CommandParameterProperty, ".");
            mnuMore.Clicked += MnuMore_OnClicked;

            var mnuDelete = new MenuItem { Text = "Remove", IsDestructive = true };
            mnuDelete.SetBinding(MenuItem.CommandParameterProperty, ".");
            mnuDelete.Clicked += MnuDelete_OnClicked;

            var cell = new ViewCell();
            cell.ContextActions.Add(mnuMore);
            cell.ContextActions.Add(mnuDelete);

            var boxBackground = new BoxView { BackgroundColor = Color.Transparent };

            var details = new StackLayout
            {
                VerticalOptions = LayoutOptions.FillAndExpand,
                HorizontalOptions = LayoutOptions.FillAndExpand
            };
            details.Children.Add(CreateRecommendationLabel("Desc", true));
            details.Children.Add(CreateRecommendationLabel("Recommendation.CostSaving", false));
            details.Children.Add(CreateRecommendationLabel("Recommendation.SapSaving", false));

            var grid = new Grid();
            grid.Children.Add(boxBackground);
            grid.Children.Add(details);

            cell.View = grid;
            return cell;
        }

        /// <summary>
        /// Builds a label bound to the given path of the recommendation.
        /// </summary>
        /// <param name="path">Binding path</param>
        /// <param name="isHeading">True for the bold, larger description label</param>
        /// <returns>Label</returns>
        private static Label CreateRecommendationLabel(string path, bool isHeading)
        {
            var label = new Label();
            label.SetDynamicResource(VisualElement.StyleProperty, "defaultLabelStyle");
            label.SetBinding(Label.TextProperty, path);
            label.LineBreakMode = LineBreakMode.TailTruncation;

            if (isHeading)
            {
                label.FontAttributes = FontAttributes.Bold;
                label.FontSize = 16;
            }

            label.Margin = new Thickness(5, 1);
            label.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");
            label.VerticalOptions = LayoutOptions.Start;
            label.HorizontalOptions = LayoutOptions.FillAndExpand;

            return label;
        }

        #endregion

        #region Instance Events

        /// <summary>
        /// Method is called when the Details entry of a recommendation's context menu is invoked.
        /// The selected recommendation is then displayed in a popup.
        /// </summary>
        /// <param name="sender">MenuItem</param>
        /// <param name="e">EventArgs</param>
        private void MnuMore_OnClicked(object sender, EventArgs e)
        {
            try
            {
                MenuItem item = (MenuItem)sender;
                RdReviewRecommendations recommendation = (RdReviewRecommendations)item.CommandParameter;

                DisplayRdRecommendationOnPopUp(recommendation);
            }
            catch (Exception exc)
            {
                exc.LogException("RdReview:MnuMore_OnClicked(object, EventArgs)");
            }
        }

        private async void MnuDelete_OnClicked(object sender, EventArgs e)
        {
            try
            {
                MenuItem item = (MenuItem)sender;
                RdReviewRecommendations recommendation = (RdReviewRecommendations)item.CommandParameter;

                var vr = await Application.Current.MainPage.DisplayAlert(
                        CommonLanguage.Value("Alerts-ConfirmDelete"),
                        CommonLanguage.Value("Alerts-DoYouWantToRemove"),
                        CommonLanguage.Value("Alerts-NoButton"),
                        CommonLanguage.Value("Alerts-YesButton"));

                if (!vr)
                {
                    await ViewModel.DeleteSpecRecommendation(recommendation);
                    await ViewModel.GetListings(false);
                }
            }
            catch (Exception exc)
            {
                await exc.LogExceptionAsync("RdReview:MnuDelete_OnClicked(object, EventArgs)");
            }
        }

        #endregion
    }
}
