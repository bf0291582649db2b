/*
 * Incremental message sync. Prepare loads this path's update record and checks it against
 * SyncSpan. Execute asks the server for the changes since ServerDataTime, merges them into
 * Repositories.Messages, and then saves the record. ForceSync runs the task directly, not through
 * a scheduler, and uses a zero span.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Lip.Player.api;
using Lip.Player.Model;

namespace Lip.Player.Synchronization.Tasks
{
    /// <summary>
    /// Pulls the signed-in user's messages changed since the last server time.
    /// </summary>
    public class MessagesSyncTask : SynchronizationTask
    {
        public override SyncPath Path => SyncPaths.Messages;
        /// <summary>
        /// Minimum interval handed to ShouldSyncronize; it is 60 minutes unless set.
        /// </summary>
        public TimeSpan SyncSpan { get; set; } = TimeSpan.FromMinutes(60d);

        private UpdateTimeData updateData;

        public static MessagesSyncTask Create()
        {
            return new MessagesSyncTask();
        }

        public static Task ForceSync()
        {
            return new MessagesSyncTask { SyncSpan = TimeSpan.Zero }.ExecuteAsync();
        }

        protected override async Task<bool> prepare()
        {
            if (!Repositories.IsLoggedIn) return false;

            // When no record is stored yet, a new one keyed by the path is used, and its
            // ServerDataTime is left unset for the first request.
            updateData = await Repositories.Updated.GetAsync(Path.Value) ?? new UpdateTimeData
            {
                Path = Path.Value,
            };

            return updateData.ShouldSyncronize(SyncSpan);
        }

        protected override async Task execute()
        {
            var res = await GetMessages.RequestAsync(updateData.ServerDataTime);

            // Only an OK reply changes the store or ServerDataTime; LastSyncLocalTime is stamped
            // after any reply.
            if (res?.Content?.State == "OK")
            {
                // Wait blocks, so the whole merge finishes inside the exclusive section. A missing
                // list counts as empty.
                await Repositories.Exclusive(() => update(res.Content.Messages ?? new List<GetMessages.Message>()).Wait());
                // This runs only after the merge succeeds, so a merge that throws leaves the next
                // request asking from the old time.
                updateData.ServerDataTime = res.Content.UpdateDate;
            }
            updateData.LastSyncLocalTime = DateTime.UtcNow;
            await Repositories.Updated.Update(updateData);
            await Repositories.Updated.FlushAsync();
            // updatedCount counts the changed messages in this run, and popups refresh only if at
            // least one message changed.
            if (updatedCount > 0)
            {
                await Contexts.PopupContext.Instance.UpdateMessages();
            }
        }

        /// <summary>
        /// For example, a message stored as Read with Alreadyread "False" from the server stays
        /// Read and gets IsLocal true. bool.Parse throws on any text other than true or false, and
        /// that stops the remaining messages.
        /// </summary>
        private async Task update(List<GetMessages.Message> messages)
        {
            foreach (var message in messages)
            {
                // As with feeds, a message read locally stays read, and IsLocal marks a local
                // read the server does not know of yet.
                if (await Repositories.Messages.UpdateOrCreate(message.MessageID.ToString(),
                    () => new MessageData
                    {
                        MessageID = message.MessageID,
                        Title = message.Title,
                        Text = message.Text,
                        Date = message.Date,
                        Read = bool.Parse(message.Alreadyread),
                        IsLocal = false,
                    },
                    m => new MessageData
                    {
                        MessageID = m.MessageID,
                        Title = message.Title,
                        Text = message.Text,
                        Date = message.Date,
                        Read = m.Read ? m.Read : bool.Parse(message.Alreadyread),
                        IsLocal = (m.Read && !bool.Parse(message.Alreadyread)) ? true : false,
                    }))
                {
                    setUpdated(Path);
                }
            }
        }
    }
}
