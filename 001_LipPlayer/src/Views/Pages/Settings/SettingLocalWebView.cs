using Lip.Player.Services;
using Lip.Player.Views.Components;

namespace Lip.Player.Views.Pages.Settings
{
	/// <summary>
	/// A local web page of the app's resources (Resources/web) under a title.
	/// </summary>
	public class SettingLocalWebView : BaseContentPage
	{
		public SettingLocalWebView(string path, string title)
		{
			StyleClass = new[] { "webpage" };
			TopView = new TopBar { BackButtonEnabled = true, Title = title };
			ContentView = new LocalWebView
			{
				StyleClass = new[] { "webview" },
				CanScroll = true,
				Source = FileService.GetUrlForLocalWebView(path),
			};
			initilizeStatusBar();
		}
	}
}
