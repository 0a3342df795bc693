/*
 * Lets the user choose up to three floor plan file types and a preference, and writes the choices
 * back into a FloorPlanData record. The constructor fills all three pickers with the same list.
 * SetupScreen must then be called with the record: it binds the view model and enables the pickers
 * only when JobID is zero. IsLoading blocks picker events until SetupScreen finishes; after that,
 * each picker change rebuilds FileTypes from all three pickers.
 */
using RSAP.Classes;
using RSAP.Pickers;
using System;
using System.Collections.Generic;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class FloorPlanPreferences : ContentPage
    {
        FloorPlanData myFloorPlanData = new FloorPlanData();
        PageViewModel MyViewModel = new PageViewModel();
        /// <summary>
        /// Stays true until SetupScreen has bound the data, so picker events raised while the
        /// initial values are applied do not overwrite FileTypes.
        /// </summary>
        private bool IsLoading = true;

        public FloorPlanPreferences()
        {
            InitializeComponent();

            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("FloorPlanPreferences");

            PopulatePickers();
        }

        public void SetupScreen(FloorPlanData value)
        {
            if (String.IsNullOrEmpty(value.FileType1))
                value.FileType1 = "";

            if (String.IsNullOrEmpty(value.FileType2))
                value.FileType2 = "";

            if (String.IsNullOrEmpty(value.FileType3))
                value.FileType3 = "";

            // Later edits go to the record that SetupModel returns.
            myFloorPlanData = MyViewModel.SetupModel(value);
            BindingContext = MyViewModel;
            PkrFileType1.IsEnabled = myFloorPlanData.JobID == 0;
            PkrFileType2.IsEnabled = myFloorPlanData.JobID == 0;
            PkrFileType3.IsEnabled = myFloorPlanData.JobID == 0;

            IsLoading = false;
        }



        void PopulatePickers()
        {
            // Index 0 is a placeholder that Update skips when it builds FileTypes.
            List<string> FileTypes = new List<string>()
            {
                "Please Select...",
                "JPEG",
                "PDF",
                "GIF",
                "WMF",
                "FCW",
                "TIF",
                "DWG",
                "DXF",
                "PNG",
                "PSD",
                "SVG"
            };

            PickerController.SetPickerList(FileTypes, PkrFileType1);
            PickerController.SetPickerList(FileTypes, PkrFileType2);
            PickerController.SetPickerList(FileTypes, PkrFileType3);
        }



        void Handle_ItemTapped(object sender, Xamarin.Forms.ItemTappedEventArgs e)
        {
            var config = (FloorPlanData.FloorPlanPreference)e.Item;
            // Tapping a preference row records its ID as the selected preference.
            myFloorPlanData.SelectedPreferenceID = config.PreferenceID;
        }



        private void PkrFileType1_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateFileTypes();
        }

        private void PkrFileType3_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateFileTypes();
        }

        private void PkrFileType2_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateFileTypes();
        }

        private void UpdateFileTypes()
        {
            if (IsLoading)
                return;

            string newFileTypes = "";
            newFileTypes = Update((string)PkrFileType1.SelectedItem, newFileTypes);
            newFileTypes = Update((string)PkrFileType2.SelectedItem, newFileTypes);
            newFileTypes = Update((string)PkrFileType3.SelectedItem, newFileTypes);

            // Removes the trailing separator. For example, picking JPEG, "Please Select..." and
            // PDF builds "JPEG;PDF;", which becomes "JPEG;PDF". If nothing is picked, the string
            // stays empty.
            if (!String.IsNullOrWhiteSpace(newFileTypes))
                newFileTypes = newFileTypes.Substring(0, newFileTypes.Length - 1);

            myFloorPlanData.FileTypes = newFileTypes;
        }

        private string Update(string value, string currentValue)
        {
            // Appends the value followed by a semicolon, unless the value is blank or is the
            // placeholder.
            if (!String.IsNullOrWhiteSpace(value) && value != "Please Select...")
            {
                currentValue = $"{currentValue}{value};";
            }
            return currentValue;
        }
    }
}
