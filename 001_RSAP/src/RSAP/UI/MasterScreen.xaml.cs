/*
 * Runs the main screen: a flyout whose menu lists the general pages and one expandable menu per
 * open survey, and whose detail area hosts every page the user opens. The single instance is built
 * lazily, restores the surveys left open in the stored session, and routes every menu tap through
 * ChangePage, which swaps the navigation stack for one new page behind a loading page. The survey
 * shown last is kept in myCurrentSurvey, and the toolbar action sheet acts on it to save it
 * locally or online, copy it, close it, share it, process media or log out. Online saves finish in
 * service completion events, which unsubscribe themselves and continue on the main thread.
 */
using System;
using System.Linq;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Windows.Input;
using Acr.UserDialogs;
using Microsoft.AppCenter.Analytics;
using Microsoft.AppCenter.Crashes;
using Rg.Plugins.Popup.Services;
using RSAP.Classes;
using RSAP.MyEnums;
using RSAP.RdSAP;
using RSAP.Services;
using RSAP.UI.Controls;
using RSAP.UI.MainMenuPages;
using RSAP.UI.MenuControls;
using RSAP.UI.RdSapPages;
using RSAP.UI.RdSapPages.Legionella;
using RSAP.UI.RdSapPages.SubPages;
using RSAP.UI.RdSapPages.SubPages.Shared;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.Xaml;
using MenuItem = RSAP.UI.Controls.MenuItem;


