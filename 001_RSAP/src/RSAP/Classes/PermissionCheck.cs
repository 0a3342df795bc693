/*
 * Answers whether the signed-in user may perform an app action, using the permission flags stored
 * with the current local user. It also checks or requests device storage, camera and photo access
 * through the Permissions plugin. EvaluatePermission wraps the flag check with an alert to the
 * user on refusal.
 */
using System;
using System.Threading.Tasks;
using Plugin.Permissions;
using Plugin.Permissions.Abstractions;
using RSAP.Services;
using Xamarin.Forms;

namespace RSAP.Classes
{
    public class PermissionCheck
    {
        /// <summary>
        /// Each value maps to one flag in CanPerform. A new value needs a case there, or it is
        /// always refused.
        /// </summary>
        public enum Action
        {
            Create,
            Import,
            UpdateAddress,
            OpenOnline,
            SaveOnline,
            ChangePassword,
            SelectPCDF,
            SeeStack,
            Lodge
        };

        /// <summary>
        /// Reads the current user's permission flag for the action. Values outside the enum reach
        /// the default and return false.
        /// </summary>
        public static bool CanPerform(Action myAction)
        {
            switch (myAction)
            {
                case Action.Create: return LocalData.Instance.CurrentLocalUser.UserPermissions.Can_Create;
                case Action.Import: return LocalData.Instance.CurrentLocalUser.UserPermissions.Can_ImportXML;
                case Action.UpdateAddress: return LocalData.Instance.CurrentLocalUser.UserPermissions.Can_UpdateAddress;
                case Action.OpenOnline: return LocalData.Instance.CurrentLocalUser.UserPermissions.Can_OpenOnline;
                case Action.SaveOnline: return LocalData.Instance.CurrentLocalUser.UserPermissions.Can_SaveOnline;
                case Action.ChangePassword: return LocalData.Instance.CurrentLocalUser.UserPermissions.Can_ChangePassword;
                case Action.SelectPCDF: return LocalData.Instance.CurrentLocalUser.UserPermissions.Can_SelectPCDF;
                case Action.SeeStack: return LocalData.Instance.CurrentLocalUser.UserPermissions.Can_SeeStack;
                case Action.Lodge: return LocalData.Instance.CurrentLocalUser.UserPermissions.Can_Lodge;
                default: return false;
            }

        }

        public static bool EvaluatePermission(Action myAction, Page myPage)
        {
            var permitted = CanPerform(myAction);
            // The alert is not awaited, so the method returns false while the alert is still
            // showing.
            if (!permitted) myPage.DisplayAlert("Permission Error", "Insufficient Permission to perform this action", "Ok");

            return permitted;
        }
        /// <summary>
        /// Checks the permission first and asks the user only when it is not already granted. It
        /// returns true only when the final status is Granted, so denied or restricted both give
        /// false.
        /// </summary>
        private static async Task<bool> CheckPermission<T>() where T : BasePermission, new()
        {
            var permissionStatus = await CrossPermissions.Current.CheckPermissionStatusAsync<T>();
            if (permissionStatus != PermissionStatus.Granted)
            {
                permissionStatus = await CrossPermissions.Current.RequestPermissionAsync<T>();
            }

            return permissionStatus == PermissionStatus.Granted;
        }

        public static async Task<bool> CheckStoragePermission()
        {
            return await CheckPermission<StoragePermission>().ConfigureAwait(false);
        }

        public static async Task<bool> CheckCameraPermission()
        {
            return await CheckPermission<CameraPermission>().ConfigureAwait(false);
        }

        public static async Task<bool> CheckPhotosPermission()
        {
            return await CheckPermission<PhotosPermission>().ConfigureAwait(false);
        }
    }
}
