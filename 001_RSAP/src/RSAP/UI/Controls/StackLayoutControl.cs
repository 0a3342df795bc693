using System;
using System.Linq;
using Xamarin.Forms;

namespace RSAP.UI.Controls
{
    /// <summary>
    /// A custom controlled StackLayout to more accurately calculate it's height for certain screens.
    /// </summary>
    public class StackLayoutControl : StackLayout
    {
        /// <summary>
        /// Constructor that was to automatically set the height for the StackLayout depending on their children's size.
        /// </summary>
        public StackLayoutControl()
        {
            LayoutChanged += StackLayoutControl_LayoutChanged;
        }

        /// <summary>
        /// Layout change event handler that will set the height accordingly.
        /// </summary>
        private void StackLayoutControl_LayoutChanged(object sender, EventArgs e)
        {
            var height = Children.Max(k => k.MinimumHeightRequest) * Children.Count;
            MinimumHeightRequest = HeightRequest = height < 75 ? 75 : height + 25;
        }
    }
}
