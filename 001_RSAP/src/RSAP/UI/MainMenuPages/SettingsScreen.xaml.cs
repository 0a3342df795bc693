/*
 * A tabbed settings page that fills its controls from the current local user in LocalData and
 * writes each edit back to that user as a text field loses focus or a switch toggles; the changes
 * are persisted by SaveSettings when the page disappears, unless it is disappearing because the
 * uploads page was pushed. It also applies a picked theme, starts a PCDF data update for the
 * chosen date and shows the result, and changes the password through an asynchronous service call.
 * Both async operations subscribe to a completion event, detach on completion, and marshal their
 * alerts onto the main thread.
 */
using Microsoft.AppCenter.Analytics;
using RSAP.Classes;
using RSAP.PCDFData;
using RSAP.Services;
using Syncfusion.SfImageEditor.XForms;
using System;
using System.Linq;
using System.Text.RegularExpressions;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Device = Xamarin.Forms.Device;

namespace RSAP.UI.MainMenuPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingsScreen : TabbedPage
    {
        readonly PageViewModel MyViewModel = new PageViewModel();
        readonly MyThemes _myTheme = MyThemes.Instance;
        /// <summary>
        /// Set only at the end of the constructor so that picker selection changes made while
        /// filling the theme list do not reapply the theme.
        /// </summary>
        private bool screenLoaded = false;
        /// <summary>
        /// True while the uploads page is being pushed, so OnDisappearing skips saving for that
        /// navigation; OnDisappearing then resets it.
        /// </summary>
        private bool movingToModal = false;

        public SettingsScreen()
        {
            InitializeComponent();
            Analytics.TrackEvent("SettingsScreen");
            pkrPCDFDate.Date = DateTime.Now;
            pkrThemesList.SelectedIndex = 0;
            // Themes are added in key order, and the entry whose key equals the user's stored
            // theme becomes the selected item.
            var tempDictionary = _myTheme.GetThemesList().OrderBy(a => a.Key);
            foreach (var keyValue in tempDictionary)
            {
                pkrThemesList.Items.Add(keyValue.Value);
                if (keyValue.Key == (int)LocalData.Instance.CurrentLocalUser.MyTheme)
                    pkrThemesList.SelectedItem = keyValue.Value;
            }
            // A stored width above 1000 is not applied to the grid, which uses 130 instead; the
            // text box below still shows the stored number.
            if (LocalData.Instance.CurrentLocalUser.LabelColumnWidth > 1000)
            {
                MyViewModel.ColumnWidth = new GridLength(130);
            }
            txtColumnWidth.Text = LocalData.Instance.CurrentLocalUser.LabelColumnWidth.ToString();
            TxtLandmarkUser.Text = LocalData.Instance.CurrentLocalUser.LandmarkUser;
            TxtLandmarkPass.Text = LocalData.Instance.CurrentLocalUser.LandmarkPass;
            TxtTrustmarkAssessorLicenseNumber.Text = LocalData.Instance.CurrentLocalUser.TrustmarkAssessorLicenseNumber;
            TxtGuid.Text = LocalData.Instance.LocalUserDetails.UserData.Guid;
            SwtAutoProcess.IsToggled = LocalData.Instance.CurrentLocalUser.AutoProcessMedia;
            SwtProcessOnMobile.IsToggled = LocalData.Instance.CurrentLocalUser.ProcessMediaOnMobile;
            SwtAnimations.IsToggled = LocalData.Instance.CurrentLocalUser.HasAnimations;
            // Copying is only offered when there is a non-empty GUID to copy.
            btnCopy.IsEnabled = !string.IsNullOrEmpty(TxtGuid.Text);
            BindingContext = MyViewModel;
            screenLoaded = true;
        }

        protected override void OnDisappearing()
        {
			base.OnDisappearing();
            if(!movingToModal)
                LocalData.Instance.SaveSettings();
            movingToModal = false;
        }

        private void Picker_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            if (!screenLoaded) return;
            var pickerObj = (Picker)sender;
            // The theme is found by matching its display text; if two themes share the same text,
            // the one with the lowest key is used.
            var myThemeItem = _myTheme.GetThemesList().Where(c => c.Value.Equals(pickerObj.SelectedItem))
                .OrderBy(b => b.Key).FirstOrDefault();
            _myTheme.SetTheme(myThemeItem.Key);
            MasterScreen.Instance.SetSelection(Controls.MenuItem.ActionType.GenSettings);
            // Copies the current user's theme into the local settings so both hold the same value.
            LocalData.Instance.LocalSettings.MyTheme = LocalData.Instance.CurrentLocalUser.MyTheme;
        }

        private void PCDFButton_OnClicked(object sender, EventArgs e)
        {
            if (!PermissionCheck.EvaluatePermission(PermissionCheck.Action.SelectPCDF, this)) return;
            IsBusy = true;
            myBusyIndicator.IsVisible = true;
            var myPCDF = PCDF.Instance;
            myPCDF.UpdatePCDF(pkrPCDFDate.Date);
            // The handler is attached for a single completion and detached in UpdatedPCDF, so
            // repeated clicks do not stack handlers.
            myPCDF.PCDFUpdated += UpdatedPCDF;

        }
        private void UpdatedPCDF(string returnResult)
        {
            var myPCDF = PCDF.Instance;
            myPCDF.PCDFUpdated -= UpdatedPCDF;
            // The completion event may arrive off the UI thread, so the busy state and alert are
            // updated on the main thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                myBusyIndicator.IsVisible = false;
                IsBusy = false;
                DisplayAlert("Result", returnResult, "OK");
            });
        }

        #region Password Section
        private void txtColumnWidth_Unfocused(object sender, FocusEventArgs e)
        {
            // Text that does not parse as a number is ignored and the current width is kept.
            if (!double.TryParse(txtColumnWidth.Text, out var columnWidth)) return;
            MyViewModel.ColumnWidth = new GridLength(columnWidth);
        }

        private void btnReset_Clicked(object sender, EventArgs e)
        {
            // Resets both the grid width and the text box so they show the same value of 180.
            MyViewModel.ColumnWidth = new GridLength(180);
            txtColumnWidth.Text = "180";
        }

        private void btnSetPassword_Clicked(object sender, EventArgs e)
        {
            if (string.IsNullOrWhiteSpace(txtOldPass.Text))
            {
                DisplayAlert("Current Password", "Missing Current Password", "Ok");
                return;
            }
            // The empty-field check runs before the permission check, so a blank current password
            // is reported without evaluating permission.
            if (!PermissionCheck.EvaluatePermission(PermissionCheck.Action.ChangePassword, this)) return;
            // The entered old password is hashed with MD5 and compared with the password held in
            // the service security object.
            var oldPassWord = SharedFunctions.MD5(txtOldPass.Text);
            if (!oldPassWord.Equals(MelnemexService.Instance.ServiceSecurity.Password))
            {
                DisplayAlert("Password Different", "Old Password is not correct", "Ok");
                return;
            }
            if (string.IsNullOrWhiteSpace(txtNewPass.Text) || string.IsNullOrWhiteSpace(txtNewPass2.Text))
            {
                DisplayAlert("Missing Password", "Please Enter New Passowrd and Confirm", "Ok");
                return;
            }
            // Compares the plain-text entries, so any change in case counts as a different
            // password.
            if (txtNewPass.Text.Equals(txtOldPass.Text))
            {
                DisplayAlert("Password Different", "New Password and old Password Must be Different", "Ok");
                return;
            }
            if (!txtNewPass.Text.Equals(txtNewPass2.Text))
            {
                DisplayAlert("Password Different", "New Password and Confirm Password are Different", "Ok");
                return;
            }

            //check for insecure password
            var returnMessage = ValidPasswordCheck(txtNewPass.Text);
            if (!string.IsNullOrWhiteSpace(returnMessage))
            {
                DisplayAlert("Password Insecure", returnMessage, "Ok");
                return;
            }
            // Assumes the user ID can be cast to int.
            var evalUserId = SharedFunctions.TryCast<int>(MelnemexService.Instance.myUserDetails.ID);
            MelnemexService.Instance.ServiceClient.Change_PasswordCompleted -= ServiceClient_Change_PasswordCompleted;
            // Detaching before attaching keeps exactly one subscription of this handler, even
            // after repeated clicks.
            MelnemexService.Instance.ServiceClient.Change_PasswordCompleted += ServiceClient_Change_PasswordCompleted;
            MelnemexService.Instance.ServiceClient.Change_PasswordAsync(evalUserId, txtNewPass.Text, MelnemexService.Instance.ServiceSecurity);
        }
        /// <summary>
        /// Returns the message for the first rule that fails, in this order: uppercase letter,
        /// lowercase letter, length of at least 8, digit. It returns an empty string when all pass.
        /// For example, "abcdefg1" fails the uppercase rule, "Abc1" fails the length rule, and
        /// "Abcdefg1" passes.
        /// </summary>
        private string ValidPasswordCheck(string password)
        {
            if (!Regex.IsMatch(password, "[A-Z]"))
                return "Password Must contain at least 1 Upper Case character";
            if (!Regex.IsMatch(password, "[a-z]"))
                return "Password Must contain at least 1 Lower Case character";
            if (password.Length < 8)
                return "Password Too short Must be at least 8 characters";
            if (!Regex.IsMatch(password, "\\d"))
                return "Password Must contain at least 1 Number";
            return "";
        }

        void ServiceClient_Change_PasswordCompleted(object sender, RdSAP.Change_PasswordCompletedEventArgs e)
        {
            // The service completion can be raised off the UI thread, so the alerts are shown on
            // the main thread.
            Device.BeginInvokeOnMainThread(() =>
            {
                ProcessPasswordChange(e);
            });
        }

        private void ProcessPasswordChange(RdSAP.Change_PasswordCompletedEventArgs e)
        {
            // Detaches after the first completion so a later password change reports only its own
            // result.
            MelnemexService.Instance.ServiceClient.Change_PasswordCompleted -= ServiceClient_Change_PasswordCompleted;
            // A transport or service error is reported first; otherwise the boolean result decides
            // between success and failure.
            if (e.Error != null)
                DisplayAlert("An Error Occured", "Error while changing password " + e.Error.Message, "Ok");
            else if (e.Result)
                DisplayAlert("Change Password", "Password Changed Successfully", "Ok");
            else
                DisplayAlert("Change Password", "Failed to Change Password", "Ok");
        }
        #endregion

        private void TxtLandmarkPass_Unfocused(object sender, FocusEventArgs e)
        {
            // Only updates the in-memory user; it is written to storage by SaveSettings in
            // OnDisappearing.
            LocalData.Instance.CurrentLocalUser.LandmarkPass = TxtLandmarkPass.Text;
        }

        private void TxtLandmarkUser_Unfocused(object sender, FocusEventArgs e)
        {
            LocalData.Instance.CurrentLocalUser.LandmarkUser = TxtLandmarkUser.Text;
        }

        private void BtnViewUploads_Clicked(object sender, EventArgs e)
        {
            // Set before pushing so the resulting OnDisappearing does not save settings.
            movingToModal = true;
            Navigation.PushAsync(new Uploads());

        }

        private void SwtAutoProcess_Toggled(object sender, ToggledEventArgs e)
        {
            var swt = (Switch)sender;
            // Updates the in-memory user, which OnDisappearing saves later.
            LocalData.Instance.CurrentLocalUser.AutoProcessMedia = swt.IsToggled;
        }

        private void SwtProcessOnMobile_Toggled(object sender, ToggledEventArgs e)
        {
            var swt = (Switch)sender;
            LocalData.Instance.CurrentLocalUser.ProcessMediaOnMobile = swt.IsToggled;
        }

        private void SwtAnimations_Toggled(object sender, ToggledEventArgs e)
        {
            var swt = (Switch)sender;
            LocalData.Instance.CurrentLocalUser.HasAnimations = swt.IsToggled;
        }

        private void TxtTrustmarkAssessorLicenseNumber_OnUnfocused(object sender, FocusEventArgs e)
        {
            LocalData.Instance.CurrentLocalUser.TrustmarkAssessorLicenseNumber =
                TxtTrustmarkAssessorLicenseNumber.Text;
        }

        private void btnCopy_Clicked(object sender, EventArgs e)
        {
            // The copy is not awaited; the confirmation only appears if the task has already
            // finished without a fault when checked, otherwise nothing is shown.
            var copyTask = Clipboard.SetTextAsync(TxtGuid.Text);
            if (copyTask == null || !copyTask.IsCompleted || copyTask.IsFaulted)
                return;
            DisplayAlert("Guid", "Guid copied to clipboard", "OK");
        }
    }
}
