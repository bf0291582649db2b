using System;
using Lip.Player.Model;
using Lip.Player.Views.Pages;
using Xamarin.Forms;

namespace Lip.Player.Views.Pages.Root
{
	public class RootEventsPage : BaseContentPage
	{
		public RootEventsPage()
		{
		}
	}
}
