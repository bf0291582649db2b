/*
 * Closes the dialog with Closed when the user taps the background or the close button, and with No
 * when the user picks help.
 */
using System;
using Lip.Player.Views.Components;
using Rg.Plugins.Popup.Animations;
using Rg.Plugins.Popup.Converters.TypeConverters;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class ConfirmationHelpDialog : BaseModalDialog<ModalDialogResult>
    {
        public ConfirmationHelpDialog()
        {
            InitializeComponent ();
        }
        #region BasicMethod
        protected override bool OnBackgroundClicked()
        {
            Close(ModalDialogResult.Closed);
            return true;
        }
        void onCloseClicked(object sender, EventArgs e) { Close(ModalDialogResult.Closed); }
        /// <summary>
        /// Help has no result value of its own, so callers must read No as the request for help.
        /// </summary>
        void onHelp(object sender, EventArgs e) { Close(ModalDialogResult.No); }
        #endregion

    }
}
