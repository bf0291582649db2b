using System;
using Lip.Player.Views.Pages.Settings;

namespace Lip.Player.Views.Modals.Channels
{
	/// <summary>
	/// A found channel's web page, where the channel is added.
	/// </summary>
	public class AddChannelWebPage : SettingWebView
	{
		public AddChannelWebPage(Uri uri) : base(uri, "チャンネル検索")
		{
		}
	}
}
