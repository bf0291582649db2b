/*
 * Builds ExecuteCommand before InitializeComponent and initilizeStatusBar run. The command checks
 * that both fields are filled and that the user name fits the mail or phone pattern, then sends
 * the login request. On success it stores the returned account with LoginAs and closes the modal
 * as Completed. Each failed check and an NG answer show an alert and return, leaving the page open
 * for another try.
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
    /// Login with a mail address or phone number and a password; a login the server accepts
    /// becomes the stored account through InitializationContext.LoginAs and closes the modal.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginFormPage : BaseModalPage<ModalResult>
    {
        /// <summary>
        /// The one binding context, exposed as BaseContext; the command reads the typed-in user
        /// name and password from it.
        /// </summary>
        private Context context = new Context();

        protected override BaseBindingContext BaseContext => context;

        public LoginFormPage()
        {
            context.ExecuteCommand = navExec.CreateWithIndicator(async () =>
            {
                var userName = context.UserName;
                // Whitespace-only input counts as blank, so "   " in either field gets the same
                // alert as an empty field.
                if (string.IsNullOrWhiteSpace(userName) || string.IsNullOrWhiteSpace(context.Password))
                {
                    await DialogMessage.ShowAlert(this, "B009");
                    return;
                }

                // The name passes if either pattern matches; a mail address need not also match
                // the phone pattern.
                if (!Const.MailAddressRegex.IsMatch(userName) && !Const.PhoneNumberRegex.IsMatch(userName))
                {
                    await DialogMessage.ShowAlert(this, "K001");
                    return;
                }

                // Declared outside the try so the response is still in scope after the catch,
                // which always returns.
                api.RestResponse<api.Login.Response> response;
                try
                {
                    response = await api.Login.RequestAsync(new api.Login.Request
                    {
                        UserName = userName,
                        Password = context.Password,
                    });
                }
                catch (api.RestNGException)
                {
                    // The server answers NG for an unknown ID and for a wrong password alike.
                    await DialogMessage.ShowAlert(this, "K002");
                    return;
                }

                // The user name typed on this page is stored next to the three values taken from
                // the response.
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
            private string userName;
            private string password;

            public ICommand ExecuteCommand { get => executeCommand; set => SetProperty(ref executeCommand, value); }

            public string UserName { get => userName; set => SetProperty(ref userName, value); }

            public string Password { get => password; set => SetProperty(ref password, value); }
        }
    }
}
