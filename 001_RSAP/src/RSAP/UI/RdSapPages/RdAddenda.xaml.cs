/*
 * Shows toggle switches for a survey's numbered addenda and keeps the survey's addendum number
 * list in step with them. The constructor binds to the survey's addendum data, switches on each
 * toggle whose number is already in the list, looks up the dwelling menu, then validates. Each
 * toggle handler passes its number and new state to AddRemoveAddendum. ValidateScreen revalidates
 * the addenda section and refreshes the menu, locking this view once the dwelling is lodged.
 */
using System;
using System.Collections.Generic;
using Microsoft.AppCenter.Analytics;
using RSAP.Classes;
using RSAP.MyEnums;
using RSAP.RdSAP;
using RSAP.UI.MenuControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RdAddenda : ContentView
	{
		#region Variables

		/// <summary>
		/// Holds in-progress steps; ValidateScreen returns early while any step is recorded.
		/// </summary>
		private readonly ActionHistory Actions = new ActionHistory();

		private Survey_Class CurrentSurvey;

		private DwellingMenu CurrentDwellingMenu;

		/// <summary>
		/// ValidateScreen returns at once when this is false.
		/// </summary>
		bool Visible = true;
		#endregion

		#region Constructors

		public RdAddenda()
		{
			InitializeComponent();
		}

		public RdAddenda(Survey_Class currentSurvey)
		{
			InitializeComponent();

			Analytics.TrackEvent("RdAddenda");

            Actions.AddAction(".ctor");
			CurrentSurvey = currentSurvey;

			BindingContext = CurrentSurvey.Addendums;

			// If setting IsToggled raises a toggle handler here, AddRemoveAddendum finds the
			// number already present and leaves the list unchanged.
			if (CurrentSurvey.Addendums.AddendumList.Contains(1)) SwtAddendum1.IsToggled = true;
			if (CurrentSurvey.Addendums.AddendumList.Contains(4)) SwtAddendum4.IsToggled = true;
			if (CurrentSurvey.Addendums.AddendumList.Contains(5)) SwtAddendum5.IsToggled = true;
			if (CurrentSurvey.Addendums.AddendumList.Contains(6)) SwtAddendum6.IsToggled = true;
			if (CurrentSurvey.Addendums.AddendumList.Contains(8)) SwtAddendum8.IsToggled = true;
			if (CurrentSurvey.Addendums.AddendumList.Contains(9)) SwtAddendum9.IsToggled = true;
			if (CurrentSurvey.Addendums.AddendumList.Contains(10)) SwtAddendum10.IsToggled = true;
			if (CurrentSurvey.Addendums.AddendumList.Contains(11)) SwtAddendum11.IsToggled = true;
			if (CurrentSurvey.Addendums.AddendumList.Contains(13)) SwtAddendum13.IsToggled = true;

			CurrentDwellingMenu = MasterScreen.Instance.GetDwellingMenu(currentSurvey);

            // The marker must be removed before ValidateScreen, or its count check would make it
            // return without validating.
            Actions.RemoveAction(".ctor");

			ValidateScreen();
		}

		#endregion

		#region Toggle Changed

		void SwtAddendum1_OnToggled(object sender, ToggledEventArgs e)
        {
            AddRemoveAddendum(1, SwtAddendum1.IsToggled);
		}

		void SwtAddendum4_OnToggled(object sender, ToggledEventArgs e)
        {
            AddRemoveAddendum(4, SwtAddendum4.IsToggled);
		}

		void SwtAddendum5_OnToggled(object sender, ToggledEventArgs e)
        {
            AddRemoveAddendum(5, SwtAddendum5.IsToggled);
		}

		void SwtAddendum6_OnToggled(object sender, ToggledEventArgs e)
        {
            AddRemoveAddendum(6, SwtAddendum6.IsToggled);
		}
		void SwtAddendum8_OnToggled(object sender, ToggledEventArgs e)
        {
            AddRemoveAddendum(8, SwtAddendum8.IsToggled);
		}
		void SwtAddendum9_OnToggled(object sender, ToggledEventArgs e)
        {
            AddRemoveAddendum(9, SwtAddendum9.IsToggled);
		}
		void SwtAddendum10_OnToggled(object sender, ToggledEventArgs e)
        {
            AddRemoveAddendum(10, SwtAddendum10.IsToggled);
		}
		void SwtAddendum11_OnToggled(object sender, ToggledEventArgs e)
        {
            AddRemoveAddendum(11, SwtAddendum11.IsToggled);
		}
		void SwtAddendum13_OnToggled(object sender, ToggledEventArgs e)
        {
            AddRemoveAddendum(13, SwtAddendum13.IsToggled);
		}

        /// <summary>
        /// The Contains checks make repeated calls harmless: with the list {1, 4}, calling (4,
        /// true) leaves it as is, and calling (4, false) leaves {1}.
        /// </summary>
        void AddRemoveAddendum(int value, bool include)
		{
			if (include)
			{
				if (!CurrentSurvey.Addendums.AddendumList.Contains(value))
				{
					CurrentSurvey.Addendums.AddendumList.Add(value);
				}
			}
			else
			{
				if (CurrentSurvey.Addendums.AddendumList.Contains(value))
				{
					CurrentSurvey.Addendums.AddendumList.Remove(value);
				}
			}
		}
		#endregion

		#region Validation

		/// <summary>
		/// The optional sender and event arguments let this be called directly or attached as an
		/// event handler.
		/// </summary>
		private void ValidateScreen(object sender = null, EventArgs e = null)
		{
			if (!Visible) return;
			if (Actions.ActionsList.Count > 0) return;
			if (CurrentDwellingMenu?.ValidationController == null) return;

			// A lodged dwelling gets this view locked before validation runs.
			if (SurveyFunctions.IsLodged(CurrentDwellingMenu.CurrentDwelling.Info.Success))
			{
				SharedFunctions.LockObject(this);
			}

			// Validates only the addenda section, then UpdateUI lets the dwelling menu show the
			// result.
			CurrentDwellingMenu?.ValidationController.ValidateSection(ValidationEnums.ValidationItems.Addenda);
			CurrentDwellingMenu?.UpdateUI();
		}
		#endregion
    }
}
