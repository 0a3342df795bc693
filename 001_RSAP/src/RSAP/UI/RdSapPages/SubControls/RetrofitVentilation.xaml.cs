/*
 * Keeps a retrofit ventilation panel and the survey's ventilation data in step. Picker and
 * checkbox events write to the model, and model property changes drive which controls are visible.
 * The ventilation-types picker, the photo label and the photo control show only while ventilation
 * exists. The free-text "other" fields show only when the chosen types include 9.
 */
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using RSAP.Pickers;
using RSAP.RdSAP;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RetrofitVentilation : RetrofitSubControl
    {
        private PhotoControl photoControl { get; set; }

		public RetrofitVentilation(Survey_Class currentSurvey, GridLength columnWidth) : base(currentSurvey, columnWidth)
        {
			CurrentSurvey.RetrofitData.Ventilation.PropertyChanged += Ventilation_PropertyChanged;

            Ventilation_PropertyChanged(null, new PropertyChangedEventArgs("VentilationTypes"));
            Ventilation_PropertyChanged(null, new PropertyChangedEventArgs("VentilationExists"));
		}
        
		private void Ventilation_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case "VentilationExists":
                    // One chained assignment sets all three visibilities from the single
                    // VentilationExists flag.
                    PkrVentilationTypes.IsVisible = photoControl.IsVisible = lblPhoto.IsVisible = CurrentSurvey.RetrofitData.Ventilation.VentilationExists;

					// Hiding the picker also empties its selection and the stored type list, so no
					// types remain once ventilation is marked absent.
					if (!PkrVentilationTypes.IsVisible)
                    {
                        PkrVentilationTypes.SelectedItems.Clear();
                        CurrentSurvey.RetrofitData.Ventilation.VentilationTypes.Clear();
                    }

                    // With no ventilation, AllWetRoomsHaveExtractor is forced to 3.
                    if (!CurrentSurvey.RetrofitData.Ventilation.VentilationExists) CurrentSurvey.RetrofitData.Ventilation.AllWetRoomsHaveExtractor = 3;
                    break;
                case "VentilationTypes":
                    ShowVentilationTypeOther();
                    break;
            }
        }
        
        private void ShowVentilationTypeOther()
        {
            LblOtherVentType.IsVisible = EntryVentilationOther.IsVisible = CurrentSurvey.RetrofitData.Ventilation.VentilationTypes.Contains(9);
            // Looks up the grid row that holds the label and collapses it to zero height when
            // hidden, so the row leaves no empty gap.
            GrdControls.RowDefinitions[Grid.GetRow(LblOtherVentType)].Height = LblOtherVentType.IsVisible ? GridLength.Auto : 0;
        }
        
        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
        }
        
        protected override void SetupOtherControls()
        {
            ChkNone.IsChecked = !CurrentSurvey.RetrofitData.Ventilation.VentilationExists;
            PkrVentilationTypes.IsVisible = CurrentSurvey.RetrofitData.Ventilation.VentilationExists;
        }
        
        protected override void SetupPickers()
        {
            PickerController.SetupPicker(PkrVentilationTypes, RetrofitPickers.VentilationTypes,CurrentSurvey.RetrofitData.Ventilation.VentilationTypes);
            // The handler is attached only after the picker has been set up from the stored list.
            PkrVentilationTypes.SelectionChanged += PkrVentilationTypes_OnSelectionChanged;
        }
        
        protected override void SetupPhotoControl()
        {
            // The photo control starts hidden in column 1, row 2. Its visibility afterwards
            // follows VentilationExists.
            photoControl = new PhotoControl(CurrentSurvey, RetrofitStrings.PhotoNameVentilation, RetrofitStrings.PhotoNameVentilation)
            {
                IsVisible = false
            };
            Grid.SetColumn(photoControl, 1);
            Grid.SetRow(photoControl,2);
            GrdControls.Children.Add(photoControl);
        }
        
		private void PkrVentilationTypes_OnSelectionChanged(object sender, Telerik.XamarinForms.Input.ComboBoxSelectionChangedEventArgs e)
        {
            Actions.AddAction("PkrVentilationTypes_OnSelectionChanged");
            // A new collection of the selected items' EnumValue replaces the old list. For
            // example, selecting items with values 2 and 9 stores [2, 9].
            CurrentSurvey.RetrofitData.Ventilation.VentilationTypes = new ObservableCollection<int>(PkrVentilationTypes.SelectedItems.Select(k => ((PickerObjectItem)k).EnumValue));
            Actions.RemoveAction("PkrVentilationTypes_OnSelectionChanged");
        }

        private void ChkNone_OnCheckedChanged(object sender, CheckedChangedEventArgs e)
        {
            Actions.AddAction("ChkNone_OnCheckedChanged");
            // The checkbox is inverted: checking None sets VentilationExists to false.
            CurrentSurvey.RetrofitData.Ventilation.VentilationExists = !ChkNone.IsChecked;
            Actions.RemoveAction("ChkNone_OnCheckedChanged");
        }
    }
}
