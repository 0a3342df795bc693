/*
 * A Xamarin.Forms row view for editing one storey's area, height, perimeter and party wall. The
 * storey constructor passes the storey through a page view model, keeps what it returns and binds
 * the row to that view model. The parameterless constructor only builds the view and logs an
 * analytics event. When the area entry loses focus, subscribers are told, and the copy and paste
 * buttons hand the storey to SurveyFunctions.
 */
using System;
using Microsoft.AppCenter.Analytics;
using RSAP.MyEnums;
using static RSAP.MyEnums.SurveyEnums;
using RSAP.RdSAP;
using static RSAP.RdSAP.Extension_Class;
using RSAP.UI.Controls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdSubDimensionsRow : ContentView
    {
        /// <summary>
        /// Stays null when the parameterless constructor is used, and the copy and paste handlers
        /// still pass it on.
        /// </summary>
        public Storey_Details Storey { get; set; }

        public Entry AreaEntry => TxtArea;
        public Entry HeightEntry => TxtHeight;
        public Entry PerimeterEntry => TxtPerimeter;
        public Entry PartyWallEntry => TxtPartyWall;

        /// <summary>
        /// Raised with the area entry as sender each time it loses focus.
        /// </summary>
        public event EventHandler<FocusEventArgs> AreaUpdated;

        Classes.PageViewModel MyViewModel = new Classes.PageViewModel();

        public RdSubDimensionsRow()
        {
            InitializeComponent();
            Analytics.TrackEvent("RdSubDimensionsRow");
        }

        public RdSubDimensionsRow(Storey_Details storey, PropertyType propertyType)
        {
            InitializeComponent();
            Storey = MyViewModel.SetupModel(storey);
            BindingContext = MyViewModel;
            //Disable Party wall for Detached,
            TxtPartyWall.IsEnabled = propertyType != PropertyType.Detached;
            // Runs after SetupModel, so the zero is written to the passed storey, not before the
            // view model sees it.
            if (propertyType == PropertyType.Detached)
                //..and remove it;
                storey.PartyWall = 0;

            TxtArea.Unfocused += TxtArea_Unfocused;
        }

        private void TxtArea_Unfocused(object sender, FocusEventArgs e)
        {
            AreaUpdated?.Invoke(sender, e);
        }

        private void BtnCopy_Clicked(object sender, EventArgs e)
        {
            SurveyFunctions.CopyDims(Storey); 
        }

        private void BtnPaste_Clicked(object sender, EventArgs e)
        {
            SurveyFunctions.PasteDims(Storey);
            //Need to reset values by unfocus and refocus. Set to required values so they update bindings.
            AreaEntry.Focus();
            // Moving focus from area to height makes the area entry lose focus, which also raises
            // AreaUpdated.
            HeightEntry.Focus();
        }
    }
}
