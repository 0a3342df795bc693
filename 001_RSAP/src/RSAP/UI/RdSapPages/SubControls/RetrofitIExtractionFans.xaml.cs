/*
 * A retrofit survey sub-control for ventilation extraction fans. Two pickers write the chosen
 * answers into the survey's Ventilation data. Changes to that data show or hide the follow-up
 * entry fields and collapse the grid rows they sit in. A photo control is placed inside the
 * extractors grid, so it is hidden along with that grid.
 */
using System;
using RSAP.MyEnums;
using static RSAP.MyEnums.RetrofitEnums;
using RSAP.Pickers;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
   [XamlCompilation(XamlCompilationOptions.Compile)]
   public partial class RetrofitIExtractionFans : RetrofitSubControl
   {
      private PhotoControl photoControl;
      public RetrofitIExtractionFans(RdSAP.Survey_Class currentSurvey, Xamarin.Forms.GridLength columnWidth) :
         base(currentSurvey, columnWidth)
      {
         // Subscribe first, then call the handler with both property names, so the initial layout
         // matches the stored answers before the user changes anything.
         CurrentSurvey.RetrofitData.Ventilation.PropertyChanged += Ventilation_PropertyChanged;
         Ventilation_PropertyChanged(null, new System.ComponentModel.PropertyChangedEventArgs("AllWetRoomsHaveExtractor"));
         Ventilation_PropertyChanged(null, new System.ComponentModel.PropertyChangedEventArgs("AnyDirtyorBlockedFans"));
      }

      /// <summary>
      /// Only the two names checked below have any effect; other property names are ignored.
      /// </summary>
      private void Ventilation_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
      {
         bool isVisible;

         if (e.PropertyName == "AllWetRoomsHaveExtractor")
         {
            // The entry for wet rooms without extraction is shown only for the No answer.
            EntryWetWoutExtraction.IsVisible = LblWetWoutExtraction.IsVisible = isVisible = CurrentSurvey.RetrofitData.Ventilation.AllWetRoomsHaveExtractor == (int)WorkingExtractionFans.No;
            // When the answer is No_extraction_fans, the whole extractors grid is hidden.
            GrdExtractors.IsVisible = !(CurrentSurvey.RetrofitData.Ventilation.AllWetRoomsHaveExtractor == (int)WorkingExtractionFans.No_extraction_fans);
            // Setting the row height to 0 when hidden removes the gap that an empty Auto row would
            // otherwise leave in the layout.
            GrdControls.RowDefinitions[Xamarin.Forms.Grid.GetRow(GrdExtractors)].Height = GrdExtractors.IsVisible ? Xamarin.Forms.GridLength.Auto : 0;
            GrdExtractors.RowDefinitions[Xamarin.Forms.Grid.GetRow(EntryWetWoutExtraction)].Height = EntryWetWoutExtraction.IsVisible ? Xamarin.Forms.GridLength.Auto : 0;
         }
         if (e.PropertyName == "AnyDirtyorBlockedFans")
         {
            // The location entry appears only when the answer is Yes.
            EntryDirtyBlocked.IsVisible = lblDirtyorBlockedFansLocation.IsVisible = isVisible = CurrentSurvey.RetrofitData.Ventilation.AnyDirtyorBlockedFans == (int)StandardEnums.YesNo.Yes;
            GrdExtractors.RowDefinitions[Xamarin.Forms.Grid.GetRow(EntryDirtyBlocked)].Height = EntryDirtyBlocked.IsVisible ? Xamarin.Forms.GridLength.Auto : 0;
         }
      }

      protected override void SetupPickers()
      {
         PickerController.SetupPicker(PkrWetExtractionFans, PickerController.PickerFromEnum(typeof(MyEnums.RetrofitEnums.WorkingExtractionFans),""), CurrentSurvey.RetrofitData.Ventilation.AllWetRoomsHaveExtractor );
         PickerController.SetupPicker(PkrDirtyBlocked, StandardPickers.YesNo, CurrentSurvey.RetrofitData.Ventilation.AnyDirtyorBlockedFans);
      }

      protected override void InitializeDerivedComponent()
      {
         InitializeComponent();
      }

      private void PkrWetExtractionFans_OnSelectedIndexChanged(object sender, EventArgs e)
      {
         RadComboBoxControl picker = (RadComboBoxControl)sender;
         // An index of -1 means nothing is selected, so the stored value is left unchanged.
         if (picker.SelectedIndex == -1) return;
         Actions.AddAction("PkrWetExtractionFans_OnSelectedIndexChanged");
         // The index is mapped back to an enum value through the same enum-built list used in
         // SetupPickers, so the picker order and the values stay aligned.
         CurrentSurvey.RetrofitData.Ventilation.AllWetRoomsHaveExtractor =  PickerController.GetSelectedEnumValue(PkrWetExtractionFans,  PickerController.PickerFromEnum(typeof(MyEnums.RetrofitEnums.WorkingExtractionFans),""));
         Actions.RemoveAction("PkrWetExtractionFans_OnSelectedIndexChanged");
      }

      private void PkrDirtyBlocked_OnSelectedIndexChanged(object sender, EventArgs e)
      {
         RadComboBoxControl picker = (RadComboBoxControl)sender;
         if (picker.SelectedIndex == -1) return;
         Actions.AddAction("PkrDirtyBlocked_OnSelectedIndexChanged");
         CurrentSurvey.RetrofitData.Ventilation.AnyDirtyorBlockedFans = PickerController.GetSelectedEnumValue(PkrDirtyBlocked, StandardPickers.YesNoSome); ;
         Actions.RemoveAction("PkrDirtyBlocked_OnSelectedIndexChanged");
      }

      protected override void SetupPhotoControl()
      {
         photoControl = new PhotoControl(CurrentSurvey, RetrofitStrings.PhotoNameExtractionFans, RetrofitStrings.PhotoNameExtractionFans);
         Xamarin.Forms.Grid.SetColumn(photoControl, 1);
         // Row 3 of GrdExtractors puts the photo in the grid that is hidden when there are no
         // extraction fans.
         Xamarin.Forms.Grid.SetRow(photoControl, 3);
         GrdExtractors.Children.Add(photoControl);
      }

   }
}
