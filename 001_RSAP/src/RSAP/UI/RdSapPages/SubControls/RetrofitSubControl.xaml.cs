/*
 * Base view for retrofit sub-controls whose constructor runs virtual setup hooks in a fixed order,
 * binds the view to itself, then locks it if the survey counts as lodged.
 */
using Xamarin.Forms;

using RSAP.Classes;
using RSAP.RdSAP;

namespace RSAP.UI.RdSapPages.SubControls
{
    public class RetrofitSubControl : ContentView
    {
        public Survey_Class CurrentSurvey { get; set; }

        public GridLength ColumnWidth { get; set; }

        public TextAlignment LeftColumnTextAllign => TextAlignment.Start;

        public LayoutOptions LeftColumnControlAlignment => LayoutOptions.Start;

        protected readonly ActionHistory Actions = new ActionHistory();
        public PageViewModel ViewModel = new PageViewModel();

        public RetrofitSubControl(Survey_Class currentSurvey, GridLength columnWidth)
        {
            // Runs before CurrentSurvey is assigned, so an override sees it null here; every hook
            // runs before any derived constructor body.
            InitializeDerivedComponent();
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent(GetType().Name);
            Actions.AddAction(".ctor");

			// CurrentSurvey holds the model returned by SetupModel, not the argument itself.
			CurrentSurvey = ViewModel.SetupModel(currentSurvey);
			ColumnWidth = columnWidth;
			
            SetupPhotoControl();
            SetupOtherControls();
            SetupPickers();

            // Set after setup, so bindings resolve against already-assigned properties.
            BindingContext = this;
            // Locking comes last so it covers every control the hooks created.
            LockObjects();
            Actions.RemoveAction(".ctor");
        }

        protected virtual void InitializeDerivedComponent() {}

        protected virtual void SetupPickers() {}

        protected virtual void SetupPhotoControl() {}

        protected virtual void SetupOtherControls() {}

        protected virtual void LockObjects()
        {
			if (SurveyFunctions.IsLodged(CurrentSurvey.Info.Success))
				SharedFunctions.LockObject(this);
        }
    }
}
