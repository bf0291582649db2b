/*
 * Shows a popup where the user picks a download quality, labelling each choice with its size in
 * megabytes. The constructor builds a Context whose command maps the radio group's selected index
 * to a DownloadQuality and passes it to Close. The close button passes None instead.
 */
using Lip.Player.Model;
using Lip.Player.Views.Pages;
using Plugin.InputKit.Shared.Controls;
using Rg.Plugins.Popup.Animations;
using System;
using System.Windows.Input;
using Xamarin.Forms;
using Xamarin.Forms.Xaml;

namespace Lip.Player.Views.Dialogs
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DownloadQualityDialog
    {
        private Context context;

        public DownloadQualityDialog(bool CanHighQuality, bool CanLowQuality, long HighQualityFileSize, long LowQualityFileSize, long MediumQualityFileSize)
        {
            // The command reads ratioGroup when it runs, not when it is built: index 0 gives High,
            // 1 gives Medium, and any other index gives Low.
            context = new Context()
            {
                ExecuteCommand = new Command(async () =>
                {
                    if (ratioGroup.SelectedIndex == 0)
                    {
                        await Close(Model.DownloadQuality.High);
                    }
                    else if (ratioGroup.SelectedIndex == 1)
                    {
                        await Close(Model.DownloadQuality.Medium);
                    }
                    else
                    {
                        await Close(Model.DownloadQuality.Low);
                    }
                })
            };
            BindingContext = context;

            InitializeComponent();
            BindingContext = context;
            double FileSize = 0;

            if (CanHighQuality == true)
            {
                // Bytes are divided by 1024 twice, so 5,242,880 bytes gives 5.0 and the label
                // shows "5.0 MB".
                FileSize = HighQualityFileSize / 1024d / 1024d;
                // The "#,##0.0" format keeps one decimal and groups thousands, so 1536.25 is shown
                // as "1,536.3".
                HighQualityTxt.Text = string.Format("高画質（{0:#,##0.0} MB）", FileSize);
                HighQualityTxt.IsVisible = true;
            }
            else
            {
                HighQualityTxt.IsVisible = false;
            }

            if (CanLowQuality == true)
            {
                FileSize = LowQualityFileSize / 1024d / 1024d;
                LowQualityTxt.Text = string.Format("低画質（{0:#,##0.0} MB）", FileSize);
                LowQualityTxt.IsVisible = true;
            }
            else
            {
                LowQualityTxt.IsVisible = false;
            }

            // The medium option is always shown, whatever the two flags say.
            FileSize = MediumQualityFileSize / 1024d / 1024d;
            MediumQualityTxt.Text = string.Format("通常画質（{0:#,##0.0} MB）", FileSize);
            MediumQualityTxt.IsVisible = true;

            // Index 1 is preselected, so running the command without a change gives Medium.
            ratioGroup.SelectedIndex = 1;
        }

        private async void onCloseClicked(object sender, EventArgs e)
        {
            await Close(Model.DownloadQuality.None);
        }

        public class Context : BaseBindingContext
        {
            private ICommand executeCommand;
            public ICommand ExecuteCommand
            {
                get { return this.executeCommand; }
                // Assigning the same command again returns early without calling Notice.
                set
                {
                    if (object.Equals(this.executeCommand, value))
                        return;

                    this.executeCommand = value;
                    this.Notice();
                }
            }
        }
    }
}
