/*
 * Code-behind for a modal dialog that closes with the Closed result on a background tap or the
 * close button, and with No from the help handler.
 */
using System;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

using Rg.Plugins.Popup.Animations;

using Plugin.Connectivity;


namespace Lip.Player.Views.Dialogs
{
	[XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class CheckinNotAvailableDialog : BaseModalDialog<ModalDialogResult>
    {
        public CheckinNotAvailableDialog()
        {
            InitializeComponent();
        }

        protected override bool OnBackgroundClicked()
        {
            Close(ModalDialogResult.Closed);

            return true;
        }

        void onCloseClicked(object sender, EventArgs e)
        {
            Close(ModalDialogResult.Closed);
        }

        void onHelp(object sender, EventArgs e)
        {
            // Returning No rather than Closed lets the caller tell the help choice apart from a
            // plain dismissal.
            Close(ModalDialogResult.No);
        }
    }
}
