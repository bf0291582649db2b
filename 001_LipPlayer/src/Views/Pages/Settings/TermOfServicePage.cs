using Lip.Player.Views.Components;

namespace Lip.Player.Views.Pages.Settings
{
	/// <summary>
	/// The terms of service, a local web page shown as the help pages are.
	/// </summary>
	public class TermOfServicePage : HelpLocalWebPage
	{
		public TermOfServicePage() : base("terms.html")
		{
			((TopBar)TopView).Title = "利用規約";
		}
	}
}
