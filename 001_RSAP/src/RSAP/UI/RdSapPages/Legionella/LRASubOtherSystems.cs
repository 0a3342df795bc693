/*
 * Runs the Other Systems screen of a legionella risk assessment for a survey, with an
 * LRASubOtherSystemsViewModel bound as the page's context and validated against the
 * LRAOtherSystems items. The base form's setup hooks build yes/no pickers for the two instruction
 * questions and add photo controls to each section's grid. Changes to the view model's Has
 * properties come back through one PropertyChanged handler, which asks the view model to show or
 * hide the matching grid, label or photo control.
 */
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using Microsoft.AppCenter.Analytics;
using RSAP.Classes.ViewModels.Legionella;
using RSAP.MyEnums;
using static RSAP.MyEnums.ValidationEnums;
using RSAP.Pickers;
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.SubControls;
using Telerik.XamarinForms.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using ValidationList = RSAP.UI.Controls.ValidationList;

namespace RSAP.UI.RdSapPages.Legionella
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LRASubOtherSystems : LegionellaForm
    {
        /// <summary>
        /// SetupViewModel replaces this instance, and the constructor's PropertyChanged
        /// subscription is tied to whichever instance is held when it runs.
        /// </summary>
        public LRASubOtherSystemsViewModel SubOtherSystemsViewModel { get; private set; }

        public LRASubOtherSystems(Survey_Class currentSurvey) : base(currentSurvey, -1)
        {
            // A view model is created only when none is assigned yet, so an instance already in
            // place keeps its binding.
            if (SubOtherSystemsViewModel == null)
                this.SubOtherSystemsViewModel = new LRASubOtherSystemsViewModel(currentSurvey);

            // The handler is run by hand so the instruction label and photo control start out
            // matching the stored answers. Its dictionaries look up photo controls by name, so
            // those controls must already exist, because a missing one becomes a null key and
            // Dictionary throws ArgumentNullException.
            this.SubOtherSystemsViewModelOnPropertyChanged(null,
                new PropertyChangedEventArgs(nameof(LRASubOtherSystemsViewModel.HasACInstructions)));

            this.SubOtherSystemsViewModelOnPropertyChanged(null,
                new PropertyChangedEventArgs(nameof(LRASubOtherSystemsViewModel.HasPoolInstructions)));

            this.SubOtherSystemsViewModel.PropertyChanged += this.SubOtherSystemsViewModelOnPropertyChanged;
        }

        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
            Analytics.TrackEvent("LegionellaOtherSystemss");
            // SetupViewModel passes base.Title to ValidateScreen, so the title must be assigned
            // before that call.
            base.Title = "Other Systems";
        }

        protected override void SetupViewModel()
        {
            // The page is bound to a new view model built from the current survey.
            this.SubOtherSystemsViewModel =
                new LRASubOtherSystemsViewModel(base.CurrentSurvey);

            base.BindingContext = this.SubOtherSystemsViewModel;
            this.SubOtherSystemsViewModel.ValidateScreen(this, base.Title, ValidationItems.LRAOtherSystems,
                this.ValidationLRASubOtherSystems);
        }

        protected override void SetupOtherControls()
        {
        }

        protected override void SetupPickers()
        {
            // Both pickers list the YesNo enum values and are given the view model's current
            // answer.
            PickerController.SetupPicker(this.PkACInstructions,
                PickerController.PickerFromEnum(typeof(StandardEnums.YesNo), ""),
                this.SubOtherSystemsViewModel.HasACInstructions);

            PickerController.SetupPicker(this.PkPoolInstructions,
                PickerController.PickerFromEnum(typeof(StandardEnums.YesNo), ""),
                this.SubOtherSystemsViewModel.HasPoolInstructions);
        }

        protected override void SetupPhotoControl()
        {
            this.CreatePhotoControl("Water Features", "", this.GrdWaterFeatures, 2, 1);
            this.CreatePhotoControl("Air Conditioners", "", this.GrdAC, 2, 1);
            // Instruction photo controls share their section's grid. The PropertyChanged handler
            // matches their names exactly, so renaming one here breaks that lookup.
            this.CreatePhotoControl("AC Manufacturers Instructions", "", this.GrdAC, 4, 1, false);
            this.CreatePhotoControl("Humidifiers and sprays", "", this.GrdHumidifiers, 2, 1);
            this.CreatePhotoControl("Swimming Pool", "", this.GrdSwimmingPool, 2, 1);
            this.CreatePhotoControl("Swimming Pool Instructions", "", this.GrdSwimmingPool, 4, 1, false);
        }

        /// <summary>
        /// Property names not listed fall through and change nothing.
        /// </summary>
        private void SubOtherSystemsViewModelOnPropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            switch (e.PropertyName)
            {
                case nameof(LRASubOtherSystemsViewModel.HasACInstructions):
                    {
                        // The label and the instruction photo control are each passed with GrdAC,
                        // the grid that holds them.
                        this.SubOtherSystemsViewModel.ValueChangedForVisibility(e.PropertyName,
                            new Dictionary<View, Grid>
                                {
                                    { this.LabelACInstructions, this.GrdAC },
                                    { this.GrdAC.Children.FirstOrDefault(B => B is PhotoControl && (B as PhotoControl).Name == "AC Manufacturers Instructions"), this.GrdAC },
                                }
                            );

                        break;
                    }

                case nameof(LRASubOtherSystemsViewModel.HasPoolInstructions):
                    {
                        this.SubOtherSystemsViewModel.ValueChangedForVisibility(e.PropertyName,
                            new Dictionary<View, Grid>
                                {
                                    { this.LabelPoolInstructions, this.GrdSwimmingPool },
                                    { this.GrdSwimmingPool.Children.FirstOrDefault(B => B is PhotoControl && (B as PhotoControl).Name == "Swimming Pool Instructions"), this.GrdSwimmingPool },
                                }
                            );

                        break;
                    }

                case nameof(LRASubOtherSystemsViewModel.HasWaterFeature):
                    {
                        // Section-level answers show or hide a whole grid at once.
                        this.SubOtherSystemsViewModel.ValueChangedForVisibility(e.PropertyName,
                            new List<View> { this.GrdWaterFeatures });

                        break;
                    }

                case nameof(LRASubOtherSystemsViewModel.HasAC):
                    {
                        this.SubOtherSystemsViewModel.ValueChangedForVisibility(e.PropertyName,
                            new List<View> { this.GrdAC });

                        break;
                    }

                case nameof(LRASubOtherSystemsViewModel.HasSprays):
                    {
                        this.SubOtherSystemsViewModel.ValueChangedForVisibility(e.PropertyName,
                            new List<View> { this.GrdHumidifiers });

                        break;
                    }

                case nameof(LRASubOtherSystemsViewModel.HasPool):
                    {
                        this.SubOtherSystemsViewModel.ValueChangedForVisibility(e.PropertyName,
                            new List<View> { this.GrdSwimmingPool });

                        break;
                    }
            }
        }

        /// <summary>
        /// The picker and the name of the property it edits go to the view model; the event args
        /// are not used.
        /// </summary>
        private void PkACInstructions_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            this.SubOtherSystemsViewModel.SelectionChanged(sender, nameof(LRASubOtherSystemsViewModel.HasACInstructions));
        }

        private void PkPoolInstructions_OnSelectionChanged(object sender, ComboBoxSelectionChangedEventArgs e)
        {
            this.SubOtherSystemsViewModel.SelectionChanged(sender, nameof(LRASubOtherSystemsViewModel.HasPoolInstructions));
        }
    }
}
