/*
 * Shows one extended window record in a list cell. The constructor binds the cell to the record,
 * logs an analytics event and fills two labels from picker lookups, which need ExtendedWindow to
 * be set first.
 */
using Microsoft.AppCenter.Analytics;
using RSAP.Pickers;
using static RSAP.RdSAP.Survey_Class;
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using System.Linq;

namespace RSAP.UI.RdSapPages.SubControls
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class RdSubWindow : ViewCell
	{
		#region Public Properties
		public ExtendedWindows ExtendedWindow { get; set; }
		#endregion

		#region Constructor(s)		
		public RdSubWindow(ExtendedWindows extendedWindow)
		{
			InitializeComponent();

			Analytics.TrackEvent("RdSubWindow");
			ExtendedWindow = extendedWindow;
			BindingContext = ExtendedWindow;
			// The labels are set directly rather than bound, so they change only when
			// ChangeLabelTexts is called again.
			ChangeLabelTexts();
		}
		#endregion Constructor(s)

		#region Additonal Support Methods
		public void ChangeLabelTexts()
		{
			// FirstOrDefault gives null when no picker entry matches the record's value.
			var locationDescription = WindowsPickers.WindowsLocations.Where(item => item.EnumValue.Equals(ExtendedWindow.WindowsLoc)).Select(item => item.Description).FirstOrDefault();
			LblLocation.Text = locationDescription;

			var glazingTypeDescription = WindowsPickers.GlazedTypes.Where(item => item.EnumValue.Equals(ExtendedWindow.WindowMultipleGlazedType)).Select(item => item.Description).FirstOrDefault();
			LblGlazingType.Text = glazingTypeDescription;
		}
		#endregion Additonal Support Methods

	}
}
