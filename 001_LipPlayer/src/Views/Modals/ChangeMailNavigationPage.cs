using Lip.Player.Views.Modals.Accounts;
using Xamarin.Forms;

namespace Lip.Player.Views.Modals
{
	/// <summary>
	/// The code is sent to the new login ID, whose answer says whether ChangeMailRegisterPage asks
	/// the password; that page closes the modal.
	/// </summary>
	public class ChangeMailNavigationPage : ModalNavigationPage<ModalResult>
	{
		public ChangeMailNavigationPage() : base(new SendCodePage("ログイン方法を変更する", async userName =>
		{
			var response = await api.ChangeMailGenerateCode.RequestAsync(userName);
			return (Page)new ChangeMailRegisterPage(userName, response.Content.isPassword);
		}))
		{
		}
	}
}
