/*
 * Shows one legionella risk or defect entry as a collapsible item. The constructor builds a view
 * model from the item object, binds to it, fills its pickers and, if a photo name is set, adds a
 * photo control to the detail grid. The expander button shows or hides the detail grid and records
 * the step in an action history, which is sent with the crash report if the step throws. The
 * remove button raises an event for the owner to handle, and each picker handler passes its
 * selection to the view model under a fixed key.
 */
using RSAP.Classes;
using RSAP.Classes.ViewModels.Legionella;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Telerik.XamarinForms.Input;
using RSAP.RdSAP;
using Microsoft.AppCenter.Crashes;


namespace RSAP.UI.RdSapPages.SubControls.Legionella
{
    public partial class LRASubControlRiskDefectsItem : ContentView
    {
        /// <summary>
        /// Created in the constructor and used as the binding context; every picker handler below
        /// forwards its selection to it.
        /// </summary>
        public readonly LRASubRiskDefectItemViewModel SubRiskDefectItemViewModel;
        /// <summary>
        /// Holds the current UI step so that a caught exception can be reported with the last
        /// recorded action.
        /// </summary>
        private readonly ActionHistory Actions = new ActionHistory();

        /// <summary>
        /// Max is shown while the item is collapsed and Min while it is expanded.
        /// </summary>
        private readonly ImageSource Max = "Images/Maximize.png";
        private readonly ImageSource Min = "Images/Minimize.png";
        public LRASubControlRiskDefectsItem(RdSAP.Survey_Class currentSurvey, object itemClass)
        {
            InitializeComponent();

            // The view model receives this view as well as the item object.
            SubRiskDefectItemViewModel = new LRASubRiskDefectItemViewModel(itemClass, this);
            if (SubRiskDefectItemViewModel == null) return;
            BindingContext = SubRiskDefectItemViewModel;

            SubRiskDefectItemViewModel.SetupPickers();

            // The photo goes in row 10, column 1 of the detail grid; the empty tag makes the
            // control use the photo name as its tag.
            if (SubRiskDefectItemViewModel.PhotoName != null)
                CreatePhotoControl(currentSurvey, SubRiskDefectItemViewModel.PhotoName, "", GrdItemLine, 10, 1, true);
        }

        protected void CreatePhotoControl(RdSAP.Survey_Class currentSurvey, string name, string tag, Grid parent, int row, int column, bool isVisible = true)
        {
            // A null or empty tag falls back to the name, so ("P1", "") gives the tag "P1".
            var photoControl = new PhotoControl(currentSurvey, name, string.IsNullOrEmpty(tag) ? name : tag);
            Grid.SetRow(photoControl, row);
            Grid.SetColumn(photoControl, column);
            photoControl.Margin = new Thickness(5, 5, 5, 5);
            photoControl.IsVisible = isVisible;

            parent.Children.Add(photoControl);
        }

        private void BtnExpander_OnClicked(object sender, EventArgs e)
        {
            try
            {
                // The action is removed only after the toggle succeeds, so when it throws the
                // action is still there for GetLastItem.
                Actions.AddAction();
                // This holds the new state: a hidden grid expands and a visible one collapses.
                var expanded = !GrdItemLine.IsVisible;

                if (!expanded)
                    Collapse();
                else
                    Expand();

                OnPropertyChanged("GrdItemLine");
                Actions.RemoveAction();
            }
            catch (Exception ex)
            {
                Crashes.TrackError(ex, new System.Collections.Generic.Dictionary<string, string> { { "Action", Actions.GetLastItem() } });
            }
        }

        public void Expand()
        {
            GrdItemLine.IsVisible = true;
            // While expanded, row 1 sizes to its content.
            MainGrid.RowDefinitions[1].Height = GridLength.Auto;
            ImgExpand.Source = Min;
        }

        public void Collapse()
        {
            GrdItemLine.IsVisible = false;
            // While collapsed, row 1 is kept at a height of 1 rather than 0.
            MainGrid.RowDefinitions[1].Height = 1;
            ImgExpand.Source = Max;
        }

        public event EventHandler RemoveMe;

        private void BtnRemove_OnClicked(object sender, EventArgs e)
        {
            // With no subscriber the event is null, so the click does nothing.
            RemoveMe?.Invoke(this, e);
        }

        private void PkrType_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            // The key string tells the view model which field changed and must match a key that
            // SelectionChanged handles.
            SubRiskDefectItemViewModel.SelectionChanged(sender, "Type");
        }

        private void PkrHotOrCold_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            SubRiskDefectItemViewModel.SelectionChanged(sender, "HotOrCold");
        }

        private void PkrDefectRisk_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            SubRiskDefectItemViewModel.SelectionChanged(sender, "DefectRisk");
        }

        private void PkrRecommendation_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            SubRiskDefectItemViewModel.SelectionChanged(sender, "Recommendation");
        }

        private void PkrResponsiblePerson_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            SubRiskDefectItemViewModel.SelectionChanged(sender, "ResponsiblePerson");
        }

        private void PkrOutsideTapLocation_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            SubRiskDefectItemViewModel.SelectionChanged(sender, "OutsideTapLocation");
        }

        private void PkrIntegralNon_SelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            SubRiskDefectItemViewModel.SelectionChanged(sender, "IntegralNonReturn");
        }

        private void PkrSeperateNon_SelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            SubRiskDefectItemViewModel.SelectionChanged(sender, "SeperateNonReturn");
        }
    }
}
