/*
 * Keeps the retrofit form's occupant section in step with the survey's ventilation occupant count.
 * The constructor subscribes to ventilation changes, and each NumberOfOccupants change shows or
 * hides the section and clears its counts when hidden.
 */
using System.ComponentModel;
using RSAP;
using RSAP.MyEnums;
using RSAP.RdSAP;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubControls
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RetrofitOccupancy : RetrofitSubControl
    {
        public RetrofitOccupancy(Survey_Class currentSurvey, GridLength columnWidth) : base(currentSurvey, columnWidth)
        {
            // The handler holds the control only weakly, so the ventilation object does not keep
            // it alive; once the control is collected, the next event removes the handler.
            var weakSelf = new System.WeakReference<RetrofitOccupancy>(this);
            var ventilation = currentSurvey.RetrofitData.Ventilation;
            // Declared before assignment so the lambda can refer to itself when unsubscribing.
            PropertyChangedEventHandler handler = null;
            handler = (s, e) =>
            {
                if (weakSelf.TryGetTarget(out var self))
                    self.VentilationChanged(s, e);
                else
                    ventilation.PropertyChanged -= handler;
            };
            ventilation.PropertyChanged += handler;
        }

        protected override void InitializeDerivedComponent()
        {
            InitializeComponent();
        }

        //If NumberOfOccupants is >0 show the Occupant submenu ref# 573
        private void VentilationChanged(object sender, PropertyChangedEventArgs e)
        {
            if (e.PropertyName == "NumberOfOccupants")
            {
                GdOAOccupantSection.IsVisible = CurrentSurvey.RetrofitData.Ventilation.NumberOfOccupants > 0;
                GrdControls.RowDefinitions[Grid.GetRow(GdOAOccupantSection)].Height = GdOAOccupantSection.IsVisible ? GridLength.Auto : new GridLength(1);
                //When not visible set the Occupants to 0
                if (!GdOAOccupantSection.IsVisible)
                {
                    // Only NumberOfOccupants passes the check above, so these assignments cannot
                    // re-enter this branch; occupants dropping from 2 to 0 clears all three
                    // counts.
                    CurrentSurvey.RetrofitData.Ventilation.NumberOfChildren = CurrentSurvey.RetrofitData.Ventilation.NumberOfElderly = CurrentSurvey.RetrofitData.Ventilation.NumberOfDisabled = 0;
                }

            }


        }


    }
}
