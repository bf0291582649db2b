/*
 * Shows a license agreement as a modal page and reports the outcome to its caller through the
 * modal result. The constructor puts three commands into a bindable context and fills its title
 * and body from a text file chosen by platform. After that it builds the XAML. Agreeing only goes
 * through once the check flag is set, and it then saves the setting and closes the page.
 * Disagreeing asks the user first and may shut the app down.
 */
using System.Windows.Input;
using static Lip.Player.Model.Repositories;
using Lip.Player.Util;
using Lip.Player.Views.Pages;
using Lip.Player.Views.Pages.Settings;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Modals {
    /// <summary>
    /// 規約アグリーモーダルです。
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class LicenseAgreementPage : BaseModalPage<ModalResult>
    {
        /// <summary>
        /// Holds the page's bindable state. Every setter goes through SetProperty, so views bound
        /// to these properties update when a value changes.
        /// </summary>
        public class Context : BaseBindingContext {
            private ICommand _disagreeCommand;
            private ICommand _agreeCommand;
            private ICommand _toggleCheckCommand;
            private bool _confirm;
            private string _title;
            private string _text;

            /// <summary>
            /// 不同意コマンド
            /// </summary>
            public ICommand DisagreeCommand { set => SetProperty(ref _disagreeCommand, value); get => _disagreeCommand; }
            /// <summary>
            /// 同意コマンド
            /// </summary>
            public ICommand AgreeCommand { set => SetProperty(ref _agreeCommand, value); get => _agreeCommand; }

            /// <summary>
            /// チェックボックス操作コマンド
            /// </summary>
            public ICommand ToggleCheckCommand { set => SetProperty(ref _toggleCheckCommand, value); get => _toggleCheckCommand; }
            /// <summary>
            /// プライバシーポリシーへのリンクコマンド
            /// </summary>
            public ICommand PrivacyPolicyCommand => NavExec.CreatePush(() => new PrivacyPolicyPage());
            /// <summary>
            /// 同意完了フラグ
            /// </summary>
            public bool Confirm { set => SetProperty(ref _confirm, value); get => _confirm; }

            public string Title { set => SetProperty(ref _title, value); get => _title; }

            public string Text { set => SetProperty(ref _text, value); get => _text; }
        }

        private Context context = new Context();

        public LicenseAgreementPage()
        {
            context.DisagreeCommand = navExec.Create(async () =>
            {
                // Only a true answer from the selection dialog shuts the app down. Any other
                // answer leaves the modal open with nothing changed.
                var shouldShutdown = await DialogMessage.ShowSelection(this, "A005");
                if (shouldShutdown) 
                {
                    Services.PlatformService.ShutdownApp();
                }
            });
            context.AgreeCommand = navExec.Create(async () =>
            {
                // Agreeing depends on the check flag, so a tap made before ticking only shows an
                // alert and leaves the settings untouched.
                if (!context.Confirm)
                {
                    await DialogMessage.ShowAlert(this, "A009");
                    return;
                }
                // The settings update is awaited before Close, so the caller gets Completed only
                // after this update has finished.
                await Setting.Update((setting) =>
                {
                    setting.AgreedLicenseVersion = 300;
                    return setting;
                });

                Close(ModalResult.Completed);
            });
            // Each call flips Confirm, which is the flag the agree command reads.
            context.ToggleCheckCommand = new Command(() => {
                context.Confirm = !context.Confirm;
            });

            // The first line becomes the title and the other lines are joined with CRLF. For
            // example, lines "T", "a", "b" give Title "T" and Text "a\r\nb". On other platforms,
            // or when lines is null, Title and Text stay null.
            if (Device.RuntimePlatform == Device.iOS) {
                var lines = Services.ContentRouterFactory.StringsRouter.StringLines("50a_ios.txt");
                if (lines != null)
                {
                    context.Title = System.Linq.Enumerable.First(lines);
                    context.Text = string.Join("\r\n", System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Skip(lines, 1)));
                }
            }
            else if (Device.RuntimePlatform == Device.Android) {
                var lines = Services.ContentRouterFactory.StringsRouter.StringLines("50a_android.txt");
                if (lines != null)
                {
                    context.Title = System.Linq.Enumerable.First(lines);
                    context.Text = string.Join("\r\n", System.Linq.Enumerable.ToArray(System.Linq.Enumerable.Skip(lines, 1)));
                }
            }

            InitializeComponent();
            initilizeStatusBar();
        }

        /// <summary>
        /// Gives the base page access to this page's context through the override.
        /// </summary>
        protected override Pages.BaseBindingContext BaseContext => context;
    }
}
