/*
 * Runs the whole app through TestSupport.StartApp and drives the event detail page the way a user
 * would: through its cells, its popup dialogs and its modals. startLoggedIn stores a credential
 * and the test's settings, starts the app and agrees to the licence. openEvent then pushes an
 * EventDetailPage for one event. Because the page loads and updates asynchronously, every check
 * polls the row's state with RunUntil. Buttons are found by walking logical children and clicked
 * with SendClicked, and dialogs are confirmed by running the ExecuteCommand of their Context.
 * Alerts are recorded and answered OK so the flows continue.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Lip.Player.api;
using Lip.Player.Contexts;
using Lip.Player.Model;
using Lip.Player.Views.Components;
using Lip.Player.Views.Dialogs;
using Lip.Player.Views.Modals;
using Lip.Player.Views.Pages;
using Lip.Player.Views.Pages.Root;
using Plugin.InputKit.Shared.Controls;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;
using AlertArguments = Xamarin.Forms.Internals.AlertArguments;
using Xunit;
using AndroidEnvironment = Android.OS.Environment;
using FileService = Lip.Player.Services.FileService;

namespace LipPlayer.Tests
{
    /// <summary>
    /// The event detail page and the pages it opens, after the program's start (MainActivity
    /// through the Android stand-in) against the server replacement; alerts are answered OK.
    /// </summary>
    public class EventDetailTests : IDisposable
    {
        readonly TestServer server = new TestServer();
        /// <summary>
        /// Alert messages in the order they were shown, for asserting what the page told the user.
        /// </summary>
        readonly List<string> alerts = new List<string>();

        public EventDetailTests()
        {
            // The handler gets every DisplayAlert from any page. SetResult(true) answers it as if
            // OK was tapped, so the code awaiting the alert resumes instead of waiting forever.
            MessagingCenter.Subscribe<Page, AlertArguments>(this, Page.AlertSignalName, (sender, alert) =>
            {
                alerts.Add(alert.Message);
                alert.SetResult(true);
            });
        }

        public void Dispose()
        {
            // Unsubscribed so that a later test's alerts do not land in this instance's list.
            MessagingCenter.Unsubscribe<Page, AlertArguments>(this, Page.AlertSignalName);
            TestSupport.StopApp();
            server.Dispose();
        }

        /// <summary>
        /// A stored login and the given settings, then the start, with the updated licence agreed
        /// on its screen, up to the events page.
        /// </summary>
        static void startLoggedIn(Action<SettingData> settings)
        {
            // The account is reset first, so the credential and settings below go into an empty
            // account.
            TestSupport.Run(TestSupport.ResetAccount);
            TestSupport.Run(async () =>
            {
                var res = await Login.RequestAsync(new Login.Request { UserName = "taro@example.com", Password = "Passw0rd1" });
                await Repositories.Credential.StoreAsync(new CredentialData { UserID = res.Content.UserID, Nickname = res.Content.Nickname, Identify = res.Content.Identify, UserName = "taro@example.com" });
                // Update hands the stored settings to the test's action, which changes them in
                // place.
                await Repositories.Setting.Update(settings);
            });

            TestSupport.StartApp();
            // The licence screen has to be agreed to before the start moves on to the events page
            // that WaitFor expects.
            TestSupport.AgreeToLicence();
            TestSupport.WaitFor<RootEventsPage>();
        }

        static EventDetailPage openEvent(long eventID)
        {
            // Result blocks until the repository returns the event, which the start stored from
            // the server.
            var page = new EventDetailPage(Repositories.GetEventAsync(eventID).Result);
            TestSupport.Run(() => TestSupport.TopPage().Navigation.PushAsync(page));
            return page;
        }

        /// <summary>
        /// Walks the tree depth-first, putting each child before its own descendants, so a cell
        /// comes before the elements inside it.
        /// </summary>
        static IEnumerable<Element> descendants(Element element)
            => ((IElementController)element).LogicalChildren.SelectMany(child => descendants(child).Prepend(child));

        /// <summary>
        /// Gives null while Contents is not loaded yet or when no row has the ID, which the
        /// RunUntil checks treat as not yet.
        /// </summary>
        static EventDetailContentCell.Context row(EventDetailPage page, string contentID)
            => ((EventDetailPage.Context)page.BindingContext).Contents?.FirstOrDefault(c => c.ContentData.ContentID == contentID);

        /// <summary>Taps the cell's button in the given column (0 play, 2 action, 3 details) once the row shows.</summary>
        static void tap(EventDetailPage page, string contentID, int column)
            => Assert.True(TestSupport.RunUntil(() => tapped(page, contentID, column)));

        static bool tapped(EventDetailPage page, string contentID, int column)
        {
            // The cell is matched through its BindingContext to the row model, because cells are
            // created only after the row data arrives.
            var cell = descendants(page).OfType<EventDetailContentCell>().FirstOrDefault(c => c.BindingContext == row(page, contentID));
            // Returning false lets RunUntil try again on its next round.
            if (cell == null)
                return false;
            ((IButtonController)descendants(cell).OfType<Button>().Single(b => Grid.GetColumn(b) == column)).SendClicked();
            return true;
        }

        [Fact]
        public void ADownloadGoesToTheChosenDestinationAndDeletingItRemovesTheFile()
        {
            var sdCard = Path.Combine(TestSupport.DataDir, "sdcard-" + Guid.NewGuid().ToString("N"));
            // Registering the folder as a storage volume gives the app an external destination. It
            // is removed in finally, because the list is shared.
            AndroidEnvironment.StorageVolumes.Add(sdCard);
            try
            {
                startLoggedIn(s =>
                {
                    // With the destination Undefined, the flow asks for it through
                    // DownloadDestinationDialog. With air download prevented,
                    // AirDownloadNoticeDialog comes first.
                    s.DownloadDestination = DownloadDestination.Undefined;
                    s.PreventAirDownload = true;
                });
                var page = openEvent(101);
                Assert.True(TestSupport.RunUntil(() => row(page, "C1002")?.ContentStatus == ContentStatus.CanDownload));

                // Column 2 is the action button. The dialogs below appear in a fixed order, and
                // each Popup call waits for the next one.
                tap(page, "C1002", 2);
                ((AirDownloadNoticeDialog.Context)TestSupport.Popup<AirDownloadNoticeDialog>().BindingContext).ExecuteCommand.Execute(null);
                ((DownloadQualityDialog.Context)TestSupport.Popup<DownloadQualityDialog>().BindingContext).ExecuteCommand.Execute(null);
                var destination = TestSupport.Popup<DownloadDestinationDialog>();
                // Index 1 is the choice that the asserts below find saved as External.
                destination.FindByName<RadioButtonGroupView>("ratioGroup").SelectedIndex = 1;
                ((DownloadDestinationDialog.Context)destination.BindingContext).ExecuteCommand.Execute(null);
                var notify = TestSupport.Popup<DownloadIconNotifyDialog>();
                // The download runs in the background, and the row reaches Downloaded only after
                // this notice is closed.
                TestSupport.Run(() => notify.Close(ModalDialogResult.Closed));

                Assert.True(TestSupport.RunUntil(() => row(page, "C1002")?.ContentStatus == ContentStatus.Downloaded));
                // Downloads are stored as the external content path, then the user ID, then the
                // content ID with .mp4.
                var file = Path.Combine(FileService.ExternalContentDestPath, Repositories.UserID.ToString(), "C1002.mp4");
                // Proves the external path resolves into the volume registered above.
                Assert.StartsWith(sdCard, file);
                Assert.True(File.Exists(file));
                Assert.Equal(DownloadDestination.External, Repositories.Setting.Value.DownloadDestination);
                // The content key joins event ID and content ID.
                Assert.Equal(DownloadQuality.Medium, Repositories.Contents.GetAsync("101/C1002").Result.SelectedDownloadQuality);

                // The page ignores a tap while one of its commands still runs: tap until the dialog shows.
                ContentDetailDialog details = null;
                Assert.True(TestSupport.RunUntil(() =>
                {
                    if ((details = PopupNavigation.Instance.PopupStack.LastOrDefault() as ContentDetailDialog) == null)
                        tapped(page, "C1002", 3);
                    return details != null;
                }));
                // Only the delete button sits in a Grid that has the deleteButton style class, so
                // Single finds exactly one.
                var delete = descendants(details).OfType<Button>().Single(b => b.Parent is Grid g && g.StyleClass?.Contains("deleteButton") == true);
                ((IButtonController)delete).SendClicked();

                // Deleting removes the file and puts the row back to CanDownload.
                Assert.True(TestSupport.RunUntil(() => !File.Exists(file) && row(page, "C1002")?.ContentStatus == ContentStatus.CanDownload));
                // The delete is reported through an alert.
                Assert.Contains(alerts, a => a.Contains("削除"));
                TestSupport.Run(() => details.Close(ModalDialogResult.Closed));
            }
            finally
            {
                AndroidEnvironment.StorageVolumes.Remove(sdCard);
            }
        }

        [Fact]
        public void PlayingProtectedContentEndsInADrmErrorThatThePageReports()
        {
            // With air streaming prevented, a notice dialog must be confirmed before the player
            // opens.
            startLoggedIn(s => s.PreventAirStreaming = true);
            var page = openEvent(101);
            Assert.True(TestSupport.RunUntil(() => row(page, "C1002")?.CanPlayStreaming == true));
            ModalNavigationPage<MoviePlayerlResult> player = null;
            // Keeps only the first modal of the player type, so a later modal cannot replace it.
            Application.Current.ModalPushed += (s, e) => player = player ?? e.Modal as ModalNavigationPage<MoviePlayerlResult>;

            tap(page, "C1002", 0);
            ((AirStreamingNoticeDialog.Context)TestSupport.Popup<AirStreamingNoticeDialog>().BindingContext).ExecuteCommand.Execute(null);
            Assert.True(TestSupport.RunUntil(() => player != null));

            // ToTask completes with the result the player modal closes with.
            Assert.Equal(MoviePlayerlResult.DrmError, TestSupport.Run(() => player.ToTask()));
            // The error is reported only after the player has closed and the detail page is on top
            // again.
            Assert.True(TestSupport.RunUntil(() => alerts.Contains("エラーが発生しました。しばらくしてからもう一度お試しください。") && TestSupport.TopPage() == page));
        }

        [Fact]
        public void AMultiAngleDownloadFetchesEveryAngleIntoTheAppsFilesAndStaysDownloadedAfterARescan()
        {
            startLoggedIn(s =>
            {
                s.DownloadDestination = DownloadDestination.Internal;
                s.PreventAirDownload = false;
            });
            // Internal downloads go into a folder per user ID under the app's content path.
            var folder = Path.Combine(FileService.InternalContentDestPath, Repositories.UserID.ToString());
            try
            {
                var page = openEvent(101);
                Assert.True(TestSupport.RunUntil(() => row(page, "C1001")?.ContentStatus == ContentStatus.CanDownload));

                tap(page, "C1001", 2);
                ((DownloadQualityDialog.Context)TestSupport.Popup<DownloadQualityDialog>().BindingContext).ExecuteCommand.Execute(null);
                var notify = TestSupport.Popup<DownloadIconNotifyDialog>();
                TestSupport.Run(() => notify.Close(ModalDialogResult.Closed));
                Assert.True(TestSupport.RunUntil(() => row(page, "C1001")?.ContentStatus == ContentStatus.Downloaded));

                Assert.StartsWith(AndroidEnvironment.DataDirectory.AbsolutePath, folder);
                // A multi-angle content downloads one file per angle: the main file and the one
                // with the A2 suffix.
                Assert.Equal(new[] { "C1001.mp4", "C1001A2.mp4" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(f => f));

                // A delete rescans the folders the same way.
                TestSupport.Run(() => DownloadContext.Instance.Initilize());
                // Fetch finds the content again after the rescan, from the files alone.
                Assert.NotNull(DownloadContext.Instance.Fetch(row(page, "C1001").ContentData));
                Assert.True(TestSupport.RunUntil(() => row(page, "C1001").ContentStatus == ContentStatus.Downloaded));
            }
            finally
            {
                // Other tests download C1001 too; a downloaded file would be reused.
                Directory.Delete(folder, true);
                // Rescanned after the delete so that DownloadContext no longer lists the removed
                // files.
                TestSupport.Run(() => DownloadContext.Instance.Initilize());
            }
        }

        [Fact]
        public void ASerialTheServerDoesNotKnowIsRefusedAndOneItRegisteredIsAccepted()
        {
            startLoggedIn(s => { });
            var page = openEvent(201);
            // Event 201's content C3002 has to be registered with a serial before it can be
            // downloaded.
            Assert.True(TestSupport.RunUntil(() => row(page, "C3002")?.ContentStatus == ContentStatus.CanRegisterQR));
            ModalNavigationPage<RegisterQRModalResult> modal = null;
            // Keeps the first registration modal pushed, whichever handler order Forms uses.
            Application.Current.ModalPushed += (s, e) => modal = modal ?? e.Modal as ModalNavigationPage<RegisterQRModalResult>;
            tap(page, "C3002", 2);
            Assert.True(TestSupport.RunUntil(() => modal?.CurrentPage is RegisterQRModalPage));
            var context = (RegisterQRModalPage.Context)modal.CurrentPage.BindingContext;

            context.Serial = "NOT-KNOWN-1";
            context.ExecuteCommand.Execute(null);
            var help = TestSupport.Popup<RegisterationErrorHelpDialog>();
            // A refused serial leaves the modal open, so the user can enter a serial again.
            Assert.False(modal.ToTask().IsCompleted);
            TestSupport.Run(() => help.Close(ModalDialogResult.Closed));
            // Gives the closing help dialog time to finish before the command runs a second time.
            TestSupport.Run(() => Task.Delay(100));

            // Only now does the server know this serial for C3002.
            server.Api.RegisterSerial("C3002", "SERIAL-3002");
            context.Serial = "SERIAL-3002";
            context.ExecuteCommand.Execute(null);
            Assert.Equal(RegisterQRModalResult.Completed, TestSupport.Run(() => modal.ToTask()));
            // Once the serial is registered, the content can be downloaded.
            Assert.True(TestSupport.RunUntil(() => row(page, "C3002")?.ContentStatus == ContentStatus.CanDownload));
        }
    }
}
