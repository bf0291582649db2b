using System;
using Lip.Player.Contexts;
using Lip.Player.Model;
using Lip.Player.Views.Components;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Modals.Accounts
{
    /// <summary>
    /// The social sign-in page of the server. The sign-in itself happens on the web; the page hands
    /// the account back to the app as native://login/{Identify}, which is then looked up like an
    /// automatic login and stored through InitializationContext.LoginAs.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginSnsWebPage : BaseModalPage<ModalResult>
    {
        public LoginSnsWebPage(Uri uri)
        {
            InitializeComponent();
            initilizeStatusBar();

            webview.Source = uri;
        }

        private async void onNativeRequested(object sender, NativeRequestedEventArgs e)
        {
            if (e.Method != "login" || string.IsNullOrEmpty(e.Param))
            {
                return;
            }

            await navExec.ExecuteAsync(async () =>
            {
                var response = await api.AutoLogin.RequestAsync(e.Param);
                await InitializationContext.LoginAs(new CredentialData
                {
                    UserID = response.Content.CustomerID,
                    Nickname = response.Content.Nicname,
                    Identify = e.Param,
                });
                Close(ModalResult.Completed);
            });
        }
    }
}
