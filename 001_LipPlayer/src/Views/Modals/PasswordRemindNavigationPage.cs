/*
 * Modal navigation stack that opens on the password reminder page.
 */
namespace Lip.Player.Views.Modals
{
	public class PasswordRemindNavigationPage : ModalNavigationPage<ModalResult>
	{
		public PasswordRemindNavigationPage() : base(new Accounts.PasswordRemindPage())
		{
		}
	}
}
