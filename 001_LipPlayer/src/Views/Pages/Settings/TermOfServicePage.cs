/*
 * Shows the bundled terms.html under a Japanese terms-of-service title.
 */
namespace Lip.Player.Views.Pages.Settings
{
	public class TermOfServicePage : SettingLocalWebView
	{
		public TermOfServicePage() : base("terms.html", "利用規約")
		{
		}
	}
}
