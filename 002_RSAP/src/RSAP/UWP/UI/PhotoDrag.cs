/*
 * Renders a DragDropImage on UWP as a 150 by 150 bordered grid that holds an image, which starts
 * with a picture loaded from a web address. OnElementChanged builds this native control when none
 * exists yet. The grid's DragOver handler accepts a copy operation so that dropped files reach its
 * Drop handler. That handler loads the first dropped file into the shared image.
 */
using System;
using static System.Console;
using Windows.ApplicationModel.DataTransfer;
using Windows.Storage;
using Windows.UI;
using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;
using Windows.UI.Xaml.Media;
using Windows.UI.Xaml.Media.Imaging;
using Xamarin.Forms.Platform.UWP;
using RSAP.UI.Controls.SubControls;


namespace RSAP.UWP.UI
{
    public class PhotoDrag: ViewRenderer<DragDropImage, Windows.UI.Xaml.Controls.Grid>
    {
        /// <summary>
        /// Created by SetupUi and given a new Source by NewGrid_Drop, so it is null until the
        /// native control has been built.
        /// </summary>
        private Image _newImage;

        protected override void OnElementChanged(ElementChangedEventArgs<DragDropImage> e)
        {
            base.OnElementChanged(e);

            

            try
            {
                // Builds the grid only once; later element changes keep the existing native
                // control.
                if (this.Control == null)
                {
                    SetNativeControl(SetupUi());
                }

            }
            catch
            {

            }
        }


        private Grid SetupUi()
        {
            _newImage = new Image
            {
                CanDrag = true,
                AllowDrop = true,
                Margin = new Windows.UI.Xaml.Thickness(5),
                HorizontalAlignment = HorizontalAlignment.Stretch,
                VerticalAlignment = VerticalAlignment.Stretch,
                Source = new BitmapImage(new Uri("https://www.google.com/images/branding/googlelogo/2x/googlelogo_color_272x92dp.png", UriKind.Absolute))
            };
            _newImage.Drop += Image_OnDrop;

            var newGrid = new Grid()
            {
                BorderThickness = new Thickness(5),
                BorderBrush = new SolidColorBrush(Color.FromArgb(255, 120, 120, 120)),
                Background = new SolidColorBrush(Color.FromArgb(255, 0, 0, 0)),
                AllowDrop = true,
                CanDrag = true,
                Width = 150,
                Height = 150
            };
            // Setting an accepted operation in DragOver is what lets the grid receive Drop at all.
            newGrid.DragOver += NewGrid_DragOver;
            newGrid.Drop += NewGrid_Drop;
            
            newGrid.Children.Add(_newImage);

            return newGrid;
        }

        private async void NewGrid_Drop(object sender, DragEventArgs e)
        {
            if (e.DataView.Contains(StandardDataFormats.StorageItems))
            {
                var items = await e.DataView.GetStorageItemsAsync();


                // Only the first item is used; a folder fails the StorageFile cast below and
                // leaves the image unchanged.
                if (items.Count > 0)
                {
                    var storageFile = items[0] as StorageFile;
                    if (storageFile != null)
                    {
                        var bitmapImage = new BitmapImage();
                        // SetSourceAsync is awaited inside the using block so the stream stays
                        // open until the bitmap has read it.
                        using (var stream = await storageFile.OpenAsync(Windows.Storage.FileAccessMode.Read))
                        {
                            await bitmapImage.SetSourceAsync(stream);
                        }
                        _newImage.Source = bitmapImage;
                    }
                }
            }
        }

        private void NewGrid_DragOver(object sender, global::Windows.UI.Xaml.DragEventArgs e)
        {
            e.AcceptedOperation = global::Windows.ApplicationModel.DataTransfer.DataPackageOperation.Copy;
        }

        private void Image_OnDrop(object sender, DragEventArgs e)
        {
            // Handled is not set, so the routed event still bubbles to the grid, whose handler
            // loads the file.
            WriteLine("Image dropped {0}", e.Data); 
        }
    }
}
