/*
 * Keeps a survey's high-rise flag in sync with a yes/no picker: SetupPickers loads the stored
 * value into the picker, and each new selection writes the chosen value back to the survey's
 * retrofit data, showing the warning label only when that value is 1.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using RSAP.Pickers;

namespace RSAP.UI.RdSapPages.SubControls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RetrofitHighRise : RetrofitSubControl
	{
		public RetrofitHighRise ( RdSAP.Survey_Class currentSurvey , GridLength columnWidth )
			: base( currentSurvey , columnWidth )
		{
		}

		private void PkrHighRise_OnSelectedIndexChanged( object sender , EventArgs e )
		{
			var picker = ( RadComboBoxControl )sender;
			// An index of -1 means nothing is selected, so the stored flag and the warning are
			// left unchanged.
			if ( picker.SelectedIndex == -1 )
				return;
			
			Actions.AddAction( "PkrHighRise_OnSelectedIndexChanged" );
			
			CurrentSurvey.RetrofitData.IsHighRise = 
				PickerController.GetSelectedEnumValue( PkrHighRise , StandardPickers.YesNo );

			LblHighRiseWarning.IsVisible = CurrentSurvey.RetrofitData.IsHighRise == 1;
			
			Actions.RemoveAction( "PkrHighRise_OnSelectedIndexChanged" );
		}

		protected override void InitializeDerivedComponent()
		{
			InitializeComponent();
		}

		protected override void SetupPickers()
		{
			PickerController.SetupPicker(
				PkrHighRise , 
				StandardPickers.YesNo , 
				CurrentSurvey.RetrofitData.IsHighRise );
		}
	}
}
