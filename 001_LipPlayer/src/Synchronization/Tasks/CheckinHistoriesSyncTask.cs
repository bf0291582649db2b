/*
 * Uploads check-ins recorded locally, then pulls the server's check-in history into the local
 * repository. prepare loads the locally flagged histories and the CheckinHistories update record
 * into fields that execute then reads, so prepare must run first. Each check-in upload that
 * returns without error clears the MyEvents sync time, and a MyEvents sync is queued afterwards.
 * Each history entry the repository reports as changed marks the path updated and queues a
 * zero-span, high-priority contents sync for its event.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Lip.Player;
using Lip.Player.api;
using Lip.Player.Contexts;
using Lip.Player.Model;

namespace Lip.Player.Synchronization.Tasks
{
    public class CheckinHistoriesSyncTask : SynchronizationTask
    {
        /// <summary>
        /// Minimum time between history pulls, passed to the record's due check; ForceSync passes
        /// zero instead.
        /// </summary>
        public TimeSpan SyncSpan { get; set; } = TimeSpan.FromMinutes(30);
        public override SyncPath Path => SyncPaths.Checkins;

        public static CheckinHistoriesSyncTask Create()
        {
            return new CheckinHistoriesSyncTask();
        }

        public static Task ForceSync()
        {
            return new CheckinHistoriesSyncTask()
            {
                SyncSpan = TimeSpan.Zero,
            }.ExecuteAsync();
        }

        public CheckinHistoriesSyncTask()
        {
        }


        private List<CheckinHistoryData> localHistories;
        private UpdateTimeData updateData;

        protected override async Task<bool> prepare()
        {
            // Without a login there is nothing to upload or fetch, so prepare returns false before
            // touching any repository.
            if (!Repositories.IsLoggedIn) return false;

            var list = await Repositories.CheckinHistories.GetValuesAsync();
            localHistories = list.Where(h => h.IsLocal).ToList();

            updateData = await Repositories.Updated.GetAsync(SyncPaths.CheckinHistories.Value) ?? new UpdateTimeData()
            {
                Path = SyncPaths.CheckinHistories.Value,
            };

            // Pending local check-ins make prepare return true even when the history pull is not
            // yet due by SyncSpan.
            if (localHistories.Count > 0) return true;
            return updateData.ShouldSyncronize(SyncSpan);
        }

        protected override async Task execute()
        {
            foreach (var hist in localHistories)
            {
                // Each upload has its own try/catch, so one failed request doesn't stop the rest,
                // and MyEvents' sync time is cleared only after the request returns without
                // throwing.
                try
                {
                    await Checkin.RequestAsync(hist.EventID, hist.LocationID, hist.CheckinDate);
                    await Repositories.ClearLastSyncTime(SyncPaths.MyEvents.Value);
                }
                catch (Exception)
                {
                }
            }

            // Queued whether or not any upload succeeded, and also when there were no local
            // check-ins.
            SynchronizationTaskUtil.Enqueue(MyEventsSyncTask.Create(), QueuePriority.Medium);

            // The stored server time is sent with the request; when no record was stored it is the
            // default value of a new UpdateTimeData.
            var resHist = await GetCheckinHistories.RequestAsync(updateData.ServerDataTime);
            if (resHist?.Content?.State == "OK")
            {
                // The server time and the history writes happen inside Repositories.Exclusive,
                // with Wait blocking until updateHist has finished inside the lambda.
                await Repositories.Exclusive(() =>
                {
                    updateData.ServerDataTime = resHist.Content.Update;
                    updateHist(resHist.Content.CheckinHistories ?? new List<GetCheckinHistories.CheckinHistory>()).Wait();
                });
            }

            // The local sync time and the record are saved even when the response was not OK; only
            // ServerDataTime is held back then.
            updateData.LastSyncLocalTime = DateTime.UtcNow;
            await Repositories.Updated.Update(updateData);
            await Repositories.Updated.FlushAsync();
            if (updatedCount > 0)
            {
                await PopupContext.Instance.UpdateAreas(false);
            }
        }

        /// <summary>
        /// Entries are rebuilt from four response fields only, so no location ID is stored with
        /// them.
        /// </summary>
        private async Task updateHist(List<GetCheckinHistories.CheckinHistory> checkinHistories)
        {
            foreach (var checkinHistory in checkinHistories)
            {
                var hist = new CheckinHistoryData()
                {
                    EventID = checkinHistory.EventID,
                    ContentGroupID = checkinHistory.ContentGroupID,
                    LocationName = checkinHistory.LocationName,
                    CheckinDate = checkinHistory.CheckinDate,
                };
                if (await Repositories.CheckinHistories.Update(hist))
                {
                    setUpdated(SyncPaths.CheckinHistories);

                    SynchronizationTaskUtil.Enqueue(new ContentsSyncTask(checkinHistory.EventID)
                    {
                        SyncSpan = TimeSpan.Zero,
                    },
                    QueuePriority.High);
                }
            }
        }
    }
}
