using System;
using System.Linq;
using Lip.Player.api;
using Lip.Player.Model;
using Lip.Player.Synchronization.Tasks;
using Lip.Player.Views.Modals;
using Lip.Player.Views.Pages;
using Lip.Player.Views.Pages.Root;
using Lip.Player.Views.PopupNotifications;
using Plugin.Connectivity;
using Xamarin.Forms;
using Xunit;

namespace LipPlayer.Tests
{
    /// <summary>
    /// The tab root pages after the program's start (MainActivity through the Android stand-in),
    /// against the server replacement started in-process for each test.
    /// </summary>
    public class TabPagesTests : IDisposable
    {
        readonly TestServer server = new TestServer();

        public TabPagesTests()
        {
            // Logged out, so the start goes straight to the events tab.
            TestSupport.Run(TestSupport.ResetAccount);
        }

        public void Dispose()
        {
            TestSupport.StopApp();
            server.Dispose();
        }

        /// <summary>Starts the program as the phone does and waits for the events tab.</summary>
        static RootEventsPage start()
        {
            TestSupport.StartApp();
            return TestSupport.WaitFor<RootEventsPage>();
        }

        /// <summary>Starts the program with a stored login and waits for the events tab.</summary>
        static RootEventsPage startLoggedIn()
        {
            TestSupport.Run(async () =>
            {
                var res = await Login.RequestAsync(new Login.Request { UserName = "taro@example.com", Password = "Passw0rd1" });
                await Repositories.Credential.StoreAsync(new CredentialData { UserID = res.Content.UserID, Identify = res.Content.Identify });
            });
            // A stored login: the start asks to agree to the updated licence first.
            TestSupport.StartApp();
            TestSupport.AgreeToLicence();
            return TestSupport.WaitFor<RootEventsPage>();
        }

        [Fact]
        public void TabsLeadToTheirRootPagesAndTheEventsTabShowsTheStoredEvents()
        {
            var events = start();
            var shown = (RootEventsPage.Context)events.BindingContext;
            Assert.True(TestSupport.RunUntil(() => shown.Events?.Count > 0));
            Assert.Equal("Live Channel", shown.Channels.Single(c => c.IsCurrent).Name);
            Assert.Contains("Spring Tour 2024", shown.Events.Select(e => e.Name));

            BaseContentPage page = events;
            page = TestSupport.TapTab<RootMyeventsPage>(page, "mypageTab");
            Assert.True(((RootMyeventsPage.Context)page.BindingContext).IsLoggedOut);
            page = TestSupport.TapTab<RootCheckinPage>(page, "checkinTab");
            page = TestSupport.TapTab<RootFeedsPage>(page, "feedsTab");
            page = TestSupport.TapTab<RootSettingsPage>(page, "settingsTab");
            page = TestSupport.TapTab<RootEventsPage>(page, "eventsTab");
            Assert.Single(((NavigationPage)Application.Current.MainPage).Navigation.NavigationStack);
        }

        [Fact]
        public void OpeningAFeedMarksItReadShowsItsImagesAndTheUploadReportsIt()
        {
            var feeds = TestSupport.TapTab<RootFeedsPage>(startLoggedIn(), "feedsTab");
            var shown = (RootFeedsPage.Context)feeds.BindingContext;
            Assert.True(TestSupport.RunUntil(() => shown.Feeds?.Count == 2));
            // Newest first.
            Assert.Equal(new[] { "Summer Festival 2025", "Welcome" }, shown.Feeds.Select(f => f.Title));
            // The uploads queued by the login have run, so the read stays local until the upload below.
            TestSupport.WaitForQueuedSync();
            var feed = shown.Feeds[0];
            Assert.True(feed.Unread);

            Device.BeginInvokeOnMainThread(() => feed.OpenCommand.Execute(null));
            Assert.True(TestSupport.RunUntil(() => TestSupport.TopPage() is FeedImagePage));
            var stored = TestSupport.Run(() => Repositories.Feeds.GetAsync("2"));
            Assert.True(stored.Read && stored.IsLocal);
            Assert.False(feed.Unread);
            Assert.True(feed.IsOpen);

            var onServer = TestSupport.Run(async () =>
            {
                await new UploadReadFeedsSyncTask { SyncSpan = TimeSpan.Zero }.ExecuteAsync();
                return (await GetFeeds.RequestAsync(null)).Content.Feeds.Single(f => f.NewsID == 2);
            });
            Assert.Equal("true", onServer.Alreadyread);
            Assert.False(TestSupport.Run(() => Repositories.Feeds.GetAsync("2")).IsLocal);
        }

