/*
 * Keeps one event's content list in step with the server. prepare loads the event's update record
 * and, when the event has no stored content IDs, clears its server time before the due check.
 * execute requests the contents since that time, writes each ContentData entry, then rewrites the
 * event's ID list and stamps the record. Content entries are keyed as "eventID/contentID", and a
 * download quality the current user chose earlier is put back onto content the repository reports
 * as changed.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using FFImageLoading;
using Lip.Player.api;
using Lip.Player.Model;

namespace Lip.Player.Synchronization.Tasks
{
    public class ContentsSyncTask : SynchronizationTask
    {
        public TimeSpan SyncSpan { get; set; } = TimeSpan.FromMinutes(30);
        /// <summary>
        /// Path depends on eventID, so each event keeps its own update record.
        /// </summary>
        public override SyncPath Path => SyncPaths.Event(eventID);
        private long eventID;

        public static ContentsSyncTask Create(long eventID)
        {
            return new ContentsSyncTask(eventID);
        }
        public static Task ForceSync(long eventID)
        {
            return new ContentsSyncTask(eventID)
            {
                SyncSpan = TimeSpan.Zero,
            }.ExecuteAsync();
        }

        public ContentsSyncTask(long eventID)
        {
            this.eventID = eventID;
        }

        /// <summary>
        /// Sets the span on this instance and returns it for chaining, for example into an Enqueue
        /// call, unlike the static overload which runs the task at once.
        /// </summary>
        public SynchronizationTask ForceSync()
        {
            SyncSpan = TimeSpan.Zero;
            return this;
        }

        private UpdateTimeData updateData;

        protected override async Task<bool> prepare()
        {
            updateData = await Repositories.Updated.GetAsync(Path.Value) ?? new UpdateTimeData()
            {
                Path = Path.Value,
            };

            // A missing event and an event with a null or empty Contents list both count as zero
            // here, so the request is sent with no server time.
            if (((await Repositories.GetEventAsync(eventID))?.Contents?.Count ?? 0) == 0)
            {
                updateData.ServerDataTime = null;
            }
            return updateData.ShouldSyncronize(SyncSpan);
        }

        protected override async Task execute()
        {
            var response = await GetContents.RequestAsync(eventID, updateData.ServerDataTime);
            if (response?.Content?.State == "OK")
            {
                await Repositories.Exclusive(() =>
                {
                    // Contents are written before the event's ID list; both steps use the response
                    // list, defaulted to empty when absent.
                    updateContents(response.Content.Contents ?? new List<GetContents.Content>()).Wait();
                    updateEvent(response.Content.Contents ?? new List<GetContents.Content>()).Wait();
                });
                updateData.ServerDataTime = response.Content.UpdateDate;
            }

            updateData.LastSyncLocalTime = DateTime.UtcNow;
            await Repositories.Updated.Update(updateData);
            await Repositories.Updated.FlushAsync();
        }

        private async Task updateEvent(List<GetContents.Content> contents)
        {
            var model = await Repositories.GetEventAsync(eventID);
            if (model != null)
            {
                var curList = model.Contents ?? new List<string>();
                // IDs are added, and those of contents flagged as deleted are taken out;
                // Distinct stops a repeat pull from adding duplicates.
                var deletedIDs = contents.Where(c => c.delete_flag).Select(c => c.ContentID).ToList();
                // Example: stored [a, b], response with a kept, c new and b deleted: the concat
                // gives [a, b, a, c], Except drops b, and the result is [a, c].
                model.Contents = curList.Concat(contents.Where(c => !c.delete_flag).Select(c => c.ContentID)).Except(deletedIDs).Distinct().ToList();

                // If the event is not stored locally, the ID list is not written at all.
                if (await Repositories.Events.Update(model))
                {
                    setUpdated(SyncPaths.Event(eventID));
                }
            }
        }

        private async Task updateContents(List<GetContents.Content> contents)
        {
            // Per-user map from content key to the download quality chosen earlier; any failure
            // while reading settings leaves it null, and then no quality is restored.
            Dictionary<string, DownloadQuality> localSelectDownloadedInfo = null;

            try
            {
                if (Repositories.Credential.Value?.UserID.HasValue == true)
                {
                    if (Repositories.Setting.Value?.DownloadedQuality != null)
                    {
                        if (Repositories.Setting.Value.DownloadedQuality.ContainsKey(Repositories.Credential.Value.UserID.Value))
                        {
                            localSelectDownloadedInfo = Repositories.Setting.Value.DownloadedQuality[Repositories.Credential.Value.UserID.Value];
                        }
                    }
                }
            }
            catch { }


            foreach (var ct in contents)
            {
                // Deleted contents are removed by key and still count as an update for the event's
                // path.
                if (ct.delete_flag)
                {
                    await Repositories.Contents.RemoveAsync($"{eventID}/{ct.ContentID}");
                    setUpdated(SyncPaths.Event(eventID));
                    continue;
                }

                var key = $"{eventID}/{ct.ContentID}";

                // The factory supplies a ContentData with only the two IDs set, and ct.FillModel
                // is passed to fill the rest from the response; the restore step below runs only
                // when this call returns true.
                if (await Repositories.Contents.UpdateOrCreate(key, () => new ContentData
                {
                    ContentID = ct.ContentID,
                    EventID = eventID.ToString(),
                },
                ct.FillModel))
                {
                    // The earlier quality choice is reapplied only when the user's map holds this
                    // exact content key.
                    if (localSelectDownloadedInfo != null && localSelectDownloadedInfo.ContainsKey(key))
                    {
                        await Repositories.Contents.Update(key, model =>
                        {
                            try
                            {
                                model.SelectedDownloadQuality = localSelectDownloadedInfo[key];
                            }
                            catch { }

                            return model;
                        });
                    }

                    setUpdated(SyncPaths.Event(eventID));
                }
            }
        }
    }
}
