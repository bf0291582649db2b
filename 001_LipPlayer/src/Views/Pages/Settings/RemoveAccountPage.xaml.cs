using System.Windows.Input;
using Lip.Player.Contexts;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Pages.Settings
{
    /// <summary>
    /// Deletes the account on the server, then logs out, which wipes the account's local data,
    /// and goes back to the root page.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RemoveAccountPage : BaseContentPage
    {
        private Context context = new Context();

        protected override BaseBindingContext BaseContext => context;

        public RemoveAccountPage()
        {
            context.ExecuteCommand = navExec.CreateWithIndicator(async () =>
            {
                await api.RemoveAccount.RequestAsync();
                await InitializationContext.Logout();
                await Navigation.PopToRootAsync();
            });

            InitializeComponent();
            initilizeStatusBar();
        }

        public class Context : BaseBindingContext
        {
            private ICommand executeCommand;

            public ICommand ExecuteCommand { get => executeCommand; set => SetProperty(ref executeCommand, value); }
        }
    }
}
