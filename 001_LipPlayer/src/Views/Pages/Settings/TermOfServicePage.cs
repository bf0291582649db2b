using System;
using Lip.Player.Model;
using Lip.Player.Views.Pages;
using Xamarin.Forms;

namespace Lip.Player.Views.Pages.Settings
{
	public class TermOfServicePage : BaseContentPage
	{
		public TermOfServicePage()
		{
		}
	}
}
