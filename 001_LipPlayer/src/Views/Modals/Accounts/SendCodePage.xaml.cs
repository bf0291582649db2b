using System;
using System.Threading.Tasks;
using System.Windows.Input;
using Lip.Player.Util;
using Lip.Player.Views.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Modals.Accounts
{
    /// <summary>
    /// First step of signing up and of changing the login ID: a mail address or phone number, to
    /// which sendCode has the server send a code; the page sendCode returns takes the code next.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SendCodePage : BaseModalPage<ModalResult>
    {
        private Context context = new Context();

        protected override BaseBindingContext BaseContext => context;

        public SendCodePage(string title, Func<string, Task<Page>> sendCode)
        {
            context.ExecuteCommand = navExec.CreateWithIndicator(async () =>
            {
                var userName = context.UserName;
                if (string.IsNullOrWhiteSpace(userName))
                {
                    await DialogMessage.ShowAlert(this, "B009");
                    return;
                }

                if (!Const.MailAddressRegex.IsMatch(userName) && !Const.PhoneNumberRegex.IsMatch(userName))
                {
                    await DialogMessage.ShowAlert(this, "K001");
                    return;
                }

                Page next;
                try
                {
                    next = await sendCode(userName);
                }
                catch (api.RestNGException)
                {
                    // NG: the server does not take this address, e.g. another account has it.
                    await DialogMessage.ShowAlert(this, "K001");
                    return;
                }

                await Navigation.PushAsync(next);
            });

            InitializeComponent();
            initilizeStatusBar();

            topBar.Title = title;
        }

        public class Context : BaseBindingContext
        {
            private ICommand executeCommand;
            private string userName;

            public ICommand ExecuteCommand { get => executeCommand; set => SetProperty(ref executeCommand, value); }

            public string UserName { get => userName; set => SetProperty(ref userName, value); }
        }
    }
}
