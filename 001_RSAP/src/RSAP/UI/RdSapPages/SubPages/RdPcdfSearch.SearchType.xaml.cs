using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages.SubPages
{
	/// <summary>
	/// Raised when the user picks a PCDF product (the SEDBUK, heat pump, control, heat network... row chosen).
	/// </summary>
	public delegate void PcdfSelected(object selectedObject);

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
