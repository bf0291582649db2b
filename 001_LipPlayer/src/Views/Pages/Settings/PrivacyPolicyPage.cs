using Lip.Player.Views.Components;

namespace Lip.Player.Views.Pages.Settings
{
	/// <summary>
	/// The privacy policy, a local web page shown as the help pages are.
	/// </summary>
	public class PrivacyPolicyPage : HelpLocalWebPage
	{
		public PrivacyPolicyPage() : base("privacy.html")
		{
			((TopBar)TopView).Title = "プライバシーポリシー";
		}
	}
}
