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
