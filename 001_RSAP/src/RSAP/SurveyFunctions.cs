/*
 * Builds, repairs and queries the survey records the assessor app works with. SurveyConstructor
 * creates a blank record and attaches only the section objects its survey type needs. The Verify
 * methods later create any section that is still null, so screens and the calculation service can
 * walk the object graph without null checks. ProcessCopyCompatibility adds sections when a copied
 * record changes type. The Is... predicates classify a heating system from its SAP code or, for
 * PCDF-sourced systems, from the product record found by its boiler code. Static clipboard fields
 * carry storey, floor, wall and roof values from a Copy call to later Paste calls, and
 * CreateSurveyNotes starts a report request whose completion handler opens the returned document.
 */
using RSAP.Calculation.Calculation_2012;
using RSAP.Classes;
using RSAP.RdSAP;
using RSAP.Services;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using static RSAP.MyEnums.SurveyObjectEnums;
using static RSAP.RdSAP.Extension_Class;
using RSAP.PCDFData;
using Acr.UserDialogs;
using static RSAP.MyEnums.SurveyEnums;
using System.Runtime.Serialization;

namespace RSAP
{
    /// <summary>
    /// All members are static and none use instance state, so the singleton instance carries no
    /// data of its own.
    /// </summary>
    public partial class SurveyFunctions
    {
        #region Constructors
        /// <summary>
        /// Private so that Instance is the only way to obtain an object of this class.
        /// </summary>
        private SurveyFunctions()
        {
        }
        /// <summary>
        /// Backing field for Instance; it stays null until Instance is first read, which then
        /// creates and keeps the single object.
        /// </summary>
        private static SurveyFunctions _instance = null;
        /// <summary>
        /// Singleton Class
        /// </summary>
        public static SurveyFunctions Instance => _instance ?? (_instance = new SurveyFunctions());
        #endregion

        #region Class Instance Initializer
        /// <summary>
        /// Parameterless overload that builds a survey of type value 1 through the main constructor
        /// below.
        /// </summary>
        public static Survey_Class SurveyConstructor() => SurveyConstructor(1);

        /// <summary>
        /// Builds a complete blank survey: the shared header from CreateSurvey, then assessor
        /// details, then the section objects for the requested type. An unrecognised type throws
        /// ArgumentOutOfRangeException after the header is built, so no partial survey is ever
        /// returned.
        /// </summary>
        public static Survey_Class SurveyConstructor(int surveyType)
        {
            var constructedSurvey = CreateSurvey((SurveyType)surveyType);
            // Must run before AddRetrofit, because AddRetrofit reads
            // LocalData.Instance.CurrentLocalUser, and this call creates that user when it is
            // null.
            AddAssessorInfo(constructedSurvey);

            // EPC and EPR get the same sections, RAR gets both the EPC sections and the retrofit
            // sections, RCVSR gets only the retrofit sections, and LRA gets only the legionella
            // sections.
            switch ((SurveyType)surveyType)
            {
                case (SurveyType.EPC):
                case (SurveyType.EPR):
                    {
                        AddEPCR(constructedSurvey);
                        break;
                    }
                case (SurveyType.LRA):
                    {
                        AddLegionella(constructedSurvey);
                        break;
                    }
                case (SurveyType.RAR):
                    {
                        AddEPCR(constructedSurvey);
                        AddRetrofit(constructedSurvey);
                        break;
                    }
                case (SurveyType.RCVSR):
                    {
                        AddAge(constructedSurvey);
                        AddRetrofit(constructedSurvey);
                        break;
                    }
                default: throw new ArgumentOutOfRangeException(nameof(surveyType), surveyType, null);
            }

            return constructedSurvey;
        }

        /// <summary>
        /// Attaches every section the EPC screens use. AddExtensions replaces the extension list
        /// with an empty one before AddMainBuildingExtension adds the main building, so the main
        /// building always sits at index 0. Reversing those two calls would throw the main building
        /// away. AddAddendums likewise replaces the addendum object that CreateSurvey made with a
        /// fresh, empty one.
        /// </summary>
        private static void AddEPCR(Survey_Class constructedSurvey)
        {
            // Creates EpcQuestions only when it is missing, so an object already set by
            // AddAssessorInfo is kept along with any answers in it.
            AddEPCQuestions(constructedSurvey);
            AddAge(constructedSurvey);
            AddExtensions(constructedSurvey);
            AddMainBuildingExtension(constructedSurvey);
            AddConservatory(constructedSurvey);
            AddOpenings(constructedSurvey);
            AddFlat_Maisonette(constructedSurvey);
            AddOtherDetails(constructedSurvey);
            AddHeating(constructedSurvey);
            AddSpecialFeatures(constructedSurvey);
            AddRenewable(constructedSurvey);
            AddWaterHeating(constructedSurvey);
            AddAddendums(constructedSurvey);
        }

        /// <summary>
        /// Replaces LegionellaData outright, so any legionella entries already on the survey are
        /// discarded. Every list starts empty, so screens can add items without null checks.
        /// </summary>
        private static void AddLegionella(Survey_Class constructedSurvey)
        {
            constructedSurvey.LegionellaData = new Survey_Class.Legionella()
            {
                Showers = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.LegionellaShowerClass>(),
                Whirlpools = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.LegionellaWhirlpoolClass>(),
                DeadLegs = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.LegionellaDeadLegsClass>(),
                OutsideTaps = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.LegionellaOutsideTapClass>(),
                ColdWaterCisterns = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.LegionellaColdWaterCisternClass>(),
                LittleUsedOutlet = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.LegionellaLittleUsedOutletClass>(),
                HotWaterStorage = new Survey_Class.LegionellaHotWaterClass(),
                DateForReview = DateTime.Now,
                NumberOfCisterns = -1
            };
            // Set after the initializer because these collections live on the HotWaterStorage
            // object that the initializer has just created.
            constructedSurvey.LegionellaData.HotWaterStorage.OutletTemperatures = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.LegionellaOutletTemperaturesClass>();
            constructedSurvey.LegionellaData.HotWaterStorage.HotWaterDefects = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.LegionellaHotWaterDefectsClass>();
            constructedSurvey.LegionellaData.HotWaterStorage.OutletTempDefects = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.LegionellaOutletTemperatureDefectsClass>();
        }

        /// <summary>
        /// Creates the header that every survey type shares: an empty addendum list, an empty
        /// extension list, a placeholder customer reference, and an Info block that records the
        /// type as an int and the inspection date as the current time. No section objects are added
        /// here.
        /// </summary>
        private static Survey_Class CreateSurvey(SurveyType surveyType)
        {
            var constructedSurvey = new Survey_Class()
            {
                Addendums = new Survey_Class.Addendums_Class()
                {
                    AddendumList = new System.Collections.ObjectModel.ObservableCollection<int>()
                },
                Extensions = new System.Collections.ObjectModel.ObservableCollection<Extension_Class>(),
                General = new Survey_Class.General_Class()
                {
                    CustomerReference1 = "New Survey"
                },
                Info = new Survey_Class.Info_Class()
                {
                    SurveyType = (int)surveyType,
                    InspectionDate = DateTime.Now
                },
            };
            return constructedSurvey;
        }

        /// <summary>
        /// Replaces RetrofitData with a new object whose ventilation, issue and planning lists all
        /// start empty. It copies the licence number from LocalData.Instance.CurrentLocalUser, so
        /// that user must be non-null when this runs.
        /// </summary>
        private static void AddRetrofit(Survey_Class survey)
        {
            survey.RetrofitData = new Survey_Class.Retrofit();
            survey.RetrofitData.HistoricalSignificance = new Survey_Class.Retrofit.HistoricalSignificanceClass();
            survey.RetrofitData.Ventilation = new Survey_Class.Retrofit.VentilationClass();
            // Assigned after Ventilation is created, because both ventilation lists hang off that
            // object.
            survey.RetrofitData.Ventilation.VentilationTypes = new System.Collections.ObjectModel.ObservableCollection<int>();
            survey.RetrofitData.Ventilation.WetRoomVolumes = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.Retrofit.VentilationClass.WetRoomVolumesClass>();
            survey.RetrofitData.InternalRetrofitIssues = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.Retrofit.RetrofitIssueClass>();
            survey.RetrofitData.ExternalRetrofitIssues = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.Retrofit.RetrofitIssueClass>();
            survey.RetrofitData.PlanningInfoSource = new System.Collections.ObjectModel.ObservableCollection<int>();
            survey.RetrofitData.TrustmarkLicenseNumber = LocalData.Instance.CurrentLocalUser.TrustmarkAssessorLicenseNumber;
        }

