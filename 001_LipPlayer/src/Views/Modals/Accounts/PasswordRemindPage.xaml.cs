using static Lip.Player.Model.Repositories;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Modals.Accounts
{
    /// <summary>
    /// No API resets a password, so a forgotten password goes to the contact form, the same
    /// address the help pages' contact link opens.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class PasswordRemindPage : BaseModalPage<ModalResult>
    {
        public PasswordRemindPage()
        {
            InitializeComponent();
            initilizeStatusBar();

            webview.Source = Const.ApiContactsUri(Credential.Value?.Identify ?? string.Empty);
        }
    }
}
