using Lip.Player.Views.Modals.Accounts;
using Xamarin.Forms;

namespace Lip.Player.Views.Modals
{
	/// <summary>
	/// Sign-up: the code is sent to the user name, then SignupRegisterPage registers and logs in.
	/// Callers show the licence agreement first when it is not agreed yet.
	/// </summary>
	public class SignupModalNavigationPage : ModalNavigationPage<ModalResult>
	{
		public SignupModalNavigationPage() : base(new SendCodePage("新規登録", async userName =>
		{
			await api.SignupGenerateCode.RequestAsync(userName);
			return (Page)new SignupRegisterPage(userName);
		}))
		{
		}
	}
}