        /// <summary>
        /// Always replaces Addendums, so any addendum numbers already in the list are dropped.
        /// </summary>
        private static void AddAddendums(Survey_Class survey)
        {
            survey.Addendums = new Survey_Class.Addendums_Class()
            {
                AddendumList = new System.Collections.ObjectModel.ObservableCollection<int>()
            };
        }

        /// <summary>
        /// Always replaces the list with an empty one; AddEPCR adds the main building straight
        /// afterwards.
        /// </summary>
        private static void AddExtensions(Survey_Class survey)
        {
            survey.Extensions = new System.Collections.ObjectModel.ObservableCollection<Extension_Class>();

        }

        private static void AddAge(Survey_Class survey)
        {
            survey.Age = new Survey_Class.Age_Class();
        }

        /// <summary>
        /// Builds the main-building entry with empty roof-room and storey lists, then AddRoofAreas
        /// puts two blank areas into each roof-room list. RoofRoom_Insulation is set to 4 for this
        /// entry only; extensions created by UpdateExtensions do not set it. Storeys are added
        /// later by UpdateStoreys.
        /// </summary>
        private static void AddMainBuildingExtension(Survey_Class survey)
        {
            var newExtension = new Extension_Class()
            {
                Identifier = "Main Building",
                RoofRoom_FlatCeiling = new System.Collections.ObjectModel.ObservableCollection<Roof_Area>(),
                RoofRoom_GableWall = new System.Collections.ObjectModel.ObservableCollection<Roof_Area>(),
                RoofRoom_Slope = new System.Collections.ObjectModel.ObservableCollection<Roof_Area>(),
                RoofRoom_StudWall = new System.Collections.ObjectModel.ObservableCollection<Roof_Area>(),
                Storey = new System.Collections.ObjectModel.ObservableCollection<Storey_Details>(),
                RoofRoom_Insulation = 4
            };
            AddRoofAreas(newExtension);
            survey.Extensions.Add(newExtension);
        }

        private static void AddConservatory(Survey_Class survey)
        {
            survey.Conservatory = new Survey_Class.Conservatory_Class();
        }

        private static void AddOpenings(Survey_Class survey)
        {
            survey.Openings = new Survey_Class.Windows_Class()
            {
                ExtendedWindows = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.ExtendedWindows>()
            };
            survey.Openings.DoorCount = -1;
            survey.Openings.InsulatedDoorCount = -1;
        }

        private static void AddFlat_Maisonette(Survey_Class survey)
        {
            survey.Flat_Maisonette = new Survey_Class.Flat_Class();
        }

        private static void AddOtherDetails(Survey_Class survey)
        {
            survey.OtherDetails = new Survey_Class.OtherDetails_Class();
        }

        /// <summary>
        /// Creates exactly two main heating entries. The first is flagged as the main system and as
        /// present, and the second keeps default flags; both get empty storage-heater lists.
        /// VerifyEPC keeps this two-entry minimum and re-flags index 0 as main.
        /// </summary>
        private static void AddHeating(Survey_Class survey)
        {
            survey.MainHeating = new System.Collections.ObjectModel.ObservableCollection<Heating_Class>()
            {
                new Heating_Class()
                {
                    MainHeating = true,
                    Present = true,
                    StorageHeaters = new System.Collections.ObjectModel.ObservableCollection<Heating_Class.StorageHeater>()
                },
                new Heating_Class()
                {
                    StorageHeaters = new System.Collections.ObjectModel.ObservableCollection<Heating_Class.StorageHeater>()
                }
            };
            survey.SecondaryHeating = new Survey_Class.SecondaryHeating_Class();
        }

        /// <summary>
        /// Guarded so that an EpcQuestions object already created by AddAssessorInfo is kept.
        /// </summary>
        private static void AddEPCQuestions(Survey_Class survey)
        {
            if (survey.EpcQuestions == null)
                survey.EpcQuestions = new Survey_Class.EpcQuestionsClass();
        }

        /// <summary>
        /// Fills the assessor part of Info and makes sure a local user exists. The assessor number
        /// comes from the service's cached user details and the user ID comes from the local user,
        /// so the service user details must be loaded before any survey is built. It also creates
        /// EpcQuestions for every survey type, not only the EPC ones.
        /// </summary>
        private static void AddAssessorInfo(Survey_Class survey)
        {
            // Creates an empty local user when none is loaded, so the UserID read below and the
            // licence read in AddRetrofit do not fail; in that case UserID comes from the empty
            // user.
            if (LocalData.Instance.CurrentLocalUser == null)
                LocalData.Instance.CurrentLocalUser = new Classes.LocalUser();

            survey.Info.Assessor = new Survey_Class.AssessorDetails();
            survey.Info.Assessor.AssessorNO = MelnemexService.Instance.myUserDetails.MelnemexNumber;

            survey.Info.UserID = LocalData.Instance.CurrentLocalUser.UserID;

            if (survey.EpcQuestions == null)
                survey.EpcQuestions = new Survey_Class.EpcQuestionsClass();
        }

        /// <summary>
        /// Both checks are null guards, so existing special features and their list are kept.
        /// </summary>
        private static void AddSpecialFeatures(Survey_Class survey)
        {
            if(survey.SpecialFeatures == null)
                survey.SpecialFeatures = new Survey_Class.SpecialFeaturesClass();
            if(survey.SpecialFeatures.SpecialFeaturesList == null)
                survey.SpecialFeatures.SpecialFeaturesList = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.SpecialFeatureDetails>();
        }

        /// <summary>
        /// Creates three blank PV array entries; VerifyEPC tops the list back up to three when a
        /// stored survey has fewer.
        /// </summary>
        private static void AddRenewable(Survey_Class survey)
        {
            survey.Renewable = new Survey_Class.Renewable_Class()
            {
                PVArray = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.Renewable_Class.PVArray_Class>()
            };
            survey.Renewable.PVArray.Add(new Survey_Class.Renewable_Class.PVArray_Class());
            survey.Renewable.PVArray.Add(new Survey_Class.Renewable_Class.PVArray_Class());
            survey.Renewable.PVArray.Add(new Survey_Class.Renewable_Class.PVArray_Class());
        }

        /// <summary>
        /// Creates two blank WWHRS system entries and an empty solar water block; VerifyEPC
        /// restores the two-system minimum on records that have fewer.
        /// </summary>
        private static void AddWaterHeating(Survey_Class survey)
        {
            survey.WaterHeating = new Survey_Class.WaterHeating_Class()
            {
                WWHRS = new Survey_Class.WaterHeating_Class.WWHRS_Class()
            };
            survey.WaterHeating.WWHRS.System = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.WaterHeating_Class.WWHRS_Class.System_Class>();
            survey.WaterHeating.WWHRS.System.Add(new Survey_Class.WaterHeating_Class.WWHRS_Class.System_Class());
            survey.WaterHeating.WWHRS.System.Add(new Survey_Class.WaterHeating_Class.WWHRS_Class.System_Class());
            survey.WaterHeating.SolarWater = new Survey_Class.WaterHeating_Class.SolarWater_Class();
        }

        /// <summary>
        /// Adds sections to newSurvey, reading its Info.SurveyType as the target type, when that
        /// type differs from previousSurveyType; the same type returns at once. Unguarded calls
        /// replace sections outright, while guarded calls build sections only when they are
        /// missing. For example, a target of EPC gets fresh empty retrofit and legionella sections,
        /// and keeps its EPC sections if OtherDetails is already set. Any other type throws
        /// ArgumentOutOfRangeException.
        /// </summary>
        internal static void ProcessCopyCompatibility(Survey_Class newSurvey, SurveyType previousSurveyType)
        {
            SurveyType newSurveyType = (SurveyType)newSurvey.Info.SurveyType;

            if (newSurveyType == previousSurveyType)
                return;

            switch (newSurveyType)
            {
                case SurveyType.EPC:
                case SurveyType.EPR:
                    {
                        AddRetrofit(newSurvey);
                        AddLegionella(newSurvey);
                        if (newSurvey.OtherDetails == null)
                            AddEPCR(newSurvey);
                        break;
                    }
                case SurveyType.LRA:
                    {
                        AddEPCR(newSurvey);
                        AddRetrofit(newSurvey);
                        if (newSurvey.LegionellaData == null)
                            AddLegionella(newSurvey);
                        break;
                    }
                case SurveyType.RAR:
                    {
                        AddLegionella(newSurvey);
                        if (newSurvey.OtherDetails == null)
                            AddEPCR(newSurvey);
                        if (newSurvey.RetrofitData == null)
                            AddRetrofit(newSurvey);
                        break;
                    }
                case SurveyType.RCVSR:
                    {
                        AddEPCR(newSurvey);
                        AddLegionella(newSurvey);
                        if (newSurvey.RetrofitData == null)
                            AddRetrofit(newSurvey);
                        break;
                    }
                default: throw new ArgumentOutOfRangeException();
            }
        }

