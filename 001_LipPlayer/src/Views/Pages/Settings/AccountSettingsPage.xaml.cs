/*
 * Shows the signed-in account's login ID and handle name on a settings page, with commands that
 * open pages for changing the handle name, mail or password, or for removing the account. Values
 * are copied from Credential.Value into the bindable Context when the page is built and again each
 * time it reappears.
 */
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Lip.Player.Views.Components;

using System.Windows.Input;
using Lip.Player.Views.Modals;
using static Lip.Player.Model.Repositories;

namespace Lip.Player.Views.Pages.Settings
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AccountSettingsPage : BaseContentPage
    {
        public class Context : BaseBindingContext
        {
            public string LoginID { get => _loginID; set => SetProperty( ref _loginID , value , zh.LoginID ); }
            private string _loginID;

            public string HandleName { get => _handleName; set => SetProperty( ref _handleName , value , zh.HandleName ); }
            private string _handleName;

            /// <summary>
            /// Each read of this property makes a fresh CreateModal call.
            /// </summary>
            public ICommand ChangeHandlenameCommand => NavExec.CreateModal( () => new ChangeHandleNameNavigationPage( ) , r => { } );

            public ICommand ChangeMailCommand => NavExec.CreateModal( () => new ChangeMailNavigationPage( ) , r => { } );

            public ICommand ChangePasswordCommand => NavExec.CreatePush( () => new ChangePasswordPage( ) );

            public ICommand RemoveAccountCommand => NavExec.CreatePush( () => new RemoveAccountPage( ) );

            public bool ExistUserName { get => _existUserName; set => SetProperty( ref _existUserName , value , zh.ExistUserName ); }
            private bool _existUserName;
        }

        protected override BaseBindingContext BaseContext => context;
        Context context = new Context( );

        public AccountSettingsPage()
        {
            context.HandleName = Credential.Value.Nickname;
            // Derived from HandleName, so it must follow its assignment; a null or empty Nickname
            // gives false.
            context.ExistUserName = !string.IsNullOrEmpty( context.HandleName );
            context.LoginID = Credential.Value.UserName;

            InitializeComponent();
            initilizeStatusBar();
        }

        protected override void onReappearing()
        {
            base.onReappearing( );

            // Re-reads the credential because the constructor's copy is taken only once;
            // ExistUserName is again derived after HandleName is set.
            context.HandleName = Credential.Value.Nickname;
            context.LoginID = Credential.Value.UserName;
            context.ExistUserName = !string.IsNullOrEmpty( context.HandleName );
        }
    }
}
