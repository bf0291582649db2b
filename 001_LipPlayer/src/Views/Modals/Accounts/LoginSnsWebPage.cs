using System;
using Lip.Player.Model;
using Lip.Player.Views.Pages;
using Xamarin.Forms;

namespace Lip.Player.Views.Modals.Accounts
{
	public class LoginSnsWebPage : BaseContentPage
	{
		public LoginSnsWebPage(Uri uri)
		{
		}
	}
}
