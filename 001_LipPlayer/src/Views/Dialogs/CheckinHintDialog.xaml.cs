/*
 * Code-behind for a modal hint dialog that closes with the Closed result when the user taps either
 * the background or the close button.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Rg.Plugins.Popup.Animations;

using Plugin.Connectivity;


namespace Lip.Player.Views.Dialogs
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckinHintDialog : BaseModalDialog<ModalDialogResult>
    {
        public CheckinHintDialog()
        {
            InitializeComponent();
        }

        protected override bool OnBackgroundClicked()
        {
            // The call is not awaited because this override must return a bool synchronously.
            Close(ModalDialogResult.Closed);

            return true;
        }

        async void onCloseClicked(object sender, EventArgs e)
        {
            await Close(ModalDialogResult.Closed);
        }
    }
}
