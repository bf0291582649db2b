using System;
using Lip.Player.Model;
using Lip.Player.Views.Pages;
using Xamarin.Forms;

namespace Lip.Player.Views.Modals
{
	public class ChangeMailNavigationPage : ModalNavigationPage<ModalResult>
	{
		public ChangeMailNavigationPage() : base(new ContentPage())
		{
		}
	}
}
