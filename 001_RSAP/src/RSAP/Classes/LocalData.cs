/*
 * Plain data classes for device settings, per-user account details and permissions, and local
 * records of surveys, photos and supporting documents. Apart from field defaults they hold no
 * logic.
 */
using RSAP.RdSAP;
using System;
using System.Collections.Generic;
using Xamarin.Essentials;
using Xamarin.Forms;

namespace RSAP.Classes
{
    public class Settings
    {
        public bool RememberMe = false;
        public string Username = "";
        public string Password = "";
        public string PCDFData = "";
        public List<LocalUser> LocalUsers = new List<LocalUser>();
        public MyThemes.MyTheme MyTheme = MyThemes.MyTheme.Melnemex;
        public List<LocalInspectionSettings> localInspections = new List<LocalInspectionSettings>();
    }


    public class LocalInspectionSettings 
    {
        public string selectedSurveyGUID;
        public bool InspectionDateVerified = false;
    }

    public class LocalUser
    {
        /// <summary>
        /// 0 serves as the default until an ID is assigned. ImageHelper.Path puts the
        /// LocalUserDetails UserID into each survey folder path.
        /// </summary>
        public int UserID = 0;
        public string Username = "";
        public string Password = "";
        public MyThemes.MyTheme MyTheme = MyThemes.MyTheme.Melnemex;
        public int LoginAttemptCount = 0;
        /// <summary>
        /// Default label column width of 130 for this user.
        /// </summary>
        public double LabelColumnWidth = 130;
        public string LandmarkUser = "";
        public string LandmarkPass = "";
        public bool ProcessMediaOnMobile;
        public bool AutoProcessMedia = true;
        public bool HasAnimations = true;
        public LocalUserPermissions UserPermissions;
        public string TrustmarkAssessorLicenseNumber = string.Empty;

    }

    public class LocalUserPermissions
    {
        public bool Can_Lodge;
        public bool Can_Create;
        public bool Can_ImportXML;
        public bool Can_UpdateAddress;
        public bool Can_OpenOnline;
        public bool Can_SaveOnline;
        public bool Can_ChangePassword;
        public bool Can_SelectPCDF;
        public bool Can_SeeStack;
        public bool Has_Admin;
        public bool Has_EPC;
        public bool Has_OA;
        public bool Has_ECO;
        public bool Has_GreenDeal;
        public bool Require_PasswordChange;
        public bool Has_BetaAccess;
        public bool Has_Retrofit;
    }

    public class LocalSurvey
    {
        /// <summary>
        /// Every new instance gets a fresh random GUID unless one is assigned afterwards.
        /// </summary>
        public string SurveyGUID = System.Guid.NewGuid().ToString();
        public int RDSAPID = 0;
        public string Address = "";
        public string CustomerRef1 = "";
        public DateTime InspectionDate = DateTime.Now;
        public string RRN = "";
        public int SurveyType = 0;
        public int Success = 0;
    }


    //Manage Device Images-----------------------
    public class LocalPictures
    {
        public string surveyRef;
        /// <summary>
        /// ImageHelper finds this entry by SurveyGUID, or by RDSAPID together with SurveyGUID, so
        /// both must match the survey for pictures to be attached or removed.
        /// </summary>
        public string SurveyGUID = System.Guid.NewGuid().ToString();
        public int RDSAPID = 0;
        public List<Picture> Pictures = new List<Picture>();
    }
    //Manage Device Supporting Files-----------------------
    public class LocalSupportingDocs
    {
        public string surveyRef;
        public string SurveyGUID = System.Guid.NewGuid().ToString();
        public int RDSAPID = 0;
        public List<SupportingDoc> Files = new List<SupportingDoc>();
    }
    public class SupportingDoc
    {
        public string FileName;
        public string FileType;
        public string FileExtension;
        public DateTime DateUploaded;
        public string Notes;
        public bool IsUploaded = true;
        public bool IsDownloaded= true;
    }

    /// <summary>
    /// One stored photo record, matched to files by ImageName, e.g. "Roof_1" for "Roof_1.jpg".
    /// </summary>
    public class Picture
    {
        public string ImageName;
        /// <summary>
        /// ImageHelper.DeleteImages removes records whose type equals its name prefix.
        /// </summary>
        public string ImageType;
        /// <summary>
        /// Kept as text because it may hold "Unable to Determine" rather than a date.
        /// </summary>
        public string DateTaken;
        public DateTime DateUploaded;
        public string Notes;
        public string GPSLocation;
        /// <summary>
        /// Both flags default to true. ImageHelper sets IsUploaded to false on pictures it records
        /// from new captures or from files found on disk.
        /// </summary>
        public bool IsUploaded = true;
        public bool IsDownloaded= true;
    }
}
