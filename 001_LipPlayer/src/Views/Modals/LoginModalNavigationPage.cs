/*
 * Opens a modal whose first page is LoginEntrancePage.
 */
namespace Lip.Player.Views.Modals
{
	public class LoginModalNavigationPage : ModalNavigationPage<ModalResult>
	{
		public LoginModalNavigationPage() : base(new Accounts.LoginEntrancePage())
		{
		}
	}
}
