/*
 * Shows a browsable listing of the app's local storage and lets the user import a picked file into
 * it. The page binds to a single view model whose ChangeDir call reloads the listing. Selecting a
 * folder row moves into that folder, and selecting a file row shows its path. A picked file is
 * saved into an "Imported" folder, and the listing then switches to that folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using PCLStorage;
using static PCLStorage.FileSystem;
using Microsoft.AppCenter.Analytics;
using Xamarin.Essentials;
using RSAP.Classes;

namespace RSAP.UI.Other_Pages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FileExplorer : ContentPage
    {
        /// <summary>
        /// Shared by every handler below, so each ChangeDir call replaces what the bound list
        /// shows.
        /// </summary>
        private FileExplorerViewModel myViewModel = new FileExplorerViewModel();
        public FileExplorer()
        {
            InitializeComponent();
            Analytics.TrackEvent("FileExplorer");
            // The listing starts at the root of the app's local storage.
            myViewModel.ChangeDir(PCLStorage.FileSystem.Current.LocalStorage.Path);
            BindingContext = myViewModel;
            
        }

        void Handle_ItemTapped(object sender, ItemTappedEventArgs e)
        {
            var myList = (ListView)sender;
            // Clearing the selection lets the same row be tapped again; it also fires ItemSelected
            // with null, which that handler ignores.
            myList.SelectedItem = null;
        }

        async void Handle_ItemSelected(object sender, SelectedItemChangedEventArgs e)
        {
            // A null selection comes from the handlers clearing it, not from the user.
            if (e.SelectedItem == null)
                return;

            FileExplorerViewModel.Item myItem = (FileExplorerViewModel.Item)e.SelectedItem;

            if (myItem.IsDir)
                myViewModel.ChangeDir(myItem.ItemPath);
            else
                await DisplayAlert("Selected", myItem.ItemPath, "OK");

            ((ListView)sender).SelectedItem = null; //de-select the row
        }
        async void btnPick_Clicked(object sender, EventArgs e)
        {
            var result = await FilePickerService.PickAsync();
            if (result != null)
            {
                var stream = await result.OpenReadAsync();
                var memoryStream = new MemoryStream();
                // The whole picked file is held in memory before it is saved.
                stream.CopyTo(memoryStream);
                var myBynary = memoryStream.ToArray();
                // An empty file is not saved, and the view stays where it is.
                if (stream.Length > 0)
                {
                    FileFunctions.SaveFile("Imported", result.FileName, myBynary);
                    var delimiter = PCLStorage.PortablePath.DirectorySeparatorChar;
                    // For example, a storage root of R gives the path R, then the separator, then
                    // "Imported".
                    myViewModel.ChangeDir( PCLStorage.FileSystem.Current.LocalStorage.Path + $"{delimiter}Imported");
                }
            }
        }
    }
}
