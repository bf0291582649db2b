/*
 * An Entry that pulls its vertical margins inward on Android only.
 */
using Xamarin.Forms;

namespace Lip.Player.Views.Components
{
	public class EmptyEntry : Entry
	{
		public EmptyEntry()
		{
			if (Device.RuntimePlatform == Device.Android)
				Margin = new Thickness(0, -10, 0, -8);
		}
	}
}
