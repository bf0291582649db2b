/*
 * Shows a modal that asks the user to accept updated terms. Its nested binding context holds the
 * commands, the checkbox state and the displayed text, and the constructor wires the commands
 * before building the view. Disagreeing asks for a selection and may shut the app down. Agreeing
 * requires the checkbox, saves the agreed license version to settings, then closes the modal with
 * Completed. The back button is swallowed, so it cannot dismiss the page.
 */
using System.Linq;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms.Xaml;
using Lip.Player.Util;
using Lip.Player.Views.Pages;
using static Lip.Player.Model.Repositories;
using Lip.Player.Services;

namespace Lip.Player.Views.Modals
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LicenseUpdateAgreementPage : BaseModalPage<ModalResult>
    {
        /// <summary>
        /// Each setter raises a change notification only when the value actually differs; strings
        /// are compared ordinally.
        /// </summary>
        public class Context : BaseBindingContext
        {
            public System.Windows.Input.ICommand DisagreeCommand { get { return _DisagreeCommand; } set { if (object.Equals(_DisagreeCommand, value)) return; _DisagreeCommand = value; OnPropertyChanged(nameof(DisagreeCommand)); } }
            System.Windows.Input.ICommand _DisagreeCommand;

            public System.Windows.Input.ICommand AgreeCommand { get { return _AgreeCommand; } set { if (object.Equals(_AgreeCommand, value)) return; _AgreeCommand = value; OnPropertyChanged(nameof(AgreeCommand)); } }
            System.Windows.Input.ICommand _AgreeCommand;

            public System.Windows.Input.ICommand ToggleCheckCommand { get { return _ToggleCheckCommand; } set { if (object.Equals(_ToggleCheckCommand, value)) return; _ToggleCheckCommand = value; OnPropertyChanged(nameof(ToggleCheckCommand)); } }
            System.Windows.Input.ICommand _ToggleCheckCommand;

            /// <summary>
            /// Every read of this property builds a new push command.
            /// </summary>
            public System.Windows.Input.ICommand TermOfServiceCommnad => NavExec.CreatePush(() => new Views.Pages.Settings.TermOfServicePage());

            public System.Windows.Input.ICommand PrivacyPolicyCommand => NavExec.CreatePush(() => new Views.Pages.Settings.PrivacyPolicyPage());

            /// <summary>
            /// Mirrors the checkbox: flipped by ToggleCheckCommand and checked by AgreeCommand
            /// before anything is saved.
            /// </summary>
            public bool Confirm { get { return _Confirm; } set { if (_Confirm == value) return; _Confirm = value; OnPropertyChanged(nameof(Confirm)); } }
            bool _Confirm;

            public string Title { get { return _Title; } set { if (string.Equals(_Title, value, System.StringComparison.Ordinal)) return; _Title = value; OnPropertyChanged(nameof(Title)); } }
            string _Title;

            public string Text { get { return _Text; } set { if (string.Equals(_Text, value, System.StringComparison.Ordinal)) return; _Text = value; OnPropertyChanged(nameof(Text)); } }
            string _Text;
        }

        protected override Views.Pages.BaseBindingContext BaseContext => context;

        /// <summary>
        /// Returning true marks the press as handled.
        /// </summary>
        protected override bool OnBackButtonPressed()
        {
            // 戻るボタンは無視
            return true;
        }


        Context context = new Context();
        public LicenseUpdateAgreementPage()
        {
            context.DisagreeCommand = navExec.Create(async () =>
            {
                var dialog = DialogMessage.ShowSelection(this, "A005");
                // The app shuts down only when the selection dialog yields true; otherwise the
                // page stays open.
                if (await dialog)
                    PlatformService.ShutdownApp();
            });

            context.AgreeCommand = navExec.Create(async () =>
            {
                // With the box unticked, an alert is shown and neither settings nor the modal
                // result change.
                if (!context.Confirm)
                {
                    await DialogMessage.ShowAlert(this, "A009");
                    return;
                }
                // Awaited before Close, so the modal completes only after the version is stored.
                await Setting.Update(setting =>
                {
                    setting.AgreedLicenseVersion = 300L;
                    return setting;
                });
                Close(ModalResult.Completed);
            });

            context.ToggleCheckCommand = new Xamarin.Forms.Command(() =>
            {
                context.Confirm = !context.Confirm;
            });

            var lines = Services.ContentRouterFactory.StringsRouter.StringLines("123.txt");
            // When the resource yields null, Title and Text stay unset.
            if (lines != null)
            {
                context.Title = "アプリケーションのアップデートに伴う\r\n規約の一部変更について";
                // Drops the first line and joins the rest with CRLF, e.g. ["x","a","b"] becomes
                // "a\r\nb".
                context.Text = string.Join("\r\n", lines.Skip(1).ToArray());
            }

            InitializeComponent();
            initilizeStatusBar();
        }
    }
}
