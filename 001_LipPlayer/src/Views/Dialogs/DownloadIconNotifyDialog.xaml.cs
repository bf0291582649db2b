/*
 * Shows a notice popup that ends with ModalDialogResult.Closed both when the user taps outside it
 * and when the close handler runs.
 */
using System;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DownloadIconNotifyDialog : BaseModalDialog<ModalDialogResult>
    {
        public DownloadIconNotifyDialog()
        {
            InitializeComponent();
        }

        protected override bool OnBackgroundClicked()
        {
            // Both ways of dismissing report the same Closed result, so callers cannot tell which
            // one the user chose.
            Close(ModalDialogResult.Closed);
            return true;
        }

        private async void onCloseClicked(object sender, EventArgs e)
        {
            await Close(ModalDialogResult.Closed);
        }
    }
}