        #endregion
        #region Class Object Verifiers
        /// <summary>
        /// Looks at the survey to be passed to the calculation service and verifies its contents complies to the validation requirements
        /// </summary>
        /// <param name="mySurvey"></param>
        public static Survey_Class SurveyVerifier(Survey_Class mySurvey)
        {
            // Dispatches on the stored type. Each verifier mutates the survey it is given and
            // returns that same instance, and an unknown type value is passed back untouched.
            switch ((SurveyType)mySurvey.Info.SurveyType)
            {
                case SurveyType.EPC:
                    return VerifyEPC(mySurvey);
                case SurveyType.EPR:
                    return VerifyEPR(mySurvey);
                case SurveyType.LRA:
                    return VerifyLRA(mySurvey);
                case SurveyType.RAR:
                    return VerifyFullRetrofit(mySurvey);
                case SurveyType.RCVSR:
                    return VerifyRCR(mySurvey);
                default:
                    return mySurvey;
            }
        }

        /// <summary>
        /// Runs through the different checks for the different surveys involved in the full retrofit
        /// </summary>
        /// <param name="mySurvey"></param>
        /// <returns></returns>
        private static Survey_Class VerifyFullRetrofit(Survey_Class mySurvey)
        {
            // Runs the EPC repairs first and then the retrofit checks on the same object, because
            // a RAR survey carries both sets of sections.
            mySurvey = VerifyEPC(mySurvey);
            mySurvey = VerifyRCR(mySurvey);
            return mySurvey;
        }
        /// <summary>
        /// Runs checks to look for values or classes that have not been populated correctly.  Some may not be required, however to ensure accuracy it has been inlcuded
        /// </summary>
        /// <param name="mySurvey"></param>
        private static Survey_Class VerifyLRA(Survey_Class mySurvey)
        {
            if (mySurvey.General == null)
                mySurvey.General = new Survey_Class.General_Class();

            if (mySurvey.Info == null)
                mySurvey.Info = new Survey_Class.Info_Class();

            #region LRA
            // Parents are created before their children: LegionellaData before its lists, and
            // HotWaterStorage before its collections. Each later check dereferences an object that
            // an earlier check guaranteed.
            if (mySurvey.LegionellaData == null)
                mySurvey.LegionellaData = new Survey_Class.Legionella();

            if (mySurvey.LegionellaData.HotWaterStorage == null)
                mySurvey.LegionellaData.HotWaterStorage = new Survey_Class.LegionellaHotWaterClass();

            if (mySurvey.LegionellaData.Showers == null)
                mySurvey.LegionellaData.Showers = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.LegionellaShowerClass>();

            if (mySurvey.LegionellaData.Whirlpools == null)
                mySurvey.LegionellaData.Whirlpools = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.LegionellaWhirlpoolClass>();

            if (mySurvey.LegionellaData.DeadLegs == null)
                mySurvey.LegionellaData.DeadLegs = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.LegionellaDeadLegsClass>();

            if (mySurvey.LegionellaData.OutsideTaps == null)
                mySurvey.LegionellaData.OutsideTaps = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.LegionellaOutsideTapClass>();

            if (mySurvey.LegionellaData.ColdWaterCisterns == null)
                mySurvey.LegionellaData.ColdWaterCisterns = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.LegionellaColdWaterCisternClass>();

            if (mySurvey.LegionellaData.LittleUsedOutlet == null)
                mySurvey.LegionellaData.LittleUsedOutlet = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.LegionellaLittleUsedOutletClass>();

            // HotWaterStorage is non-null by this point because of the check above, so its three
            // collections can be tested directly.
            if (mySurvey.LegionellaData.HotWaterStorage.OutletTemperatures == null)
                mySurvey.LegionellaData.HotWaterStorage.OutletTemperatures = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.LegionellaOutletTemperaturesClass>();

            if (mySurvey.LegionellaData.HotWaterStorage.HotWaterDefects == null)
                mySurvey.LegionellaData.HotWaterStorage.HotWaterDefects = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.LegionellaHotWaterDefectsClass>();

            if (mySurvey.LegionellaData.HotWaterStorage.OutletTempDefects == null)
                mySurvey.LegionellaData.HotWaterStorage.OutletTempDefects = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.LegionellaOutletTemperatureDefectsClass>();

            #endregion
            // Existing items and counts are left as they are; only missing objects are filled in.
            return mySurvey;
        }
        /// <summary>
        /// Runs checks to look for values or classes that have not been populated correctly.  Some may not be required, however to ensure accuracy it has been inlcuded
        /// </summary>
        /// <param name="mySurvey"></param>
        private static Survey_Class VerifyRCR(Survey_Class mySurvey)
        {
            if (mySurvey.General == null)
                mySurvey.General = new Survey_Class.General_Class();

            if (mySurvey.Age == null)
                mySurvey.Age = new Survey_Class.Age_Class();

            if (mySurvey.Info == null)
                mySurvey.Info = new Survey_Class.Info_Class();

            #region RCR
            // Only the RetrofitData object itself is created here; its nested lists are not
            // checked.
            if (mySurvey.RetrofitData == null)
                mySurvey.RetrofitData = new Survey_Class.Retrofit();
            #endregion
            return mySurvey;
        }

        /// <summary>
        /// Runs checks to look for values or classes that have not been populated correctly.  Some may not be required, however to ensure accuracy it has been inlcuded
        /// </summary>
        /// <param name="mySurvey"></param>
        public static Survey_Class VerifyEPR(Survey_Class mySurvey) => VerifyEPC(mySurvey);

