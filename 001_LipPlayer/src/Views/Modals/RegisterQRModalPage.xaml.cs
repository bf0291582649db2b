/*
 * The context holds the title, the typed serial and the register command that the view binds. The
 * title is the content's title with playback-option text removed by a regex. Registering trims the
 * serial and sends it with the content ID under a wait indicator. The serial counts as accepted
 * only when a result for this content reports state OK. A refused serial opens the help dialog,
 * whose No answer leads on to the local help page.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using System.Windows.Input;
using Lip.Player.api;
using Lip.Player.Model;
using Lip.Player.Util;
using Lip.Player.Views.Dialogs;
using Lip.Player.Views.Pages;
using Rg.Plugins.Popup.Extensions;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Modals
{
    /// <summary>
    /// Registers the serial code that came with a content (e.g. printed as a QR code). An accepted
    /// serial closes with Completed; a refused one keeps the page open and shows the registration
    /// help; a failed request closes with NetworkError; back closes with Closed.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterQRModalPage : BaseModalPage<RegisterQRModalResult>
    {
        private readonly Context context = new Context();
        protected override BaseBindingContext BaseContext => context;

        /// <summary>
        /// The content being registered; its ContentID goes with the request and picks its own
        /// result out of the response.
        /// </summary>
        private readonly ContentData content;

        public class Context : BaseBindingContext
        {
            private string title; public string Title { get => title; set => SetProperty(ref title, value); }
            private string serial; public string Serial { get => serial; set => SetProperty(ref serial, value); }
            private ICommand executeCommand; public ICommand ExecuteCommand { get => executeCommand; set => SetProperty(ref executeCommand, value); }
        }

        public RegisterQRModalPage(ContentData content)
        {
            this.content = content;
            // A null title becomes empty before the regex runs.
            context.Title = Const.PlaybackOptionRegex.Replace(content.Title ?? "", "");
            context.ExecuteCommand = navExec.Create(register, false);

            InitializeComponent();
            initilizeStatusBar();
        }

        private async Task register()
        {
            var serial = context.Serial?.Trim();
            // Input that is empty or only whitespace gets the B009 alert, and no request is sent.
            if (string.IsNullOrEmpty(serial))
            {
                await DialogMessage.ShowAlert(this, "B009");
                return;
            }

            bool accepted;
            try
            {
                var response = await WaitIndicator.ShowWith(Navigation, RegisterSerial.RequestAsync(content.ContentID, serial));
                // Each serial sent comes back with its own state.
                accepted = response.Content?.Results?.Any(r => r.ContentID == content.ContentID && r.State == "OK") ?? false;
            }
            catch (Exception e)
            {
                // Any exception from the request closes the page with NetworkError for the caller
                // to report.
                e.error();
                await Close(RegisterQRModalResult.NetworkError);
                return;
            }

            if (accepted)
            {
                await Close(RegisterQRModalResult.Completed);
                return;
            }

            var dialog = new RegisterationErrorHelpDialog(content);
            await Navigation.PushPopupAsync(dialog);
            // Only a No answer opens the help page, after waiting Const.DialogWaitTime.
            if (await dialog == ModalDialogResult.No)
            {
                await Task.Delay(Const.DialogWaitTime);
                await Navigation.PushAsync(new HelpLocalWebPage("index.html"));
            }
        }
    }
}
