/*
 * Shows a yes/no/unknown picker for whether an air permeability test was done, and shows the
 * follow-up result question only when the stored answer is 1. Picker choices are written into the
 * survey's retrofit data, and the control listens to that data's AirPermeabilityTested change to
 * toggle visibility, collapse the grid row and zero the stored result.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System;
using System.ComponentModel;
using RSAP.Pickers;

namespace RSAP.UI.RdSapPages.SubControls
{
	[XamlCompilation (XamlCompilationOptions.Compile)]
	public partial class RetrofitAirPermeabilityTest : RetrofitSubControl
	{
		public RetrofitAirPermeabilityTest (RdSAP.Survey_Class currentSurvey, GridLength columnWidth) : base (currentSurvey, columnWidth)
		{
			// Only a weak reference is captured, so the data's event does not keep this control
			// alive; once the control is collected, the handler detaches itself the next time the
			// event fires.
			var weakSelf = new WeakReference<RetrofitAirPermeabilityTest> (this);
			var retrofitData = CurrentSurvey.RetrofitData;
			PropertyChangedEventHandler handler = null;
			handler = (s, e) =>
			{
				RetrofitAirPermeabilityTest self;
				if (weakSelf.TryGetTarget (out self))
					self.RetrofitDataOnPropertyChanged (s, e);
				else
					retrofitData.PropertyChanged -= handler;
			};
			retrofitData.PropertyChanged += handler;

			// Runs the handler once so visibility and row height match the value already stored.
			RetrofitDataOnPropertyChanged (null, new PropertyChangedEventArgs ("AirPermeabilityTested"));
		}

		private void RetrofitDataOnPropertyChanged (object sender, PropertyChangedEventArgs e)
		{
			if (e.PropertyName == "AirPermeabilityTested")
			{
				LblAirChangesQuestion.IsVisible = SpAirPermTestResult.IsVisible =
						CurrentSurvey.RetrofitData.AirPermeabilityTested == 1;
				// Height 0 collapses the row so the hidden controls leave no gap.
				GrdControls.RowDefinitions[Grid.GetRow (LblAirChangesQuestion)].Height =
						LblAirChangesQuestion.IsVisible ? GridLength.Auto : 0;

				// Clears a stale result whenever the answer is not 1, for example after switching
				// from 1 to unknown.
				if (CurrentSurvey.RetrofitData.AirPermeabilityTested != 1)
					CurrentSurvey.RetrofitData.AirPermeabilityResult = 0;
			}
		}

		protected override void SetupPickers ()
		{
			PickerController.SetupPicker (PkrAirPermTest, StandardPickers.YesNoUnknown,
					CurrentSurvey.RetrofitData.AirPermeabilityTested);
		}
		protected override void InitializeDerivedComponent ()
		{
			InitializeComponent ();
		}

		private void PkrAirPermTest_OnSelectedIndexChanged (object sender, EventArgs e)
		{
			// -1 means no item is selected, so nothing is written.
			if (PkrAirPermTest.SelectedIndex == -1)
				return;

			Actions.AddAction (nameof (PkrAirPermTest_OnSelectedIndexChanged));

			CurrentSurvey.RetrofitData.AirPermeabilityTested =
					PickerController.GetSelectedEnumValue (PkrAirPermTest, StandardPickers.YesNoUnknown);

			Actions.RemoveAction (nameof (PkrAirPermTest_OnSelectedIndexChanged));
		}
	}
}