        /// <summary>
        /// Runs checks to look for values or classes that have not been populated correctly.  Some may not be required, however to ensure accuracy it has been inlcuded
        /// </summary>
        /// <param name="mySurvey"></param>
        public static Survey_Class VerifyEPC(Survey_Class mySurvey)
        {
            // Rebuilds the addendum object with an empty list only when the object is missing; an
            // existing list is kept.
            if (mySurvey.Addendums == null)
                mySurvey.Addendums = new Survey_Class.Addendums_Class()
                {
                    AddendumList = new System.Collections.ObjectModel.ObservableCollection<int>()
                };

            if (mySurvey.Age == null)
                mySurvey.Age = new Survey_Class.Age_Class();

            // Brings the extension list to Age.NumberOfExtension + 1 entries, the main building
            // plus its extensions, before the loop below walks it. For example, a stored count of
            // 2 with four entries drops the last entry.
            UpdateExtensions(mySurvey, mySurvey.Age.NumberOfExtension);

            if (mySurvey.SpecialFeatures == null)
                mySurvey.SpecialFeatures = new Survey_Class.SpecialFeaturesClass();
            if (mySurvey.SpecialFeatures.SpecialFeaturesList == null)
                mySurvey.SpecialFeatures.SpecialFeaturesList = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.SpecialFeatureDetails>();

            if (mySurvey.EpcQuestions == null)
                mySurvey.EpcQuestions = new Survey_Class.EpcQuestionsClass();

            // Renames every entry by position, so identifiers stay in step after removals: index 0
            // becomes Main Building and index 2 becomes Extension 2.
            for (int index = 0; index <= mySurvey.Extensions.Count - 1; index++)
            {
                Extension_Class newExtension = mySurvey.Extensions[index];
                newExtension.Identifier = (index == 0 ? "Main Building" : "Extension " + index);

                // Each roof-room list is rebuilt with two blank areas only when it is null; an
                // existing list, even an empty one, is left alone.
                if (newExtension.RoofRoom_FlatCeiling == null)
                {
                    newExtension.RoofRoom_FlatCeiling = new System.Collections.ObjectModel.ObservableCollection<Roof_Area>();
                    newExtension.RoofRoom_FlatCeiling.Add(new Roof_Area());
                    newExtension.RoofRoom_FlatCeiling.Add(new Roof_Area());
                }

                if (newExtension.RoofRoom_GableWall == null)
                {
                    newExtension.RoofRoom_GableWall = new System.Collections.ObjectModel.ObservableCollection<Roof_Area>();
                    newExtension.RoofRoom_GableWall.Add(new Roof_Area());
                    newExtension.RoofRoom_GableWall.Add(new Roof_Area());
                }

                if (newExtension.RoofRoom_Slope == null)
                {
                    newExtension.RoofRoom_Slope = new System.Collections.ObjectModel.ObservableCollection<Roof_Area>();
                    newExtension.RoofRoom_Slope.Add(new Roof_Area());
                    newExtension.RoofRoom_Slope.Add(new Roof_Area());
                }

                if (newExtension.RoofRoom_StudWall == null)
                {
                    newExtension.RoofRoom_StudWall = new System.Collections.ObjectModel.ObservableCollection<Roof_Area>();
                    newExtension.RoofRoom_StudWall.Add(new Roof_Area());
                    newExtension.RoofRoom_StudWall.Add(new Roof_Area());
                }

                // Needed before UpdateStoreys, which counts and edits this list.
                if (newExtension.Storey == null)
                    newExtension.Storey = new System.Collections.ObjectModel.ObservableCollection<Storey_Details>();

                // Re-syncs the storey list with the stored Storeys count by adding or removing
                // storeys at the end.
                UpdateStoreys(newExtension, newExtension.Storeys);

                // Renames every storey by position, so index 0 becomes Ground and index 2 becomes
                // Floor 2 whatever names the list held before.
                for (int index2 = 0; index2 <= newExtension.Storey.Count - 1; index2++)
                {
                    newExtension.Storey[index2].Name = (index2 == 0 ? "Ground" : "Floor " + index2);
                }

            }

            if (mySurvey.General == null)
                mySurvey.General = new Survey_Class.General_Class();

            if (mySurvey.WaterHeating == null)
                mySurvey.WaterHeating = new Survey_Class.WaterHeating_Class();

            if (mySurvey.WaterHeating.SolarWater == null)
                mySurvey.WaterHeating.SolarWater = new Survey_Class.WaterHeating_Class.SolarWater_Class();

            if (mySurvey.WaterHeating.WWHRS == null)
                mySurvey.WaterHeating.WWHRS = new Survey_Class.WaterHeating_Class.WWHRS_Class();

            if (mySurvey.WaterHeating.WWHRS.System == null)
                mySurvey.WaterHeating.WWHRS.System = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.WaterHeating_Class.WWHRS_Class.System_Class>();

            // Tops the WWHRS list up to at least two systems. With an empty list both checks add
            // one entry; a list of one gains one; a list longer than two is left as it is.
            if (mySurvey.WaterHeating.WWHRS.System.Count < 1)
                mySurvey.WaterHeating.WWHRS.System.Add(new Survey_Class.WaterHeating_Class.WWHRS_Class.System_Class());

            if (mySurvey.WaterHeating.WWHRS.System.Count < 2)
                mySurvey.WaterHeating.WWHRS.System.Add(new Survey_Class.WaterHeating_Class.WWHRS_Class.System_Class());

            if (mySurvey.Conservatory == null)
                mySurvey.Conservatory = new Survey_Class.Conservatory_Class();

            if (mySurvey.Openings == null)
                mySurvey.Openings = new Survey_Class.Windows_Class();

            if (mySurvey.Openings.ExtendedWindows == null)
                mySurvey.Openings.ExtendedWindows = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.ExtendedWindows>();

            if (mySurvey.Flat_Maisonette == null)
                mySurvey.Flat_Maisonette = new Survey_Class.Flat_Class();

            if (mySurvey.OtherDetails == null)
                mySurvey.OtherDetails = new Survey_Class.OtherDetails_Class();

            if (mySurvey.SecondaryHeating == null)
                mySurvey.SecondaryHeating = new Survey_Class.SecondaryHeating_Class();

            if (mySurvey.Info == null)
                mySurvey.Info = new Survey_Class.Info_Class();

            #region Heating
            if (mySurvey.MainHeating == null)
                mySurvey.MainHeating = new System.Collections.ObjectModel.ObservableCollection<Heating_Class>();

            // Restores the same two-entry minimum for main heating that AddHeating creates.
            if (mySurvey.MainHeating.Count < 1)
                mySurvey.MainHeating.Add(new Heating_Class());

            if (mySurvey.MainHeating.Count < 2)
                mySurvey.MainHeating.Add(new Heating_Class());

            for (int index = 0; index <= mySurvey.MainHeating.Count - 1; index++)
            {
                Heating_Class heat = mySurvey.MainHeating[index];
                // Only index 0 is forced to be the main system; the flags on later entries are not
                // changed, and Present is not set here.
                if (index == 0)
                {
                    heat.MainHeating = true;
                }

                // Each heating entry needs a storage-heater list, because the screens add heaters
                // to it directly.
                if (heat.StorageHeaters == null)
                    heat.StorageHeaters = new System.Collections.ObjectModel.ObservableCollection<Heating_Class.StorageHeater>();

            }
            #endregion
            #region Renewables
            if (mySurvey.Renewable == null)
                mySurvey.Renewable = new Survey_Class.Renewable_Class();

            if (mySurvey.Renewable.PVArray == null)
                mySurvey.Renewable.PVArray = new System.Collections.ObjectModel.ObservableCollection<Survey_Class.Renewable_Class.PVArray_Class>();

            // Tops the PV list up to three entries: a list with one entry gains two, and a list
            // with three or more is untouched.
            if (mySurvey.Renewable.PVArray.Count < 1)
                mySurvey.Renewable.PVArray.Add(new Survey_Class.Renewable_Class.PVArray_Class());

            if (mySurvey.Renewable.PVArray.Count < 2)
                mySurvey.Renewable.PVArray.Add(new Survey_Class.Renewable_Class.PVArray_Class());

            if (mySurvey.Renewable.PVArray.Count < 3)
                mySurvey.Renewable.PVArray.Add(new Survey_Class.Renewable_Class.PVArray_Class());

            #endregion

            // Returns the same instance it was given, now with every object it checks present.
            return mySurvey;
        }

        #endregion
        #region Extension Tools

        /// <summary>
        /// Makes sure all the extensions exist in the survey that we need and updates the identifiers where necessary
        /// </summary>
        /// <param name="mySurvey">The Survey holding the extensions</param>
        /// <param name="noOfExtensions">The number of extensions we should have</param>
        public static void UpdateExtensions(Survey_Class mySurvey, int noOfExtensions)
        {
            // The stored count is overwritten first, so Age must be non-null when this is called.
            mySurvey.Age.NumberOfExtension = noOfExtensions;

            if (mySurvey.Extensions != null)
            {
                // Removes entries from the end until the list holds noOfExtensions + 1, which
                // keeps the main building at index 0. For example, five entries with
                // noOfExtensions 2 remove index 4 and then index 3.
                for (int i = mySurvey.Extensions.Count - 1; i > noOfExtensions; i--)
                {
                    mySurvey.Extensions.RemoveAt(i);
                }
            }

            // Adds entries until the count reaches noOfExtensions + 1, naming each one after its
            // index: one entry with noOfExtensions 2 adds Extension 1 and Extension 2. With an
            // empty list and noOfExtensions 0, i starts at -1 and a single entry named Extension 0
            // is added; VerifyEPC later renames index 0 to Main Building.
            for (int i = mySurvey.Extensions.Count - 1; i < noOfExtensions; i++)
            {
                Extension_Class newExtension = new Extension_Class()
                {
                    Identifier = "Extension " + (i + 1),
                    RoofRoom_FlatCeiling = new System.Collections.ObjectModel.ObservableCollection<Roof_Area>(),
                    RoofRoom_GableWall = new System.Collections.ObjectModel.ObservableCollection<Roof_Area>(),
                    RoofRoom_Slope = new System.Collections.ObjectModel.ObservableCollection<Roof_Area>(),
                    RoofRoom_StudWall = new System.Collections.ObjectModel.ObservableCollection<Roof_Area>(),
                    Storey = new System.Collections.ObjectModel.ObservableCollection<Storey_Details>()
                };
                // Gives the new entry two blank areas in each roof-room list, matching the main
                // building.
                AddRoofAreas(newExtension);
                mySurvey.Extensions.Add(newExtension);
            }
        }

        /// <summary>
        /// Adds or remove Storeys depending on how many we need
        /// </summary>
        /// <param name="myExtension">The building part we are dealing with</param>
        /// <param name="noOfStoreys">How many storeys the buildingpart should have</param>
        public static void UpdateStoreys(Extension_Class myExtension, int noOfStoreys)
        {

            // Storeys holds the count and Storey holds the list; this method makes the list length
            // equal the count. The Storey list must be non-null.
            myExtension.Storeys = noOfStoreys;
            // Trims from the end: cutting four storeys to two removes index 3 and then index 2. A
            // negative count empties the list, and the add loop below then adds nothing.
            for (int i = myExtension.Storey.Count; i > noOfStoreys; i--)
            {
                myExtension.Storey.RemoveAt(i - 1);
            }

            // Appends storeys from the current count upward, naming index 0 Ground and later ones
            // Floor n. For example, going from one storey to three adds Floor 1 and Floor 2.
            for (int i = myExtension.Storey.Count; i < noOfStoreys; i++)
            {
                Extension_Class.Storey_Details newStorey = new Extension_Class.Storey_Details();
                if (i == 0)
                    newStorey.Name = "Ground";
                else
                    newStorey.Name = "Floor " + i;
                myExtension.Storey.Add(newStorey);
            }

        }

