using System;

namespace RSAP.UI.RdSapPages.SubControls.Shared
{
	/// <summary>
	/// A sub form that CollapsibleControl can hold: it gives the header text shown while collapsed
	/// and raises DataChanged when that text may have changed.
	/// </summary>
	public interface ICollapsibleControl
	{
		string GetHeader();
		event EventHandler<string> DataChanged;
	}
}
