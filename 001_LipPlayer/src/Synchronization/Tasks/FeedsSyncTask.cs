/*
 * Synchronizes news feed items from the server into the local feed repository. prepare loads or
 * creates the stored update-time record for the feeds path and asks it whether a sync is due for
 * SyncSpan. execute then requests feeds changed since the stored server time, writes them inside
 * an exclusive repository section, and saves the new times. prepare must run first because execute
 * reads the updateData it sets.
 */
using static Lip.Player.api.GetFeeds;
using Lip.Player.Model;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Lip.Player.Synchronization.Tasks
{
    public class FeedsSyncTask : SynchronizationTask
    {
        public override SyncPath Path => SyncPaths.Feeds;
        public TimeSpan SyncSpan { get; set; } = TimeSpan.FromMinutes(60d);

        private UpdateTimeData updateData;

        public static FeedsSyncTask Create()
        {
            return new FeedsSyncTask();
        }

        public static Task ForceSync()
        {
            // A zero span gives the due-check in prepare no minimum interval.
            return new FeedsSyncTask { SyncSpan = TimeSpan.Zero }.ExecuteAsync();
        }

        protected override async Task<bool> prepare()
        {
            updateData = await Repositories.Updated.GetAsync(SyncPaths.Feeds.Value) ?? new UpdateTimeData
            {
                Path = SyncPaths.Feeds.Value,
            };

            return updateData.ShouldSyncronize(SyncSpan);
        }

        protected override async Task execute()
        {
            var res = await api.GetFeeds.RequestAsync(updateData.ServerDataTime);

            if (res?.Content?.State == "OK")
            {
                // Wait blocks the delegate until every feed is written, so all writes finish
                // inside the exclusive section.
                await Repositories.Exclusive(() => update(res.Content.Feeds ?? new List<Feed>()).Wait());
                // Set one minute back so the next request overlaps, e.g. a sync at 12:00 next asks
                // from 11:59; only done on an OK response.
                updateData.ServerDataTime = DateTime.UtcNow - TimeSpan.FromMinutes(1);
            }
            // Recorded even when the request failed, so a failed attempt still counts toward the
            // SyncSpan check.
            updateData.LastSyncLocalTime = DateTime.UtcNow;
            await Repositories.Updated.Update(updateData);
            await Repositories.Updated.FlushAsync();
            if (updatedCount > 0)
            {
                await Contexts.PopupContext.Instance.UpdateFeeds();
            }
        }

        private async Task update(List<Feed> feeds)
        {
            foreach (var feed in feeds)
            {
                // A null Visual yields an empty list; blank entries are dropped.
                var visuals = feed.Visual?.Where(v => !string.IsNullOrWhiteSpace(v))?.ToList() ?? new List<string>();
                // New items take the server's read flag, and existing items stay read once read
                // locally; IsLocal marks local reads the server still reports unread.
                if (await Repositories.Feeds.UpdateOrCreate(feed.NewsID.ToString(),
                    () => new FeedData
                    {
                        FeedID = feed.NewsID,
                        Read = bool.Parse(feed.Alreadyread),
                        Title = feed.NewsTitle,
                        Text = feed.NewsBody,
                        ReleaseDate = feed.ReleaseDate,
                        Visual = visuals,
                        IsLocal = false
                    },
                    f => new FeedData
                    {
                        FeedID = f.FeedID,
                        Read = f.Read ? f.Read : bool.Parse(feed.Alreadyread),
                        Title = feed.NewsTitle,
                        Text = feed.NewsBody,
                        ReleaseDate = feed.ReleaseDate,
                        Visual = visuals,
                        IsLocal = (f.Read && !bool.Parse(feed.Alreadyread)) ? true : false
                    }))
                {
                    setUpdated(Path);
                }
                foreach (var url in visuals)
                {
                    try
                    {
                        // A malformed URL throws in the Uri constructor and is skipped, so the
                        // remaining visuals are still queued.
                        LoadingTaskUtil.Enqueue(new ImageFetchTask(new Uri(url)), QueuePriority.Low);
                    }
                    catch (Exception) {; }
                }
            }
        }
    }
}
