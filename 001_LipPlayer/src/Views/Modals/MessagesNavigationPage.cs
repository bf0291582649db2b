namespace Lip.Player.Views.Modals
{
	/// <summary>
	/// The user's messages as a modal; MessageboxPopup opens it over the settings page.
	/// </summary>
	public class MessagesNavigationPage : ModalNavigationPage<ModalResult>
	{
		public MessagesNavigationPage() : base(new MessagesPage())
		{
		}
	}
}
