/*
 * Uploads message read state. Prepare collects the messages marked both Read and IsLocal, and
 * stops when there are none or when the interval check says no. Execute posts them in one request,
 * passes the same IDs to Repositories.SetReadMessageAsUploaded, and then stamps the update record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Lip.Player.api;
using Lip.Player.Model;

namespace Lip.Player.Synchronization.Tasks
{
    /// <summary>
    /// Sends the messages read on this device but not yet reported, then marks them as uploaded.
    /// </summary>
    public class UploadReadMessagesSyncTask : SynchronizationTask
    {
        public override SyncPath Path => SyncPaths.ReadMessages;
        public TimeSpan SyncSpan { get; set; } = TimeSpan.FromMinutes(30);

        private UpdateTimeData updateData;
        private List<MessageData> localReads;

        public static UploadReadMessagesSyncTask Create()
        {
            return new UploadReadMessagesSyncTask();
        }

        protected override async Task<bool> prepare()
        {
            if (!Repositories.IsLoggedIn) return false;

            // This is checked before the update record is loaded, so the interval is never
            // consulted when there are no local reads.
            localReads = (await Repositories.Messages.GetValuesAsync(m => m.Read && m.IsLocal)).ToList();
            if (localReads.Count == 0) return false;

            updateData = await Repositories.Updated.GetAsync(Path.Value) ?? new UpdateTimeData
            {
                Path = Path.Value,
            };

            return updateData.ShouldSyncronize(SyncSpan);
        }

        protected override async Task execute()
        {
            // A failed request throws, so the messages stay local and are sent on a later run.
            await PostReadMessages.RequestAsync(localReads.Select(m => new PostReadMessages.Message(m.MessageID)).ToList());
            // This uses the same list that was sent, so a message read after prepare waits for the
            // next run.
            await Repositories.SetReadMessageAsUploaded(localReads.Select(m => m.MessageID).ToList());
            await Repositories.Messages.FlushAsync();

            // LastSyncLocalTime is stamped only after a successful upload.
            updateData.LastSyncLocalTime = DateTime.UtcNow;
            await Repositories.Updated.Update(updateData);
            await Repositories.Updated.FlushAsync();
        }
    }
}
