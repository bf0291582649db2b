using System;
using Lip.Player.Model;
using Lip.Player.Views.Pages;
using Xamarin.Forms;

namespace Lip.Player.Views.Modals.Channels
{
	public class AddChannelWebPage : BaseContentPage
	{
		public AddChannelWebPage(Uri uri)
		{
		}
	}
}
