/*
 * Shows a popup telling the user when a content item's sales end, with the date and time formatted
 * in Japanese. Tapping the background or the close button returns Closed, while the help button
 * returns No, so the caller decides what to do next.
 */
using System;
using Lip.Player.Model;
using Lip.Player.Views.Pages;
using Rg.Plugins.Popup.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class RegisterationErrorHelpDialog : BaseModalDialog<ModalDialogResult>
    {
        public class Context : BaseBindingContext
        {
            ContentData cti;

            #region Data

            public ContentData Data
            {
                get => cti;
                set
                {
                    // Skipping an equal value avoids raising change notifications when nothing
                    // changed.
                    if (Equals(cti, value)) return;
                    cti = value;

                    // ExpireData and ExpireTime are computed from Data, so their bindings are
                    // notified too.
                    OnPropertyChanged(nameof(ExpireData));
                    OnPropertyChanged(nameof(ExpireTime));
                    OnPropertyChanged(nameof(Data));
                }
            }

            #endregion
            #region ExpireData - 公開終了日

            /// <summary>
            /// Null Data or a null SalesEndDate yields null, leaving the label empty.
            /// </summary>
            public string ExpireData => Data?.SalesEndDate?.ToString("yyyy年M月d日 (ddd)");

            #endregion
            #region ExpireTime - 公開終了時間

            public string ExpireTime => Data?.SalesEndDate?.ToString("HH:mm まで");

            #endregion
        }

        readonly Context context;

        public RegisterationErrorHelpDialog(ContentData contentData)
        {
            BindingContext = context = new Context()
            {
                Data = contentData
            };
            InitializeComponent();
            // Assigns the same context again once the XAML elements have been created.
            BindingContext = context;
        }

        protected override bool OnBackgroundClicked()
        {
            // A background tap gives the same result as the close button.
            Close(ModalDialogResult.Closed);
            return true;
        }

        void onCloseClicked(object sender, EventArgs e)
            => Close(ModalDialogResult.Closed);

        void onHelp(object sender, EventArgs e)
            => Close(ModalDialogResult.No);
    }
}
