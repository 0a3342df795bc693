using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static RSAP.MyEnums.LegionellaEnums;
using System.Linq;
using Telerik.XamarinForms.Input;
using System.Collections.Generic;
using RSAP.RdSAP;
using RSAP.UI.Controls;
using System.Threading.Tasks;

namespace RSAP.UI.RdSapPages.SubControls.Legionella
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LRASubControlRiskDefectsItem : ContentView
    {
        #region Properties
        public Survey_Class CurrentSurvey { get; set; } // Survey referenced by this form
        public LegionellaRiskDefect DefectRisk { get; set; } // Recall for saving changes
        public List<LegionellaRecommendation> PossibleRecommendations { get; set; } // Recall for saving changes

        #endregion

        #region Construtor and Setup
        public void _SetupForm(Survey_Class pCurrentSurvey, LegionellaRiskDefect pDefectRisk) //Setup Form
        {
            CurrentSurvey = pCurrentSurvey;
            DefectRisk = pDefectRisk;
            
            _SetupDropdowns();  //Setup dropdowns 
            _PresetValues(); //Preset values
            _SetupControlStatus();  //Status

            _HandleLabelExpand(DefectRisk.Expand);
        }

        public void _SetupDropdowns()
        {
            //One line per dropdown or separately if there is logic involved then the _PresetValues function.
            PkrType = this.DoOneDropDown(PkrType, new LegionellaDefectTypeClass(), false, true, false);
            PkrSeperateNon = this.DoOneDropDown(PkrSeperateNon, new LegionellaSeperateNonClass(), false, true, false);
            PkrIntegralNon = this.DoOneDropDown(PkrIntegralNon, new LegionellaIntegralNonClass(), false, true, false);
            PkrHotOrCold = this.DoOneDropDown(PkrHotOrCold, new LegionellaHotOrColdClass(), false, true, false);
            PkrSeperateNon.ValueChanged += PkrRecommendation_ValueChanged;
            PkrType.ValueChanged += PkrRecommendation_ValueChanged;
            PkrIntegralNon.ValueChanged += PkrRecommendation_ValueChanged;
            PkrHotOrCold.ValueChanged += PkrRecommendation_ValueChanged;
        }

        public void _PresetValues()
        {
            //One line per value we are setting IF its a variable. Preset strings can have their own line.
            _RecommendationSetup(PkrRecommendation, false);
            _ResponsiblePersonSetup(PkrResponsiblePerson, false);
            if (DefectRisk.OutletDefect) LabelComments.Text = "Location"; //Special commet for outlet defect
        }

        public void _SetupControlStatus()
        {
            //1 line per control. Search controls via defect if there is a control list. Or change order so you can.
            EntryComments.ShowLabel(DefectRisk.Type == (int)LegionellaRiskDefectTypes.Recommendation);
            PkrIntegralNon.ShowLabel(DefectRisk.Type != (int)LegionellaRiskDefectTypes.Recommendation);
        }

        public void _DefectPresetValues(LegionellaDefectsPage parentPage)
        {
            //If its a risk, use the location as a generic comments field. Lock comments in that case as well.
            if (DefectRisk.RiskOrRecommednation == (int)LegionellaRiskDefectTypes.Risk)
            {
                EntryComments.BindingContext = DefectRisk;
                EntryComments.SetBinding(Entry.TextProperty, "Comments");
                EntryDefectLocation.Text = DefectRisk.Comments;
                EntryComments.Text = EntryDefectLocation.Text;
                EntryComments.IsEnabled = false;

                _ResponsiblePersonSetup(PkrResponsiblePerson, false); //No need for responsible persons
            }
            else
            {
                ////Used the Labvel instead of location since location will get different results.
                EntryComments.Resources.Clear();
                EntryComments.SetBinding(Entry.TextProperty, "Location");
                EntryComments.BindingContext = DefectRisk;
                EntryDefectLocation.Text = DefectRisk.Comments;
                EntryComments.Text = DefectRisk.Comments;
                EntryComments.IsEnabled = true;


                _ResponsiblePersonSetup(PkrResponsiblePerson, parentPage.SheetTypeRdSap); //Special Person for Sheet Type
            }

            if (DefectRisk.OutletDefect)
            {
                LegionellaAnswer OutletAnswer = CurrentSurvey.LegionellaChecklist.Where(LA => LA.ChecklistID == (int)LegionellaChecklist.Q9_OutletTemps).FirstOrDefault();
                LabelComments.Text = OutletAnswer == null ? "Location" : OutletAnswer.OverrideQuestionNoUnitBracket;
            } //Special commet for outlet defect

        }

        #endregion

        #region Refresh Defect Type and Recommendation Text/Dropdown 
        //Basic, easiest way to change things. The values are different so only the headers and listing are changed
        //Recommendation is changed because we need to make sure the recommendation is valid for the section
        internal void PkrRecommendation_ValueChanged(object sender, EventArgs e)
        {
            //Map which recommendation is for which defect
            //Defect type is changed by another event.
            //30/01/2020 : Integral and nonintegral is Unvented Section
            if (DefectRisk.IsUnvented)
            {
                DefectRisk.Header = PkrIntegralNon.SelectedItem == null ? "" : PkrIntegralNon.SelectedItem.Text;
                DefectRisk.HeaderSwapLanguage = PkrIntegralNon.SelectedItem == null ? "" : PkrIntegralNon.SelectedItem.Key;
                DefectRisk.HeaderID = PkrIntegralNon.SelectedItem == null ? "" : PkrIntegralNon.SelectedItem.Value;
            }
            else if (PkrIntegralNon.IsLabelShowing)
            {
                DefectRisk.Header = PkrIntegralNon.SelectedItem == null ? "" : PkrIntegralNon.SelectedItem.Text;
                DefectRisk.HeaderSwapLanguage = PkrIntegralNon.SelectedItem == null ? "" : PkrIntegralNon.SelectedItem.Key;
                DefectRisk.HeaderID = PkrIntegralNon.SelectedItem == null ? "" : PkrIntegralNon.SelectedItem.Value;
            }
            else //Backup if user changes between divider.
            {
                DefectRisk.Header = PkrSeperateNon.SelectedItem == null ? "" : PkrSeperateNon.SelectedItem.Text;
                DefectRisk.HeaderSwapLanguage = PkrSeperateNon.SelectedItem == null ? "" : PkrSeperateNon.SelectedItem.Key;
                DefectRisk.HeaderID = PkrSeperateNon.SelectedItem == null ? "" : PkrSeperateNon.SelectedItem.Value;
            }

            ////Special Rule in RdSAP (as of 16/07/19)
            bool SpecialMix = CurrentSurvey.TypeOfRdSAP.ISMixedFuel() && PkrType.SelectedItem != null && PkrType.SelectedItem.Key == "!mixed";
            bool ToChange = _PossibleRecommendationCheck()
                || (DefectRisk.OutletDefect && !SpecialMix)
                || (DefectRisk.IsInitialDefect && (int)CurrentSurvey.LegionellaSystemType != DefectRisk.DefectType);

            //Mixed fuels require a special case, but only in RdSAP and then not applicable for outlet defects
            if (ToChange)
            {
                int CurrentSelected = (int)DefectRisk.Recommendation;
                bool FoundSameRecommendation = false;
                switch (CurrentSelected)
                {
                    case (int)LegionellaRecommendationEnum.RdOne: FoundSameRecommendation = _SameRecommendation("RdOne"); break;
                    case (int)LegionellaRecommendationEnum.RdTwo: FoundSameRecommendation = _SameRecommendation("RdTwo"); break;
                    case (int)LegionellaRecommendationEnum.RdThree: FoundSameRecommendation = _SameRecommendation("RdThree"); break;
                    case (int)LegionellaRecommendationEnum.RdFour: FoundSameRecommendation = _SameRecommendation("RdFour"); break;
                    case (int)LegionellaRecommendationEnum.RdFive: FoundSameRecommendation = _SameRecommendation("RdFive"); break;
                    case (int)LegionellaRecommendationEnum.RdSix: FoundSameRecommendation = _SameRecommendation("RdSix"); break;
                    case (int)LegionellaRecommendationEnum.RdSeven: FoundSameRecommendation = _SameRecommendation("RdSeven"); break;
                    case (int)LegionellaRecommendationEnum.RdEight: FoundSameRecommendation = _SameRecommendation("RdEight"); break;
                    case (int)LegionellaRecommendationEnum.RdNine: FoundSameRecommendation = _SameRecommendation("RdNine"); break;
                    case (int)LegionellaRecommendationEnum.RdTen: FoundSameRecommendation = _SameRecommendation("RdTen"); break;
                    case (int)LegionellaRecommendationEnum.RdEleven: FoundSameRecommendation = _SameRecommendation("RdEleven"); break;
                    case (int)LegionellaRecommendationEnum.RdTwelve: FoundSameRecommendation = _SameRecommendation("RdTwelve"); break;
                    case (int)LegionellaRecommendationEnum.RdThirteen: FoundSameRecommendation = _SameRecommendation("RdThirteenOrFourteen"); break;
                    case (int)LegionellaRecommendationEnum.RdFourteen: FoundSameRecommendation = _SameRecommendation("RdThirteenOrFourteen"); break;
                } //Update Content on recommendation switch to cover more possible options. Applies to image and text
                if (!FoundSameRecommendation) PkrRecommendation.SelectedIndex = 0;
                _RecommendationSetup(PkrRecommendation, SpecialMix);
            }
        }

        private bool _SameRecommendation(string recommendationID) 
            => PossibleRecommendations.Any(PR => PR.ReferenceID == recommendationID);

        private bool _PossibleRecommendationCheck() => PossibleRecommendations.Any(PR => PR.ReferenceID == PkrRecommendation.SelectedItem.Key);
        #endregion

        #region Logic and Updating from other Pages

        public void _HandleLabelExpand(bool isExpanded)
        {
            //Update the dropdown visiblity. We enrue populated dropdowns are closed on visibility change
            LegionellaEnums.LegionellaSheetType SheetType = DefectRisk.UnventedSubSystemType != 0 && DefectRisk.UnventedSubSystemType != (int) LegionellaEnums.LegionellaSubSystemType.N_A ?
                LegionellaEnums.LegionellaSheetType.Extended : 
                (LegionellaEnums.LegionellaSheetType)DefectRisk.RdSapOrSap;
            foreach (View View in MainGrid.SearchExpandableViews((int)SheetType))
            {
                if (View.GetType() == typeof(RadComboBoxControl))
                {
                    RadComboBoxControl PrkCombo = ((RadComboBoxControl)View);
                    if (!isExpanded) //If we are no longer showing this dropdown try to collapse it
                    {
                        PrkCombo.IsExpanded = false;
                        PrkCombo.IsVisible = isExpanded;
                    }
                    else
                    {
                        PrkCombo.IsVisible = isExpanded;
                        PrkCombo.ForceFontSize();
                    }
                }
                else View.IsVisible = isExpanded;
            }
        }
        #endregion 

        #region Setups

        public void _PhotoSetup()
        {

        }

        public void _RecommendationSetup(RadComboBoxControl PkrRecommendation, bool pSpecialMix)
        {
            //30/01/20
            //Added generic RdSAP Unvented Recommendation class
            PkrRecommendation = this.DoOneDropDown(PkrRecommendation, new LegionellaUnventedRecommendationClass(), false, false, false);

            //Setup recommendation for defect
            //Create a generic array and pass through possible. Avoids having to define all but one or two
            PossibleRecommendations = new List<LegionellaRecommendation>();
            LegionellaRecommendationContainer RdSAPRecommendations = CurrentSurvey.LegionellaMenu.RdSAPMenu;
            LegionellaRecommendationContainer SAPRecommendations = CurrentSurvey.LegionellaMenu.SAPMenu;
            LegionellaRecommendationContainer UnventedRdSAPRecommendations = CurrentSurvey.LegionellaMenu.RdSAPUnventedMenu;
            switch ((LegionellaDefectTypeEnum)DefectRisk.DefectType)
            {
                case LegionellaDefectTypeEnum.CenitralHotWater: PossibleRecommendations = DefectRisk.OutletDefect ? RdSAPRecommendations.CHWDefects : SAPRecommendations.CHWDefects; break;
                case LegionellaDefectTypeEnum.HotWaterCylinder: PossibleRecommendations = DefectRisk.OutletDefect ? RdSAPRecommendations.HWCDefects : SAPRecommendations.HWCDefects; break;
                case LegionellaDefectTypeEnum.ColdWaterCistern: PossibleRecommendations = CurrentSurvey.LegionellaChecklist[2].AdditionalQuestions.Any(AQ => AQ.AnswerID == (int)LegionellaIsWaterTankMetallic.Yes) ? RdSAPRecommendations.CWCDefectsNonPlastic : RdSAPRecommendations.CWCDefectsPlastic; break;
                case LegionellaDefectTypeEnum.OutletDefects:return; 
            }

            //Special outlet defect recommedation for RdSAP mix only
            if(DefectRisk.IsUnvented)
            {
                PossibleRecommendations = DefectRisk.IsInitialDefect ? new List<LegionellaRecommendation>() { new LegionellaRecommendation("0","Nothing to do", "", "a_rds_empty")} : 
                    DefectRisk.HeaderID == "U8" ? UnventedRdSAPRecommendations.CHWDefects : UnventedRdSAPRecommendations.HWCDefects;
            }

            if (pSpecialMix)
            {
                List<LegionellaRecommendation> Redo = new List<LegionellaRecommendation>();
                if (PossibleRecommendations.Any(PR => PR.ReferenceID == "RdTwo"))
                    Redo.Add(PossibleRecommendations.Where(PR => PR.ReferenceID == "RdTwo").FirstOrDefault());
                if (CurrentSurvey.LegionellaChecklist[2].AdditionalQuestions.All(AQ => AQ.AnswerID != (int)LegionellaIsWaterTankMetallic.Yes) && 
                    PossibleRecommendations.Any(PR => PR.ReferenceID == "RdSix"))
                    Redo.Add(PossibleRecommendations.Where(PR => PR.ReferenceID == "RdSix").FirstOrDefault());
                PossibleRecommendations = Redo;
            }

            PkrRecommendation.ItemsSource = PossibleRecommendations;

            //This should be done last as it is where we can really alter the look of the page
            switch ((LegionellaRecommendationEnum)DefectRisk.Recommendation)
            {
                //Use the new ID to mark the image and update the label to something suitable, can reset language.
                //IF nothing was highlighted before or the selection is no longer possible then set the first item as selected.??
                //30/01/20
                //Standarised _SetDefectRecommendationDetails
                case LegionellaRecommendationEnum.RdOne:
                    DefectRisk._SetDefectRecommendationDetails("RdOne", PossibleRecommendations, PkrRecommendation);
                    break;

                case LegionellaRecommendationEnum.RdTwo:
                    DefectRisk._SetDefectRecommendationDetails("RdTwo", PossibleRecommendations, PkrRecommendation);
                    break;

                case LegionellaRecommendationEnum.RdThree:
                    DefectRisk._SetDefectRecommendationDetails("RdThree", PossibleRecommendations, PkrRecommendation);
                    break;

                case LegionellaRecommendationEnum.RdFour:
                    DefectRisk._SetDefectRecommendationDetails("RdFour", PossibleRecommendations, PkrRecommendation);
                    break;

                case LegionellaRecommendationEnum.RdFive:
                    DefectRisk._SetDefectRecommendationDetails("RdFive", PossibleRecommendations, PkrRecommendation);
                    break;

                case LegionellaRecommendationEnum.RdSix:
                    DefectRisk._SetDefectRecommendationDetails("RdSix", PossibleRecommendations, PkrRecommendation);
                    break;

                case LegionellaRecommendationEnum.RdSeven:
                    DefectRisk._SetDefectRecommendationDetails("RdSeven", PossibleRecommendations, PkrRecommendation);
                    break;

                case LegionellaRecommendationEnum.RdEight:
                    DefectRisk._SetDefectRecommendationDetails("RdEight", PossibleRecommendations, PkrRecommendation);
                    break;

                case LegionellaRecommendationEnum.RdNine:
                    DefectRisk._SetDefectRecommendationDetails("RdNine", PossibleRecommendations, PkrRecommendation);
                    break;

                case LegionellaRecommendationEnum.RdTen:
                    DefectRisk._SetDefectRecommendationDetails("RdTen", PossibleRecommendations, PkrRecommendation);
                    break;

                case LegionellaRecommendationEnum.RdEleven:
                    DefectRisk._SetDefectRecommendationDetails("RdEleven", PossibleRecommendations, PkrRecommendation);
                    break;

                case LegionellaRecommendationEnum.RdTwelve:
                    DefectRisk._SetDefectRecommendationDetails("RdTwelve", PossibleRecommendations, PkrRecommendation);
                    break;
                case LegionellaRecommendationEnum.RdThirteen:
                    DefectRisk._SetDefectRecommendationDetails("RdThirteenOrFourteen", PossibleRecommendations, PkrRecommendation);
                    break;
                case LegionellaRecommendationEnum.RdFourteen:
                    DefectRisk._SetDefectRecommendationDetails("RdThirteenOrFourteen", PossibleRecommendations, PkrRecommendation);
                    break;
                default: PkrRecommendation.SelectedIndex = 0; break;
            }

            _ChangePhotoImages(null, 0); //Save first time null images

        }
        public void _ResponsiblePersonSetup(RadComboBoxControl PkrResponsiblePerson, bool pisRdSAP)
        {
            PkrResponsiblePerson = this.DoOneDropDown(PkrResponsiblePerson, new LegionellaResponsiblePersonClass(), false, false, false);
            PkrResponsiblePerson = this.ChangeItemSource(PkrResponsiblePerson, App._RecSap_Dataservice.GetOneDropDown(PkrResponsiblePerson.DropDownRefID, App._LangCode, pisRdSAP, false));
            PkrResponsiblePerson = DefectRisk._SetDefectResponsiblePerson(PkrResponsiblePerson);
            PkrResponsiblePerson.SetHeaderLogic(NonHeaders: new List<object>() {""}); //Blank item is a header
        }
        #endregion

        #region  Save and Validate Defect Items

        public async Task<bool> _ValidateDefectRisk()
        {
            //Updates any items shown and error checks these items
            if (!_OnChanges()) return false;
            return DefectRisk._ValidateDefectRisk();
        }

        public bool _OnChanges()
        {
            //Updates any items shown to the backend class. Change text fields only as they wont trigger when changed.
            DefectRisk.Location = EntryDefectLocation.Text;
            DefectRisk.Comments = EntryComments.Text;

            //Save Changes to back to class, add the empty option in case we have one.
            //Would rather not do this, need to coordinate if a change is required
            List<LegionellaDropDown> DropDowns = new List<LegionellaDropDown>();
            DropDowns.Add(PkrType.SelectedItem == null ? new LegionellaDropDown() : PkrType.SelectedItem);
            DropDowns.AddRange(PkrHotOrCold.SelectedItem == null ? new List<LegionellaDropDown>() : new List<LegionellaDropDown>() { PkrHotOrCold.SelectedItem });
            if (DefectRisk.IsUnventedSectionOnly)
            {
                DropDowns.Add(PkrIntegralNon.SelectedItem == null ? new LegionellaDropDown() : PkrIntegralNon.SelectedItem);
            }
            else if (PkrIntegralNon.IsLabelShowing)
            {
                DropDowns.Add(PkrIntegralNon.SelectedItem == null ? new LegionellaDropDown() : PkrIntegralNon.SelectedItem);
                DefectRisk.UnventedSubSystemType = 0; //Set to nothing
            }
            else
            {
                DropDowns.Add(PkrSeperateNon.SelectedItem == null ? new LegionellaDropDown() : PkrSeperateNon.SelectedItem);
                DefectRisk.UnventedSubSystemType = 0; //Set to nothing
            }

            DropDowns.Add(PkrRecommendation.SelectedItem == null ? new LegionellaRecommendation() : PkrRecommendation.SelectedItem);
            DropDowns.Add(PkrResponsiblePerson.SelectedItem == null ? new Response_Class() : PkrResponsiblePerson.SelectedItem);

            return DefectRisk.ProcessDropDownSelection(DropDowns, DropDowns.Count());
        }

        #endregion

        #region Photo logic and Refresh 

        //Gets its own _Childpage and checks itself
        public void _ChangePhotoImages(GalleryImageView galleryImageView, int PhotoIndex)
        {
            //Check first time. Should only have one in base since it should be a temp directory
            if (galleryImageView == null)
            {
                if (ImgPhotos.Children.Any(C => C.GetType() == typeof(GalleryImageView)))
                    galleryImageView = (GalleryImageView)ImgPhotos.Children.Where(C => C.GetType() == typeof(GalleryImageView))
                        .FirstOrDefault();
                else
                {
                    //Add a new galleryView Page and Subclass it.
                    ImageGalleryViewModel ImageGalleryViewModel = new ImageGalleryViewModel();
                    galleryImageView = new GalleryImageView();
                    galleryImageView.BindingContext = ImageGalleryViewModel;
                    ImgPhotos.Children.Add(galleryImageView);
                    galleryImageView.RemoveAt = new Action<int>((objModel) =>
                    {
                        DefectRisk.Images.RemoveAt(objModel);
                        _ChangePhotoImages(galleryImageView, PhotoIndex);
                    });
                    PhotoIndex = 0;
                }
            }

            if (DefectRisk.IsSaved)
            {
                //Control does not know where this should be saved too. We know the survey ref id so we combine base direcotyr + survey + defect
                string LocationToSaveTo = UtilityRsap.AppDataFolder + "Survey_" + CurrentSurvey.LocalReferenceID + "/Legionella_Defect_" + DefectRisk.Order;
                //If not unvented its a special Recommendation
                if (DefectRisk.RiskOrRecommednation == (int)LegionellaRiskDefectTypes.Risk) LocationToSaveTo = UtilityRsap.AppDataFolder + "Survey_" + CurrentSurvey.LocalReferenceID + "/Legionella_Risk_" + DefectRisk.Order;
                else if (!DefectRisk.IsUnvented) LocationToSaveTo = UtilityRsap.AppDataFolder + "Global_Legionella_Recommendations";
                ((ImageGalleryViewModel)galleryImageView.BindingContext).DestinationCourt = LocationToSaveTo;
                //Mark this new destination
            }
            ((ImageGalleryViewModel)galleryImageView.BindingContext).Images.Clear();
            foreach (LegionellaImage Image in DefectRisk.Images)
                ((ImageGalleryViewModel)galleryImageView.BindingContext).Images.Add(
                    new ImageDisplayLoad(Image.Header, Image.FullFilePath, Image.GlobalLegionellaImage));
        }

        public void _RefreshRecommendationLabels(LegionellaRecommendation Recommendation)
        {
            if(Recommendation == null) return;
            HeaderControl.Color = Recommendation.Colour;
            LblHeader.Text = Recommendation.Reference;
            LblSummary.Text = Recommendation.Summary;
        }

        #endregion

    }
}
