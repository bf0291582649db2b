/*
 * Shows a local help document in a web view and routes the requests that come from it. Links to
 * outside pages go to the device, and named native requests open the password reminder, the
 * contact page or another help page. The constructor keeps the path until onInitilize, which turns
 * it into the web view source. Back navigation walks the web view history first.
 */
using System;
using static Lip.Player.Model.Repositories;
using Lip.Player.Services;
using Lip.Player.Util;
using Lip.Player.Views.Components;
using Lip.Player.Views.Modals;
using Lip.Player.Views.Pages.Settings;
using Xamarin.Forms;

namespace Lip.Player.Views.Pages
{
    public partial class HelpLocalWebPage : BaseContentPage
    {
        /// <summary>
        /// html ファイルなどのファイルパス
        /// </summary>
        private string path;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="path"></param>
        public HelpLocalWebPage(string path)
        {
            this.path = path;
            InitializeComponent();
            initilizeStatusBar();

            // 起動時に一瞬WebViewが表示されてしまう問題の回避用。
            // onInitializedでSourceを設定したあとOpacity = 1する。
            webview.Opacity = 0;
        }

        /// <summary>
        /// UI が形成されてからUIをいじる
        /// </summary>
        protected override void onInitilize()
        {

            base.onInitilize();
            webview.Source = FileService.GetUrlForLocalWebView(this.path);

            // 起動時に一瞬WebViewが表示されてしまう問題の回避用。
            webview.Opacity = 1;
        }

        /// <summary>
        /// バックナビゲーション時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        protected override void onBackNavigated(object sender, EventArgs e)
        {

            // webview でバックが可能？
            if (webview.CanGoBack)
            {
                // Steps back one entry in the web view history, so each back press undoes one link
                // followed inside the help pages.
                webview.GoBack();
            }
            else
            {

                // 可能でなければナビゲーションを戻る
                Navigation.PopAsync(false);
            }
        }

        /// <summary>
        /// 閉じる
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onCloseClicked(object sender, EventArgs e)
        {

            // Closes the page at once, whatever the web view history holds.
            this.navExec.PopAsync(false);
        }

        /// <summary>
        /// リモート要求時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void onRemoteRequested(object sender, RemoteRequestedEventArgs e)
        {

            // Links to remote pages are handed to the device to open, outside this web view.
            Device.OpenUri(e.Uri);
        }

        /// <summary>
        /// ネイティブ要求時
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private async void onNativeRequested(object sender, NativeRequestedEventArgs e)
        {

            // The three checks are separate ifs on exact strings; a method that matches none of
            // them does nothing.
            if (e.Method == "forget_password")
            {
                await this.navExec.ExecuteModal<ModalResult>(() => new PasswordRemindNavigationPage(), result => { });
            }
            if (e.Method == "contact")
            {
                // When no credential is stored, or it has no identify value, an empty string is
                // passed.
                var uri = Const.ApiContactsUri(Credential.Value?.Identify ?? string.Empty);
                await this.navExec.PushAsync(() => new SettingWebView(uri, "お問い合わせ"));
            }
            if (e.Method == "help")
            {
                // Uses e.Param as the path of a new help page pushed on top, so help pages can
                // stack and each back press pops one.
                await this.navExec.PushAsync(() => new HelpLocalWebPage(e.Param));
            }
        }
    }
}