        [Fact]
        public void AChannelAddedWhileTheAddChannelModalIsOpenIsListedOnMyPageAfterItCloses()
        {
            var mypage = TestSupport.TapTab<RootMyeventsPage>(startLoggedIn(), "mypageTab");
            var shown = (RootMyeventsPage.Context)mypage.BindingContext;
            // The page's own channel sync has run, so its span holds off another.
            TestSupport.WaitForQueuedSync();
            Assert.True(TestSupport.RunUntil(() => shown.Channels?.Count == 2));

            Device.BeginInvokeOnMainThread(() => shown.AddChannelCommand.Execute(null));
            var modal = TestSupport.WaitFor<Lip.Player.Views.Modals.Channels.AddChannelPage>();
            // What the channel's web page does on the server: channel 3 joins the user's list.
            TestSupport.Run(() => SetMyChannels.RequestAsync(new[] { 2L, 1L, 3L }.Select((id, i) => new SetMyChannels.Channel { ChannelID = id, Order = i + 1 }).ToList()));
            Device.BeginInvokeOnMainThread(() => modal.Close(ModalResult.Closed));

            Assert.True(TestSupport.RunUntil(() => shown.Channels.Any(c => c.Name == "Indie Stage")));
            // The contents syncs queued for the new channel's events end here, not against the
            // next test's server (an identity it does not know sets the logout flag).
            TestSupport.WaitForQueuedSync();
        }

        [Fact]
        public void ASwitchToggledOnTheSettingsPageIsStored()
        {
            var settings = TestSupport.TapTab<RootSettingsPage>(start(), "settingsTab");
            var sound = settings.FindByName<Switch>("soundSwitch");
            var before = Repositories.Setting.Value.EnableSound;
            Assert.Equal(before, sound.IsToggled);

            Device.BeginInvokeOnMainThread(() => sound.IsToggled = !before);
            Assert.True(TestSupport.RunUntil(() => Repositories.Setting.Value.EnableSound != before));
            TestSupport.Run(() => Repositories.Setting.Refresh());
            Assert.Equal(!before, Repositories.Setting.Value.EnableSound);
        }

        [Fact]
        public void APageOpenedOfflineReleasesItsOfflinePopupAndShowsTheAccessingPopupOnceOnline()
        {
            var events = start();
            TestSupport.WaitForQueuedSync();
            CrossConnectivity.Current.IsConnected = false;
            Grid grid;
            try
            {
                grid = (Grid)TestSupport.TapTab<RootFeedsPage>(events, "feedsTab").Content;
                OfflinePopup offline = null;
                Assert.True(TestSupport.RunUntil(() => (offline = grid.Children.OfType<OfflinePopup>().FirstOrDefault()) != null));
                // Hidden after 3 s; the fade's end detaches it.
                Assert.True(TestSupport.RunUntil(() => offline.Parent == null));
            }
            finally
            {
                CrossConnectivity.Current.IsConnected = true;
            }
            Device.BeginInvokeOnMainThread(() => FeedsSyncTask.ForceSync());
            Assert.True(TestSupport.RunUntil(() => grid.Children.OfType<AccessingPopup>().Any()));
        }
    }
}
