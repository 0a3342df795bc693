/*
 * A Xamarin.Forms page shows roof room details for one building extension and runs roof validation
 * through the dwelling menu. The constructor records a ".ctor" action while it sets up, so
 * validation is skipped until setup finishes. ValidateScreen then refreshes the menu and shows
 * this extension's roof room results in ValidationReport.
 */
using Microsoft.AppCenter.Analytics;
using System;
using System.Runtime.CompilerServices;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RSAP.Classes;
using static RSAP.MyEnums.ValidationEnums;
using RSAP.RdSAP;
using RSAP.UI.Controls;
using RSAP.UI.MenuControls;
namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdRoofRoomDetails : ContentPage
    {
        Extension_Class CurrentExtension;
        DwellingMenu CurrentDwellingMenu;
        private readonly PageViewModel MyViewModel = new PageViewModel();
        readonly ActionHistory Actions = new ActionHistory();
        bool Visible = true;

        public RdRoofRoomDetails(Extension_Class myExt, DwellingMenu myDwellingMenu)
        {
            InitializeComponent();
            Analytics.TrackEvent("RdRoofRoomDetails");
            Actions.AddAction(".ctor");
            // CurrentExtension is whatever SetupModel returns, not necessarily myExt itself.
            CurrentExtension = MyViewModel.SetupModel(myExt);
            CurrentDwellingMenu = myDwellingMenu;
            // A blank identifier becomes "Main Building", which then names the label, the title
            // and the validation key.
            if (string.IsNullOrWhiteSpace(CurrentExtension.Identifier)) CurrentExtension.Identifier = "Main Building";
            LblExtension.Text = CurrentExtension.Identifier + " Roof Room Details";
            Title = CurrentExtension.Identifier;
            BindingContext = MyViewModel;
            Actions.RemoveAction(".ctor");
            ValidateScreen();
        }

        protected override void OnDisappearing() { base.OnDisappearing(); Visible = false; }
        protected override void OnAppearing() { base.OnAppearing(); Visible = true; }
        public void ValidateScreen(object sender = null, EventArgs e = null)
        {
            // Visible follows OnAppearing and OnDisappearing, so calls made while the page is
            // hidden do nothing.
            if (!Visible) return;
            // Any pending action, such as ".ctor" during construction, stops validation.
            if (Actions.ActionsList.Count > 0) return;
            if (CurrentDwellingMenu?.ValidationController == null) return;
            // The whole roof section is validated, but only this extension's roof room detail
            // results are shown.
            CurrentDwellingMenu?.ValidationController.ValidateSection(ValidationParents.Roof);
            CurrentDwellingMenu?.UpdateUI();
            Title = CurrentExtension.Identifier;
            CurrentDwellingMenu?.ValidationController.ShowValidation(ValidationParents.RoofRoomDetail, CurrentExtension.Identifier, ValidationReport, this);
        }
    }
}
