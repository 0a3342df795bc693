/*
 * Builds the roof page by adding one RdSubRoof tab per building part of the survey, all sharing
 * one dwelling menu, then locks every tab once the dwelling is lodged.
 */
using RSAP.Classes;
using RSAP.RdSAP;
using RSAP.UI.MenuControls;
using RSAP.UI.RdSapPages.SubPages;
using System.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace RSAP.UI.RdSapPages
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RdRoof
	{
		public RdRoof(Survey_Class currentSurvey)
		{
			InitializeComponent();
            Microsoft.AppCenter.Analytics.Analytics.TrackEvent("RdRoof");

            var dm = MasterScreen.Instance.GetDwellingMenu(currentSurvey);
			// The bound is inclusive, so a NumberOfExtension of 2 gives three tabs (indexes 0 to
			// 2), and Extensions must hold at least that many entries.
			for (var i = 0; i <= currentSurvey.Age.NumberOfExtension; i++)
				Children.Add(new RdSubRoof(currentSurvey.Extensions[i], dm, currentSurvey));
			if (SurveyFunctions.IsLodged(dm.CurrentDwelling.Info.Success))
				SharedFunctions.LockObject(Children.ToList());
		}
	}
}
