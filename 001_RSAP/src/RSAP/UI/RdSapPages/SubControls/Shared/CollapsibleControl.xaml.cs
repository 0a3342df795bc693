/*
 * Places a sub-form in row 1 of a grid below a header and toggles that row between shown and
 * hidden. The sub-form must implement ICollapsibleControl. Its DataChanged event re-raises
 * IssueHeader so that the bound header text is read again from GetHeader.
 */
using System;
using RSAP.Classes;
using Syncfusion.SfPdfViewer.XForms;
using Xamarin.Essentials;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;
using Xamarin.Forms.Internals;

namespace RSAP.UI.RdSapPages.SubControls.Shared
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
	public partial class CollapsibleControl : ContentView
	{
		public ContentView CVSubForm;
		private readonly ImageSource Max = "Images/Maximize.png";
		private readonly ImageSource Min = "Images/Minimize.png";
		private readonly ActionHistory Actions = new ActionHistory();

		public CollapsibleControl(ContentView subControl)
		{
			InitializeComponent();
			// The check runs before the sub-form is added, so a view that lacks the interface
			// throws without entering the grid.
			if (!(subControl is ICollapsibleControl)) throw new Exception("Collapsible Control must implement interface ICollapsibleControl)");

			Actions.AddAction(".ctor");
			// Setting the binding context to this control lets the XAML bind to IssueHeader.
			BindingContext = this;
			CVSubForm = subControl;
			Grid.SetRow(CVSubForm, 1);
			Grid.SetColumnSpan(CVSubForm, 2);
			MainGrid.Children.Add(CVSubForm); 
			(CVSubForm as ICollapsibleControl).GetHeader();
			(CVSubForm as ICollapsibleControl).DataChanged += Data_PropertyChanged;
			Actions.RemoveAction(".ctor");
		}

		void Data_PropertyChanged(object sender, string e)
		{
			OnPropertyChanged("IssueHeader");
		}

		public string IssueHeader => (CVSubForm as ICollapsibleControl).GetHeader();


		private void BtnButton_OnClicked(object sender, EventArgs e)
		{
			Actions.AddAction("BtnButton_OnClicked");
			// A row height of 0 marks the collapsed state. Height 0 gives Cross true, which shows
			// the sub-form, sets the row to Auto and switches to the minimize icon.
			var Cross = MainGrid.RowDefinitions[Grid.GetRow(CVSubForm)].Height.Value == 0;
			CVSubForm.IsVisible = Cross;
			MainGrid.RowDefinitions[Grid.GetRow(CVSubForm)].Height = (Cross ? GridLength.Auto : 0);
			ImgExpand.Source = Cross ? Min : Max;
			OnPropertyChanged("CVSubForm");
			Actions.RemoveAction("BtnButton_OnClicked");
		}

		/// <summary>
		/// Forces the collapsed state, the same state a click reaches from expanded, but records no
		/// action.
		/// </summary>
		public void Collapse()
		{
			CVSubForm.IsVisible = false;
			MainGrid.RowDefinitions[Grid.GetRow(CVSubForm)].Height = 0;
			ImgExpand.Source = Max;
		}
	}
}
