/*
 * Full resync of the user's event list. Prepare checks login and this path's update record against
 * SyncSpan. Execute downloads the entire list and hands it to Repositories.MyEvents.Update as one
 * MyEventData.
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
    /// Pulls the signed-in user's event list and replaces the stored one with it.
    /// </summary>
    public class MyEventsSyncTask : SynchronizationTask
    {
        /// <summary>
        /// Minimum interval handed to ShouldSyncronize; it is 30 minutes unless set.
        /// </summary>
        public TimeSpan SyncSpan { get; set; } = TimeSpan.FromMinutes(30);
        public override SyncPath Path => SyncPaths.MyEvents;

        public static MyEventsSyncTask Create()
        {
            return new MyEventsSyncTask();
        }

        private UpdateTimeData updateData;

        protected override async Task<bool> prepare()
        {
            if (!Repositories.IsLoggedIn) return false;

            // A missing record is replaced by a new one keyed by the path.
            updateData = await Repositories.Updated.GetAsync(Path.Value) ?? new UpdateTimeData()
            {
                Path = Path.Value,
            };

            return updateData.ShouldSyncronize(SyncSpan);
        }

        protected override async Task execute()
        {
            // The whole list is asked for, since the stored one is replaced by the answer.
            var response = await GetMyEvents.RequestAsync((DateTime?)null);
            // Only an OK reply replaces the stored list and advances ServerDataTime;
            // LastSyncLocalTime is stamped either way.
            if (response?.Content?.State == "OK")
            {
                await Repositories.Exclusive(() =>
                {
                    // Wait keeps the store write inside the exclusive section. A null list becomes
                    // empty, so an OK reply with no events stores an empty list.
                    update(response.Content.MyEvents ?? new List<GetMyEvents.MyEvent>()).Wait();
                });
                updateData.ServerDataTime = response.Content.Update;
            }

            updateData.LastSyncLocalTime = DateTime.UtcNow;
            await Repositories.Updated.Update(updateData);
            await Repositories.Updated.FlushAsync();
        }

        private async Task update(List<GetMyEvents.MyEvent> myEvents)
        {
            // An event that comes without Order or Hide is stored with Order 0 and Hide false. The
            // entries keep the server's order, and the path is marked updated only when Update
            // returns true.
            var model = new MyEventData()
            {
                MyEvents = myEvents.Select(m => new MyEventData.MyEvent()
                {
                    EventID = m.EventID,
                    Order = m.Order ?? 0,
                    Hide = m.Hide ?? false,
                }).ToList(),
            };
            if (await Repositories.MyEvents.Update(model))
            {
                setUpdated(Path);
            }
        }
    }
}
