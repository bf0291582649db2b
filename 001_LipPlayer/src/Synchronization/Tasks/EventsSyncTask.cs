/*
 * Pulls channels and their events from the server, tracking common and per-user data with two
 * separate update records. prepare loads both records and returns true when either is due, with
 * the per-user record counting only while logged in. execute sends both server times in one
 * request, writes channels and events, then stamps both records. Each stored event also queues a
 * low-priority contents sync and a fetch for each image URL, so this task fans out into further
 * work.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Lip.Player.api;
using Lip.Player.Model;

namespace Lip.Player.Synchronization.Tasks
{
    public class EventsSyncTask : SynchronizationTask
    {
        /// <summary>
        /// The default span is an hour, longer than in the other sync tasks; Create(TimeSpan) sets
        /// it instead.
        /// </summary>
        public TimeSpan SyncSpan { get; set; } = TimeSpan.FromMinutes(60);
        public override SyncPath Path => SyncPaths.Events;

        public static EventsSyncTask Create()
        {
            return new EventsSyncTask();
        }
        public static EventsSyncTask Create(TimeSpan syncSpan)
        {
            return new EventsSyncTask()
            {
                SyncSpan = syncSpan,
            };
        }

        public static Task ForceSync()
        {
            return new EventsSyncTask()
            {
                SyncSpan = TimeSpan.Zero,
            }.ExecuteAsync();
        }

        private UpdateTimeData updateDataCommon;
        private UpdateTimeData updateDataIndividual;

        protected override async Task<bool> prepare()
        {
            updateDataCommon = await Repositories.Updated.GetAsync(Path.Value) ?? new UpdateTimeData()
            {
                Path = Path.Value,
            };
            updateDataIndividual = await Repositories.Updated.GetAsync(SyncPaths.EventsIndividual.Value) ?? new UpdateTimeData()
            {
                Path = SyncPaths.EventsIndividual.Value
            };

            //いったん個人イベントを取得するように
            if (Repositories.IsLoggedIn && updateDataIndividual.ShouldSyncronize(SyncSpan))
            {
                return true;
            }
            return updateDataCommon.ShouldSyncronize(SyncSpan);
        }

        protected override async Task execute()
        {
            // Identify falls back to an empty string when it is null, and the per-user server time
            // is sent regardless.
            var response = await GetEvents.RequestAsync(new GetEvents.Request()
            {
                Identify = Repositories.Identify ?? "",
                UpdateDate = updateDataCommon.ServerDataTime,
                IdentUpdateDate = updateDataIndividual.ServerDataTime,
            });
            if (response?.Content?.State == "OK")
            {
                await Repositories.Exclusive(() =>
                {
                    updateChannels(response.Content).Wait();
                });
                // Both server times advance only on an OK response, while both local sync times
                // below are stamped either way, even when only one record was due.
                updateDataCommon.ServerDataTime = response.Content.CommonUpdateTime;
                updateDataIndividual.ServerDataTime = response.Content.IdentUpdateDate;
            }

            updateDataCommon.LastSyncLocalTime = DateTime.UtcNow;
            updateDataIndividual.LastSyncLocalTime = DateTime.UtcNow;
            await Repositories.Updated.Update(updateDataCommon);
            await Repositories.Updated.Update(updateDataIndividual);
            await Repositories.Updated.FlushAsync();
        }

        /// <summary>
        /// Common channels are written before individual ones, each followed by its events, which
        /// are stored under the channel's ChannelGroupID.
        /// </summary>
        private async Task updateChannels(GetEvents.Response content)
        {
            if (content.CommonChannels != null)
            {
                foreach (var channel in content.CommonChannels)
                {
                    await updateChannel(channel, true);
                    if (channel.Events != null)
                    {
                        await updateEvents(channel.Events, channel.ChannelGroupID);
                    }
                }
            }
            if (content.IndividualChannels != null)
            {
                foreach (var channel in content.IndividualChannels)
                {
                    await updateChannel(channel, false);
                    if (channel.Events != null)
                    {
                        await updateEvents(channel.Events, channel.ChannelGroupID);
                    }
                }
            }
        }

        private async Task updateChannel(GetEvents.Channel channel, bool isCommon)
        {
            var model = channel.ToModel();
            // IsCommon records which of the two response lists the channel came from.
            model.IsCommon = isCommon;
            if (await Repositories.Channels.Update(model))
            {
                setUpdated(SyncPaths.Channels);
            }
        }

        /// <summary>
        /// Each event runs inside its own try/catch, so an error on one event skips only that
        /// event's remaining steps.
        /// </summary>
        private async Task updateEvents(List<GetEvents.Event> events, long channelId)
        {
            foreach (var ev in events)
            {
                try
                {
                    if (ev.Deleted)
                    {
                        // Event keys are "channelId/eventID"; a deleted event is removed, still
                        // marks its path updated, and skips the queued work below.
                        await Repositories.Events.RemoveAsync($"{channelId}/{ev.EventID}");
                        setUpdated(SyncPaths.Event(ev.EventID));
                        continue;
                    }
                    if (await Repositories.Events.UpdateOrCreate(
                        $"{channelId}/{ev.EventID}",
                        () => new EventData()
                        {
                            EventID = ev.EventID,
                            ChannelID = channelId,
                        },
                        model => ev.FillModel(model)))
                    {
                        setUpdated(SyncPaths.Event(ev.EventID));
                    }
                    // Queued for every event that isn't deleted, even when the stored event did
                    // not change; the contents task's own time check then decides whether to
                    // fetch.
                    SynchronizationTaskUtil.Enqueue(ContentsSyncTask.Create(ev.EventID), QueuePriority.Low);
                    if (!string.IsNullOrEmpty(ev.Image))
                    {
                        // Image is queued at medium priority and EventImage at low; new Uri throws
                        // on a malformed string, and the catch then skips the rest for this event,
                        // including the EventImage fetch.
                        LoadingTaskUtil.Enqueue(new ImageFetchTask(new Uri(ev.Image)), QueuePriority.Medium);
                    }
                    if (!string.IsNullOrEmpty(ev.EventImage))
                    {
                        LoadingTaskUtil.Enqueue(new ImageFetchTask(new Uri(ev.EventImage)), QueuePriority.Low);
                    }
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
