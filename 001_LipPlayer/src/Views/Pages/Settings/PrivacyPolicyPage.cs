/*
 * Shows the bundled privacy.html under a Japanese privacy-policy title.
 */
namespace Lip.Player.Views.Pages.Settings
{
	public class PrivacyPolicyPage : SettingLocalWebView
	{
		public PrivacyPolicyPage() : base("privacy.html", "プライバシーポリシー")
		{
		}
	}
}
