/*
 * Modal entry screen offering three sign-in routes: it pushes an email-or-phone form, or a web
 * login page for Twitter or Facebook, and resolves with ModalResult.Closed on back navigation.
 */
using System;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Modals.Accounts
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LoginEntrancePage : BaseModalPage<ModalResult>
    {
        public LoginEntrancePage()
        {
            InitializeComponent();
            initilizeStatusBar();
        }

        protected override void onBackNavigated(object sender, EventArgs e)
        {
            // Back navigation ends the modal with Closed rather than a login outcome.
            this.Close(ModalResult.Closed);
        }


        void onMailOrPhone(object sender, EventArgs e)
            => navExec.PushAsync(() => new LoginFormPage());

        void onTwitter(object sender, EventArgs e)
            => navExec.PushAsync(() => new LoginSnsWebPage(Const.TwitterLoginUri));

        void onFacebook(object sender, EventArgs e)
            => navExec.PushAsync(() => new LoginSnsWebPage(Const.FacebookLoginUri));
    }
}
