/*
 * Opens a modal whose first page is ChangeHandleNamePage.
 */
namespace Lip.Player.Views.Modals
{
	public class ChangeHandleNameNavigationPage : ModalNavigationPage<ModalResult>
	{
		public ChangeHandleNameNavigationPage() : base(new Pages.Settings.ChangeHandleNamePage())
		{
		}
	}
}
