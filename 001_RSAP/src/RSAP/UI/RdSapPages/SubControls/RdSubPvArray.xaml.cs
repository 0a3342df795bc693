/*
 * Edits one PV array's pitch, orientation and overshading through three pickers and tells the
 * hosting form when to revalidate. SetPvArray must run first: it binds the view model, stores the
 * array the picker handlers write into, and fills the pickers from it. Each step records itself in
 * an ActionHistory while it runs, and ValidateScreen raises Validate only when no step is
 * recorded, so changes made during setup do not trigger validation.
 */
using Microsoft.AppCenter.Analytics;
using RSAP.Classes;
using RSAP.Pickers;
using static RSAP.RdSAP.Survey_Class;
using static RSAP.RdSAP.Survey_Class.Renewable_Class;
using System;
using System.Linq;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdSubPvArray : ContentView
    {
        PageViewModel MyViewModel = new PageViewModel();
        public PVArray_Class PvArray;
        /// <summary>
        /// Names of the steps currently running; while it is non-empty, Validate is not raised.
        /// </summary>
        private readonly ActionHistory Actions = new ActionHistory();

        public RdSubPvArray()
        {
            InitializeComponent();

            // Recording page info
            Analytics.TrackEvent("RdSubPvArray");
        }

        /// <summary>
        /// Only entries marked Active are offered, and each picker starts on the value PvArray
        /// already holds, so PvArray must be set before this runs.
        /// </summary>
        private void PopulatePickers()
        {
            // Populate Pitch
            var pitchorientations = PVPickers.PitchTypes.Where(b => b.Active == true).ToList();
            PickerController.SetupPicker(PkrPvPitch, pitchorientations, PvArray.Pitch);

            // Populate Orientation
            var orientationorientations = PVPickers.Orientations.Where(b => b.Active == true).ToList();
            PickerController.SetupPicker(PkrPvOrientation, orientationorientations, PvArray.Orientation);

            // Populate Overshading
            var overshadingorientations = PVPickers.OvershadingTypes.Where(b => b.Active == true).ToList();
            PickerController.SetupPicker(PkrPvOvershading, overshadingorientations, PvArray.Overshading);
        }

        // The calling form needs to know about this
        public delegate void ValidateArray(object sender, EventArgs e);
        /// <summary>
        /// Subscribers get a null sender and null event args, because every internal call to
        /// ValidateScreen uses its default parameters.
        /// </summary>
        public event ValidateArray Validate;

        public void SetPvArray(string array, PVArray_Class myArray)
        {
            Actions.AddAction("SetPvArray");

            // For example, an array of "2" shows "PV Array 2".
            LblPvArray.Text = "PV Array " + array;
            PvArray = MyViewModel.SetupModel(myArray);

            // Link to this class
            BindingContext = MyViewModel;

            // If filling the pickers raises their change handlers, those handlers' ValidateScreen
            // calls return early because SetPvArray is still recorded.
            PopulatePickers();

            Actions.RemoveAction("SetPvArray");

            // Runs after the entry is removed, so setup ends with a single Validate.
            ValidateScreen();
        }

        private void PkrPvPitch_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrPvPitch_OnSelectedIndexChanged");

            // The lookup is given the full pitch list, not only the Active entries shown in the
            // picker.
            PvArray.Pitch = PickerController.GetSelectedEnumValue(PkrPvPitch, PVPickers.PitchTypes);

            Actions.RemoveAction("PkrPvPitch_OnSelectedIndexChanged");

            ValidateScreen();
        }

        private void PkrPvOrientation_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrPvOrientation_OnSelectedIndexChanged");

            PvArray.Orientation = PickerController.GetSelectedEnumValue(PkrPvOrientation, PVPickers.Orientations);

            Actions.RemoveAction("PkrPvOrientation_OnSelectedIndexChanged");

            ValidateScreen();
        }

        private void PkrPvOvershading_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrPvOvershading_OnSelectedIndexChanged");

            PvArray.Overshading = PickerController.GetSelectedEnumValue(PkrPvOvershading, PVPickers.OvershadingTypes);

            Actions.RemoveAction("PkrPvOvershading_OnSelectedIndexChanged");

            ValidateScreen();
        }

        private void ValidateScreen(object sender = null, EventArgs e = null)
        {
            // A recorded step means this change is part of a larger one, so the host is told only
            // when that step finishes.
            if (Actions.ActionsList.Count > 0) return;

            Validate?.Invoke(sender, e);
        }
    }
}
