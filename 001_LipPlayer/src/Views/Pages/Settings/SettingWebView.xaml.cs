using System;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Pages.Settings
{
    /// <summary>
    /// A remote web page under a title; back walks the page's own history first.
    /// </summary>
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class SettingWebView : BaseContentPage
    {
        public SettingWebView(Uri uri, string title)
        {
            InitializeComponent();
            initilizeStatusBar();

            topBar.Title = title;
            webview.Source = uri;
        }

        protected override void onBackNavigated(object sender, EventArgs e)
        {
            if (webview.CanGoBack)
            {
                webview.GoBack();
            }
            else
            {
                Navigation.PopAsync(false);
            }
        }
    }
}
