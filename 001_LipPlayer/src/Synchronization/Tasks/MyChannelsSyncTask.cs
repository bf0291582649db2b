/*
 * Full resync of the user's channel order. Prepare checks login and this path's update record
 * against SyncSpan. Execute downloads the entire list and hands it to
 * Repositories.MyChannelOrder.Update as one ChannelOrderData.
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
    /// Pulls the signed-in user's channel order and replaces the stored one with it.
    /// </summary>
    public class MyChannelsSyncTask : SynchronizationTask
    {
        /// <summary>
        /// Minimum interval handed to ShouldSyncronize; it is 30 minutes unless set.
        /// </summary>
        public TimeSpan SyncSpan { get; set; } = TimeSpan.FromMinutes(30);
        public override SyncPath Path => SyncPaths.MyChannels;

        public static MyChannelsSyncTask Create()
        {
            return new MyChannelsSyncTask();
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
            var response = await GetMyChannels.RequestAsync((DateTime?)null);
            // Only an OK reply replaces the stored order and advances ServerDataTime;
            // LastSyncLocalTime is stamped either way.
            if (response?.Content?.State == "OK")
            {
                await Repositories.Exclusive(() =>
                {
                    // Wait keeps the store write inside the exclusive section. A null list becomes
                    // empty, so an OK reply with no channels stores an empty order.
                    update(response.Content.Channels ?? new List<GetMyChannels.Channel>()).Wait();
                });
                updateData.ServerDataTime = response.Content.Update;
            }

            updateData.LastSyncLocalTime = DateTime.UtcNow;
            await Repositories.Updated.Update(updateData);
            await Repositories.Updated.FlushAsync();
        }

        private async Task update(List<GetMyChannels.Channel> myChannels)
        {
            var model = new ChannelOrderData()
            {
                Channels = myChannels.Select(m => new ChannelOrderData.ChannelOrder()
                {
                    ChannelID = m.ChannelID,
                    Order = m.Order,
                }).ToList(),
            };
            // For example, server channels (ID 5, order 1) and (ID 9, order 2) become two
            // ChannelOrder entries in that order. The path is marked updated only when Update
            // returns true.
            if (await Repositories.MyChannelOrder.Update(model))
            {
                setUpdated(Path);
            }
        }
    }
}