namespace RSAP.UI {
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class MasterScreen : FlyoutPage {
        /// <summary>
        /// Backing field for Instance; ResetMaster sets it back to null so the next access builds a
        /// fresh screen.
        /// </summary>
        private static MasterScreen _instance;
        /// <summary>
        /// Survey whose page is shown, or null while a general page is shown; SetSelection, the
        /// action sheet and the save, copy and close actions all read it.
        /// </summary>
        private Survey_Class myCurrentSurvey;
        /// <summary>
        /// Copy built by CopySurvey, held until the type-selection popup closes and
        /// NewSurveyPopupClosingAfterCopy opens it.
        /// </summary>
        private Survey_Class CopiedSurvey;
        /// <summary>
        /// Survey sent by SaveOnline, kept so its completion acts on that survey even if another
        /// one is shown by then.
        /// </summary>
        private Survey_Class mySavingSurvey;
        /// <summary>
        /// Stored session whose OpenSurveys list is kept in step with the dwelling menus: each open
        /// adds to both and each close removes from both.
        /// </summary>
        private SessionData myActiveSession;
        /// <summary>
        /// Detail navigation, rooted at the news screen until ChangePage replaces its root.
        /// </summary>
        private UiNavigation myNav = new UiNavigation(new NewsScreen());
        /// <summary>
        /// One shared loading page, used both by ChangePage as a placeholder root and by SaveOnline
        /// as a pushed busy page.
        /// </summary>
        private LoadingPage myLoadingPage = new LoadingPage();


        /// <summary>
        /// Lazily creates the screen on first access; the private constructor makes this the only
        /// way to get one.
        /// </summary>
        public static MasterScreen Instance =>
            _instance ?? (_instance = new MasterScreen());

        /// <summary>
        /// The order matters: InitializeComponent creates NaviBar before it is touched, and
        /// RestoreSession reads myActiveSession, so it must come after that assignment.
        /// </summary>
        private MasterScreen() {
            InitializeComponent();
            Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(On<iOS>(), true);
            Analytics.TrackEvent("MasterScreen");
            // Empties the survey menus so that only the ones rebuilt by RestoreSession are listed.
            NaviBar.DwellingNav.Children.Clear();
            NaviBar.GeneralMenu.ButtonClicked += GeneralMenuItemClick;

            // Shows the navigation holding the news screen before any menu item is chosen.
            Detail = myNav;


            // Must be set before AddMenuToNavigationBar, which copies this command into the
            // toolbar item.
            NavigationCommand = new Command(NavigationCommandToInfo);
            AddMenuToNavigationBar();
            // myCurrentSurvey is still null here, so the news item is marked in the general menu.
            SetSelection(MenuItem.ActionType.GenNews);

            // The restored surveys come from the stored user details, so the menus survive a
            // restart of the screen.
            myActiveSession = LocalData.Instance.LocalUserDetails.ActiveSession;
            RestoreSession();
        }


        /// <summary>
        /// Falls back to a new, unstored page only if the field is null.
        /// </summary>
        public LoadingPage GetLoadingPage() => myLoadingPage ?? new LoadingPage();
        /// <summary>
        /// Falls back to a new, unstored navigation only if the field is null.
        /// </summary>
        public UiNavigation GetNavigation() => myNav ?? new UiNavigation(new NewsScreen());

        /// <summary>
        /// Drops the single instance; the next Instance access runs the constructor again and
        /// restores the stored session.
        /// </summary>
        public static void ResetMaster() {
            _instance = null;
        }

        /// <summary>
        /// Finds the survey menu whose CurrentDwelling equals the survey and returns null when none
        /// does; every menu child is cast to DwellingMenu, so a child of another type throws.
        /// </summary>
        public DwellingMenu GetDwellingMenu(Survey_Class mySurvey) {
            DwellingMenu result = null;
            var odwell = NaviBar.DwellingNav.Children.Cast<DwellingMenu>()
                .Where(b => b.CurrentDwelling.Equals(mySurvey)).ToArray().FirstOrDefault();
            if (odwell != null)
                result = odwell;
            return result;
        }

        public Survey_Class GetCurrentSurvey() => myCurrentSurvey;

        /// <summary>
        /// Adds the survey to the session and the flyout, queued on the main thread so callers off
        /// the UI thread can use it; unlike OpenCreatedSurvey it neither selects nor navigates to
        /// the survey.
        /// </summary>
        public void OpenSurvey(Survey_Class mySurvey) {
            Device.BeginInvokeOnMainThread(() => {
                    myActiveSession.OpenSurveys.Add(mySurvey);
                    var newDwellingMenu = new DwellingMenu(mySurvey);
                    newDwellingMenu.ButtonClicked         += DwellingMenuItemClicked;
                    newDwellingMenu.SurveyValidated       += UpdateStatus;

                    NaviBar.DwellingNav.Children.Add(newDwellingMenu);

                    // Android and iOS get a short toast of 2.5 seconds; any other platform gets a
                    // modal alert instead.
                    switch (Device.RuntimePlatform) {
                        case Device.Android:
                        case Device.iOS:

                            UserDialogs.Instance.Toast("Survey opened", TimeSpan.FromSeconds(2.5));
                            break;
                        default:
                            DisplayAlert("Survey opened.", "", "Ok");
                            break;
                    }
                }
            );
        }

        /// <summary>
        /// Rebuilds one menu per survey already stored in the session; it does not add to
        /// OpenSurveys, since those entries are already in it.
        /// </summary>
        private void RestoreSession() {
            var openSurveys = myActiveSession.OpenSurveys;
            foreach (var dwell in openSurveys) {
                var newDwellingMenu = new DwellingMenu(dwell);
                newDwellingMenu.ButtonClicked   += DwellingMenuItemClicked;
                newDwellingMenu.SurveyValidated += UpdateStatus;
                NaviBar.DwellingNav.Children.Add(newDwellingMenu);
            }
        }

        /// <summary>
        /// Handles taps in the general menu: the header item does nothing, and "new" checks the
        /// create permission and shows the type popup, whose closing event does the rest.
        /// </summary>
        private async void GeneralMenuItemClick(MenuItem source) {
            switch (source.MyActionType) {
                case MenuItem.ActionType.TopGeneral:
                    return;
                case MenuItem.ActionType.GenNew:
                    if (!PermissionCheck.EvaluatePermission(PermissionCheck.Action.Create, this)) return;
                    var surveySelection = new NewSurveySelection(SurveyObjectEnums.SurveyChoiceType.UserPermissionBased);
                    surveySelection.Disappearing += NewSurveyPopupClosing;
                    await PopupNavigation.Instance.PushAsync(surveySelection, false);
                    return;
                default:
                    // Cleared before ChangePage so that SetSelection marks the item in the general
                    // menu, not in a survey menu.
                    myCurrentSurvey = null;
                    await ChangePage(source.MyActionType);
                    break;
            }
        }

        /// <summary>
        /// Runs when the new-survey popup disappears; a selection of -1 ends here without building
        /// a survey, otherwise a survey of the chosen type is built and opened.
        /// </summary>
        private void NewSurveyPopupClosing(object sender, EventArgs e) {
            if ((sender as NewSurveySelection).GetSelectedSurvey == -1) return;
            var mySurvey = SurveyFunctions.SurveyConstructor((sender as NewSurveySelection).GetSelectedSurvey);
            OpenCreatedSurvey(mySurvey);
        }

        /// <summary>
        /// Runs when the popup shown after a copy disappears: the copy takes the chosen type, and
        /// the type it had before is passed to ProcessCopyCompatibility so it can adjust the copied
        /// data.
        /// </summary>
        private void NewSurveyPopupClosingAfterCopy(object sender, EventArgs e) {
            if (CopiedSurvey == null) return;
            if ((sender as NewSurveySelection).GetSelectedSurvey == -1) return;
            var oldType = (SurveyObjectEnums.SurveyType) CopiedSurvey.Info.SurveyType;
            CopiedSurvey.Info.SurveyType = (sender as NewSurveySelection).GetSelectedSurvey;
            SurveyFunctions.ProcessCopyCompatibility(CopiedSurvey, oldType);
            OpenCreatedSurvey(CopiedSurvey);
        }

        /// <summary>
        /// Registers a newly built or copied survey in the session and the flyout, closes the
        /// popup, then goes to its first page; when online that navigation waits for the first
        /// upload to finish.
        /// </summary>
        private async void OpenCreatedSurvey(Survey_Class mySurvey) {
            myActiveSession.OpenSurveys.Add(mySurvey);
            // Pops the top popup from the popup stack without animation.
            await PopupNavigation.Instance.PopAsync(false);

            var newDwellingMenu = new DwellingMenu(mySurvey);
            newDwellingMenu.ButtonClicked         += DwellingMenuItemClicked;
            newDwellingMenu.SurveyValidated += UpdateStatus;
            NaviBar.DwellingNav.Children.Add(newDwellingMenu);

            if (SharedFunctions.IsOnline()) {
                // Stored here because SurveyUploaded2 works on myCurrentSurvey, not on the survey
                // passed in.
                myCurrentSurvey = mySurvey;
                // Subscribed before the upload starts so the completion is not missed; the handler
                // unsubscribes itself, so each upload is handled once.
                MelnemexService.Instance.ServiceClient.Upload_SurveyCompleted += SurveyUploaded2;
                MelnemexService.Instance.ServiceClient
                    .Upload_SurveyAsync(mySurvey, MelnemexService.Instance.ServiceSecurity);
                return;
            }

            // Offline start pages: RCVSR opens the RCR header, LRA the LRA header and every other
            // type the property details page.
            switch ((SurveyObjectEnums.SurveyType) mySurvey.Info.SurveyType) {
                case SurveyObjectEnums.SurveyType.RCVSR:
                    DwellingMenuItemClicked(
                        new MenuItem() {MyActionType = MenuItem.ActionType.RCRHeader},
                        mySurvey);
                    break;
                case SurveyObjectEnums.SurveyType.LRA:
                    DwellingMenuItemClicked(
                        new MenuItem() {MyActionType = MenuItem.ActionType.LRAHeader},
                        mySurvey);
                    break;
                default:
                    DwellingMenuItemClicked(
                        new MenuItem() {MyActionType = MenuItem.ActionType.RsapPropertyDetails},
                        mySurvey);
                    break;
            }
        }


        /// <summary>
        ///     When a new survey has been saved this is used to auto navigate to the correct page
        /// </summary>
        private void SurveyUploaded2(object sender, Upload_SurveyCompletedEventArgs e) {
            MelnemexService.Instance.ServiceClient.Upload_SurveyCompleted -= SurveyUploaded2;
            Device.BeginInvokeOnMainThread(() => { ProcessSurveyUploaded2(e); });
        }

        /// <summary>
        /// After the first online save of a new survey: keeps the service's id, uploads notes,
        /// marks the checklist, re-keys device images and opens the survey's first page.
        /// </summary>
        private void ProcessSurveyUploaded2(Upload_SurveyCompletedEventArgs e) {
            if (e == null || e.Error != null) {
                DisplayAlert("Saving survey online", e.Error.Message, "OK");
            }
            else {
                // The id changes only when the service returns a positive value; for example
                // NewSurvey 1234 sets RdSapID to 1234, while 0 or no result keeps the current id.
                if (e.Result != null && e.Result.NewSurvey > 0) myCurrentSurvey.General.RdSapID = e.Result.NewSurvey;
                try {
                    MelnemexService.Instance.ServiceClient.Upload_Survey_NotesCompleted -= GetNotesCompleted;
                    MelnemexService.Instance.ServiceClient.Upload_Survey_NotesCompleted += GetNotesCompleted;
                    // Notes are read by the id just set, so this must follow the id update.
                    MelnemexService.Instance.ServiceClient.Upload_Survey_NotesAsync(myCurrentSurvey,
                        Globals.GetNotes(myCurrentSurvey.General.RdSapID), MelnemexService.Instance.ServiceSecurity);

                    if (e.Result != null)
                        if (!string.IsNullOrWhiteSpace(e.Result.ErrorMessage))
                            DisplayAlert("Saving Survey Online", e.Result.ErrorMessage, "OK");

                    #region newsurvey

                    // Marked with false, the flag SaveLocally passes as true, so this records the
                    // online save.
                    LocalData.Instance.LocalUserDetails.ActiveSession.UpdateCheckList(myCurrentSurvey,
                        false);

                    // Device images kept under the survey GUID are linked to the service id; a
                    // blank GUID skips this.
                    if (!string.IsNullOrWhiteSpace(myCurrentSurvey.Info.GUID))
                        LocalData.Instance.UpdateDeviceImages(myCurrentSurvey.Info.GUID,
                            myCurrentSurvey.General.RdSapID);

                    // Online start pages differ from the offline ones: LRA opens LRAMain, EPC, EPR
                    // and RAR open property details, and any other type throws, which the empty
                    // catch below absorbs, leaving the screen where it is.
                    switch ((SurveyObjectEnums.SurveyType) myCurrentSurvey.Info.SurveyType) {
                        case SurveyObjectEnums.SurveyType.EPC:
                            DwellingMenuItemClicked(
                                new MenuItem() {MyActionType = MenuItem.ActionType.RsapPropertyDetails},
                                myCurrentSurvey);
                            break;
                        case SurveyObjectEnums.SurveyType.EPR:
                            DwellingMenuItemClicked(
                                new MenuItem() {MyActionType = MenuItem.ActionType.RsapPropertyDetails},
                                myCurrentSurvey);
                            break;
                        case SurveyObjectEnums.SurveyType.LRA:
                            DwellingMenuItemClicked(
                                new MenuItem() {MyActionType = MenuItem.ActionType.LRAMain},
                                myCurrentSurvey);
                            break;
                        case SurveyObjectEnums.SurveyType.RAR:
                            DwellingMenuItemClicked(
                                new MenuItem() {MyActionType = MenuItem.ActionType.RsapPropertyDetails},
                                myCurrentSurvey);
                            break;
                        case SurveyObjectEnums.SurveyType.RCVSR:
                            DwellingMenuItemClicked(
                                new MenuItem() {MyActionType = MenuItem.ActionType.RCRHeader},
                                myCurrentSurvey);
                            break;
                        default:
                            throw new ArgumentOutOfRangeException();
                    }

                    #endregion
                }
                catch (Exception) {
                }
            }
        }

        /// <summary>
        /// Handles taps in a survey menu; the four header items only group entries and do nothing.
        /// </summary>
        private async void DwellingMenuItemClicked(MenuItem source, Survey_Class currentSurvey) {
            switch (source.MyActionType) {
                case MenuItem.ActionType.TopDwelling:
                case MenuItem.ActionType.TopOccupancy:
                case MenuItem.ActionType.TopRCR:
                case MenuItem.ActionType.TopLRA:
                    return;
                default:
                    // Set before ChangePage because SetSelection inside it uses this field to find
                    // the survey menu to mark.
                    myCurrentSurvey = currentSurvey;
                    await ChangePage(source.MyActionType, currentSurvey);
                    break;
            }
        }

        /// <summary>
        /// Called when a survey menu raises SurveyValidated; the flyout status is refreshed on the
        /// main thread.
        /// </summary>
        public void UpdateStatus(Survey_Class currentSurvey) {
            Device.BeginInvokeOnMainThread(() => {
                NaviBar.UpdateStatus(currentSurvey);
            });
        }

        /// <summary>
        ///     Used to set the selection attribute of the menu items from outside source
        /// </summary>
        public void SetSelection(MenuItem.ActionType myAction) {
            // Clears every mark in both menus first so that only one item stays marked.
            var dwellingMenus = NaviBar.DwellingNav.Children;
            foreach (DwellingMenu myMenu in dwellingMenus) myMenu.SelectNone();
            NaviBar.GeneralMenu.SelectNone();
            if (myCurrentSurvey == null) {
                NaviBar.GeneralMenu.SetSelection(myAction);
                return;
            }

            // With a current survey, the item is marked in that survey's own menu instead of the
            // general one.
            var myDwelling = GetDwellingMenu(myCurrentSurvey);
            myDwelling.SetSelection(myAction);
        }

        /// <summary>
        /// Maps a menu action to a new page instance; survey pages receive the survey, general
        /// pages ignore it, and TopDwelling and RsapAddenda yield a blank Page.
        /// </summary>
        private Page GetPage(MenuItem.ActionType myActionType, Survey_Class currentSurvey = null) {
            var returnedPage = new Page();
            switch (myActionType) {
                case MenuItem.ActionType.TopDwelling:
                    break;
                case MenuItem.ActionType.TopRdSapSurvey:
                    returnedPage = new Dashboard(currentSurvey);
                    break;
                case MenuItem.ActionType.RsapPropertyDetails:
                    returnedPage = new RdPropertyDetails(currentSurvey);
                    break;
                case MenuItem.ActionType.RsapAgeDimensions:
                    returnedPage = new RdAgeDimensions(currentSurvey);
                    break;
                case MenuItem.ActionType.RsapFloor:
                    returnedPage = new RdFloor(currentSurvey);
                    break;
                case MenuItem.ActionType.RsapWalls:
                    returnedPage = new RdWall(currentSurvey);
                    break;
                case MenuItem.ActionType.RsapRoof:
                    returnedPage = new RdRoof(currentSurvey);
                    break;
                case MenuItem.ActionType.RsapDoor:
                    returnedPage = new RdDoor(currentSurvey);
                    break;
                case MenuItem.ActionType.RsapRenewable:
                    returnedPage = new RdRenewable(currentSurvey);
                    break;
                case MenuItem.ActionType.RsapHeating:
                    returnedPage = new RdHeating(currentSurvey);
                    break;
                case MenuItem.ActionType.RsapWater:
                    returnedPage = new RdWater(currentSurvey);
                    break;
                case MenuItem.ActionType.RsapAddenda:
                    break;
                case MenuItem.ActionType.RsapNotes:
                    returnedPage = new RdNotes(currentSurvey);
                    break;
                case MenuItem.ActionType.PhotoCollection:
                    returnedPage = new PhotoCollection(currentSurvey);
                    break;
                case MenuItem.ActionType.RsapFloorPlans:
                    // Floor plans need a service id, so an id of 0 shows a notice and opens the
                    // dashboard instead.
                    if (currentSurvey.General.RdSapID == 0) {
                        DisplayAlert("Please Save Online First",
                            "An RdSAP reference is required before entering the the floor plan section", "OK");
                        returnedPage = new Dashboard(currentSurvey);
                    }
                    else {
                        returnedPage = new RdFloorPlans(currentSurvey);
                    }

                    break;
                case MenuItem.ActionType.RdSapReview:
                    returnedPage = new RdReview(currentSurvey);
                    break;
                case MenuItem.ActionType.GenNews:
                    returnedPage = new NewsScreen();
                    break;
                case MenuItem.ActionType.GenList:
                    returnedPage = new SurveysList();
                    break;
                case MenuItem.ActionType.GenSettings:
                    returnedPage = new SettingsScreen();
                    break;
                case MenuItem.ActionType.GenImport:
                    returnedPage = new ImportSurvey();
                    break;
                case MenuItem.ActionType.GenAbout:
                    returnedPage = new RSAP.UI.MainMenuPages.About();
                    break;
                case MenuItem.ActionType.RsapSpecial:
                    returnedPage = new AppendixQueue(currentSurvey);
                    break;
                case MenuItem.ActionType.PlanupFloorPlans:
                    returnedPage = new RdPlanUpFloorPlans(currentSurvey);
                    break;
                case MenuItem.ActionType.RCRMain:
                    returnedPage = new RCRMain (currentSurvey);
                    break;
                case MenuItem.ActionType.RCRHeader:
                    returnedPage = new RCRMainReportHeaderDetails(currentSurvey);
                    break;
                case MenuItem.ActionType.RCRReview:
                    returnedPage = new RdSapPages.RCRReview(currentSurvey);
                    break;
                // RAR surveys reuse the same review page as RdSAP surveys.
                case MenuItem.ActionType.RARReview:
                    returnedPage = new RdReview(currentSurvey);
                    break;
                case MenuItem.ActionType.RsapSupportingDocuments:
                    returnedPage = new SupportingDocuments(currentSurvey);
                    break;
                case MenuItem.ActionType.LRAHeader:
                    returnedPage = new LRAHeader(currentSurvey);
                    break;
                case MenuItem.ActionType.LRAMain:
                    returnedPage = new LRAMain(currentSurvey);
                    break;
                case MenuItem.ActionType.LRAStoredColdWater:
                    returnedPage = new LRAColdWaterCistern(currentSurvey);
                    break;
                case MenuItem.ActionType.LRAStoredHotWater:
                    returnedPage = new LRAStoredHotWater(currentSurvey);
                    break;
                case MenuItem.ActionType.LRAOutletTemps:
                    returnedPage = new LRAOutletTemps(currentSurvey);
                    break;
                case MenuItem.ActionType.LRAShowers:
                    returnedPage = new LRAShowers(currentSurvey);
                    break;
                case MenuItem.ActionType.LRAOtherSystems:
                    returnedPage = new LRAOtherSystems(currentSurvey);
                    break;
                case MenuItem.ActionType.LRAAdviceAndSignatures:
                    returnedPage = new LRAAdviceandSignatures(currentSurvey);
                    break;
                case MenuItem.ActionType.LRAReview:
                    returnedPage = new RdSapPages.LRAReview(currentSurvey);
                    break;
                default:
                    // An action with no page here throws; ChangePage catches it and reports the
                    // error.
                    throw new ArgumentOutOfRangeException();
            }

            return returnedPage;
        }

        /// <summary>
        /// Pushes the new page onto the stack, then removes the loading page beneath it, leaving
        /// the new page as the only page.
        /// </summary>
        private async Task PopPage(Page myPage) {
            await myNav.Navigation.PushAsync(myPage, LocalData.Instance.CurrentLocalUser.HasAnimations);
            try {
                 if (myNav.Navigation.NavigationStack.Contains(myLoadingPage)) myNav.Navigation.RemovePage(myLoadingPage);
            }
            catch (Exception) {
            }

            // Ends the busy state that ChangePage started.
            NaviBar.ShowBusy(false);
        }

        /// <summary>
        /// Replaces the whole stack with one new page. Example: [News, Settings] gets the loading
        /// page as root [Loading, News, Settings], pops to it [Loading], pushes [Loading, RdWall],
        /// then PopPage removes the loading page, leaving [RdWall].
        /// </summary>
        private async Task ChangePage(MenuItem.ActionType myActionType, Survey_Class currentSurvey = null) {
            // Captured before the stack changes so the catch can put the old root back.
            var currentRoot = myNav.Navigation.NavigationStack[0];
            try {
                SetSelection(myActionType);
                MenuClose();
                NaviBar.ShowBusy(true);
                myLoadingPage.SetMessage("Loading...");
                // Inserting below the current root makes the loading page the new root, so
                // PopToRootAsync below lands on it rather than on the old page.
                if (!myNav.Navigation.NavigationStack.Contains(myLoadingPage)) myNav.Navigation.InsertPageBefore(myLoadingPage,currentRoot);
                await myNav.PopToRootAsync(LocalData.Instance.CurrentLocalUser.HasAnimations);
                var newPage = GetPage(myActionType, currentSurvey);
                await PopPage(newPage);
                // General pages have no survey, so the flyout status is reset.
                if (currentSurvey == null)
                    Device.BeginInvokeOnMainThread(() => { NaviBar.SetStatus(); });
            }
            catch (Exception ex) {
                // Shows the message and stack trace on the main thread, since the failure may
                // arise after an await.
                Device.BeginInvokeOnMainThread(() => {
                    DisplayAlert("Error Loading Page", ex.Message + Environment.NewLine + ex.StackTrace,
                        "Ok");
                });
                // If the old root was popped away, it is placed back below the loading page so
                // popping to root returns to it.
                if (!myNav.Navigation.NavigationStack.Contains(currentRoot)) myNav.Navigation.InsertPageBefore(currentRoot, myLoadingPage);
                await myNav.PopToRootAsync(LocalData.Instance.CurrentLocalUser.HasAnimations);
                NaviBar.ShowBusy(false);

                // Reports the handled exception to App Center.
                Crashes.TrackError(ex);
            }
        }

        /// <summary>
        /// Refreshes the toolbar menu and hides the flyout: always on phones, but on tablets only
        /// in portrait, where Width is less than Height, so it stays open in landscape.
        /// </summary>
        private void MenuClose() {
            AddMenuToNavigationBar();
            switch (Device.RuntimePlatform) {
                case Device.iOS:
                case Device.Android:
                    if (Device.Idiom == TargetIdiom.Tablet) {
                        if (Width < Height) IsPresented = false;
                    }
                    else {
                        IsPresented = false;
                    }

                    break;
            }
        }

        private void AddMenuToNavigationBar() {
            // Cleared first so that repeated calls leave just one menu button.
            ToolbarItems.Clear();
            ToolbarItems.Add(new ToolbarItem
                {IconImageSource = "ContextMenu.png", Text = "Menu", Command = NavigationCommand});
        }

        /// <summary>
        /// Get-only, so it can only be set in the constructor.
        /// </summary>
        private ICommand NavigationCommand { get; }

        /// <summary>
        /// Builds the toolbar action sheet from the current state and runs the chosen action.
        /// Example: offline, with a current survey and two open surveys, it offers Save Locally,
        /// Copy Survey, Close Survey, Close All and Log Out.
        /// </summary>
        private async void NavigationCommandToInfo() {
            var menuTitle = "No Survey Selected";
            var buttonList = new List<string>();

            // The sheet title is the survey's first customer reference; online, type 0 also gets
            // Survey Notes.
            if (myCurrentSurvey != null) {
                menuTitle = myCurrentSurvey.General.CustomerReference1;
                if (!SharedFunctions.IsOnline())
                    buttonList.AddRange(new List<string> {"Save Locally", "Copy Survey", "Close Survey"});
                else if (myCurrentSurvey.Info.SurveyType == 0)
                    buttonList.AddRange(new List<string>{"Save Locally", "Save Online", "Copy Survey", "Survey Notes", "Close Survey", "Share Request"});
                else
                    buttonList.AddRange(new List<string>
                        {"Save Locally", "Save Online", "Copy Survey", "Close Survey", "Share Request"});
            }
            // Process Media needs a connection, but Close All is added whenever at least one
            // survey menu exists.
            if (NaviBar.DwellingNav.Children.Count > 0) {
                if (SharedFunctions.IsOnline())
                    buttonList.Add("Process Media");
                    buttonList.Add("Close All");
            }
            buttonList.Add("Log Out");

            var result = await DisplayActionSheet(menuTitle, "Cancel", null, buttonList.ToArray());
            switch (result) {
                // Dismissing the sheet returns null or an empty string, and both end the same way
                // as Cancel.
                case null:
                case "":
                case "Cancel":
                    return;
                case "Process Media":
                   // Media processing runs on a worker thread and is not awaited, so the menu
                   // returns at once.
                   _= Task.Run(UploadData.Instance.ProcessAll);
                    break;
                case "Close Survey":
                    CloseCurrentSurvey();
                    break;
                case "Close All":
                    await CloseAllSurveys();
                    break;
                case "Save Locally":
                    SaveLocally();
                    break;
                case "Save Online":
                    // Only the online save is permission checked at this point.
                    if (!PermissionCheck.EvaluatePermission(PermissionCheck.Action.SaveOnline, this)) return;
                    SaveOnline();
                    break;
                case "Copy Survey":
                    CopySurvey();
                    break;
                case "Survey Notes":
                    SurveyFunctions.CreateSurveyNotes();
                    break;
                case "Log Out":
                    ProcessLogout();
                    break;
                case "Share Request":
                    // Sharing needs a service id; a failed or null result shows the service's
                    // error message, which is empty when the result is null.
                    if (myCurrentSurvey.General.RdSapID > 0)
                    {
                        var uploadResult = await MelnemexService.Instance.SendShareData(myCurrentSurvey.General.RdSapID);
                        if (uploadResult != null && uploadResult.success)
                        {
                            await DisplayAlert("Share Request", "Share request has been processed, you should receive an email with the Share information", "Ok");
                        }
                        else
                        {
                            await DisplayAlert("Share Request", uploadResult?.errorMessage, "Ok");

                        }
                    } else
                    {
                        await DisplayAlert("Share Request", "Please save the survey online first.", "Ok");

                    }
                    break;

                default:
                    // Shown for any option that has no case here.
                    await DisplayAlert("Survey Meny Item", result + " Not yet Impemented", "Ok");
                    break;
            }
        }

        /// <summary>
        /// Confirms the log-out, offers to close the open surveys, then clears every survey menu
        /// and pops the top modal page; surveys the user kept open stay in the session's
        /// OpenSurveys list.
        /// </summary>
        private async void ProcessLogout() {
            var confirmLogout = await DisplayAlert("Logout", "Are you sure you wish to log out?", "Yes", "No");
            if (confirmLogout) {
                if (NaviBar.DwellingNav.Children.Count > 0) {
                    var confirmClose = await DisplayAlert("Close All", "Would you like to close all open Surveys", "Yes",
                        "No");
                    if (confirmClose) await CloseAllSurveys();
                }

                NaviBar.DwellingNav.Children.Clear();
                // Queued on the main thread, since modal navigation must run there.
                Device.BeginInvokeOnMainThread(async () => { await Navigation.PopModalAsync(); });
            }
        }


        /// <summary>
        /// Closes the shown survey after GetSurveyChangedMessage allows it: its notes are dropped,
        /// and it is removed from the session and the flyout before the survey list opens and the
        /// user details are saved.
        /// </summary>
        private async void CloseCurrentSurvey() {
            var closeSurvey = await GetSurveyChangedMessage(myCurrentSurvey);
            if (!closeSurvey) return;
            Globals.RemoveNotes(myCurrentSurvey.General.RdSapID);
            var myDwelling = GetDwellingMenu(myCurrentSurvey);
            myActiveSession.OpenSurveys.Remove(myDwelling.CurrentDwelling);
            NaviBar.DwellingNav.Children.Remove(myDwelling);
            // Going through the general handler also clears myCurrentSurvey, because the closed
            // survey is no longer open.
            GeneralMenuItemClick(new MenuItem() {MyActionType = MenuItem.ActionType.GenList});
            LocalData.Instance.SaveLocalUserDetails().Handle(this);
        }

        /// <summary>
        /// Returns true to close without asking when either the local or the online status is
        /// "Saved"; otherwise it asks, calling the survey "Changed" if either status is "Different"
        /// and "Not Saved" if not. Example: local "Different" and online "Saved" closes at once.
        /// </summary>
        private async Task<bool> GetSurveyChangedMessage(Survey_Class mySurvey) {
            var offlineText = LocalData.Instance.LocalUserDetails.ActiveSession.SyncedStatus(mySurvey, true);
            var onlineText = LocalData.Instance.LocalUserDetails.ActiveSession.SyncedStatus(mySurvey, false);
            var savedState = "";
            if (onlineText.Equals("Saved") || offlineText.Equals("Saved"))
                savedState = "";
            else if (onlineText.Equals("Different") || offlineText.Equals("Different"))
                savedState = "Changed";
            else
                savedState = "Not Saved";
            if (!string.IsNullOrWhiteSpace(savedState)) {
                return await DisplayAlert("Survey Closing",
                    mySurvey.General.CustomerReference1 + " - " + savedState + ", Are you sure you wish to close?",
                    "Yes", "No");
            }

            return true;
        }

        /// <summary>
        /// Asks about each open survey and closes those confirmed; it returns false if anything
        /// throws and true otherwise.
        /// </summary>
        private async Task<bool> CloseAllSurveys() {
            try {
                // Walks backwards so removing a child does not shift the ones not yet visited.
                for (var i = NaviBar.DwellingNav.Children.Count - 1; i >= 0; i--) {
                    var myDwelling = (DwellingMenu) NaviBar.DwellingNav.Children[i];
                    var closeSurvey = await GetSurveyChangedMessage(myDwelling.CurrentDwelling);
                    if (!closeSurvey) continue;
                    Globals.RemoveNotes(myDwelling.CurrentDwelling.General.RdSapID);
                    myActiveSession.OpenSurveys.Remove(myDwelling.CurrentDwelling);
                    NaviBar.DwellingNav.Children.Remove(myDwelling);
                }

                // Saves the user details once after the loop rather than once per closed survey.
                LocalData.Instance.SaveLocalUserDetails().Handle(this);
                GeneralMenuItemClick(new MenuItem() {MyActionType = MenuItem.ActionType.GenList});
                return true;
            }
            catch {
                return false;
            }
        }

        /// <summary>
        /// Copies the current survey and clears its identity with a new GUID, id 0, Success 0, an
        /// empty RRN and the current user's id, so it saves as a new survey; the type popup then
        /// decides its type.
        /// </summary>
        private void CopySurvey() {
            var myNewSurvey = SurveyFunctions.CopySurvey(myCurrentSurvey);
            myNewSurvey.Info.GUID = Guid.NewGuid().ToString();
            myNewSurvey.General.RdSapID = 0;
            myNewSurvey.Info.Success = 0;
            myNewSurvey.General.RRN = "";
            myNewSurvey.Info.UserID = LocalData.Instance.CurrentLocalUser.UserID;
            CopiedSurvey = myNewSurvey;
            var surveySelection = new NewSurveySelection(SurveyObjectEnums.SurveyChoiceType.UserPermissionBased);
            surveySelection.Disappearing += NewSurveyPopupClosingAfterCopy;
            // Not awaited; NewSurveyPopupClosingAfterCopy continues the work when the popup
            // disappears.
            PopupNavigation.Instance.PushAsync(surveySelection, false);
        }

        /// <summary>
        /// Does nothing when offline; otherwise shows the loading page and starts the upload, whose
        /// completion arrives through SurveyUploaded.
        /// </summary>
        private void SaveOnline() {
            if (!SharedFunctions.IsOnline()) return;
            myLoadingPage.SetMessage("Saving Survey");
            try {
                // Pushed without awaiting, so the upload starts while the page is still appearing.
                myNav.Navigation.PushAsync(myLoadingPage, false);
            }
            catch {
            }

            mySavingSurvey = myCurrentSurvey;
            MelnemexService.Instance.ServiceClient.Upload_SurveyCompleted += SurveyUploaded;
            MelnemexService.Instance.ServiceClient.Upload_SurveyAsync(mySavingSurvey,
                MelnemexService.Instance.ServiceSecurity);
        }

        /// <summary>
        /// Unsubscribes so the handler runs once per upload, then continues on the main thread.
        /// </summary>
        private void SurveyUploaded(object sender, Upload_SurveyCompletedEventArgs e) {
            MelnemexService.Instance.ServiceClient.Upload_SurveyCompleted -= SurveyUploaded;
            Device.BeginInvokeOnMainThread(() => { ProcessSurveyUploaded(e); });
        }

        /// <summary>
        /// Same as ProcessSurveyUploaded2 for an existing survey, but it reports the outcome and
        /// removes the loading page instead of opening a page.
        /// </summary>
        private void ProcessSurveyUploaded(Upload_SurveyCompletedEventArgs e) {
            if (e == null || e.Error != null) {
                DisplayAlert("Saving Survey Online", e?.Error?.Message, "OK");
                try {
                    if (myNav.Navigation.NavigationStack.Contains(myLoadingPage)) myNav.Navigation.RemovePage(myLoadingPage);
                }
                catch (Exception) {
                }
            }
            else {
                if (e.Result != null && e.Result.NewSurvey > 0) mySavingSurvey.General.RdSapID = e.Result.NewSurvey;
                try {
                    MelnemexService.Instance.ServiceClient.Upload_Survey_NotesCompleted -= GetNotesCompleted;
                    MelnemexService.Instance.ServiceClient.Upload_Survey_NotesCompleted += GetNotesCompleted;
                    MelnemexService.Instance.ServiceClient.Upload_Survey_NotesAsync(mySavingSurvey,
                        Globals.GetNotes(mySavingSurvey.General.RdSapID), MelnemexService.Instance.ServiceSecurity);

                    // The else pairs with the inner test: a blank error message shows the success
                    // alert, while a null result shows no alert at all.
                    if (e.Result != null)
                        if (!string.IsNullOrWhiteSpace(e.Result.ErrorMessage))
                            DisplayAlert("Saving Survey Online", e.Result.ErrorMessage, "OK");
                        else
                            DisplayAlert("Survey saved online", "Survey saved online", "OK");
                    try {
                         if (myNav.Navigation.NavigationStack.Contains(myLoadingPage)) myNav.Navigation.RemovePage(myLoadingPage);
                    }
                    catch (Exception) {
                    }

                    #region newsurvey

                    LocalData.Instance.LocalUserDetails.ActiveSession.UpdateCheckList(mySavingSurvey,
                        false);

                    if (!string.IsNullOrWhiteSpace(mySavingSurvey.Info.GUID))
                        LocalData.Instance.UpdateDeviceImages(mySavingSurvey.Info.GUID,
                            mySavingSurvey.General.RdSapID);



                    #endregion
                }
                catch (Exception) {
                }
            }
        }

        /// <summary>
        /// Subscribed for each notes upload, but does nothing with the result.
        /// </summary>
        private void GetNotesCompleted(object sender, Upload_Survey_NotesCompletedEventArgs e) {
        }

        /// <summary>
        /// Saves the current survey to the device: it ensures the survey has a GUID, adds or
        /// updates its summary in the local list, saves the user details and the survey file under
        /// the GUID, then reports the outcome.
        /// </summary>
        private void SaveLocally() {
            if (string.IsNullOrWhiteSpace(myCurrentSurvey.Info.GUID))
                myCurrentSurvey.Info.GUID = Guid.NewGuid().ToString();


            var newSurvey = false;
            // Matches an entry by GUID; when none matches, a new entry is added.
            var myLocalSurvey = LocalData.Instance.LocalUserDetails.LocalSurveys.Where(c =>
                c.SurveyGUID == myCurrentSurvey.Info.GUID).FirstOrDefault();

            if (myLocalSurvey == null) {
                myLocalSurvey = new LocalSurvey();
                newSurvey     = true;
            }

            myLocalSurvey.RDSAPID         = myCurrentSurvey.General.RdSapID;
            // Address lines and postcode are joined with single spaces, so a blank part leaves a
            // doubled space.
            myLocalSurvey.Address         = myCurrentSurvey.General.AddressLine1 + " " + myCurrentSurvey.General.AddressLine2 + " " +
                                    myCurrentSurvey.General.PostCode;
            myLocalSurvey.SurveyGUID      = myCurrentSurvey.Info.GUID;
            myLocalSurvey.RRN             = myCurrentSurvey.General.RRN;
            myLocalSurvey.CustomerRef1    = myCurrentSurvey.General.CustomerReference1;
            myLocalSurvey.InspectionDate  = myCurrentSurvey.Info.InspectionDate;
            myLocalSurvey.SurveyType      = myCurrentSurvey.Info.SurveyType;

            if (newSurvey) LocalData.Instance.LocalUserDetails.LocalSurveys.Add(myLocalSurvey);

            // The list of local summaries is saved before the survey file itself.
            LocalData.Instance.SaveLocalUserDetails();

            var saveResult = LocalData.Instance.SaveLocalSurvey(myCurrentSurvey, myCurrentSurvey.Info.GUID);
            DisplayAlert("Saving locally",
                "Saving the survey locally was " + (saveResult.Success ? "successful" : "unsuccessful"), "OK");
            // The true flag records this save as the local one, as SyncedStatus reads it when
            // closing.
            LocalData.Instance.LocalUserDetails.ActiveSession.UpdateCheckList(myCurrentSurvey, true);
        }
    }
}
