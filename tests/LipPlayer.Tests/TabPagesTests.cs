using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.CompilerServices;
using System.Threading.Tasks;
using Lip.Player;
using Lip.Player.api;
using Lip.Player.Contexts;
using Lip.Player.Droid;
using Lip.Player.Model;
using Lip.Player.Synchronization;
using Lip.Player.Synchronization.Tasks;
using Lip.Player.Views.Components;
using Lip.Player.Views.Modals;
using Lip.Player.Views.Pages;
using Lip.Player.Views.Pages.Root;
using LipApiServer;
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
        readonly ApiServer server;
        readonly string oldApiUrl = Environment.GetEnvironmentVariable("LIP_API_URL");
        readonly string oldShopUrl = Environment.GetEnvironmentVariable("LIP_SHOP_URL");

        static TabPagesTests()
        {
            if (string.IsNullOrEmpty(Environment.GetEnvironmentVariable("LIP_DATA_DIR")))
                Environment.SetEnvironmentVariable("LIP_DATA_DIR", Path.Combine(Path.GetTempPath(), "lip-tabs-tests-" + Guid.NewGuid().ToString("N")));
            App.Init();
        }

        static string seedPath([CallerFilePath] string here = null)
            => Path.Combine(Path.GetDirectoryName(here), "..", "..", "stubs", "ApiServer", "seed.json");

        public TabPagesTests()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            var port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            server = new ApiServer(port, seedPath()).Start();
            Environment.SetEnvironmentVariable("LIP_API_URL", server.BaseUrl);
            Environment.SetEnvironmentVariable("LIP_SHOP_URL", server.BaseUrl);

            // Logged out, with the licence agreed, so the start goes straight to the events tab.
            TestSupport.Run(async () =>
            {
                await Repositories.InitilizeRepositories();
                await Repositories.RemoveAccountData();
                await Repositories.Refresh();
                await Repositories.Setting.Update(s => { s.AgreedLicenseVersion = 300; });
                PopupContext.Instance.Clear();
            });
        }

        public void Dispose()
        {
            SynchronizationScheduler.Instance.ClearQueues();
            LoadingScheduler.Instance.ClearQueues();
            Application.Current = null;
            server.Dispose();
            Environment.SetEnvironmentVariable("LIP_API_URL", oldApiUrl);
            Environment.SetEnvironmentVariable("LIP_SHOP_URL", oldShopUrl);
        }

        static Page top()
        {
            var page = Application.Current?.MainPage;
            page = page?.Navigation.ModalStack.LastOrDefault() ?? page;
            while (page is IPageContainer<Page> container && container.CurrentPage != null)
                page = container.CurrentPage;
            return page;
        }

        class Marker : ISynchronizationTask
        {
            public SyncPath Path { get; } = new SyncPath("test/marker");
            public bool Done;
            public Task ExecuteAsync() { Done = true; return Task.CompletedTask; }
        }

        /// <summary>Waits until the sync tasks queued so far have run.</summary>
        static void waitForQueuedSync()
        {
            var marker = new Marker();
            SynchronizationTaskUtil.Enqueue(marker, QueuePriority.Low);
            Assert.True(TestSupport.RunUntil(() => marker.Done));
        }

        /// <summary>Starts the program as the phone does and waits for the events tab.</summary>
        static RootEventsPage start()
        {
            var activity = new MainActivity();
            activity.PerformCreate(null);
            activity.PerformStart();
            activity.PerformResume();
            Assert.True(TestSupport.RunUntil(() => top() is RootEventsPage page && page.Width > 0));
            return (RootEventsPage)top();
        }

        /// <summary>Taps a tab of the page's tab bar and waits for the page it leads to.</summary>
        static T tap<T>(BaseContentPage page, string tab) where T : BaseContentPage
        {
            var button = ((Lip.Player.Views.Components.TabBar)page.BottomView).FindByName<LabelTintIconButton>(tab).FindByName<Button>("button");
            Device.BeginInvokeOnMainThread(() => ((IButtonController)button).SendClicked());
            Assert.True(TestSupport.RunUntil(() => top() is T shown && shown.Width > 0));
            return (T)top();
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
            page = tap<RootMyeventsPage>(page, "mypageTab");
            Assert.True(((RootMyeventsPage.Context)page.BindingContext).IsLoggedOut);
            page = tap<RootCheckinPage>(page, "checkinTab");
            page = tap<RootFeedsPage>(page, "feedsTab");
            page = tap<RootSettingsPage>(page, "settingsTab");
            page = tap<RootEventsPage>(page, "eventsTab");
            Assert.Single(((NavigationPage)Application.Current.MainPage).Navigation.NavigationStack);
        }

        [Fact]
        public void OpeningAFeedMarksItReadShowsItsImagesAndTheUploadReportsIt()
        {
            TestSupport.Run(async () =>
            {
                var res = await Login.RequestAsync(new Login.Request { UserName = "taro@example.com", Password = "Passw0rd1" });
                await Repositories.Credential.StoreAsync(new CredentialData { UserID = res.Content.UserID, Identify = res.Content.Identify });
            });
            var feeds = tap<RootFeedsPage>(start(), "feedsTab");
            var shown = (RootFeedsPage.Context)feeds.BindingContext;
            Assert.True(TestSupport.RunUntil(() => shown.Feeds?.Count == 2));
            // Newest first.
            Assert.Equal(new[] { "Summer Festival 2025", "Welcome" }, shown.Feeds.Select(f => f.Title));
            // The uploads queued by the login have run, so the read stays local until the upload below.
            waitForQueuedSync();
            var feed = shown.Feeds[0];
            Assert.True(feed.Unread);

            Device.BeginInvokeOnMainThread(() => feed.OpenCommand.Execute(null));
            Assert.True(TestSupport.RunUntil(() => top() is FeedImagePage));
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
        public void ASwitchToggledOnTheSettingsPageIsStored()
        {
            var settings = tap<RootSettingsPage>(start(), "settingsTab");
            var sound = settings.FindByName<Switch>("soundSwitch");
            var before = Repositories.Setting.Value.EnableSound;
            Assert.Equal(before, sound.IsToggled);

            Device.BeginInvokeOnMainThread(() => sound.IsToggled = !before);
            Assert.True(TestSupport.RunUntil(() => Repositories.Setting.Value.EnableSound != before));
            TestSupport.Run(() => Repositories.Setting.Refresh());
            Assert.Equal(!before, Repositories.Setting.Value.EnableSound);
        }
    }
}
