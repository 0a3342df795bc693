/*
 * Adds nothing to the RdRenewable tabbed page and defines a record holding an Id and a Desc.
 */
using RSAP.UI.RdSapPages.SubControls;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages
{
    public partial class RdRenewable : TabbedPage
    {
    }
    public class CancelledRecommendation
    {
        /// <summary>
        /// Id starts as an empty string, while Desc starts as null.
        /// </summary>
        public string Id = "";
        public string Desc { get; set; }
    }
}
