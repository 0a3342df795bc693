using System;

using Plugin.Clipboard;
using Plugin.Permissions;

using RSAP.UI.Controls;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages
{
    [XamlCompilation( XamlCompilationOptions.Compile )]
    public partial class RdReview : TabbedPage
    {
        /// <summary>
        /// Subscribe an event handler which is registered to an EventHandler to call OnResetDeletedRecommendationsClicked
        /// when the button is clicked.
        /// </summary>
        /// <param name="cSender">The sender object</param>
        /// <param name="cEventArgs">The event information in EventArgs</param>
        public void OnResetDeletedRecommendationsClicked( object cSender, EventArgs cEventArgs )
        {
            CrsRecommendation.UnDeleteRecommendations();
            LstRecommendations.ItemsSource = CrsRecommendation.AppliedRecommendations;
            LstCancelled.ItemsSource = CrsRecommendation.UnAppliedRecommendations;
        }
    }

}
