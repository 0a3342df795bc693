/*
 * View model of the legionella header page: the assessor's name, company and telephone number, the
 * country, the property address and two customer references, each read and written straight on
 * the survey. Address search opens only once a country is chosen.
 */
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.SubControls;
using RSAP.UI.RdSapPages.SubPages;
using Xamarin.Forms;

namespace RSAP.Classes.ViewModels.Legionella
{
    public class LRAHeaderViewModel : LRAViewModelBase
    {
        public string AssessmentBy
        {
            get => CurrentSurvey.Info.Assessor?.AssessorFN;
            set
            {
                CurrentSurvey.Info.Assessor.AssessorFN = value;
                OnPropertyChanged();
            }
        }

        public string AssessorCompany
        {
            get => CurrentSurvey.Info.Assessor?.AssessorCompany;
            set
            {
                CurrentSurvey.Info.Assessor.AssessorCompany = value;
                OnPropertyChanged();
            }
        }

        public string AssessorPhone
        {
            get => CurrentSurvey.Info.Assessor?.AssessorPhone;
            set
            {
                CurrentSurvey.Info.Assessor.AssessorPhone = value;
                OnPropertyChanged();
            }
        }

        public int Country
        {
            get => CurrentSurvey.General.Country;
            set
            {
                CurrentSurvey.General.Country = value;
                OnPropertyChanged();
                OnPropertyChanged(nameof(IsAddressSearchEnabled));
            }
        }

        public bool IsAddressSearchEnabled => Country > 0;

        public string PropertyAddressLine1
        {
            get => CurrentSurvey.General.AddressLine1;
            set
            {
                CurrentSurvey.General.AddressLine1 = value;
                OnPropertyChanged();
            }
        }

        public string PropertyAddressLine2
        {
            get => CurrentSurvey.General.AddressLine2;
            set
            {
                CurrentSurvey.General.AddressLine2 = value;
                OnPropertyChanged();
            }
        }

        public string PropertyAddressLine3
        {
            get => CurrentSurvey.General.AddressLine3;
            set
            {
                CurrentSurvey.General.AddressLine3 = value;
                OnPropertyChanged();
            }
        }

        public string PropertyCity
        {
            get => CurrentSurvey.General.City;
            set
            {
                CurrentSurvey.General.City = value;
                OnPropertyChanged();
            }
        }

        public string PropertyPostcode
        {
            get => CurrentSurvey.General.PostCode;
            set
            {
                CurrentSurvey.General.PostCode = value;
                OnPropertyChanged();
            }
        }

        public string CustomerReference1
        {
            get => CurrentSurvey.General.CustomerReference1;
            set
            {
                CurrentSurvey.General.CustomerReference1 = value;
                OnPropertyChanged();
            }
        }

        public string CustomerReference2
        {
            get => CurrentSurvey.General.CustomerReference2;
            set
            {
                CurrentSurvey.General.CustomerReference2 = value;
                OnPropertyChanged();
            }
        }

        public LRAHeaderViewModel(Survey_Class survey) : base(survey)
        {
        }

        public void PkrCountry_OnSelectedIndexChanged(RadComboBoxControl pkrCountry)
        {
            Country = PickerController.GetSelectedEnumValue(pkrCountry, SurveyPickers.CountryCodes);
        }

        public void BtnAddressSearch_OnClicked(Page page, INavigation navigation)
        {
            navigation.PushAsync(new AddressSearch(CurrentSurvey));
        }
    }
}
