/*
 * Checks the three fields in a fixed order, stopping at the first failure with an alert, then asks
 * the server to make the change.
 */
using System.Windows.Input;
using Lip.Player.Util;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Pages.Settings
{
    /// <summary>
    /// Changes the password through api/ChangePassword; the page goes back once the server has
    /// taken the new one.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ChangePasswordPage : BaseContentPage
    {
        private Context context = new Context();

        protected override BaseBindingContext BaseContext => context;

        public ChangePasswordPage()
        {
            context.ExecuteCommand = navExec.CreateWithIndicator(async () =>
            {
                // A blank or whitespace-only field stops here, before any format check runs.
                if (string.IsNullOrWhiteSpace(context.OldPassword) ||
                    string.IsNullOrWhiteSpace(context.NewPassword) ||
                    string.IsNullOrWhiteSpace(context.NewPasswordConfirm))
                {
                    await DialogMessage.ShowAlert(this, "B009");
                    return;
                }

                // Only the new password is checked against the pattern. For example, if the new
                // password matches the pattern but the confirmation differs, this check passes and
                // the one below reports the mismatch.
                if (!Const.PasswordRegex.IsMatch(context.NewPassword))
                {
                    await DialogMessage.ShowAlert(this, "K008");
                    return;
                }

                if (context.NewPassword != context.NewPasswordConfirm)
                {
                    await DialogMessage.ShowAlert(this, "K009");
                    return;
                }

                try
                {
                    // Only RestNGException is caught below; any other failure of this request
                    // leaves the command without an alert and without going back.
                    await api.ChangePassword.RequestAsync(context.OldPassword, context.NewPassword);
                }
                catch (api.RestNGException)
                {
                    // NG: the current password does not match.
                    await DialogMessage.ShowAlert(this, "K002");
                    return;
                }

                // This line is reached only after the request returns without an exception.
                await Navigation.PopAsync();
            });

            InitializeComponent();
            initilizeStatusBar();
        }

        public class Context : BaseBindingContext
        {
            private ICommand executeCommand;
            private string oldPassword;
            private string newPassword;
            private string newPasswordConfirm;

            public ICommand ExecuteCommand { get => executeCommand; set => SetProperty(ref executeCommand, value); }

            public string OldPassword { get => oldPassword; set => SetProperty(ref oldPassword, value); }

            public string NewPassword { get => newPassword; set => SetProperty(ref newPassword, value); }

            public string NewPasswordConfirm { get => newPasswordConfirm; set => SetProperty(ref newPasswordConfirm, value); }
        }
    }
}
