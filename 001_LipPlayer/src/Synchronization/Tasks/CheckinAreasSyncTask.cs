/*
 * Pulls future events from the server and mirrors their locations into the CheckinAreas
 * repository. prepare loads the stored update record and asks it whether the sync span has
 * elapsed. execute uses that record's server time for the request, deletes or upserts each
 * location, saves the local sync time, and refreshes popup areas when updatedCount is above zero.
 * prepare must run before execute, because execute reads updateData.
 */
using System;
using System.Collections.Generic;

using System.Threading.Tasks;

using Lip.Player.api;
using static Lip.Player.api.GetFutureEvents;
using Lip.Player.Model;
using static Lip.Player.Model.Repositories;
using Lip.Player.Contexts;

namespace Lip.Player.Synchronization.Tasks
{
    public class CheckinAreasSyncTask : SynchronizationTask
    {

        public static CheckinAreasSyncTask Create()
        {
            return new CheckinAreasSyncTask();
        }

        public static Task ForceSync()
        {
            // Runs right away with a zero span instead of the thirty-minute default.
            return new CheckinAreasSyncTask() { SyncSpan = TimeSpan.Zero }.ExecuteAsync();
        }


        public override SyncPath Path => SyncPaths.Checkins;

        public TimeSpan SyncSpan { get; set; } = TimeSpan.FromMinutes(30);

        private UpdateTimeData updateData;



        public CheckinAreasSyncTask()
        {
        }


        protected override async Task<bool> prepare()
        {
            return await check_prepare();
        }

        private async Task<bool> check_prepare()
        {
            // A missing record is replaced by a new one for the CheckinAreas path, so a first run
            // still has a record to pass to ShouldSyncronize and to use in execute.
            updateData = (await Updated.GetAsync(SyncPaths.CheckinAreas.Value)) ?? new UpdateTimeData() { Path = SyncPaths.CheckinAreas.Value };

            return updateData.ShouldSyncronize(this.SyncSpan);
        }


        protected override async Task execute()
        {

            var resAreas = await GetFutureEvents.RequestAsync(3, updateData.ServerDataTime);


            // A null response or a non-OK state skips the repository changes, but the sync time
            // below is still saved.
            if (resAreas?.Content?.State == "OK")
            {
                await Repositories.Exclusive( () => {
                    // Wait blocks inside the Exclusive callback, so every location is applied
                    // before Exclusive returns; a null event list is treated as empty.
                    updateAreas(resAreas.Content.FutureEvents ?? new List<FutureEvent>()).Wait();
                });
            }

            updateData.LastSyncLocalTime = DateTime.UtcNow;
            await Updated.Update(updateData);
            await Updated.FlushAsync();

            if(updatedCount > 0)
            {
                await PopupContext.Instance.UpdateAreas(false);
            }
        }

        private async Task updateAreas(List<FutureEvent> futureEvents)
        {
            foreach (var futureEvent in futureEvents)
            {
                foreach(var cg in futureEvent.ContentGroups)
                {
                    foreach(var location in cg.Locations)
                    {
                        await updateLocation(location, futureEvent.EventID, cg.ContentGroupID);
                    }
                }
            }
        }

        private async Task updateLocation(Location location, long eventID, long contentGroupID)
        {
            if (location.delete_flag)
            {
                // Keys join the three IDs, so event 5, group 7 and location 9 give "5/7/9".
                await CheckinAreas.RemoveAsync($"{eventID}/{contentGroupID}/{location.LocationID}");
                setUpdated(SyncPaths.CheckinAreas);
            }
            else
            {
                var areaData = new CheckinAreaData()
                {
                    EventID = eventID,
                    ContentGroupID = contentGroupID,
                    LocationID = location.LocationID,
                    LocationName = location.LocationName,
                    StartDate = location.StartDate,
                    EndDate = location.EndDate,
                    Latitude = location.Latitude,
                    Longitude = location.Longitude,
                    Range = location.Range
                };

                if (await CheckinAreas.Update(areaData))
                {
                    setUpdated(SyncPaths.CheckinAreas);
                }
            }
        }

    }
}
