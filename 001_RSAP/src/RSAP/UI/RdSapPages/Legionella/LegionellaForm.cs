/*
 * A base Xamarin.Forms page for Legionella survey forms that builds itself in a fixed order from
 * its constructor. It records an analytics event, gets the working survey from a new
 * PageViewModel, and then calls overridable hooks for the components, the view model, the photos,
 * other controls and the pickers. If no binding context was set, the page binds to itself, and it
 * is locked when the survey is lodged. Every hook except LockObjects is empty here, so derived
 * pages supply the layout and the bindings.
 */
using Microsoft.AppCenter.Analytics;
using RSAP.Classes;
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.SubControls;
using System;
using Xamarin.Forms;

namespace RSAP.UI.RdSapPages.Legionella
{
    public class LegionellaForm : ContentPage
    {
        #region Properties

        protected readonly ActionHistory Actions;
        public PageViewModel ViewModel;
        public string CleanTitle;
        public Survey_Class CurrentSurvey { get; set; }
        public TextAlignment LeftColumnTextAllign => TextAlignment.Start;
        public LayoutOptions LeftColumnControlAlignment => LayoutOptions.Start;

        #endregion Properties

        #region Constructors

        public LegionellaForm(Survey_Class currentSurvey, int containerIndex = -1)
        {
            Analytics.TrackEvent(this.GetType().Name);
            Actions = new ActionHistory();
            // This action-history entry brackets construction and is removed again as the
            // constructor's last step.
            Actions.AddAction(nameof(LegionellaForm));
            ViewModel = new PageViewModel();
            CurrentSurvey = ViewModel.SetupModel(currentSurvey);

            // The value -1 means no container. The call without an argument binds to the
            // parameterless overload, because an exact match is preferred over an optional
            // parameter.
            if (containerIndex == -1)
                InitializeDerivedComponent();
            else
                InitializeDerivedComponent(containerIndex);

            // Title is read after component initialisation, so a derived component must set it;
            // string.Copy throws on a null Title.
            CleanTitle = string.Copy(Title);

            SetupViewModel();
            SetupPhotoControl();
            SetupOtherControls();
            SetupPickers();

            // This keeps any binding context that derived setup already assigned.
            if (BindingContext == null)
                BindingContext = this;

            LockObjects();

            Actions.RemoveAction(nameof(LegionellaForm));
        }

        #endregion Constructors

        #region Methods

        protected virtual void SetupViewModel()
        {
        }

        protected virtual void SetupViewModel(int containerIndex = 0)
        {
        }

        protected virtual void InitializeDerivedComponent()
        {
        }

        protected virtual void InitializeDerivedComponent(int containerIndex = 0)
        {
        }

        protected virtual void SetupPickers()
        {
        }

        protected virtual void SetupPhotoControl()
        {
        }

        protected void CreatePhotoControl(string name, string tag, Grid parent,
    int row, int column, bool isVisible = true)
        {
            // An empty or null tag falls back to the name, so name "Tank" with tag "" gives tag
            // "Tank".
            PhotoControl photoControl = new PhotoControl(CurrentSurvey, name, String.IsNullOrEmpty(tag) ? name : tag);
            photoControl.SetValue(Grid.RowProperty, row);
            photoControl.SetValue(Grid.ColumnProperty, column);
            photoControl.Margin = new Thickness(20, 5, 5, 5);
            photoControl.IsVisible = isVisible;
            parent.Children.Add(photoControl);
        }

        protected virtual void SetupOtherControls()
        {
        }

        protected virtual void LockObjects()
        {
            // The whole page is locked only when IsLodged reports the survey's Info.Success as
            // lodged.
            if (SurveyFunctions.IsLodged(CurrentSurvey.Info.Success))
                SharedFunctions.LockObject(this);
        }

        #endregion Methods
    }
}
