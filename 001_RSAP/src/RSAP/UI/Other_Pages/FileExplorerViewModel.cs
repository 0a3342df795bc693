/*
 * Fills a folder-browser list for binding, one refresh at a time. Setting CurrentDirectory through
 * ChangeDir and then running RefreshDataCommand rebuilds Items. Items always starts with the local
 * storage root and the parent of CurrentDirectory, followed by the current folder's subfolders and
 * then its files. Any failure inside the refresh leaves a single error entry instead. IsBusy
 * brackets the refresh and signals the command's can-execute state.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Windows.Input;
using Microsoft.AppCenter.Crashes;
using PCLStorage;
using Xamarin.Forms;
using Path = System.IO.Path;
using RSAP.Classes;

namespace RSAP.UI.Other_Pages
{
    internal class FileExplorerViewModel : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        private void OnPropertyChanged([CallerMemberName] string propertyName = "")
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }


        #region Items Prep...

        /// <summary>
        /// ItemPath normally holds a folder or file path, but for the error entry it holds the
        /// exception message instead.
        /// </summary>
        public class Item
        {
            public string ImgSource { set; get; }
            public bool IsDir { set; get; }
            public string ItemName { set; get; }
            public string ItemPath { set; get; }
        }

        private string CurrentDirectoryField;
        public string CurrentDirectory
        {
            get
            {
                return CurrentDirectoryField;
            }
            set
            {
                CurrentDirectoryField = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// The directory is assigned before the refresh because RefreshData and GetParentDir both
        /// read CurrentDirectory.
        /// </summary>
        public void ChangeDir(string directoryPath)
        {
            CurrentDirectory = directoryPath;
            RefreshDataCommand.Execute(null);
        }

        #endregion

        /// <summary>
        /// Read-only instance that is cleared and refilled in place, so a bound list follows the
        /// changes through collection notifications.
        /// </summary>
        public ObservableCollection<Item> Items { get; } = new ObservableCollection<Item>();

        #region Command prep...

        public FileExplorerViewModel()
        {
            RefreshDataCommand = new Command(() => RefreshData());
        }

        public ICommand RefreshDataCommand { get; }

        /// <summary>
        /// Items is cleared before the try, so a failure part-way keeps the entries already added
        /// and then appends the error entry. A null CurrentDirectory makes GetParentDir throw,
        /// which is caught here as an error entry.
        /// </summary>
        void RefreshData()
        {
            IsBusy = true;

            Items.Clear();

            try
            {
                // Add the local storage directory.
                var item = new Item { IsDir = true, ImgSource = "Images/Dwelling_Green.png", ItemName = "Local...", ItemPath = FileSystem.Current.LocalStorage.Path };
                Items.Add(item);

                // Add the parent directory.
                var item0 = new Item { IsDir = true, ImgSource = "Images/Dwelling_Green.png", ItemName = "Up...", ItemPath = GetParentDir() };
                Items.Add(item0);

                // Now, add the folders & files of the CurrentDirectory...
                var DirInfo = FileFunctions.GetDirectoryInfo(CurrentDirectory, false);

                foreach (var folderData in DirInfo.FolderInfo)
                {
                    var item2 = new Item { IsDir = true, ImgSource = "Images/Dwelling_Green.png", ItemName = folderData.Name, ItemPath = folderData.Path };
                    Items.Add(item2);
                }

                foreach (var fileData in DirInfo.FileInfo)
                {
                    var item3 = new Item { IsDir = false, ImgSource = "Images/Dwelling_Orange.png", ItemName = fileData.Name, ItemPath = fileData.Path };
                    Items.Add(item3);
                }
            }
            catch (Exception ee)
            {
                // IsDir is false, so the error entry is not treated as a folder to open. The
                // exception is also reported to App Center.
                var item4 = new Item { IsDir = false, ImgSource = "Images/Dwelling_Red.png", ItemName = "Error", ItemPath = ee.Message };
                Items.Add(item4);
                Crashes.TrackError(ee);
            }

            IsBusy = false;
        }

        /// <summary>
        /// Splits CurrentDirectory on the separator and rejoins every part except the last. For
        /// "/data/user/files", the parts "", "data", "user" and "files" give "/data/user". A
        /// trailing separator only drops the empty last part, so "/a/b/" gives "/a/b". A path with
        /// no separator gives "".
        /// </summary>
        private string GetParentDir()
        {
            var DirLast = "";

            var DirectorySeparator = PortablePath.DirectorySeparatorChar;

            var DirectoryList = CurrentDirectory.Split(DirectorySeparator);
            for (int i = 0; i <= DirectoryList.Count() - 2; i++)
            {
                DirLast = DirLast + DirectoryList[i];
                // No separator follows the last part kept, so the parent path has no trailing
                // separator.
                if (i != DirectoryList.Count() - 2)
                    DirLast = DirLast + DirectorySeparator;
            }

            if (DirLast == "" && DirectoryList.Count() > 1)
                DirLast = DirectorySeparator.ToString();

            return DirLast;
        }

        public bool IsBusy
        {
            get
            {
                return busy;
            }
            set
            {
                busy = value;
                OnPropertyChanged();
                //Visualizing the changes for command enable/disable.
                ((Command)RefreshDataCommand).ChangeCanExecute();
            }
        }

        bool busy;

        #endregion
    }
}
