/*
 * Shows a modal notice with a checkbox and two buttons, and reports the user's choice as a
 * ModalDialogResult. The nested Context holds the checkbox state and the commands, and is set as
 * the view's binding context. Cancel closes with No. Execute closes with Yes, first clearing
 * PreventAirStreaming in Setting if the box was ticked. Tapping the background or the close button
 * closes with Closed.
 */
using System;
using System.Windows.Input;

using static Lip.Player.Model.Repositories;
using Lip.Player.Views.Pages;

using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class AirStreamingNoticeDialog : BaseModalDialog<ModalDialogResult>
    {
        /// <summary>
        /// Each setter returns early on an equal value, so PropertyChanged fires only on a real
        /// change.
        /// </summary>
        public class Context : BaseBindingContext
        {
            /// <summary>
            /// Starts false, so Execute leaves the settings untouched unless the checkbox was
            /// toggled an odd number of times.
            /// </summary>
            bool remind;
            ICommand toggleCheckCommand;
            ICommand cancelCommand;
            ICommand executeCommand;

            public bool Remind
            {
                get => remind;
                set
                {
                    if (remind == value) return;
                    remind = value;
                    OnPropertyChanged(_.Remind);
                }
            }

            public ICommand ToggleCheckCommand
            {
                get => toggleCheckCommand;
                set
                {
                    if (Equals(toggleCheckCommand, value)) return;
                    toggleCheckCommand = value;
                    OnPropertyChanged(_.ToggleCheckCommand);
                }
            }

            public ICommand CancelCommand
            {
                get => cancelCommand;
                set
                {
                    if (Equals(cancelCommand, value)) return;
                    cancelCommand = value;
                    OnPropertyChanged(_.CancelCommand);
                }
            }

            public ICommand ExecuteCommand
            {
                get => executeCommand;
                set
                {
                    if (Equals(executeCommand, value)) return;
                    executeCommand = value;
                    OnPropertyChanged(_.ExecuteCommand);
                }
            }
        }

        Context context;
        protected override bool ApplySkin => true;

        public AirStreamingNoticeDialog()
        {
            context = new Context()
            {
                ToggleCheckCommand = new Command(() =>
                {
                    // The lambdas read the context field when invoked, which is after the
                    // constructor has assigned it, so they act on the same instance the view is
                    // bound to.
                    context.Remind = !context.Remind;
                }),
                CancelCommand = new Command(async () =>
                {
					await Close(ModalDialogResult.No);
                }),
                ExecuteCommand = new Command(async () =>
                {
                    if (context.Remind)
                    {
                        // The dialog closes with Yes only after this awaited update finishes.
                        await Setting.Update(data =>
                        {
                            data.PreventAirStreaming = false;
                            return data;
                        });
                    }
					await Close(ModalDialogResult.Yes);
                })
            };
            BindingContext = context;
            InitializeComponent();
            BindingContext = context;
        }

        protected override bool OnBackgroundClicked()
        {
            // The close task is discarded, so the override returns true at once without waiting
            // for the dialog to close.
            var _ = Close(ModalDialogResult.Closed);
            return true;
        }

        void onCloseClicked(object sender, EventArgs e)
        {
            // Gives the same Closed result as a background tap, distinct from the No that Cancel
            // returns.
            var _ = Close(ModalDialogResult.Closed);
        }
    }
}
