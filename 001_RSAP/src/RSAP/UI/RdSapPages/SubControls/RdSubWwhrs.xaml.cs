/*
 * Lets the user pick a WWHRS product through three cascading pickers (brand, model, qualifier),
 * each filtered from the PCDF product list by the current SystemType. The chosen entry's ID is
 * written to the bound System_Class's IndexNum and shown in TxtIndex. SetupControl must be called
 * first; it sets the type, which fills the brand list, and restores earlier choices when IndexNum
 * is non-zero. Each step records its name in ActionHistory so that the Validate event fires only
 * once the outermost step has finished.
 */
using System;
using System.Linq;
using Microsoft.AppCenter.Analytics;
using RSAP.Calculation;
using RSAP.Classes;
using RSAP.Pickers;
using static RSAP.RdSAP.Survey_Class.WaterHeating_Class.WWHRS_Class;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RdSubWwhrs : ContentView
    {
        #region Events
        // Validation
        public delegate void ValidateControl(object sender, EventArgs e);

        /// <summary>
        /// Raised by ValidateScreen only when no action is in progress.
        /// </summary>
        public event ValidateControl Validate;
        #endregion

        #region Properties

        // Data model
        private System_Class MySystem;

        private PageViewModel MyViewModel = new PageViewModel();
        private readonly ActionHistory Actions = new ActionHistory();

        /// <summary>
        /// Raw type as passed to SetupControl; read it through SystemType.
        /// </summary>
        private int _systemType;

        public int SystemType
        {
            // Swaps 1 and 2 and leaves other values as they are, so a stored 1 filters on "2" and
            // a stored 2 filters on "1".
            get
            {
                if (_systemType == 1) return 2;
                else if (_systemType == 2) return 1;
                else return _systemType;
            }

            // Setting the type refills the brand list straight away.
            set
            {
                _systemType = value;
                SetupBrands();
            }
        }
        #endregion

        #region Standard Methods

        public RdSubWwhrs()
        {
            InitializeComponent();

            Analytics.TrackEvent("RdSubWwhrs");
        }

        /// <summary>
        /// The control keeps what SetupModel returns rather than mySystem itself. The brand list is
        /// filled before any stored index is restored.
        /// </summary>
        public void SetupControl(System_Class mySystem, int systemNo, int myType)
        {
            Actions.AddAction("SetupControl");
            MySystem = MyViewModel.SetupModel(mySystem);
            SystemType = myType;

            // An IndexNum of 0 means no product was chosen, so there is nothing to restore.
            if (MySystem.IndexNum != 0)
                PopulateFilled();

            LblSystem.Text = "WWHRS System " + systemNo;

            BindingContext = MyViewModel;
            // Removing the action before ValidateScreen lets this one call raise Validate. The
            // nested SetupBrands call was suppressed because this action was still listed.
            Actions.RemoveAction("SetupControl");
            ValidateScreen();
        }
        #endregion

        #region Setup Methods
        private void PopulateFilled()
        {
            // The stored index goes through SEDBUKFull before being compared with the product IDs;
            // if nothing matches, the pickers are left as they are.
            PCDFData.PCDF.WWHRS wwhrsData = PCDFData.PCDF.Instance.WWHRSs.Where(b => b.ID.Equals(Functions.SEDBUKFull(MySystem.IndexNum.ToString()))).FirstOrDefault();

            if (wwhrsData == null) return;

            // Brand, model and qualifier are searched in that order, matching the order in which
            // each list is built from the one before.
            PickerController.SearchPicker(PkrBrand, wwhrsData.Brand);
            PickerController.SearchPicker(PkrModel, wwhrsData.Model);
            PickerController.SearchPicker(PkrQualifier, wwhrsData.Model_Qualifier);
        }

        private void SetupBrands()
        {
            Actions.AddAction("SetupBrands");
            var brandList = PCDFData.PCDF.Instance.WWHRSs
                .Where(b => b.InstantaneousStorage.Equals(SystemType.ToString()))
                .OrderBy(b => b.Brand)
                .Select(b => b.Brand)
                .Distinct()
                .ToList();

            PickerController.SetPickerList(brandList, PkrBrand);

            Actions.RemoveAction("SetupBrands");
            ValidateScreen();
        }

        private void PkrBrand_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrBrand_OnSelectedIndexChanged");
            // With no brand selected, "-" is used, so the filter matches only products whose brand
            // is "-".
            var brandName = PkrBrand.SelectedIndex == -1 ? "-" : PkrBrand.Items[PkrBrand.SelectedIndex];

            var modelList = PCDFData.PCDF.Instance.WWHRSs
                .Where(b => b.InstantaneousStorage.Equals(SystemType.ToString()) && b.Brand.Equals(brandName))
                .Select(b => b.Model)
                .Distinct().ToList();

            PickerController.SetPickerList(modelList, PkrModel);

            Actions.RemoveAction("PkrBrand_OnSelectedIndexChanged");
            ValidateScreen();
        }

        private void PkrModel_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrModel_OnSelectedIndexChanged");
            var brandName = PkrBrand.SelectedIndex == -1 ? "-" : PkrBrand.Items[PkrBrand.SelectedIndex];
            var modelName = PkrModel.SelectedIndex == -1 ? "-" : PkrModel.Items[PkrModel.SelectedIndex];

            var qualifierList = PCDFData.PCDF.Instance.WWHRSs
                .Where(b => b.InstantaneousStorage.Equals(SystemType.ToString()) && b.Brand.Equals(brandName) && b.Model.Equals(modelName))
                .Select(b => b.Model_Qualifier)
                .Distinct()
                .ToList();

            PickerController.SetPickerList(qualifierList, PkrQualifier);

            Actions.RemoveAction("PkrModel_OnSelectedIndexChanged");
            ValidateScreen();
        }

        private void PkrQualifier_OnSelectedIndexChanged(object sender, EventArgs e)
        {
            Actions.AddAction("PkrQualifier_OnSelectedIndexChanged");
            var brandName = PkrBrand.SelectedIndex == -1 ? "-" : PkrBrand.Items[PkrBrand.SelectedIndex];
            var modelName = PkrModel.SelectedIndex == -1 ? "-" : PkrModel.Items[PkrModel.SelectedIndex];
            // An unselected qualifier and a "-" qualifier both become "", matching products stored
            // with an empty qualifier.
            var modelQualifier = PkrQualifier.SelectedIndex == -1 ? "" : PkrQualifier.Items[PkrQualifier.SelectedIndex];

            if (modelQualifier == "-") modelQualifier = "";

            PCDFData.PCDF.WWHRS wwhrsBoiler = PCDFData.PCDF.Instance.WWHRSs
                .Where(b => b.InstantaneousStorage.Equals(SystemType.ToString()) && b.Brand.Equals(brandName) && b.Model.Equals(modelName) && b.Model_Qualifier.Equals(modelQualifier))
                .FirstOrDefault();

            // If no product matches, IndexNum is reset to 0, so PopulateFilled will restore
            // nothing later.
            MySystem.IndexNum = wwhrsBoiler != null ? Convert.ToInt32(wwhrsBoiler.ID) : 0;

            TxtIndex.Text = MySystem.IndexNum.ToString();

            Actions.RemoveAction("PkrQualifier_OnSelectedIndexChanged");
            ValidateScreen();
        }

        #endregion

        private void ValidateScreen(object sender = null, EventArgs e = null)
        {
            // Any action still listed means a step is running, so Validate stays silent. For
            // example, during SetupControl the inner SetupBrands call returns here.
            if (Actions.ActionsList.Count > 0) return;
            Validate?.Invoke(sender, e);
        }
    }
}
