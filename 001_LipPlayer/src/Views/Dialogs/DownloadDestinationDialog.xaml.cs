/*
 * Shows a modal dialog where the user chooses internal or external download storage, preselected
 * from the saved setting. Its confirm command closes the dialog with the matching result. If
 * external is chosen but no external storage exists, it shows an alert and stays open. The command
 * lives in a bindable context, which the constructor assigns as binding context both before and
 * after InitializeComponent.
 */
using System;
using Lip.Player.Services;
using Lip.Player.Util;
using Lip.Player.Views.Pages;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DownloadDestinationDialog : BaseModalDialog<DownloadDestinationDialogResult>
    {
        private Context context;

        public DownloadDestinationDialog()
        {
            context = new Context{ ExecuteCommand = new Xamarin.Forms.Command(async () =>
            {
                // Index 1 means external; index 0 or any other index closes with Internal.
                if (ratioGroup.SelectedIndex == 1)
                {
                    if(FileService.HasExternalStorage)
                    {
                        await Close(DownloadDestinationDialogResult.External);
                    }
                    else
                    {
                        // No result is returned, so the dialog stays open for another choice.
                        await DialogMessage.ShowAlert(this, "D007");
                    }
                }
                else
                {
                    await Close(DownloadDestinationDialogResult.Internal);
                }
            }) };
            BindingContext = context;
            InitializeComponent();

            BindingContext = context;
            // A saved External setting selects index 1; any other value selects 0.
            ratioGroup.SelectedIndex = Model.Repositories.Setting.Value.DownloadDestination == Model.DownloadDestination.External ? 1 : 0;
        }


        /// <summary>コンテキスト</summary>
        public class Context : BaseBindingContext
        {
            private System.Windows.Input.ICommand executeCommand;
            /// <summary>実行コマンド</summary>
            public System.Windows.Input.ICommand ExecuteCommand
            {
                get => executeCommand;
                set => SetProperty(ref executeCommand, value);
            }
        }
    }
}
