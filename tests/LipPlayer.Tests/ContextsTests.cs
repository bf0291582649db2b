/*
 * Drives the app's context singletons (initialization, popup, geolocation and download) and its
 * repositories against a TestServer that each test instance creates. The constructor and Dispose
 * both call drain, so each test starts with no queued or running sync task and a reset account,
 * and leaves no fake location fix behind. Tests that need an account call login, which stores the
 * server's login answer as the credential without going through InitializationContext. Effects
 * that give the test nothing to await, such as push handling and downloads, are awaited by polling
 * with until.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Lip.Player.api;
using Lip.Player.Contexts;
using Lip.Player.Model;
using Lip.Player.Synchronization;
using Lip.Player.Synchronization.Tasks;
using Lip.Player.Util;
using Plugin.Geolocator;
using Plugin.Geolocator.Abstractions;
using Xunit;

namespace LipPlayer.Tests
{
    /// <summary>
    /// Login, logout, check-in areas, push and downloads through the contexts, against the server
    /// replacement started in-process for each test on a free loopback port.
    /// </summary>
    public class ContextsTests : IDisposable
    {
        /// <summary>
        /// A field initializer runs before the constructor body, so the server already exists when
        /// the constructor drains the queues and resets the account.
        /// </summary>
        readonly TestServer server = new TestServer();

        public ContextsTests()
        {
            // 002 registers the platform services the contexts ask DependencyService for.
            TestSupport.InitForms();
            // Draining comes before the reset so that a sync task still running from an earlier
            // test cannot write account data after the reset.
            drain().Wait();
            TestSupport.ResetAccount().Wait();
        }

        public void Dispose()
        {
            drain().Wait();
            // The fake fix is shared by all tests through CrossGeolocator.Current, so it is
            // cleared here.
            CrossGeolocator.Current.Position = null;
            server.Dispose();
        }

        /// <summary>Drops the queued sync tasks and waits for the one running to end.</summary>
        static async Task drain()
        {
            // The scheduler is started before the wait below, which can only finish once this
            // scheduler runs what is queued.
            SynchronizationScheduler.Instance.Start();
            SynchronizationScheduler.Instance.ClearQueues();
            LoadingScheduler.Instance.ClearQueues();
            // Waits for a High-priority sync queued after the clears, so it ends only after any
            // task that was already running. If that takes longer than TestSupport.Timeout,
            // WaitAsync throws TimeoutException.
            await TestSupport.QueuedSync(QueuePriority.High).WaitAsync(TestSupport.Timeout);
        }

        static async Task<CredentialData> login()
        {
            // Calls the REST login directly, so the test gets a stored credential and nothing else
            // of what InitializationContext does on login.
            var res = await Login.RequestAsync(new Login.Request { UserName = "taro@example.com", Password = "Passw0rd1" });
            var account = new CredentialData { UserID = res.Content.UserID, Nickname = res.Content.Nickname, Identify = res.Content.Identify, UserName = "taro@example.com" };
            await Repositories.Credential.StoreAsync(account);
            return account;
        }

        static async Task until(Func<bool> done)
        {
            // Polls every 50 ms at most 400 times, about 20 seconds, and then returns without
            // failing. Callers assert the outcome afterwards, so a timeout shows up as a failed
            // assertion.
            for (var i = 0; i < 400 && !done(); i++)
            {
                await Task.Delay(50);
            }
        }

        [Fact]
        public async Task AutoLoginWithAStoredCredentialTakesTheNicknameTheServerNowHas()
        {
            await login();
            // The nickname changes on the server only after the credential was stored, so the
            // stored nickname is stale until AutoLogin refreshes it.
            await ChangeNickname.RequestAsync("Taro Renamed");

            Assert.True(await InitializationContext.AutoLogin());

            Assert.Equal("Taro Renamed", Repositories.Credential.Value.Nickname);
            // Checks both the in-memory Value and the persisted copy, so a change that only
            // reached memory would fail here.
            Assert.Equal("Taro Renamed", (await Repositories.Credential.GetAsync()).Nickname);
        }

        [Fact]
        public async Task AutoLoginWithARevokedCredentialLogsOut()
        {
            await login();
            // The server logout leaves the local credential in place while its Identify is no
            // longer accepted.
            await Logout.RequestAsync();

            Assert.False(await InitializationContext.AutoLogin());

            Assert.False(Repositories.IsLoggedIn);
            Assert.Null(await Repositories.Credential.GetAsync());
        }

        [Fact]
        public async Task LoginAsThenLogoutLeavesNoAccountData()
        {
            var res = await Login.RequestAsync(new Login.Request { UserName = "taro@example.com", Password = "Passw0rd1" });
            await InitializationContext.LoginAs(new CredentialData { UserID = res.Content.UserID, Nickname = res.Content.Nickname, Identify = res.Content.Identify }, false);
            // Lets any sync task started by the login end before the forced messages sync below.
            await drain();
            await MessagesSyncTask.ForceSync();
            // 1001 is the user ID the TestServer answers this login with.
            Assert.Equal(1001L, Repositories.UserID);
            // Account data must be present here so that the empty results after Logout show that
            // Logout removed it.
            Assert.NotEmpty(await Repositories.Messages.GetValuesAsync());
            Assert.NotNull(await Repositories.MyEvents.GetAsync());

            await InitializationContext.Logout();

            Assert.False(Repositories.IsLoggedIn);
            Assert.Null(await Repositories.Credential.GetAsync());
            Assert.Empty(await Repositories.Messages.GetValuesAsync());
            Assert.Null(await Repositories.MyEvents.GetAsync());
            Assert.False(PopupContext.Instance.HasUnreadMessages);
        }

        [Fact]
        public async Task ALogFileLeftFromYesterdayIsUploadedByTheSyncTheAutoLoginQueuesAndRemoved()
        {
            await login();
            // The file is named by yesterday's local date in yyyyMMdd form, the same form the log
            // directory uses.
            var file = Path.Combine(LogExtensions.LogDirectory, $"{DateTime.Now.AddDays(-1):yyyyMMdd}.log");
            Directory.CreateDirectory(LogExtensions.LogDirectory);
            File.WriteAllText(file, "yesterday's error");
            // A fix away from every area, so the location lookups before the upload do not wait
            // out their timeout.
            CrossGeolocator.Current.Position = new Position(0, 0);

            // The start's automatic login queues the periodic sync tasks.
            Assert.True(await InitializationContext.AutoLogin());
            // Waits until the scheduler reaches a Medium-priority sync queued after AutoLogin, by
            // which point the periodic tasks queued before it, the log upload among them, have
            // run.
            await TestSupport.QueuedSync(QueuePriority.Medium).WaitAsync(TestSupport.Timeout);

            Assert.Contains("yesterday's error", server.Api.UploadedLogs);
            Assert.False(File.Exists(file));
        }

        [Fact]
        public async Task AnAreaWithinRangeBecomesCheckableAndOutsideItDoesNot()
        {
            await login();
            // A zero SyncSpan makes the task fetch the areas now, whenever it last ran.
            await new CheckinAreasSyncTask { SyncSpan = TimeSpan.Zero }.ExecuteAsync();

            // The gate area is at 35.63, 139.79 with a 300 m range: 0.002 degrees north is about
            // 220 m away, 0.005 degrees about 560 m.
            CrossGeolocator.Current.Position = new Position(35.632, 139.79);
            await PopupContext.Instance.UpdateAreas();
            // An area path joins the event ID, the content group ID and the location ID, as in
            // StorageTests, where area(5, 6) with location 1 has the key 5/6/1.
            Assert.Equal(new[] { "102/501/9001" }, PopupContext.Instance.CheckableAreaPaths);
            // A fast update without a fix clears the position; the areas found for the last one still list.
            CrossGeolocator.Current.Position = null;
            await GeolocationContext.Instance.UpdateCurrentLocationFast();
            Assert.Single(GeolocationContext.Instance.CheckableAreas);

            CrossGeolocator.Current.Position = new Position(35.635, 139.79);
            await PopupContext.Instance.UpdateAreas();
            // At about 560 m the gate area is outside its 300 m range, so the path list is empty
            // and the flag is false.
            Assert.Empty(PopupContext.Instance.CheckableAreaPaths);
            Assert.False(PopupContext.Instance.HasCheckableAreas);
        }

        [Fact]
        public async Task APushOfType2RunsTheMessagesSync()
        {
            await login();
            Assert.Empty(await Repositories.Messages.GetValuesAsync());

            // Calls the Android push handler directly with the data payload a push would carry.
            new Lip.Player.Droid.Services.PushMessagingService().OnMessageReceived(new Firebase.Messaging.RemoteMessage(new Dictionary<string, string>
            {
                ["NotificationType"] = "2",
                ["Update"] = DateTime.Now.ToString("yyyy/MM/dd HH:mm:ss"),
            }));
            // The messages sync runs after OnMessageReceived returns, so the unread flag is polled
            // for.
            await until(() => PopupContext.Instance.HasUnreadMessages);

            Assert.True(PopupContext.Instance.HasUnreadMessages);
            Assert.NotNull(await Repositories.Messages.GetAsync("2"));
        }

        static async Task<ContentFilesInfo> download(ContentFilesInfo info)
        {
            info.Download();
            // Download starts the work and returns at once. The loop stops at either of the two
            // final statuses, so a failure does not wait out the 20 seconds.
            await until(() => info.Status == DownloadStatus.Validated || info.Status == DownloadStatus.Error);
            return info;
        }

        [Fact]
        public async Task ACompletedDownloadCountsAsDownloadedAndAFailedOneDoesNot()
        {
            // App starts the download queue; the test starts it the same way.
            DownloadScheduler.Instance.Start();
            await login();
            await DownloadContext.Instance.Initilize();
            // A new folder under the data directory, so that no file from an earlier run is taken
            // as an existing download.
            var dest = Path.Combine(TestSupport.DataDir, "downloads", Guid.NewGuid().ToString("N"));
            var good = await DownloadContext.Instance.Create(dest, "C4001", DownloadQuality.Medium);
            var bad = await DownloadContext.Instance.Create(dest, "C1001", DownloadQuality.Medium);

            await download(good);
            // Every request now gets HTTP 500, so the second download fails. The value is cleared
            // right after, because the setting stays on the shared server.
            server.Api.ForcedStatus = 500;
            await download(bad);
            server.Api.ForcedStatus = null;

            Assert.Equal(DownloadStatus.Validated, good.Status);
            Assert.Equal(DownloadStatus.Error, bad.Status);
            Assert.Contains("C4001", DownloadContext.Instance.GetDownloadedContents);
            Assert.DoesNotContain("C1001", DownloadContext.Instance.GetDownloadedContents);
            // A content whose download failed has nothing for Fetch to return.
            Assert.Null(DownloadContext.Instance.Fetch("C1001"));
        }
    }
}
