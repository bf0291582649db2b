/*
 * Runs sync tasks, a download task and the priority scheduler against a TestServer. xUnit creates
 * a new class instance for each fact, so every fact gets its own server. Dispose empties both
 * scheduler queues before stopping the server, so no queued work reaches a closed server.
 * Repository state outlives a fact, so each fact first clears the sync times or records it depends
 * on. login stores the credential from the server's login response for tasks that need an
 * authenticated user.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Lip.Player.api;
using Lip.Player.Model;
using Lip.Player.Synchronization;
using Lip.Player.Synchronization.Tasks;
using Xunit;

namespace LipPlayer.Tests
{
    /// <summary>
    /// Sync tasks, downloads and the scheduler against the server replacement, started in-process
    /// for each test on a free loopback port.
    /// </summary>
    public class SyncTests : IDisposable
    {
        readonly TestServer server = new TestServer();

        public SyncTests()
        {
            // 002 registers the platform services RestClient asks DependencyService for.
            TestSupport.InitForms();
        }

        public void Dispose()
        {
            // Queues are emptied before the server goes away, so leftover tasks cannot run against
            // it.
            SynchronizationScheduler.Instance.ClearQueues();
            LoadingScheduler.Instance.ClearQueues();
            server.Dispose();
        }

        static async Task login()
        {
            // The returned UserID and Identify are stored as the credential that later requests
            // use.
            var res = await Login.RequestAsync(new Login.Request { UserName = "taro@example.com", Password = "Passw0rd1" });
            await Repositories.Credential.StoreAsync(new CredentialData { UserID = res.Content.UserID, Identify = res.Content.Identify });
        }

        [Fact]
        public async Task EventsSyncStoresChannelsAndEventsAndSkipsASecondRunWithinItsSpan()
        {
            // The credential is removed, so events sync runs without a logged-in user.
            await Repositories.Credential.RemoveAsync();
            // Clearing the last sync time stops the first run from being skipped as too recent.
            await Repositories.ClearLastSyncTime(SyncPaths.Events.Value);

            await EventsSyncTask.Create().ExecuteAsync();

            Assert.Equal("Live Channel", (await Repositories.Channels.GetAsync("1")).Name);
            Assert.Equal("Spring Tour 2024", (await Repositories.Events.GetAsync("1/101")).Name);
            var firstRun = (await Repositories.Updated.GetAsync(SyncPaths.Events.Value)).LastSyncLocalTime;
            Assert.NotNull(firstRun);

            // Within the sync span this run is skipped, so LastSyncLocalTime keeps the first run's
            // value.
            await EventsSyncTask.Create().ExecuteAsync();

            Assert.Equal(firstRun, (await Repositories.Updated.GetAsync(SyncPaths.Events.Value)).LastSyncLocalTime);
        }

        [Fact]
        public async Task ContentsSyncStoresAnEventsContentsAndThenAsksOnlyForChanges()
        {
            await Repositories.Credential.RemoveAsync();
            await Repositories.ClearLastSyncTime(SyncPaths.Events.Value);
            // Contents are pulled per event, so event 101 must be synced first.
            await EventsSyncTask.Create().ExecuteAsync();

            // ForceSync pulls even if the last pull was recent.
            await ContentsSyncTask.ForceSync(101);
            Assert.NotNull(await Repositories.Contents.GetAsync("101/C1002"));

            // Unchanged on the server since the last pull, so the next one leaves it out.
            await Repositories.Contents.RemoveAsync("101/C1002");
            await ContentsSyncTask.ForceSync(101);
            Assert.Null(await Repositories.Contents.GetAsync("101/C1002"));
        }

        [Fact]
        public async Task CheckinHistoriesSyncUploadsALocalCheckinAndThenHoldsItAsNotLocal()
        {
            // Uploading check-ins needs a stored credential.
            await login();
            await Repositories.CheckinHistories.RemoveAsync("102/501");
            await Repositories.ClearLastSyncTime(SyncPaths.CheckinHistories.Value);
            // A check-in made on the device is stored with IsLocal set until it is uploaded.
            await Repositories.CheckinAsLocal(new CheckinAreaData { EventID = 102, ContentGroupID = 501, LocationID = 9001, LocationName = "Bay Side Park Gate" });
            Assert.True((await Repositories.CheckinHistories.GetAsync("102/501")).IsLocal);

            // After the upload, the record is stored again as not local, with a CheckinDate.
            await CheckinHistoriesSyncTask.Create().ExecuteAsync();

            var history = await Repositories.CheckinHistories.GetAsync("102/501");
            Assert.False(history.IsLocal);
            Assert.NotNull(history.CheckinDate);
        }

        static string downloadFolder()
        {
            // A fresh folder per call keeps the empty-folder check from seeing files from other
            // runs.
            var folder = Path.Combine(TestSupport.DataDir, "downloads", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(folder);
            return folder;
        }

        [Fact]
        public async Task DownloadTaskEndsErrorOnAnMd5Mismatch()
        {
            await login();
            var info = await Repositories.GetDownloadInfo("C4001", DownloadQuality.Medium);
            var folder = downloadFolder();
            // Per the fact's name, the served file does not match this MD5. The fact expects
            // Error, a completed Task so awaiters are released, and no file left behind.
            var task = new HttpDownloadTask(folder, "C4001", "0123456789abcdef0123456789abcdef", info.Uri);

            await task.ExecuteAsync();

            Assert.Equal(Lip.Player.Contexts.DownloadStatus.Error, task.Status);
            Assert.True(task.Task.IsCompleted);
            Assert.Empty(Directory.GetFiles(folder));
        }

        /// <summary>
        /// Started and Done let a fact follow the scheduler without sleeping. Hold keeps a task
        /// running until released, and Log records the completion order under a lock.
        /// </summary>
        class RecordingTask : ISynchronizationTask
        {
            public SyncPath Path { get; } = new SyncPath("test/recording");
            public string Name;
            public List<string> Log;
            public Task Hold = Task.CompletedTask;
            /// <summary>
            /// RunContinuationsAsynchronously keeps the fact's continuations off the scheduler's
            /// thread.
            /// </summary>
            public TaskCompletionSource<bool> Started = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);
            public TaskCompletionSource<bool> Done = new TaskCompletionSource<bool>(TaskCreationOptions.RunContinuationsAsynchronously);

            public async Task ExecuteAsync()
            {
                Started.TrySetResult(true);
                await Hold;
                lock (Log) Log.Add(Name);
                Done.TrySetResult(true);
            }
        }

        [Fact]
        public async Task SchedulerRunsAHighTaskBeforeAQueuedMediumOne()
        {
            var log = new List<string>();
            var release = new TaskCompletionSource<bool>();
            // While held, the blocker occupies the scheduler, so medium and high both wait in the
            // queues.
            var blocker = new RecordingTask { Name = "blocker", Log = log, Hold = release.Task };
            var medium = new RecordingTask { Name = "medium", Log = log };
            var high = new RecordingTask { Name = "high", Log = log };
            SynchronizationScheduler.Instance.ClearQueues();
            SynchronizationScheduler.Instance.Start();

            SynchronizationTaskUtil.Enqueue(blocker, QueuePriority.Low);
            // Waiting until the blocker runs means both later tasks are queued together, so the
            // order shows priority rather than arrival time.
            await blocker.Started.Task.WaitAsync(TimeSpan.FromSeconds(10));
            SynchronizationTaskUtil.Enqueue(medium, QueuePriority.Medium);
            SynchronizationTaskUtil.Enqueue(high, QueuePriority.High);
            release.SetResult(true);
            // Medium is expected to finish last, so waiting for it covers all three.
            await medium.Done.Task.WaitAsync(TimeSpan.FromSeconds(10));

            Assert.Equal(new[] { "blocker", "high", "medium" }, log);
        }
    }
}
