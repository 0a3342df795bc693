/*
 * Shows pending media as a list, with a title header, a separator and a bottom row of four process
 * buttons, and a busy indicator laid over the whole page. The layout is built in code, and the
 * constructor then replaces its literal texts with translated ones. OnAppearing refreshes
 * conversation images, rebuilds the list and subscribes to the uploader's completion event.
 * OnDisappearing clears the rebuild flag and unsubscribes. A finished upload run refreshes the
 * images and rebuilds the list again. Tapping a non-selectable item opens either its report or its
 * conversation.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using RSAP.UI.Controls;

namespace RSAP.UI.MainMenuPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Uploads : ContentPage
    {
        private Label LblTitle;
        private ListView ItemsListView;
        private Button BtnProcessUploads;
        private Button BtnProcessDownloads;
        private Button BtnProcessSelected;
        private Button BtnProcessAll;
        private BusyIndicator myBusyIndicator;

        public Uploads()
        {
            // This creates every control, so it must run before the texts below are set; otherwise
            // those fields are still null.
            InitializeComponent();

            this.Title = Core.Globalization.GetTranslation("C2118", "Pending Media Actions");

            LblTitle.Text = Core.Globalization.GetTranslation("C2375", "Pending Media");

            BtnProcessUploads.Text = Core.Globalization.GetTranslation("C2119", "Uploads");
            BtnProcessDownloads.Text = Core.Globalization.GetTranslation("C2120", "Downloads");
            BtnProcessSelected.Text = Core.Globalization.GetTranslation("C2121", "Selected");
            BtnProcessAll.Text = Core.Globalization.GetTranslation("C2122", "All");

            myBusyIndicator.IsVisible = false;
            myBusyIndicator.IsRunning = false;
            myBusyIndicator.MessageText = Core.Globalization.GetTranslation("C2473", 
                "Connection Activity Indicator if Loading");
        }

        /// <summary>
        /// The grid has four rows: header (auto), list (star), separator (auto) and a fixed 33-unit
        /// button row. The busy indicator spans all four rows and is added last, so it is drawn
        /// over them.
        /// </summary>
        private void InitializeComponent()
        {
            Title = "Pending Media Actions";
            SetDynamicResource(BackgroundColorProperty, "bodyBackground");

            var layout = new Grid();

            switch (Device.RuntimePlatform)
            {
                case Device.iOS:
                case Device.Android:
                    layout.Margin = new Thickness(0, 10);
                    break;

                case Device.UWP:
                    layout.Margin = new Thickness(10);
                    break;
            }

            layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Star });
            layout.RowDefinitions.Add(new RowDefinition { Height = GridLength.Auto });
            layout.RowDefinitions.Add(new RowDefinition { Height = new GridLength(33) });
            layout.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });

            //header bar
            var headerBox = new BoxView { Margin = new Thickness(0, 5, 0, 0) };
            headerBox.SetDynamicResource(VisualElement.BackgroundColorProperty, "headerBackground");
            Grid.SetRow(headerBox, 0);
            layout.Children.Add(headerBox);

            LblTitle = new Label
            {
                Text = "Pending Media",
                HorizontalOptions = LayoutOptions.CenterAndExpand,
                VerticalOptions = LayoutOptions.CenterAndExpand
            };
            LblTitle.SetDynamicResource(VisualElement.StyleProperty, "defaultLabelStyle");
            LblTitle.SetDynamicResource(Label.FontAttributesProperty, "headerFontStyle");
            LblTitle.SetDynamicResource(Label.TextColorProperty, "headerText");
            Grid.SetRow(LblTitle, 0);
            layout.Children.Add(LblTitle);

            //pending media list
            ItemsListView = new ListView { HasUnevenRows = true };
            ItemsListView.SetDynamicResource(VisualElement.BackgroundColorProperty, "bodyBackground");
            ItemsListView.SetBinding(ItemsView<Cell>.ItemsSourceProperty, "MediaList");
            ItemsListView.ItemTapped += Handle_ItemTapped;
            ItemsListView.ItemTemplate = new DataTemplate(LoadMediaItemTemplate);
            Grid.SetRow(ItemsListView, 1);
            layout.Children.Add(ItemsListView);

            var separator = new BoxView { HeightRequest = 2 };
            separator.SetDynamicResource(VisualElement.BackgroundColorProperty, "bodyLabelText");
            Grid.SetRow(separator, 2);
            layout.Children.Add(separator);

            //processing buttons
            var buttonGrid = new Grid();
            buttonGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Star });
            buttonGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            buttonGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            buttonGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            buttonGrid.ColumnDefinitions.Add(new ColumnDefinition { Width = GridLength.Auto });
            Grid.SetRow(buttonGrid, 3);

            var processLabel = new Label
            {
                Text = "Process - ",
                LineBreakMode = LineBreakMode.TailTruncation,
                Margin = new Thickness(5),
                VerticalOptions = LayoutOptions.End
            };
            processLabel.SetDynamicResource(VisualElement.StyleProperty, "defaultLabelStyle");
            processLabel.SetDynamicResource(Label.TextColorProperty, "bodyLabelText");
            processLabel.SetBinding(View.HorizontalOptionsProperty, "LeftColumnControlAlignment");
            Grid.SetColumn(processLabel, 0);
            buttonGrid.Children.Add(processLabel);

            Button CreateProcessButton(string text, int column, double width, EventHandler clicked)
            {
                var button = new Button
                {
                    Text = text,
                    WidthRequest = width,
                    FontSize = 11,
                    IsEnabled = true
                };
                button.SetDynamicResource(VisualElement.StyleProperty, "defaultButtonStyle");
                button.SetBinding(View.HorizontalOptionsProperty, "LeftColumnControlAlignment");
                button.SetDynamicResource(Button.TextColorProperty, "buttonText");
                button.SetDynamicResource(VisualElement.BackgroundColorProperty, "buttonBackground");
                button.SetDynamicResource(Button.BorderColorProperty, "buttonBorder");
                button.Clicked += clicked;
                Grid.SetColumn(button, column);
                buttonGrid.Children.Add(button);
                return button;
            }

            BtnProcessUploads = CreateProcessButton("Uploads", 1, 80, BtnProcessUploads_Clicked);
            BtnProcessDownloads = CreateProcessButton("Downloads", 2, 85, BtnProcessDownloads_Clicked);
            BtnProcessSelected = CreateProcessButton("Selected", 3, 80, BtnProcessSelected_Clicked);
            BtnProcessAll = CreateProcessButton("All", 4, 80, BtnProcessAll_Clicked);

            layout.Children.Add(buttonGrid);

            myBusyIndicator = new BusyIndicator
            {
                MessageText = "Loading",
                IsVisible = false
            };
            Grid.SetRowSpan(myBusyIndicator, 4);
            layout.Children.Add(myBusyIndicator);

            Content = layout;
        }

        /// <summary>
        /// Images are refreshed before the list is rebuilt, so the rebuilt list sees current data.
        /// </summary>
        protected override void OnAppearing()
        {
            //refresh images form the database every time this page is loaded
            HomeMessages.MessagesModel.GetConversationImagesFrom(true);

            //rebuild the list when navigating to this page
            this.RebuildPendingMediaList();

            // Subscribing here and unsubscribing in OnDisappearing keeps one handler per visible
            // page. The removal works because delegates with the same target and method compare
            // equal.
            MediaUploader.ProcessingCompleted += new MediaUploader.ProcessingCompletedEventHandler
                (UploaderProcessingCompleted);
        }

        protected override void OnDisappearing()
        {
            rebuildPendingMediaList = false;

            //garbage collect
            GC.Collect();

            MediaUploader.ProcessingCompleted -= new MediaUploader.ProcessingCompletedEventHandler
                (UploaderProcessingCompleted);
        }

        private async void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            // A null item returns before the deselection step at the end.
            if (e.Item == null)
                return;

            // Only non-selectable items open a detail page; selectable ones just get deselected.
            if (!((Core.GI.PendingMedia)e.Item).IsSelectable)
            {
                var PendingMedia = (Core.GI.PendingMedia)e.Item;

                var MessageDetail = await Core.Device.Database.GetReportMessageDetailByIdAsync(
                    PendingMedia.MessageId);

                const int MessageDetailCharacters = 50;

                // A message detail of 80 characters keeps its first 50, and one of 30 is kept
                // whole; "..." is appended in both cases.
                string TitleText = MessageDetail.MessageDetails.Length > MessageDetailCharacters
                    ? MessageDetail.MessageDetails.Substring(0, MessageDetailCharacters)
                    : MessageDetail.MessageDetails;

                switch(PendingMedia.UploadType)
                {
                    case MediaUploader.UploadType.Message:
                        TitleText = (Core.Globalization.GetTranslation("C2123", "Message: ")) + 
                            TitleText +"...";
                        break;

                    case MediaUploader.UploadType.Response:
                        TitleText = (Core.Globalization.GetTranslation("C2124", "Response: "))+ TitleText 
                            + "...";
                        break;

                    default:
                        TitleText = (Core.Globalization.GetTranslation("C2125", "Media: "))+ TitleText + "...";
                        break;
                }

                // A report with exactly two messages opens the report detail page; any other count
                // opens the conversation with the loaded messages.
                var Messages = await Core.Device.Database.GetReportConversationMessagesByReportIdAsync(
                    PendingMedia.ReportId);

                //each full report will have 2 messages plus responses and images for those messages
                if (Messages.Count == 2)
                {
                    await Navigation.PushAsync(new ReportDetailPage(PendingMedia.ReportId, 
                        HomeMessages.MessagesModel.ReportView.ReportAccessLevel, TitleText));
                }
                else
                {
                    await Navigation.PushAsync(new MessageConversation(Messages, TitleText));
                }
            }

            //deselect the item after tapped
            ((ListView)sender).SelectedItem = null;
        }

        private void UploaderProcessingCompleted(object sender, EventArgs e)
        {
            // Unlike OnDisappearing, this sets the flag before rebuilding.
            rebuildPendingMediaList = true;
            HomeMessages.MessagesModel.GetConversationImagesFrom();
            this.RebuildPendingMediaList();
        }
    }
}
