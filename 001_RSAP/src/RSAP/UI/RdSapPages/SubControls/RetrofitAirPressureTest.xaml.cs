/*
 * Shows a note label in the retrofit air pressure test control only while the survey's air
 * permeability result is below 5, and collapses the label's grid row when it is hidden. The
 * constructor subscribes to the retrofit data's change events and then runs the handler once so
 * the label starts in the right state.
 */
namespace RSAP.UI.RdSapPages.SubControls
{
    using System.ComponentModel;
    using System.Resources;

    using Xamarin.Forms;
    using Xamarin.Forms.Xaml;

    using RSAP.RdSAP;
    using RSAP.MyEnums;
    using RSAP.UI.Controls;

    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RetrofitAirPressureTest : RetrofitSubControl
    {
        public RetrofitAirPressureTest(Survey_Class currentSurvey, GridLength columnWidth) : base(currentSurvey, columnWidth)
        {
            CurrentSurvey.RetrofitData.PropertyChanged += RetrofitData_PropertyChanged;
            // Calls the handler directly with a made-up change event so the note's visibility is
            // set now, before any real change is raised.
            RetrofitData_PropertyChanged(null, new PropertyChangedEventArgs(nameof(CurrentSurvey.RetrofitData.AirPermeabilityResult)));
        }

        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
        }

        private void RetrofitData_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == nameof(CurrentSurvey.RetrofitData.AirPermeabilityResult))
            {
                LblTestResultNote.IsVisible = CurrentSurvey.RetrofitData.AirPermeabilityResult < 5m;
                // Sets the hidden label's row to zero height so no empty gap is left; for example,
                // a result of 4.9 shows the note with Auto height, while 5 hides it.
                GrdControls.RowDefinitions[Grid.GetRow(LblTestResultNote)].Height = LblTestResultNote.IsVisible ? GridLength.Auto : 0;
            }
        }
    }
}
