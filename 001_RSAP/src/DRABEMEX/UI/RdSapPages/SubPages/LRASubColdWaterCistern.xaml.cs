/*
 * Builds the cold-water cistern page of a legionella survey. Each picker starts from the matching
 * field of the survey's water-cistern record, and change handlers show or hide related labels,
 * entries and pickers as answers change. Pickers are then chained through
 * SetDefaultValueToTrigger: accessibility hangs off the in-use picker, and the other cistern
 * questions hang off accessibility. Last, every input is registered with ValidationLRASubCistern
 * under its own control name and type.
 */
using RSAP.MyEnums;
using RSAP.RdSAP;
using RSAP.UI.RdSapPages.Legionella;
using RSAP.UI.RdSapPages.SubControls;
using RSAP.UI.RdSapPages.SubControls.Legionella;
using Microsoft.AppCenter.Analytics;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using static RSAP.MyEnums.LegionellaEnums;

namespace RSAP.UI.RdSapPages.SubPages
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LRASubColdWaterCistern : LegionellaForm
    {

        /// <summary>
        /// The constructor adds nothing; the survey and the item index, which defaults to -1, go
        /// unchanged to the LegionellaForm base.
        /// </summary>
        public LRASubColdWaterCistern(Survey_Class currentSurvey, int itemIndex = -1)
            : base(currentSurvey, itemIndex)
        {




        }

        /// <summary>
        /// Empty override: this page sets up no view model of its own, and its starting values come
        /// from CurrentSurvey in SetupOtherControls.
        /// </summary>
        protected override void SetupViewModel()
        {
        }

        /// <summary>
        /// Order matters here: pickers are seeded first, then handlers and triggers are attached,
        /// then validation registration runs.
        /// </summary>
        protected override void SetupOtherControls()
        {
            //Radsap state setting
            PkCisternInUse.SetupLookup(LOL.UPRN_source_type, true, true, CurrentSurvey.RadSAPDetails.Lrs.WaterCistern.isInUse.ToString("d"));
            // Unlike the in-use picker, every remaining picker passes false as its second flag.
            // Each reads its start value from the matching WaterCistern field through the "d"
            // format, so a stored value of 2 arrives as the string "2".
            PkAccessibleCistern.SetupLookup(LOL.UPRN_source_type, false, true, CurrentSurvey.RadSAPDetails.Lrs.WaterCistern.isAccessible.ToString("d"));
            PkIsAppropriateSize.SetupLookup(LOL.UPRN_source_type, false, true, CurrentSurvey.RadSAPDetails.Lrs.WaterCistern.isAppropriateSize.ToString("d"));
            PkIsInsulated.SetupLookup(LOL.UPRN_source_type, false, true, CurrentSurvey.RadSAPDetails.Lrs.WaterCistern.isInsulated.ToString("d"));
            PkMaterial.SetupLookup(LOL.UPRN_source_type, false, true, CurrentSurvey.RadSAPDetails.Lrs.WaterCistern.material.ToString("d"));
            PkHasDustIngress.SetupLookup(LOL.UPRN_source_type, false, true, CurrentSurvey.RadSAPDetails.Lrs.WaterCistern.hasDustIngress.ToString("d"));
            PkOpposingInletOutlet.SetupLookup(LOL.UPRN_source_type, false, true, CurrentSurvey.RadSAPDetails.Lrs.WaterCistern.isOpposingInletOutlet.ToString("d"));
            PkHasVentPipe.SetupLookup(LOL.UPRN_source_type, false, true, CurrentSurvey.RadSAPDetails.Lrs.WaterCistern.hasVentPipe.ToString("d"));
            PkCisternIsLidTight.SetupLookup(LOL.UPRN_source_type, false, true, CurrentSurvey.RadSAPDetails.Lrs.WaterCistern.isLidTight.ToString("d"));
            PkCisternLidMaterial.SetupLookup(LOL.UPRN_source_type, false, true, CurrentSurvey.RadSAPDetails.Lrs.WaterCistern.LidMaterial.ToString("d"));
            PkCisternIsWatertankClean.SetupLookup(LOL.UPRN_source_type, false, true, CurrentSurvey.RadSAPDetails.Lrs.WaterCistern.isCleanWatertank.ToString("d"));
            PkCisternIsTempBelow20.SetupLookup(LOL.UPRN_source_type, false, true, CurrentSurvey.RadSAPDetails.Lrs.WaterCistern.hasTempBelow20.ToString("d"));
            PkCisternHasFeedExpansion.SetupLookup(LOL.UPRN_source_type, false, true, CurrentSurvey.RadSAPDetails.Lrs.WaterCistern.hasFeedAndExpansion.ToString("d"));
            PkCisternHasDefects.SetupLookup(LOL.UPRN_source_type, false, true, CurrentSurvey.RadSAPDetails.Lrs.WaterCistern.hasDefects.ToString("d"));

            // Switches two groups of elements in opposite directions whenever the vent-pipe answer
            // changes.
            PkHasVentPipe.SelectedIndexHasChanged += (sender, e) =>
            {
                // Elements tied to the answer at index 1.
                VisualElement[] ArrayVetPipeNo = new VisualElement[3] { LabelVentPipePhoto, LabelVentPipeIngress, PkCisternVentIngress };
                // Elements tied to every other answer, including the lid-material picker seeded
                // above.
                VisualElement[] ArrayVetPipeYes = new VisualElement[2] { LabelVentPipePhotoConnection, PkCisternLidMaterial };

                // Only index 1 gives false. For example, index 0 gives true, so the yes group
                // receives true and the no group false; index 1 flips both.
                bool hasVentPipeYes = PkHasVentPipe.GetSelectedIndex() == 1 ? false : true;
                ChangeVisualsOnPickerSelection(ArrayVetPipeYes, hasVentPipeYes);
                ChangeVisualsOnPickerSelection(ArrayVetPipeNo, !hasVentPipeYes);
            };

            // Only the photo label depends on the feed-and-expansion answer.
            PkCisternHasFeedExpansion.SelectedIndexHasChanged += (sender, e) =>
            {
                VisualElement[] ArrayToTurnOff = new VisualElement[1] { LabelPhotoFeedExpansion };

                // Index 0 gives true; any other index, including a later answer, gives false.
                bool hasFeedExpansion = PkCisternHasFeedExpansion.GetSelectedIndex() == 0 ? true : false;
                ChangeVisualsOnPickerSelection(ArrayToTurnOff, hasFeedExpansion);
            };
            // Ties the no-access reason label and entry to the accessibility answer.
            PkAccessibleCistern.SelectedIndexHasChanged += (sender, e) =>
            {
                VisualElement[] ArrayToTurnOff = new VisualElement[1] { labelNoAccessCisternReason };
                VisualElement[] ArrayToTurnOn = new VisualElement[1] { entryNoAccessCisternReason };

                // Any index other than 0 gives true. Both groups receive this same flag, so the
                // label and the entry switch together, not in opposition.
                bool hide = PkAccessibleCistern.GetSelectedIndex() == 0 ? false : true;
                ChangeVisibilityControls(ArrayToTurnOff, hide);
                ChangeVisibilityControls(ArrayToTurnOn, hide);
            };

            // Accessibility is linked to the in-use picker with the value "1". Every call passes 2
            // as the first argument.
            PkAccessibleCistern.SetDefaultValueToTrigger(2, PkCisternInUse, "1");
            // Every remaining cistern question is linked to the accessibility picker with the same
            // arguments, so they all depend on one answer.
            PkCisternIsLidTight.SetDefaultValueToTrigger(2, PkAccessibleCistern, "1");
            PkIsAppropriateSize.SetDefaultValueToTrigger(2, PkAccessibleCistern, "1");
            PkIsInsulated.SetDefaultValueToTrigger(2, PkAccessibleCistern, "1");
            PkMaterial.SetDefaultValueToTrigger(2, PkAccessibleCistern, "1");
            PkCisternIsWatertankClean.SetDefaultValueToTrigger(2, PkAccessibleCistern, "1");
            PkCisternIsTempBelow20.SetDefaultValueToTrigger(2, PkAccessibleCistern, "1");
            PkHasVentPipe.SetDefaultValueToTrigger(2, PkAccessibleCistern, "1");
            PkHasDustIngress.SetDefaultValueToTrigger(2, PkAccessibleCistern, "1");
            PkOpposingInletOutlet.SetDefaultValueToTrigger(2, PkAccessibleCistern, "1");
            PkCisternLidMaterial.SetDefaultValueToTrigger(2, PkAccessibleCistern, "1");
            PkCisternVentIngress.SetDefaultValueToTrigger(2, PkAccessibleCistern, "1");
            PkCisternHasFeedExpansion.SetDefaultValueToTrigger(2, PkAccessibleCistern, "1");
            PkCisternHasDefects.SetDefaultValueToTrigger(2, PkAccessibleCistern, "1");
            // Keeps the page layout inside the iOS safe area. This platform-specific setting only
            // affects iOS.
            Xamarin.Forms.PlatformConfiguration.iOSSpecific.Page.SetUseSafeArea(this, true);
            
            // Each control is registered under a name equal to its field name, together with its
            // control type.
            ValidationLRASubCistern.AddControlAndType("PkCisternInUse", PkCisternInUse, typeof(RadComboBoxControl));
            ValidationLRASubCistern.AddControlAndType("PkAccessibleCistern", PkAccessibleCistern, typeof(RadComboBoxControl));
            // Registered through the ExcludeFromHider variant. This is the same entry that the
            // accessibility handler shows and hides.
            ValidationLRASubCistern.AddControlAndTypeExcludeFromHider("entryNoAccessCisternReason", entryNoAccessCisternReason, typeof(Entry));
            ValidationLRASubCistern.AddControlAndType("PkIsAppropriateSize", PkIsAppropriateSize, typeof(RadComboBoxControl));
            ValidationLRASubCistern.AddControlAndType("PkIsInsulated", PkIsInsulated, typeof(RadComboBoxControl));
            ValidationLRASubCistern.AddControlAndType("PkIsPipeworkInsulated", PkIsPipeworkInsulated, typeof(RadComboBoxControl));
            ValidationLRASubCistern.AddControlAndType("PkMaterial", PkMaterial, typeof(RadComboBoxControl));
            ValidationLRASubCistern.AddControlAndType("PkOpposingInletOutlet", PkOpposingInletOutlet, typeof(RadComboBoxControl));
            ValidationLRASubCistern.AddControlAndType("PkHasDustIngress", PkHasDustIngress, typeof(RadComboBoxControl));
            ValidationLRASubCistern.AddControlAndType("PkHasVentPipe", PkHasVentPipe, typeof(RadComboBoxControl));
            ValidationLRASubCistern.AddControlAndType("PkCisternVentIngress", PkCisternVentIngress, typeof(RadComboBoxControl));
            ValidationLRASubCistern.AddControlAndType("PkCisternIsLidTight", PkCisternIsLidTight, typeof(RadComboBoxControl));
            ValidationLRASubCistern.AddControlAndType("PkCisternLidMaterial", PkCisternLidMaterial, typeof(RadComboBoxControl));
            ValidationLRASubCistern.AddControlAndType("PkCisternIsWatertankClean", PkCisternIsWatertankClean, typeof(RadComboBoxControl));
            ValidationLRASubCistern.AddControlAndType("PkCisternIsTempBelow20", PkCisternIsTempBelow20, typeof(RadComboBoxControl));
            ValidationLRASubCistern.AddControlAndType("PkCisternHasFeedExpansion", PkCisternHasFeedExpansion, typeof(RadComboBoxControl));
            // A label, not a picker, is registered here through the ExcludeFromHider variant. It
            // is the one the feed-and-expansion handler toggles.
            ValidationLRASubCistern.AddControlAndTypeExcludeFromHider("LabelPhotoFeedExpansion", LabelPhotoFeedExpansion, typeof(Label));
            ValidationLRASubCistern.AddControlAndType("PkCisternHasDefects", PkCisternHasDefects, typeof(RadComboBoxControl));
            
        }



    }
}
