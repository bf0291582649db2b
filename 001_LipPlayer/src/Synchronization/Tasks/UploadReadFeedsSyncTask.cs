using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Lip.Player.api;
using Lip.Player.Model;

namespace Lip.Player.Synchronization.Tasks
{
    /// <summary>
    /// Sends the feeds read on this device but not yet reported, then marks them as uploaded.
    /// </summary>
    public class UploadReadFeedsSyncTask : SynchronizationTask
    {
        public override SyncPath Path => SyncPaths.ReadFeeds;
        public TimeSpan SyncSpan { get; set; } = TimeSpan.FromMinutes(30);

        private UpdateTimeData updateData;
        private List<FeedData> localReads;

        public static UploadReadFeedsSyncTask Create()
        {
            return new UploadReadFeedsSyncTask();
        }

        protected override async Task<bool> prepare()
        {
            if (!Repositories.IsLoggedIn) return false;

            localReads = (await Repositories.Feeds.GetValuesAsync(f => f.Read && f.IsLocal)).ToList();
            if (localReads.Count == 0) return false;

            updateData = await Repositories.Updated.GetAsync(Path.Value) ?? new UpdateTimeData
            {
                Path = Path.Value,
            };

            return updateData.ShouldSyncronize(SyncSpan);
        }

        protected override async Task execute()
        {
            // A failed request throws, so the feeds stay local and are sent on a later run.
            await PostReadFeeds.RequestAsync(localReads.Select(f => new PostReadFeeds.Feed(f.FeedID)).ToList());
            await Repositories.SetReadFeedAsUploaded(localReads.Select(f => f.Key).ToList());
            await Repositories.Feeds.FlushAsync();

            updateData.LastSyncLocalTime = DateTime.UtcNow;
            await Repositories.Updated.Update(updateData);
            await Repositories.Updated.FlushAsync();
        }
    }
}
