using RSAP.Control.GovPortalWebService.ProductCharacteristicsDatabaseConnect.PcdfData;
using RSAP.Control.Settings;
using RSAP.Model;
using RSAP.Model.DataAccessObjects;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
	public partial class RdPcdfSearch : ContentPage
	{
		public enum SearchType
		{
			Boilers,
			HeatingControls,
			CommunityHeatNetworks,
			StorageHeaters
		}
	}
}
