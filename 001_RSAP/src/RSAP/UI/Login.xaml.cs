/*
 * Drives the sign-in page, which has two routes into the main screen. The online route sends the
 * credentials to the Melnemex service. After a successful logon it stores the user in LocalData's
 * settings and local user list, then asks for the user's permissions, and only then opens
 * MasterScreen. The offline route checks the typed password against that stored list and counts
 * failed attempts. Service callbacks can arrive off the UI thread, so every label change and
 * navigation is sent back to it through Device.BeginInvokeOnMainThread.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Microsoft.AppCenter.Analytics;
using RSAP.Classes;
using RSAP.PCDFData;
using RSAP.RdSAP;
using RSAP.Services;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.PlatformConfiguration;
using Xamarin.Forms.PlatformConfiguration.iOSSpecific;
using Xamarin.Forms.Xaml;
using ListView = Xamarin.Forms.ListView;
using Page = Xamarin.Forms.Page;

namespace RSAP.UI
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class Login : ContentPage
    {
        //Busy Variable
        private bool busy;
        /// <summary>
        /// Shared singleton: the logon, the permission request and the later screens all go through
        /// the same client, credentials and user details.
        /// </summary>
        private readonly MelnemexService melnemexService = MelnemexService.Instance;
        private readonly LocalData myLocalData = LocalData.Instance;
        /// <summary>
        /// True while the password box still holds the value read from settings. That value was
        /// already put through SharedFunctions.MD5 when it was saved, so it must be sent unchanged
        /// rather than hashed a second time.
        /// </summary>
        private bool loadedPassword = false;

        //The constructor function, run once
        public Login()
        {
            InitializeComponent();
            // Runs before anything else so that the platform event is tracked and the iOS safe
            // area is set before the page is shown.
            WhichOS();
            // Hidden until local settings show at least one stored user, because offline login can
            // only match a stored user.
            OfflineButton.IsVisible = false;

            // The storage permission is requested on every platform except macOS.
            if (Device.RuntimePlatform != Device.macOS)
                PermissionCheck.CheckStoragePermission();

            //Setup Local Storage
            myLocalData.LoadSettings().Handle(this);
            if (myLocalData.LocalSettings != null)
            {
                txtUsername.Text = myLocalData.LocalSettings.Username;
                txtPassword.Text = myLocalData.LocalSettings.Password;
                swtRemember.IsToggled = myLocalData.LocalSettings.RememberMe;
                // The flag is set after the password text is assigned, so a TextChanged raised by
                // that assignment cannot leave it cleared.
                if (!string.IsNullOrWhiteSpace(myLocalData.LocalSettings.Password)) loadedPassword = true;
                if (myLocalData.LocalSettings.LocalUsers?.Count > 0) OfflineButton.IsVisible = true;
                //Setup Theme
                MyThemes.Instance.SetTheme((int) myLocalData.LocalSettings.MyTheme).Handle(this);

                // The saved PCDF data is loaded only when some has been stored; otherwise PCDF is
                // left as it is.
                if (!string.IsNullOrWhiteSpace(myLocalData.LocalSettings.PCDFData))
                    PCDF.Instance.SetupPCDF(myLocalData.LocalSettings.PCDFData).Handle(this);
            }

            lblVersion.Text =
                "Melnemex RSAP Version 4.1.1 Build 7.926: Calculation Version 2.2.0.1";

            // Pressing Enter in the username box moves to the password box, and pressing Enter in
            // the password box submits, the same as the login button.
            txtUsername.Completed +=
                (s,e) => txtPassword.Focus();
            
            txtPassword.Completed +=
                (s, e) => { LoginToRSAP(); };
        }


        private void OfflineButton_Clicked(object sender, EventArgs e)
        {
            //Setup Global Variables
            lblError.Text = "";
            lblError.IsVisible = false;

            txtUsername.Text = txtUsername.Text.Trim();

            // The match is exact and case-sensitive against the trimmed name, and the first match
            // wins.
            var storedUserDetails = myLocalData.LocalSettings.LocalUsers
                .Where(b => b.Username == txtUsername.Text).FirstOrDefault();

            myLocalData.CurrentLocalUser = new LocalUser();
            // An unknown name gets a fresh record added to the list. Its failed attempts are
            // counted and saved like any other user's, even though it has no stored password to
            // match.
            if (storedUserDetails != null)
            {
                myLocalData.CurrentLocalUser = storedUserDetails;
            }
            else
            {
                myLocalData.CurrentLocalUser.Username = txtUsername.Text;
                myLocalData.LocalSettings.LocalUsers.Add(myLocalData.CurrentLocalUser);
            }

            // The lockout starts at three recorded failures. For example, three wrong passwords
            // raise the count to 1, 2 and 3, and the fourth click shows the lockout message
            // without checking the password. Only a successful online or offline login sets the
            // count back to 0.
            if (myLocalData.CurrentLocalUser.LoginAttemptCount >= 3)
            {
                lblError.Text = "Account Locked out, please login online to unlock";
                lblError.IsVisible = true;
            }
            else
            {
                var tempPassword = loadedPassword ? txtPassword.Text : SharedFunctions.MD5(txtPassword.Text);
                // An empty or whitespace password never matches, even if the stored password is
                // also empty.
                if (!string.IsNullOrWhiteSpace(tempPassword) && myLocalData.CurrentLocalUser.Password == tempPassword)
                {
                    Globals.IsOffline = true;
                    myLocalData.CurrentLocalUser.LoginAttemptCount = 0;
                    // Loads the details saved by the last online login for this UserID. Their
                    // UserData stands in for the service's user details while offline.
                    myLocalData.LoadLocalUserDetails(myLocalData.CurrentLocalUser.UserID).Handle(this);

                    melnemexService.myUserDetails = myLocalData.LocalUserDetails.UserData;
                    //Setup Theme
                    MyThemes.Instance.SetTheme((int) myLocalData.CurrentLocalUser.MyTheme);
                    MasterScreen.ResetMaster();
                    Navigation.PushModalAsync(MasterScreen.Instance);
                }
                else
                {
                    lblError.Text = "Incorrect Username or Password";
                    lblError.IsVisible = true;
                    myLocalData.CurrentLocalUser.LoginAttemptCount += 1;
                }

                // Saves on both success and failure, so that a changed attempt count and any newly
                // added user record survive a restart.
                myLocalData.SaveSettings();
            }
        }

        private void LoginButton_OnClicked(object sender, EventArgs e)
        {
            LoginToRSAP();
        }

        private void LoginToRSAP()
        {
            //Setup Global Variables
            lblError.IsVisible = false;
            Globals.IsOffline = false;
            // The connection is checked before the busy guard, so the "No Connection Found"
            // message appears even while a request is already running.
            if (!SharedFunctions.IsOnline())
            {
                lblError.Text = "No Connection Found";
                lblError.IsVisible = true;
            }
            else
            {
                txtUsername.Text = (txtUsername.Text ?? "").Trim();
                //If we are busy return
                if (ScreenBusy) return;

                ScreenBusy = true;
                myBusyIndicator.MessageText = "Logging In...";
                melnemexService.ServiceSecurity.Username = txtUsername.Text;
                melnemexService.ServiceSecurity.Password = loadedPassword ? txtPassword.Text : SharedFunctions.MD5(txtPassword.Text);
                var deviceOS = Device.RuntimePlatform;
                // The handler is added again for each attempt and removed in the callback, so each
                // logon response is handled once.
                melnemexService.ServiceClient.LogonCompleted += ServiceClient_LogonCompleted;
                // The version string sent here is a fixed literal, passed together with the
                // platform name and the credentials.
                melnemexService.ServiceClient.LogonAsync("4.1.1", deviceOS, melnemexService.ServiceSecurity);
            }
        }

        //Error Service Callback
        private void ServiceClient_GetErrorCompleted(object sender, GetErrorCompletedEventArgs e)
        {
            //Set the control back to the main thread
            Device.BeginInvokeOnMainThread(() => { ProcessErrorResult(e); });
        }

        //Error Process Callback
        private void ProcessErrorResult(GetErrorCompletedEventArgs e)
        {
            //Clear The Busy State
            ScreenBusy = false;

            //Do we have an error message, if we do show it
            if (e.Error != null)
                ShowError(e.Error.Message);

            //Informational message
            else
                ShowError(e.Result.ErrorMessage);
        }

        //Login Service Callback
        private void ServiceClient_LogonCompleted(object sender, LogonCompletedEventArgs e)
        {
            // Unsubscribing first keeps a later attempt from running this handler twice.
            melnemexService.ServiceClient.LogonCompleted -= ServiceClient_LogonCompleted;

            //Process Returned Details
            ProcessLogin(e);

            //Clear the busy state
            Device.BeginInvokeOnMainThread(() => { ScreenBusy = false; });
        }

        //Process the result
        private void ProcessLogin(LogonCompletedEventArgs e)
        {
            //Handle any errors or messages first
            //Exceptions first
            if (e.Error != null)
            {
                // The checks run in order and the first that applies is shown: transport error,
                // missing result, a server message, an unsuccessful logon, and then any Status
                // other than "Registered".
                ShowError(e.Error.Message);
            }
            else if (e.Result == null)
            {
                ShowError("No Result");
            }
            else if (!string.IsNullOrWhiteSpace(e.Result.ErrorMessage))
            {
                ShowError(e.Result.ErrorMessage);
            }
            else if (!e.Result.Success)
            {
                ShowError("Failed to Login");
            }
            else if (!e.Result.Status.Equals("Registered"))
            {
                ShowError(
                    "Unfortunately, the current user is not registered for assessor activity, please contact Melnemex Certification for details.");
            }
            else
            {
                //If the properties have been returned then they are logged in 
                //Setup Local Variables like username, password & theme 
                myLocalData.LocalSettings.Username = melnemexService.ServiceSecurity.Username;
                myLocalData.LocalSettings.RememberMe = swtRemember.IsToggled;
                // The password is kept in the shared settings only when Remember Me is on. The
                // per-user record below always keeps it, because offline login needs it.
                myLocalData.LocalSettings.Password =
                    myLocalData.LocalSettings.RememberMe ? melnemexService.ServiceSecurity.Password : "";

                var storedUserDetails = myLocalData.LocalSettings.LocalUsers
                    .Where(b => b.Username == txtUsername.Text).FirstOrDefault();

                myLocalData.CurrentLocalUser = new LocalUser();
                // A returning user keeps their existing record, so their theme, permissions and
                // media settings carry over.
                if (storedUserDetails != null) myLocalData.CurrentLocalUser = storedUserDetails;

                myLocalData.LocalSettings.MyTheme = myLocalData.CurrentLocalUser.MyTheme;
                // Saves the username, Remember Me and theme now. The user record changes below are
                // saved later by the offline path's or the next save.
                myLocalData.SaveSettings();

                myLocalData.CurrentLocalUser.Username = melnemexService.ServiceSecurity.Username;
                myLocalData.CurrentLocalUser.Password = melnemexService.ServiceSecurity.Password;
                // The result's ID is converted to an int; it becomes the key for loading and
                // saving that user's local details.
                myLocalData.CurrentLocalUser.UserID = Convert.ToInt32(e.Result.ID);
                myLocalData.CurrentLocalUser.LoginAttemptCount = 0;

                if (storedUserDetails == null)
                    myLocalData.LocalSettings.LocalUsers.Add(myLocalData.CurrentLocalUser);

                // Existing details for this user are loaded first, then the UserID and the fresh
                // service result are written over them and saved, so the offline route can reuse
                // them.
                myLocalData.LoadLocalUserDetails(myLocalData.CurrentLocalUser.UserID).Handle(this);
                myLocalData.LocalUserDetails.UserID = myLocalData.CurrentLocalUser.UserID;
                myLocalData.LocalUserDetails.UserData = e.Result;
                myLocalData.SaveLocalUserDetails().Handle(this);

                // Prepares the active session's local checklist before the main screen opens.
                myLocalData.LocalUserDetails.ActiveSession.SetupLocalCheckList();

                melnemexService.myUserDetails = e.Result;

                // The main screen waits for this reply, because ProcessPermissions is what calls
                // LoadMainScreen.
                melnemexService.ServiceClient.Get_UserPermissionsCompleted += ServiceClient_Get_UserPermissionsCompleted;
                melnemexService.ServiceClient.Get_UserPermissionsAsync(myLocalData.CurrentLocalUser.UserID, 0,
                    melnemexService.ServiceSecurity);
            }
        }

        private void ServiceClient_Get_UserPermissionsCompleted(object sender,
            Get_UserPermissionsCompletedEventArgs e)
        {
            //Stop the event being fired multiple times
            melnemexService.ServiceClient.Get_UserPermissionsCompleted -= ServiceClient_Get_UserPermissionsCompleted;

            //Process Returned Details
            ProcessPermissions(e);
        }

        //Process the result
        private void ProcessPermissions(Get_UserPermissionsCompletedEventArgs e)
        {
            // On an error the user stays on this page with the message, and no permissions are
            // stored.
            if (e.Error != null)
            {
                ShowError(e.Error.Message);
                return;
            }

            //Setup a permissions object to hold the result
            myLocalData.CurrentLocalUser.UserPermissions = new LocalUserPermissions
            {
                Can_ChangePassword = e.Result.Can_ChangePassword,
                Can_Create = e.Result.Can_Create,
                Can_ImportXML = e.Result.Can_ImportXML,
                Can_Lodge = e.Result.Can_Lodge,
                Can_OpenOnline = e.Result.Can_OpenOnline,
                Can_SaveOnline = e.Result.Can_SaveOnline,
                Can_SeeStack = e.Result.Can_SeeStack,
                Can_SelectPCDF = e.Result.Can_SelectPCDF,
                Can_UpdateAddress = e.Result.Can_UpdateAddress,
                Has_Admin = e.Result.Has_Admin,
                Has_BetaAccess = e.Result.Has_BetaAccess,
                Has_ECO = e.Result.Has_ECO,
                Has_EPC = e.Result.Has_EPC,
                Has_GreenDeal = e.Result.Has_GreenDeal,
                Has_OA = e.Result.Has_OA,
                Has_Retrofit = e.Result.Has_Retrofit,
                Require_PasswordChange = e.Result.Require_PasswordChange
            };

            //Save changes
            myLocalData.SaveLocalUserDetails().Handle(this);

            // Navigation happens only after the permissions have been saved, so the main screen
            // reads the new values.
            LoadMainScreen();
        }

        //Global Load function, will navigate to the new screen 
        private void LoadMainScreen()
        {
            // Called from a service callback, so the theme change and navigation are run on the UI
            // thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                //Setup Theme
                MyThemes.Instance.SetTheme((int) myLocalData.CurrentLocalUser.MyTheme).Handle(this);

                // A user record now exists locally, so offline login becomes available on this
                // page.
                OfflineButton.IsVisible = true;
                MasterScreen.ResetMaster();

                // The push is started but not awaited.
                Task t1 = Navigation.PushModalAsync(MasterScreen.Instance);

                // Media upload starts in the background only when the user has turned on
                // AutoProcessMedia and a connection is present.
                if (LocalData.Instance.CurrentLocalUser.AutoProcessMedia && SharedFunctions.IsOnline())
                    Task.Run(UploadData.Instance.ProcessAll);
            });
        }

        /// <summary>
        /// Shows error in lblError
        /// </summary>
        /// <param name="message">Error message to be displayed</param>
        private void ShowError(string message)
        {
            // Can be called from service callbacks on any thread, so the label is updated on the
            // UI thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                lblError.Text = message;
                lblError.IsVisible = true;
            });
        }


        //Busy Property
        public bool ScreenBusy
        {
            get => busy;
            // Every change of the flag also shows or hides the busy indicator, so the two always
            // match.
            set
            {
                busy = value;
                myBusyIndicator.IsVisible = value;
            }
        }


        private void txtPassword_TextChanged
            (object sender, TextChangedEventArgs e)
        {
            // Any edit means the box now holds plain typed text, which must go through MD5 before
            // it is sent or compared.
            loadedPassword = false;
        }

        //Checks the OS
        private void WhichOS()
        {
            //Checks what platform we are running on
            switch (Device.RuntimePlatform)
            {
                // On UWP the pointer size identifies the process: 4 bytes for 32-bit, 8 for
                // 64-bit, and anything else is tracked as Arm/Unknown.
                case Device.UWP:
                {
                    //Checks if it's running on a 32-bit system or a 64-bit system
                    if (IntPtr.Size == 4)
                        Analytics.TrackEvent("32-bit");
                    else if (IntPtr.Size == 8)
                        Analytics.TrackEvent("64-bit");
                    else
                        Analytics.TrackEvent("Arm/Unknown");
                    break;
                }
                case Device.Android:
                {
                    Analytics.TrackEvent(Device.Android);
                    break;
                }
                case Device.iOS:
                {
                    Analytics.TrackEvent(Device.iOS);
                    // On iOS the page content is kept inside the safe area.
                    On<iOS>().SetUseSafeArea(true);
                    break;
                }
            }
        }
    }
}
