// Stands in for Rg.Plugins.Popup's platform entry point for the back button (called from the
// activity's OnBackPressed).
using System;
using System.Linq;
using Rg.Plugins.Popup.Services;

namespace Rg.Plugins.Popup
{
	public static class Popup
	{
		/// <summary>
		/// Offers the back press to the top popup; unless it keeps it (OnBackButtonPressed returns
		/// true) the popup is removed. With no popup, backPressedHandler runs and false is returned.
		/// </summary>
		public static bool SendBackPressed(Action backPressedHandler = null)
		{
			var top = PopupNavigation.Instance.PopupStack.LastOrDefault();
			if (top == null)
			{
				backPressedHandler?.Invoke();
				return false;
			}
			if (!top.SendBackButtonPressed())
				PopupNavigation.Instance.RemovePageAsync(top);
			return true;
		}
	}
}
