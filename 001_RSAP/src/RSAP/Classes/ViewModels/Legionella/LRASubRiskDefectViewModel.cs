/*
 * Base for the view models behind a risk and defect list control (LRASubControlRiskDefect). It
 * keeps the survey, the page that holds the control, the control itself, the page's first title
 * and the survey's dwelling menu. Each derived view model owns one list of the survey: it builds
 * the rows, adds and removes items and validates its section. A change to any item re-validates.
 */
using System;
using System.ComponentModel;
using RSAP.RdSAP;
using RSAP.UI;
using RSAP.UI.MenuControls;
using RSAP.UI.RdSapPages.Legionella;
using RSAP.UI.RdSapPages.SubControls.Legionella;
using Xamarin.Forms;

namespace RSAP.Classes.ViewModels.Legionella
{
    public abstract class LRASubRiskDefectViewModel
    {
        protected readonly Survey_Class CurrentSurvey;
        protected readonly LegionellaForm containingPage;
        protected readonly LRASubControlRiskDefect thisControl;
        protected readonly DwellingMenu CurrentDwellingMenu;
        protected readonly ActionHistory Actions = new ActionHistory();
        protected readonly string InitialTitle;
        private readonly bool CanAddItems;

        protected LRASubRiskDefectViewModel(Survey_Class currentSurvey, LegionellaForm containingPage, LRASubControlRiskDefect control, bool canAddItems)
        {
            CurrentSurvey = currentSurvey;
            this.containingPage = containingPage;
            thisControl = control;
            CanAddItems = canAddItems;
            InitialTitle = containingPage.CleanTitle ?? containingPage.Title ?? string.Empty;
            CurrentDwellingMenu = MasterScreen.Instance.GetDwellingMenu(CurrentSurvey);
        }

        /// <summary>
        /// Shows the add button as a green plus, or hides it when this list takes no new items.
        /// </summary>
        public void SetupAddNewButton()
        {
            thisControl.AddNewDoc.IsVisible = CanAddItems;
            thisControl.AddNewDoc.FontSize = 32;
            thisControl.AddNewDoc.FontAttributes = FontAttributes.Bold;
            thisControl.AddNewDoc.TextColor = Color.Green;
            thisControl.AddNewDoc.VerticalOptions = LayoutOptions.Center;
            thisControl.AddNewDoc.Padding = new Thickness(-1, -10, -1, -1);
            thisControl.AddNewDoc.Text = "+";
            thisControl.AddNewDoc.BackgroundColor = Color.Transparent;
        }

        protected void LegionellaOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            ValidateScreen();
        }

        protected abstract void SetupRows();

        protected abstract void RemoveItem(object sender, EventArgs e);

        protected abstract void ValidateScreen();

        public abstract void AddNewItem();
    }
}