        /// <summary>
        /// Runs through the survey and clears down any party wall entries
        /// </summary>
        /// <param name="mySurvey"></param>
        public static void ClearPartyWall(Survey_Class mySurvey)
        {
            // Sets PartyWall to zero on every storey of every extension; Extensions and each
            // Storey list must be non-null.
            foreach (Extension_Class myExtensions in mySurvey.Extensions)
            {
                foreach (Extension_Class.Storey_Details myStoreys in myExtensions.Storey)
                {
                    myStoreys.PartyWall = 0;
                }
            }

        }

        /// <summary>
        /// Expects all four roof-room lists to exist already. It appends two blank areas to each
        /// list rather than replacing the list.
        /// </summary>
        private static void AddRoofAreas(Extension_Class buildingPart)
        {
            buildingPart.RoofRoom_FlatCeiling.Add(new Roof_Area());
            buildingPart.RoofRoom_FlatCeiling.Add(new Roof_Area());
            buildingPart.RoofRoom_GableWall.Add(new Roof_Area());
            buildingPart.RoofRoom_GableWall.Add(new Roof_Area());
            buildingPart.RoofRoom_Slope.Add(new Roof_Area());
            buildingPart.RoofRoom_Slope.Add(new Roof_Area());
            buildingPart.RoofRoom_StudWall.Add(new Roof_Area());
            buildingPart.RoofRoom_StudWall.Add(new Roof_Area());
        }
        #endregion

