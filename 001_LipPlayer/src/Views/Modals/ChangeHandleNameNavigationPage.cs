using System;
using Lip.Player.Model;
using Lip.Player.Views.Pages;
using Xamarin.Forms;

namespace Lip.Player.Views.Modals
{
	public class ChangeHandleNameNavigationPage : ModalNavigationPage<ModalResult>
	{
		public ChangeHandleNameNavigationPage() : base(new Pages.Settings.ChangeHandleNamePage())
		{
		}
	}
}
