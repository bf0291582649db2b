/*
 * Sets up a command that checks the four fields in a fixed order, registers the account for the
 * user name passed to the constructor, logs it in with LoginAs and closes the modal as Completed.
 * The checks stop at the first failure, each with its own alert: a blank field, then the code
 * format, the password format, a mismatched confirmation and finally the nickname length. Only
 * RestInvalidException from the request is caught here; it shows the same alert as a malformed
 * code.
 */
using System.Windows.Input;
using Lip.Player.Contexts;
using Lip.Player.Model;
using Lip.Player.Util;
using Lip.Player.Views.Pages;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Modals.Accounts
{
    /// <summary>
    /// Second sign-up step: the code sent to the user name, a password and a handle name register
    /// the account, which is then logged in through InitializationContext.LoginAs.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SignupRegisterPage : BaseModalPage<ModalResult>
    {
        private Context context = new Context();

        protected override BaseBindingContext BaseContext => context;

        public SignupRegisterPage(string userName)
        {
            context.ExecuteCommand = navExec.CreateWithIndicator(async () =>
            {
                // All four fields must be non-blank before any format check runs, so a blank field
                // is reported as blank rather than as a bad code or password.
                if (string.IsNullOrWhiteSpace(context.AuthNumber) ||
                    string.IsNullOrWhiteSpace(context.Password) ||
                    string.IsNullOrWhiteSpace(context.PasswordConfirm) ||
                    string.IsNullOrWhiteSpace(context.Nickname))
                {
                    await DialogMessage.ShowAlert(this, "B009");
                    return;
                }

                if (!Const.AuthNumberRegex.IsMatch(context.AuthNumber))
                {
                    await DialogMessage.ShowAlert(this, "K007");
                    return;
                }

                // Only Password is tested against the pattern; PasswordConfirm needs no test of
                // its own because the next step requires it to equal Password exactly.
                if (!Const.PasswordRegex.IsMatch(context.Password))
                {
                    await DialogMessage.ShowAlert(this, "K008");
                    return;
                }

                if (context.Password != context.PasswordConfirm)
                {
                    await DialogMessage.ShowAlert(this, "K009");
                    return;
                }

                // The handle name follows ChangeHandleNamePage's rule of at most 20 characters.
                if (context.Nickname.Length > 20)
                {
                    await DialogMessage.ShowAlert(this, "G002");
                    return;
                }

                // Declared outside the try so the response is still in scope after the catch,
                // which always returns.
                api.RestResponse<api.SignupRegister.Response> response;
                try
                {
                    // The code is sent as PasswordNumber and the nickname as Nicname, which are
                    // the request type's field names.
                    response = await api.SignupRegister.RequestAsync(new api.SignupRegister.Request
                    {
                        UserName = userName,
                        Password = context.Password,
                        PasswordNumber = context.AuthNumber,
                        Nicname = context.Nickname,
                    });
                }
                catch (api.RestInvalidException)
                {
                    await DialogMessage.ShowAlert(this, "K007");
                    return;
                }

                // userName comes from the constructor argument, not from a field on this page.
                await InitializationContext.LoginAs(new CredentialData
                {
                    UserID = response.Content.UserID,
                    Nickname = response.Content.Nickname,
                    Identify = response.Content.Identify,
                    UserName = userName,
                });
                // Not awaited, so the command ends without waiting for the modal to pop.
                Close(ModalResult.Completed);
            });

            InitializeComponent();
            initilizeStatusBar();
        }

        public class Context : BaseBindingContext
        {
            private ICommand executeCommand;
            private string authNumber;
            private string password;
            private string passwordConfirm;
            private string nickname;

            public ICommand ExecuteCommand { get => executeCommand; set => SetProperty(ref executeCommand, value); }

            public string AuthNumber { get => authNumber; set => SetProperty(ref authNumber, value); }

            public string Password { get => password; set => SetProperty(ref password, value); }

            public string PasswordConfirm { get => passwordConfirm; set => SetProperty(ref passwordConfirm, value); }

            public string Nickname { get => nickname; set => SetProperty(ref nickname, value); }
        }
    }
}