        #region Special Functions
        /// <summary>
        /// Determines if the success value in the survey suggests it has been lodged (paid for)
        /// </summary>
        /// <param name="success">The value in the survey Info.Success</param>
        /// <returns></returns>
        public static bool IsLodged(int success)
        {
            // Lodged and the six states in the last group count as lodged. Pending and
            // AdminOpenedUnlodged do not, and any value without a case here also returns false.
            switch ((SuccessTypes)success)
            {
                case SuccessTypes.Lodged:
                    {
                        return true;
                    }
                case SuccessTypes.Pending:
                case SuccessTypes.AdminOpenedUnlodged:
                    {
                        return false;
                    }
                case SuccessTypes.FeeWaived:
                case SuccessTypes.OnlyLandmarkFee:
                case SuccessTypes.OnlyLodgementFee:
                case SuccessTypes.Imported:
                case SuccessTypes.CopiedLodged:
                case SuccessTypes.AdminOpenedLodged:
                    {
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Converts the Info.Success into a displayable string
        /// </summary>
        /// <param name="success">Info.Success Value</param>
        /// <returns></returns>
        public static string GetLodgedText(int success)
        {
            // Gives each named state its own label; any value without a case, including values the
            // enum does not name, is shown as Started.
            switch ((SuccessTypes)success)
            {
                case SuccessTypes.Lodged:
                    {
                        return "Lodged";
                    }
                case SuccessTypes.Pending:
                    {
                        return "Pending";
                    }
                case SuccessTypes.FeeWaived:
                    {
                        return "Fee Waived";
                    }
                case SuccessTypes.OnlyLandmarkFee:
                    {
                        return "Only Northgate Fee";
                    }
                case SuccessTypes.OnlyLodgementFee:
                    {
                        return "Only Lodgement Fee";
                    }
                case SuccessTypes.Imported:
                    {
                        return "Imported";

                    }
                case SuccessTypes.AdminOpenedUnlodged:
                    {
                        return "Admin Opened (Unlodged)";
                    }
                case SuccessTypes.CopiedLodged:
                    {
                        return "Copied (Lodged)";
                    }
                case SuccessTypes.AdminOpenedLodged:
                    {
                        return "Admin Opened (Lodged)";
                    }
            }
            return "Started";
        }

        /// <summary>
        /// Converts the Info.Success into a more simplified version of GetLodgedText
        /// </summary>
        /// <param name="success">Info.Success Value</param>
        /// <returns></returns>
        public static string GetLodgedTextSimple(int success)
        {
            string myText = string.Empty;

            // Collapses the states into four labels. Every state that IsLodged treats as lodged,
            // except Imported, reads Lodged; Imported keeps its own label and Pending stays
            // Pending. Everything else, including AdminOpenedUnlodged and unknown values, reads
            // Not Lodged.
            switch ((SuccessTypes)success)
            {
                case SuccessTypes.Lodged:
                case SuccessTypes.FeeWaived:
                case SuccessTypes.OnlyLandmarkFee:
                case SuccessTypes.OnlyLodgementFee:
                case SuccessTypes.CopiedLodged:
                case SuccessTypes.AdminOpenedLodged:
                    {
                        myText = "Lodged";
                        break;
                    }
                case SuccessTypes.Pending:
                    {
                        myText = "Pending";
                        break;

                    }
                case SuccessTypes.Imported:
                    {
                        myText = "Imported";
                        break;

                    }
                default:
                    {
                        myText = "Not Lodged";
                        break;
                    }
            }

            return myText;
        }

        /// <summary>
        /// Determines if the passed heating system can be considered a Combi System
        /// </summary>
        /// <param name="heatingSystem"></param>
        /// <returns></returns>
        public static bool IsCombi(Heating_Class heatingSystem)
        {
            // PCDF-sourced systems are judged from their product record; every other source is
            // judged from the SAP code list below.
            if (heatingSystem.DataSource == (int)DataSource.PCDF)
            {
                // Only SecondaryType 0 is looked up; a PCDF system of any other type falls through
                // to false.
                if (heatingSystem.SecondaryType == 0)
                {
                    // Converts BoilerCode to text, passes it through
                    // Calculation.Functions.SEDBUKFull and looks the result up with
                    // Calc2012.SEDBUK. When no record is found, the method returns false.
                    PCDFData.PCDF.SEDBUK myDevice = Calc2012.SEDBUK(Calculation.Functions.SEDBUKFull(heatingSystem.BoilerCode.ToString()));

                    if (myDevice != null)
                        return myDevice.MainType.Equals("2");
                }
            }
            else
            {
                // Any data source other than PCDF, SAP included, is matched against this fixed
                // list; a code that is not in the list is not treated as a combi.
                List<int> CombiSAPCodes = new List<int>() { 103, 104, 107, 108, 112, 113, 118, 128, 129, 130 };
                return CombiSAPCodes.Contains(heatingSystem.SAPCode);
            }

            return false;
        }

        /// <summary>
        /// Determines if the passed heating system can be considered a Boiler
        /// </summary>
        /// <param name="heatingSystem"></param>
        /// <returns></returns>
        public static bool IsBoiler(Heating_Class heatingSystem)
        {
            // The SAP code range is tested first for every data source, so a system whose SAPCode
            // lies from 100 to 200 is a boiler whatever its SecondaryType.
            if (heatingSystem.SAPCode >= 100 && heatingSystem.SAPCode <= 200)
            {
                return true;
            }
            else
            {
                if (heatingSystem.DataSource == (int)DataSource.PCDF)
                {
                    // Reached only when the SAP code is outside 100 to 200.
                    if (heatingSystem.SecondaryType == 2 || heatingSystem.SecondaryType == 0) // Boilers Only
                        return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Determines if the passed heating system can be considered an Integral CHP System
        /// </summary>
        /// <param name="heatingSystem"></param>
        /// <returns></returns>
        public static bool IsIntegralCHP(Heating_Class heatingSystem)
        {
            // True only for PCDF systems of SecondaryType 1 whose CHP record has HWVessel "1".
            // SAP-sourced systems and missing records always return false.
            if (heatingSystem.DataSource == (int)DataSource.PCDF)
            {
                if (heatingSystem.SecondaryType == 1) // CHP
                {
                    PCDFData.PCDF.CHP myDevice = Calc2012.SEDBUK_CHP(Calculation.Functions.SEDBUKFull(heatingSystem.BoilerCode.ToString()));

                    if (myDevice != null)
                        return myDevice.HWVessel.Equals("1");
                }
            }

            return false;
        }

        /// <summary>
        /// Determines if the passed heating system can be considered a Heat Pump with Seperate Storage System
        /// </summary>
        /// <param name="heatingSystem"></param>
        /// <returns></returns>
        public static bool IsHPWithSeperateStore(Heating_Class heatingSystem)
        {
            // True only for PCDF systems of SecondaryType 4 whose heat pump record has HWvessel
            // "2" or "3"; other systems and missing records return false.
            if (heatingSystem.DataSource == (int)DataSource.PCDF)
            {
                if (heatingSystem.SecondaryType == 4) // Heat Pump Secondary System
                {
                    PCDFData.PCDF.HeatPump myDevice = Calc2012.SEDBUK_HeatPump(Calculation.Functions.SEDBUKFull(heatingSystem.BoilerCode.ToString()));

                    if (myDevice != null)
                        return myDevice.HWvessel.Equals("2") || myDevice.HWvessel.Equals("3");
                }
            }

            return false;
        }

        /// <summary>
        /// Determines if the passed heating system can be considered a Heat Pump System
        /// </summary>
        /// <param name="heatingSystem"></param>
        /// <returns></returns>
        public static bool IsHeatPump(Heating_Class heatingSystem)
        {
            // The SAP ranges are checked for every data source before the PCDF secondary types, so
            // either route can return true.
            if ((heatingSystem.SAPCode >= 211 && heatingSystem.SAPCode <= 227) || // Water Boilers
                (heatingSystem.SAPCode >= 521 && heatingSystem.SAPCode <= 527))  // Warm Air Heat Pumps
            {
                return true;
            }
            else
            {
                if (heatingSystem.DataSource == (int)DataSource.PCDF)
                {
                    if (heatingSystem.SecondaryType == 4 || // Heat Pump Secondary System
                        heatingSystem.SecondaryType == 13)  // Warm Air Heat Pump
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Determines if the passed heating system can be considered a Warm Air Heat Pump System
        /// </summary>
        /// <param name="heatingSystem"></param>
        /// <returns></returns>
        public static bool IsWarmAirHeatPump(Heating_Class heatingSystem)
        {
            // There are three routes to true: a SAP code from 521 to 527, a PCDF SecondaryType of
            // 13, or a PCDF SecondaryType of 4 whose heat pump record lists an air-heating
            // emitter. A record lookup happens only on the last route.
            if (heatingSystem.SAPCode >= 521 && heatingSystem.SAPCode <= 527)
            {
                return true;
            }
            else
            {
                if (heatingSystem.DataSource == (int)DataSource.PCDF)
                {
                    if (heatingSystem.SecondaryType == 13) // Warm Air Heat Pump
                    {
                        return true;
                    }
                    else if (heatingSystem.SecondaryType == 4) // Heat Pump Secondary System
                    {
                        PCDFData.PCDF.HeatPump myDevice = Calc2012.SEDBUK_HeatPump(Calculation.Functions.SEDBUKFull(heatingSystem.BoilerCode.ToString()));

                        if (myDevice != null)
                            return myDevice.Emitter_Type == (int)MyEnums.SurveyEnums.EmitterType.Airheating;
                    }
                }
            }

            return false;
        }

        /// <summary>
        /// Determines if the passed heating system can be considered a Community Heating Scheme
        /// </summary>
        /// <param name="heatingSystem"></param>
        /// <returns></returns>
        public static bool IsCommunity(Heating_Class heatingSystem)
        {
            // Any code from 300 to 399 counts, whatever the DataSource.
            if (heatingSystem.SAPCode >= 300 & heatingSystem.SAPCode <= 399)
            {
                return true;
            }

            return false;
        }

        /// <summary>
        /// Determines if the passed heating system uses a Biomass fuel
        /// </summary>
        /// <param name="heatingSystem"></param>
        /// <returns></returns>
        public static bool IsBiomass(Heating_Class heatingSystem)
        {
            // Decided by Fuel alone, not by SAP code or data source.
            switch (heatingSystem.Fuel)
            {
                case (int)MyEnums.SurveyEnums.HeatingHWFuelType.WoodChips: // Wood Chips
                case (int)MyEnums.SurveyEnums.HeatingHWFuelType.F_WoodChips: // Additional Wood Chips Fuels
                case (int)MyEnums.SurveyEnums.HeatingHWFuelType.Wood_LogsPrepped: // Wood Logs
                case (int)MyEnums.SurveyEnums.HeatingHWFuelType.Wood_LogsWaste: // Wood Logs/Waste Wood
                case (int)MyEnums.SurveyEnums.HeatingHWFuelType.WoodPellets: // Wood Pellets                        
                case 100: // SAP Fuel -- Biomass
                    {
                        return true;
                    }
            }
            return false;
        }

        /// <summary>
        /// Determines if the passed heating system can be considered a Gas Fire
        /// </summary>
        /// <param name="heatingSystem"></param>
        /// <returns></returns>
        public static bool IsGasFire(Heating_Class heatingSystem)
        {
            // Only SAP-sourced systems can be gas fires here; PCDF systems always return false.
            if (heatingSystem.DataSource == (int)DataSource.SAP)
            {
                return (heatingSystem.SAPCode >= 601 && heatingSystem.SAPCode <= 613);
            }

            return false;
        }

        /// <summary>
        /// Determines if the passed heating system can be considered a Storage Heating System
        /// </summary>
        /// <param name="heatingSystem"></param>
        /// <returns></returns>
        public static bool IsStorageHeating(Heating_Class heatingSystem)
        {
            // Only SAP-sourced systems with one of these four codes count. All four codes also
            // appear in IsDualMeterHeatingSystem's list.
            if (heatingSystem.DataSource == (int)DataSource.SAP)
            {
                List<int> storageHeatingIDs = new List<int> { 404, 408, 409, 422 };
                return storageHeatingIDs.Contains(heatingSystem.SAPCode);
            }
            return false;
        }

        /// <summary>
        /// Determines if the passed heating system can be considered a Warm Air System
        /// </summary>
        /// <param name="heatingSystem"></param>
        /// <returns></returns>
        public static bool IsWarmAir(Heating_Class heatingSystem)
        {
            // SAP-sourced systems use the 501 to 512 range. Every other source uses the warm-air
            // secondary type or, failing that, IsWarmAirHeatPump, which applies its own SAP range
            // and PCDF heat pump checks.
            if (heatingSystem.DataSource == (int)DataSource.SAP)
            {
                return (heatingSystem.SAPCode >= 501 && heatingSystem.SAPCode <= 512);
            }
            else
            {
                if (heatingSystem.SecondaryType == (int)MyEnums.SurveyEnums.SecondaryHeatingType.WarmAir) // Warm Air
                {
                    return true;
                }
                else
                {
                    return IsWarmAirHeatPump(heatingSystem);
                }
            }
        }

        /// <summary>
        /// Determines if the passed heating system can be considered a CPSU
        /// </summary>
        /// <param name="heatingSystem"></param>
        /// <returns></returns>
        public static bool IsCPSU(Heating_Class heatingSystem)
        {
            // PCDF boilers are judged by the product record's Type being "3"; other data sources
            // are judged by the three codes below. PCDF systems that are not boilers return false.
            if (heatingSystem.DataSource == (int)DataSource.PCDF)
            {
                if (heatingSystem.SecondaryType == (int)MyEnums.SurveyEnums.SecondaryHeatingType.Boiler) // Boilers Only
                {
                    PCDFData.PCDF.SEDBUK myDevice = Calc2012.SEDBUK(Calculation.Functions.SEDBUKFull(heatingSystem.BoilerCode.ToString()));

                    if (myDevice != null)
                        return myDevice.Type == "3";
                }
            }
            else
            {
                int SAPDeviceID = (int)heatingSystem.SAPCode;

                switch (SAPDeviceID)
                {
                    // CPSU's
                    case 120:
                    case 121:
                    case 192:
                        return true;
                }
            }

            return false;
        }

        /// <summary>
        /// Determines if the passed heating system can be considered a Condensing System
        /// </summary>
        /// <param name="heatingSystem"></param>
        /// <returns></returns>
        public static bool IsCondensing(Heating_Class heatingSystem)
        {
            // For PCDF systems, boilers use the record's Condensing field and integral CHP units
            // use the same HWVessel test as IsIntegralCHP; other PCDF types return false. Other
            // sources are matched against the code list.
            if (heatingSystem.DataSource == (int)DataSource.PCDF)
            {
                if (heatingSystem.SecondaryType == (int)MyEnums.SurveyEnums.SecondaryHeatingType.Boiler)
                {
                    PCDFData.PCDF.SEDBUK myDevice = Calc2012.SEDBUK(Calculation.Functions.SEDBUKFull(heatingSystem.BoilerCode.ToString()));

                    if (myDevice != null)
                        return myDevice.Condensing == "2";
                }
                else if (heatingSystem.SecondaryType == (int)MyEnums.SurveyEnums.SecondaryHeatingType.IntegralCHP) // CHP Only
                {
                    PCDFData.PCDF.CHP myDevice = Calc2012.SEDBUK_CHP(Calculation.Functions.SEDBUKFull(heatingSystem.BoilerCode.ToString()));

                    if (myDevice != null)
                        return myDevice.HWVessel.Equals("1");
                }
            }
            else
            {
                List<int> SAPCode102CondensingDevices = new List<int>() { 102, 104, 106, 108, 113, 114, 121, 123, 127, 130, 511, 520, 611 };
                return SAPCode102CondensingDevices.Contains(heatingSystem.SAPCode);
            }

            return false;
        }

        /// <summary>
        /// Determines if the passed ID is a Wet Heat Pump
        /// </summary>
        /// <param name="pumpID"></param>
        /// <returns></returns>
        public static bool IsWetHeatPump(int pumpID)
        {
            // Takes a bare product ID rather than a heating system and always looks it up as a
            // heat pump record. It returns true when HWvessel matches neither the Integral value
            // nor the Separate value, and false when no record is found.
            PCDFData.PCDF.HeatPump myDevice = Calc2012.SEDBUK_HeatPump(Calculation.Functions.SEDBUKFull(pumpID.ToString()));

            if (myDevice != null)
                return myDevice.HWvessel != (int)MyEnums.SurveyEnums.HeatPumpType.Integral && myDevice.HWvessel != (int)MyEnums.SurveyEnums.HeatPumpType.Separate;

            return false;
        }

        /// <summary>
        /// Determines if the passed heating system can be considered a Wet System
        /// </summary>
        /// <param name="heatingSystem"></param>
        /// <returns></returns>
        public static bool IsWetSystem(Heating_Class heatingSystem)
        {
            // PCDF boilers and community systems are wet outright, and integral CHP depends on the
            // record's SepCirculator field. Every other PCDF type breaks out to the final false.
            if (heatingSystem.DataSource == (int)DataSource.PCDF)
            {
                switch (heatingSystem.SecondaryType)
                {
                    case (int)MyEnums.SurveyEnums.SecondaryHeatingType.Boiler: // Boilers Only
                    case (int)MyEnums.SurveyEnums.SecondaryHeatingType.Community: // CHP & Communities
                        return true;
                    case (int)MyEnums.SurveyEnums.SecondaryHeatingType.IntegralCHP: // CHP Only
                        PCDFData.PCDF.CHP myDevice = Calc2012.SEDBUK_CHP(Calculation.Functions.SEDBUKFull(heatingSystem.BoilerCode.ToString()));

                        if (myDevice != null)
                            return myDevice.SepCirculator.Equals("1");

                        break;
                }
            }
            else
            {
                // The ranges leave out 156 and 193 to 199, and none of those codes is in the list
                // below, so they return false; a code of 0 or less is excluded too.
                if ((heatingSystem.SAPCode > 0 && heatingSystem.SAPCode <= 155) || // 101 - 155 Boilers
                    (heatingSystem.SAPCode >= 157 && heatingSystem.SAPCode <= 192) || // Range for Boilers
                    (heatingSystem.SAPCode >= 200 && heatingSystem.SAPCode <= 227))  // Range for Water Boilers and Heat Pumps (including Community Hydro Systems)
                {
                    return true;
                }

                // Outside the ranges, only these three codes count as wet.
                List<int> SAPCode602s = new List<int>() { 602, 604, 606 };
                return SAPCode602s.Contains(heatingSystem.SAPCode);
            }

            return false;
        }

        /// <summary>
        /// Determines if the passed heating system can be considered an Emitter Based System
        /// </summary>
        /// <param name="heatingSystem"></param>
        /// <returns></returns>
        public static bool HasEmitter(Heating_Class heatingSystem)
        {
            // Only SAP-sourced systems in the two listed ranges lack emitters; PCDF systems and
            // every other SAP code return true.
            if (heatingSystem.DataSource == (int)DataSource.SAP)
            {
                // Storage/Warm Air Heating
                //  or
                // Space Heaters
                if ((heatingSystem.SAPCode >= 401 && heatingSystem.SAPCode <= 409) ||
                    (heatingSystem.SAPCode >= 601 && heatingSystem.SAPCode <= 701))
                    return false;
            }

            // Boilers and Heat Pumps
            return true;
        }

        /// <summary>
        /// Determines if the SAP code of the passed heating system is one of the electric systems that use a dual meter
        /// </summary>
        /// <param name="heatingSystem"></param>
        /// <returns>True if the SAP code is in the electric heating list</returns>
        public static bool IsDualMeterHeatingSystem(Heating_Class heatingSystem)
        {
            // Uses SAPCode whatever the DataSource, so any system whose SAPCode holds one of these
            // values returns true.
            List<int> electricFuelTypes = new List<int> { 401, 402, 404, 408, 409, 421, 422 };

            return electricFuelTypes.Contains(heatingSystem.SAPCode);
        }

        /// <summary>
        /// Makes a deep copy by writing the survey through DataContractSerializer and reading it
        /// back, so the copy shares no objects with the source and holds only what the serializer
        /// writes. Any serialisation failure returns null, so callers must check for null.
        /// </summary>
        public static Survey_Class CopySurvey(Survey_Class survey)
        {
            try
            {
                DataContractSerializer dcs = new DataContractSerializer(typeof(Survey_Class));
                MemoryStream ms = new MemoryStream();
                dcs.WriteObject(ms, survey);
                // Rewinds the stream so that ReadObject starts at the first byte written;
                // otherwise it would start reading at the end of the stream.
                ms.Position = 0;
                Survey_Class newSurvey = (Survey_Class)dcs.ReadObject(ms);
                return newSurvey;
            }
            catch (Exception)
            {
                return null;
            }
        }

        public static bool Check_RRN(string value, ReportType myType)
        {
            try
            {
                string myPattern = null;
                // GDIP numbers use digit groups of 3-4-5-4-4 and every other report type uses
                // 4-4-4-4-4; for example, 1234-5678-9012-3456-7890 passes only for non-GDIP types.
                // The anchors reject any surrounding text, and a null value makes Regex.IsMatch
                // throw, which the catch turns into false.
                if (myType == ReportType.GDIP)
                {
                    myPattern = @"^\d{3}-\d{4}-\d{5}-\d{4}-\d{4}$";
                }
                else
                {
                    myPattern = @"^\d{4}-\d{4}-\d{4}-\d{4}-\d{4}$";
                }
                return System.Text.RegularExpressions.Regex.IsMatch(value, myPattern);
            }
            catch (Exception)
            {
                return false;
            }
        }

        /// <summary>
        /// Shared by every survey for the life of the process. It starts as a new Storey_Details,
        /// so pasting before any copy writes that fresh object's values.
        /// </summary>
        private static RSAP.RdSAP.Extension_Class.Storey_Details StoreyClipboard = new RSAP.RdSAP.Extension_Class.Storey_Details();

        public static void CopyDims(Storey_Details myStorey)
        {
            // Replaces the clipboard with a new object rather than editing the old one, and takes
            // only area, height, perimeter and party wall.
            StoreyClipboard = new Storey_Details()
            {
                Area = myStorey.Area,
                Height = myStorey.Height,
                Perimeter = myStorey.Perimeter,
                PartyWall = myStorey.PartyWall
            };
            switch (Xamarin.Forms.Device.RuntimePlatform)
            {
                case (Xamarin.Forms.Device.Android):
                case (Xamarin.Forms.Device.iOS):
                    {
                        UserDialogs.Instance.Toast("Survey opened", new TimeSpan(0, 0, 0, 2, 500));
                        break;
                    }
            }
            UserDialogs.Instance.Toast("Dimensions copied", new TimeSpan(0, 0, 0, 2, 0));
        }

        public static void PasteDims(Storey_Details myStorey)
        {
            // Overwrites only the four dimension fields of the target storey; its name and other
            // fields stay as they are.
            myStorey.Area = StoreyClipboard.Area;
            myStorey.Height = StoreyClipboard.Height;
            myStorey.Perimeter = StoreyClipboard.Perimeter;
            myStorey.PartyWall = StoreyClipboard.PartyWall;
        }

        /// <summary>
        /// Like StoreyClipboard, a single floor clipboard is shared across all surveys; only the
        /// fields that CopyFloor sets carry meaning.
        /// </summary>
        private static RSAP.RdSAP.Extension_Class FloorClipboard = new RSAP.RdSAP.Extension_Class();

        public static void CopyFloor(Extension_Class myExtension)
        {
            // Uses a new Extension_Class purely as a holder for the six floor fields.
            FloorClipboard = new Extension_Class()
            {
                FloorConstruction = myExtension.FloorConstruction,
                FloorInsulation = myExtension.FloorInsulation,
                FloorInsulationThickness = myExtension.FloorInsulationThickness,
                FloorUValue = myExtension.FloorUValue,
                FloorUValueKnown = myExtension.FloorUValueKnown,
                LowestFloor = myExtension.LowestFloor
            };
            
        }

        public static void PasteFloor(Extension_Class myExtension)
        {
            // Writes back exactly the fields that CopyFloor stored. A field added to one method
            // must also be added to the other, or the holder's default is pasted for it.
            myExtension.FloorConstruction = FloorClipboard.FloorConstruction;
            myExtension.FloorInsulation = FloorClipboard.FloorInsulation;
            myExtension.FloorInsulationThickness = FloorClipboard.FloorInsulationThickness;
            myExtension.FloorUValue = FloorClipboard.FloorUValue;
            myExtension.FloorUValueKnown = FloorClipboard.FloorUValueKnown;
            myExtension.LowestFloor = FloorClipboard.LowestFloor;
        }

        /// <summary>
        /// A single wall clipboard shared across all surveys, starting as an empty holder.
        /// </summary>
        private static RSAP.RdSAP.Extension_Class WallClipboard = new RSAP.RdSAP.Extension_Class();

        public static void CopyWall(Extension_Class myExtension)
        {
            // Takes the main wall, party wall and alternative wall fields; PasteWall must list the
            // same twenty fields.
            WallClipboard = new Extension_Class()
            {
                WallConstruction = myExtension.WallConstruction,
                WallInsulation = myExtension.WallInsulation,
                WallInsulationThickness = myExtension.WallInsulationThickness,
                WallThickness = myExtension.WallThickness,
                WallThicknessMeasured = myExtension.WallThicknessMeasured,
                DryLining = myExtension.DryLining,
                WallUValue = myExtension.WallUValue,
                WallUValueKnown = myExtension.WallUValueKnown,
                PartyWallConstruction = myExtension.PartyWallConstruction,
                AltPresent = myExtension.AltPresent,
                AltShelteredWall = myExtension.AltShelteredWall,
                AltWallArea = myExtension.AltWallArea,
                AltWallConstruction = myExtension.AltWallConstruction,
                AltWallDryLined = myExtension.AltWallDryLined,
                AltWallInsulationThickness = myExtension.AltWallInsulationThickness,
                AltWallInsulationType = myExtension.AltWallInsulationType,
                AltWallThickness = myExtension.AltWallThickness,
                AltWallThicknessMeasured = myExtension.AltWallThicknessMeasured,
                AltWallUValue = myExtension.AltWallUValue,
                AltWallUValueKnown = myExtension.AltWallUValueKnown,
            };
        }

        public static void PasteWall(Extension_Class myExtension)
        {
            // Mirrors CopyWall field for field; the target's other fields are left untouched.
            myExtension.WallConstruction = WallClipboard.WallConstruction;
            myExtension.WallInsulation = WallClipboard.WallInsulation;
            myExtension.WallInsulationThickness = WallClipboard.WallInsulationThickness;
            myExtension.WallThickness = WallClipboard.WallThickness;
            myExtension.WallThicknessMeasured = WallClipboard.WallThicknessMeasured;
            myExtension.DryLining = WallClipboard.DryLining;
            myExtension.WallUValue = WallClipboard.WallUValue;
            myExtension.WallUValueKnown = WallClipboard.WallUValueKnown;
            myExtension.PartyWallConstruction = WallClipboard.PartyWallConstruction;
            myExtension.AltPresent = WallClipboard.AltPresent;
            myExtension.AltShelteredWall = WallClipboard.AltShelteredWall;
            myExtension.AltWallArea = WallClipboard.AltWallArea;
            myExtension.AltWallConstruction = WallClipboard.AltWallConstruction;
            myExtension.AltWallDryLined = WallClipboard.AltWallDryLined;
            myExtension.AltWallInsulationThickness = WallClipboard.AltWallInsulationThickness;
            myExtension.AltWallInsulationType = WallClipboard.AltWallInsulationType;
            myExtension.AltWallThickness = WallClipboard.AltWallThickness;
            myExtension.AltWallThicknessMeasured = WallClipboard.AltWallThicknessMeasured;
            myExtension.AltWallUValue = WallClipboard.AltWallUValue;
            myExtension.AltWallUValueKnown = WallClipboard.AltWallUValueKnown;
        }

        /// <summary>
        /// A single roof clipboard shared across all surveys, starting as an empty holder whose
        /// roof-room lists are null until CopyRoof runs.
        /// </summary>
        private static RSAP.RdSAP.Extension_Class RoofClipboard = new RSAP.RdSAP.Extension_Class();

        public static void CopyRoof(Extension_Class myExtension)
        {
            // Assigns the plain roof fields and rebuilds the four roof-room lists through
            // CopyRoofArea, so the clipboard owns its own Roof_Area objects and later edits to the
            // source areas do not change it.
            RoofClipboard = new Extension_Class()
            {
                RoofConstruction = myExtension.RoofConstruction,
                RoofInsulation = myExtension.RoofInsulation,
                RoofInsulationThickness = myExtension.RoofInsulationThickness,
                RoofUValue = myExtension.RoofUValue,
                RoofUValueKnown = myExtension.RoofUValueKnown,
                RoofRoom_Edit = myExtension.RoofRoom_Edit,
                RoofRoom_Insulation = myExtension.RoofRoom_Insulation,
                RoofRoom_Tickness = myExtension.RoofRoom_Tickness,
                RoomRoofConnected = myExtension.RoomRoofConnected,
                RoomRoofInsulationAtSlope = myExtension.RoomRoofInsulationAtSlope,
                FlatRoofInsulationThickness = myExtension.FlatRoofInsulationThickness,
                RoofRoom_FlatCeiling = CopyRoofArea(myExtension.RoofRoom_FlatCeiling),
                RoofRoom_GableWall = CopyRoofArea(myExtension.RoofRoom_GableWall),
                RoofRoom_Slope = CopyRoofArea(myExtension.RoofRoom_Slope),
                RoofRoom_StudWall = CopyRoofArea(myExtension.RoofRoom_StudWall),
            };
        }

        public static void PasteRoof(Extension_Class myExtension)
        {
            myExtension.RoofConstruction = RoofClipboard.RoofConstruction;
            myExtension.RoofInsulation = RoofClipboard.RoofInsulation ;
            myExtension.RoofInsulationThickness = RoofClipboard.RoofInsulationThickness ;
            myExtension.RoofUValue = RoofClipboard.RoofUValue ;
            myExtension.RoofUValueKnown = RoofClipboard.RoofUValueKnown ;
            myExtension.RoofRoom_Edit = RoofClipboard.RoofRoom_Edit ;
            myExtension.RoofRoom_Insulation = RoofClipboard.RoofRoom_Insulation ;
            myExtension.RoofRoom_Tickness = RoofClipboard.RoofRoom_Tickness ;
            myExtension.RoomRoofConnected = RoofClipboard.RoomRoofConnected ;
            myExtension.RoomRoofInsulationAtSlope = RoofClipboard.RoomRoofInsulationAtSlope ;
            myExtension.FlatRoofInsulationThickness = RoofClipboard.FlatRoofInsulationThickness ;
            // The lists are copied again on paste, replacing the target's lists rather than
            // merging into them. Each paste therefore gets its own Roof_Area objects, and two
            // extensions pasted from the same clipboard stay independent.
            myExtension.RoofRoom_FlatCeiling = CopyRoofArea(RoofClipboard.RoofRoom_FlatCeiling) ;
            myExtension.RoofRoom_GableWall = CopyRoofArea(RoofClipboard.RoofRoom_GableWall) ;
            myExtension.RoofRoom_Slope = CopyRoofArea(RoofClipboard.RoofRoom_Slope) ;
            myExtension.RoofRoom_StudWall = CopyRoofArea(RoofClipboard.RoofRoom_StudWall) ;
        }
        

        /// <summary>
        /// Always returns a new collection: null input gives an empty one, null items are skipped,
        /// and only Area and U_Value are carried to each new Roof_Area. For example, two areas with
        /// one of them null yield a single-entry list.
        /// </summary>
        private static System.Collections.ObjectModel.ObservableCollection<Roof_Area> CopyRoofArea(System.Collections.ObjectModel.ObservableCollection<Roof_Area> myAreaCollection)
        {
            System.Collections.ObjectModel.ObservableCollection<Roof_Area> myReturn = new System.Collections.ObjectModel.ObservableCollection<Roof_Area>();
            if (myAreaCollection == null)
                return myReturn;

            foreach (Roof_Area myArea in myAreaCollection)
            {
                if (myArea == null)
                    continue;
                Roof_Area newArea = new Roof_Area()
                {
                    Area = myArea.Area,
                    U_Value = myArea.U_Value
                };
                myReturn.Add(newArea);
            }

            return myReturn;            
        }

        #endregion
    }
}
