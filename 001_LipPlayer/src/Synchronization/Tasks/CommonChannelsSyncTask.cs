/*
 * Pulls the shared channel list and its ordering from the server on a time schedule and stores it
 * as one ChannelOrderData. prepare loads or creates the update record for this task's path and
 * checks whether a sync is due, and execute then fetches, writes the order and stamps the record.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Lip.Player;
using Lip.Player.api;
using Lip.Player.Model;

namespace Lip.Player.Synchronization.Tasks
{
    public class CommonChannelsSyncTask : SynchronizationTask
    {
        public TimeSpan SyncSpan { get; set; } = TimeSpan.FromMinutes(30);
        public override SyncPath Path => SyncPaths.CommonChannels;

        public static CommonChannelsSyncTask Create()
        {
            return new CommonChannelsSyncTask();
        }

        public static Task ForceSync()
        {
            return new CommonChannelsSyncTask()
            {
                SyncSpan = TimeSpan.Zero,
            }.ExecuteAsync();
        }

        public CommonChannelsSyncTask()
        {
        }

        
        private UpdateTimeData updateData;

        protected override async Task<bool> prepare()
        {
            updateData = await Repositories.Updated.GetAsync(Path.Value) ?? new UpdateTimeData()
            {
                Path = Path.Value,
            };

            return updateData.ShouldSyncronize(SyncSpan);
        }

        protected override async Task execute()
        {
            var response = await GetMyChannels.RequestAsyncWithoutIdenify(null);
            if (response?.Content?.State == "OK")
            {
                await Repositories.Exclusive(() =>
                {
                    update(response.Content.Channels ?? new List<GetMyChannels.Channel>()).Wait();
                });
                // ServerDataTime moves only on an OK response, while the local sync time below is
                // stamped either way.
                updateData.ServerDataTime = response.Content.Update;
            }

            updateData.LastSyncLocalTime = DateTime.UtcNow;
            await Repositories.Updated.Update(updateData);
            await Repositories.Updated.FlushAsync();
        }

        private async Task update(List<GetMyChannels.Channel> myChannels)
        {
            // The whole list becomes one model that replaces the stored order; a missing Channels
            // list was already turned into an empty one, giving an empty order.
            var model = new ChannelOrderData()
            {
                Channels = myChannels.Select(m => new ChannelOrderData.ChannelOrder()
                {
                    ChannelID = m.ChannelID,
                    Order = m.Order,
                }).ToList(),
            };
            // setUpdated runs only when the repository reports that the stored value changed.
            if (await Repositories.CommonChannelOrder.Update(model))
            {
                setUpdated(Path);
            }
        }
    }
}
