/*
 * Holds the app's local persistence as one static class. It opens three SQLite blob caches in
 * Akavache's roaming cache folder and builds typed keyed and single-value repositories over them
 * and over Akavache's UserAccount cache. It also offers helpers that combine those repositories.
 * Channels, events, download info and the common channel order share the common cache, while
 * check-in areas, histories and notifications, contents, feeds, messages and the user's channel
 * and event lists share the account cache. At startup InitilizeRepositories compares the stored
 * setting version with the current one and invalidates and vacuums caches when they differ or a
 * clear flag was set. RemoveAccountData wipes the account side, and Exclusive serializes callers
 * on one shared lock.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reactive;
using System.Reactive.Linq; // needed for excute RxAPI
using System.Reactive.Threading.Tasks; // needed for convert IObservable to Task
using System.Threading.Tasks;
using Akavache;
using Akavache.Sqlite3;
using Lip.Player.Contexts;
using Lip.Player.Model.Core;
using Lip.Player.api;
using Lip.Player.Util;
using Splat;

namespace Lip.Player.Model
{
    public static class Repositories
    {
        /// <summary>
        /// The single monitor shared by both Exclusive overloads, so no two actions passed through
        /// them run at the same time.
        /// </summary>
        static object exclusiveLock = new object();

        /// <summary>
        /// Static initializers run in textual order, so this one runs first and the three blob
        /// properties below open their databases in this folder before any repository is built on them.
        /// </summary>
        static readonly string cacheDirectory = createCacheDirectory();
        /// <summary>
        /// Resolves Akavache's filesystem provider through Splat's locator, makes sure the default
        /// roaming cache folder exists, and returns its path. A missing provider means Akavache was
        /// not registered and is raised as an exception. Because this runs during static
        /// initialization, callers see that exception wrapped in a TypeInitializationException on
        /// first use of the class.
        /// </summary>
        static string createCacheDirectory()
        {
            var fs = Locator.Current.GetService<IFilesystemProvider>();
            Locator.Current.GetService<IEncryptionProvider>();
            if (fs == null)
            {
                throw new Exception("Failed to initialize Akavache properly. Do you have a reference to Akavache.dll?");
            }
            // Wait blocks static initialization until the folder tree exists, because the SQLite
            // caches below open their files in it right after this returns.
            fs.CreateRecursive(fs.GetDefaultRoamingCacheDirectory()).SubscribeOn(BlobCache.TaskpoolScheduler).Wait();
            return fs.GetDefaultRoamingCacheDirectory();
        }

        /// <summary>
        /// Holds per-path sync records read by ShouldSyncronize and written by
        /// UpdateServerSuggestedTime; paths for user data start with "account/", which
        /// RemoveAccountData and RemoveAccountUpdate filter on.
        /// </summary>
        public static Akavache.IBlobCache UpdateTimeBlob { get; private set; } = new SQLitePersistentBlobCache(Path.Combine(cacheDirectory, "updatetime.db"), BlobCache.TaskpoolScheduler);
        public static MsgPackKeiedDataRepository<UpdateTimeData> Updated { get; } = new MsgPackKeiedDataRepository<UpdateTimeData>("update", UpdateTimeBlob);
        /// <summary>
        /// Credential lives in Akavache's UserAccount cache rather than AccountBlob, so
        /// invalidating AccountBlob on logout or upgrade does not touch it; its Value backs
        /// IsLoggedIn, Identify and UserID.
        /// </summary>
        public static SingleDataRepository<CredentialData> Credential { get; } = new SingleDataRepository<CredentialData>("account/credential", BlobCache.UserAccount);

        // settings are not cleared by refresh
        public static SingleDataRepository<SettingData> Setting { get; } = new SingleDataRepository<SettingData>("setting", BlobCache.UserAccount);

        /// <summary>
        /// Holds data not tied to the logged-in user: channels, events, download info and the
        /// common channel order.
        /// </summary>
        public static Akavache.IBlobCache CommonBlob { get; private set; } = new SQLitePersistentBlobCache(Path.Combine(cacheDirectory, "common.db"), BlobCache.TaskpoolScheduler);
        public static MsgPackKeiedDataRepository<ChannelData> Channels { get; } = new MsgPackKeiedDataRepository<ChannelData>("channel", CommonBlob);
        /// <summary>
        /// Written into SettingData.LastVersion by SetClearNonprivateDataFlag and checked by
        /// InitilizeRepositories on the next start. It must never equal a real
        /// Const.InternalVersion, or that version would be read as a clear request.
        /// </summary>
        const string CLEAR_FLAG = "0"; // if lt flag is this value, clear all data

        /// <summary>
        /// Remove ChannelData locally, except common channels
        /// </summary>
        public static async Task ClearIndividualChannels()
        {
            // Keys are collected into a finished list before removal, and channels marked IsCommon
            // are kept.
            var ret = (await Channels.GetValuesAsync()).Where(ch => !ch.IsCommon).Select(ch => ch.Key).ToList();
            await Channels.RemoveAsync(ret);
        }

        /// <summary>
        /// Get ChannelData locally
        /// </summary>
        /// <returns>All channels (include common channel). Common channels come first in their order, then the others ordered by ID</returns>
        public static async Task<List<ChannelData>> GetChannels()
        {
            // Common channel IDs sorted by their configured Order; if the cached order data or its
            // list is absent, the empty list sends every channel to the ID-sorted tail. Example:
            // common order 7 (Order 1) and 3 (Order 0) with stored channels 3, 5, 7, 9 gives 3, 7,
            // then 5, 9.
            var commonChannels = CommonChannelOrder.CacheData?.Channels?.OrderBy(c => c.Order).Select(c => c.ChannelID) ?? new List<long>();
            var ret = new List<ChannelData>();
            var channels = await Channels.GetValuesAsync();
            foreach (var channelID in commonChannels)
            {
                var ch = channels.FirstOrDefault(c=>c.ChannelId == channelID);
                // A common channel ID with no stored ChannelData is skipped, so the result holds
                // no nulls from this loop.
                if (ch != null)
                {
                    ret.Add(ch);
                }
            }
            ret.AddRange(channels.Where(c => !commonChannels.Contains(c.ChannelId)).OrderBy(c => c.ChannelId));
            return ret;
        }

        /// <summary>
        /// Returns the user's channels in MyChannelOrder order by looking up each ChannelID in
        /// Channels one at a time. The lambda fills ret on a pool thread, and the outer await makes
        /// sure the list is complete before it is returned.
        /// </summary>
        public static async Task<List<ChannelData>> GetMychannels()
        {
            var ret = new List<ChannelData>();
            await Task.Run(async () =>
            {
                var myChannels = await MyChannelOrder.GetAsync();
                foreach (var c in myChannels.Channels.OrderBy(mc => mc.Order))
                {
                    ret.Add(await Channels.GetAsync(c.ChannelID.ToString()));
                }
            });
            return ret;
        }

        /// <summary>
        /// Events are stored under keys shaped "channelID/eventID", which GetEventsAsync matches by
        /// prefix and GetEventAsync by suffix.
        /// </summary>
        public static MsgPackKeiedDataRepository<EventData> Events { get; } = new MsgPackKeiedDataRepository<EventData>("event", CommonBlob);
        /// <summary>
        /// Keeps the URI and MD5 hash last fetched by GetDownloadInfo for each content.
        /// </summary>
        public static MsgPackKeiedDataRepository<DownloadInfoData> DownloadInfo { get; } = new MsgPackKeiedDataRepository<DownloadInfoData>("file", CommonBlob);
        public static MsgPackSingleDataRepository<ChannelOrderData> CommonChannelOrder { get; } = new MsgPackSingleDataRepository<ChannelOrderData>("common_channels", CommonBlob);
        public static Akavache.IBlobCache AccountBlob { get; private set; } = new SQLitePersistentBlobCache(Path.Combine(cacheDirectory, "account.db"), BlobCache.TaskpoolScheduler);
        public static MsgPackKeiedDataRepository<CheckinAreaData> CheckinAreas { get; } = new MsgPackKeiedDataRepository<CheckinAreaData>("checkin_area", AccountBlob);
        /// <summary>
        /// Filters every stored check-in area with pred without consulting check-in history; ToTask
        /// yields the last set GetValues emits.
        /// </summary>
        public static Task<IEnumerable<CheckinAreaData>> GetCheckinAreas(Func<CheckinAreaData, bool> pred)
        {
            return CheckinAreas.GetValues().Select(d => d.Where(pred)).ToTask();
        }

        /// <summary>
        /// Get CheckinAreaData with predicate. If checkined, exclude element.
        /// </summary>
        /// <param name="pred">filter predicate</param>
        /// <returns>CheckinAarea</returns>
        public static async Task<IEnumerable<CheckinAreaData>> GetAvailableCheckinAreas(Func<CheckinAreaData, bool> pred)
        {
            // Each area is tested concurrently inside Task.WhenAll. An area already in
            // CheckinHistories under "eventID/contentGroupID" is dropped before pred runs, and a
            // rejected area becomes null. The nulls are filtered out at the end, and WhenAll keeps
            // the stored order.
            var data = await CheckinAreas.GetValues()
                .SelectMany(cas => Task.WhenAll(cas.Select(async ca =>
                {
                    var exists = await CheckinHistories.Exist($"{ca.EventID}/{ca.ContentGroupID}");
                    if (exists) return null;
                    if (!pred(ca)) return null;

                    return ca;
                })));
            return data.Where(ca => ca != null);
        }
        /// <summary>
        /// Same filtering as the overload above, but the predicate is awaited per area, so
        /// predicates for different areas run concurrently.
        /// </summary>
        public static async Task<IEnumerable<CheckinAreaData>> GetAvailableCheckinAreas(Func<CheckinAreaData, Task<bool>> pred)
        {
            var data = await CheckinAreas.GetValues()
                .SelectMany(cas => Task.WhenAll(cas.Select(async ca =>
                {
                    var exists = await CheckinHistories.Exist($"{ca.EventID}/{ca.ContentGroupID}");
                    if (exists) return null;
                    if (!await pred(ca)) return null;

                    return ca;
                })));
            return data.Where(ca => ca != null);
        }
        /// <summary>
        /// Get CheckinAreaData not expired and not checkined.
        /// </summary>
        /// <returns>effective CheckinArea</returns>
        public static Task<IEnumerable<CheckinAreaData>> GetAvailableCheckinAreas()
        {
            // Compares EndDate with UTC now, so an area whose EndDate is not strictly after now
            // counts as expired.
            return GetAvailableCheckinAreas(ca => ca.EndDate > DateTime.UtcNow);
        }

        /// <summary>
        /// Keyed "eventID/contentGroupID", the same key CheckinAsLocal writes and
        /// GetAvailableCheckinAreas checks.
        /// </summary>
        public static MsgPackKeiedDataRepository<CheckinHistoryData> CheckinHistories { get; } = new MsgPackKeiedDataRepository<CheckinHistoryData>("account/checkin_history", AccountBlob);
        /// <summary>
        /// Pairs each matching history with its event, looking events up one at a time; Event is
        /// null when no stored event key ends with that event ID.
        /// </summary>
        public static async Task<List<CheckinHistoryAndEvent>> GetCheckinHistoriesAndEvent(Func<CheckinHistoryData, bool> pred)
        {
            var ret = new List<CheckinHistoryAndEvent>();
            var histories = await CheckinHistories.GetValuesAsync(pred);
            foreach (var h in histories)
            {
                ret.Add(new CheckinHistoryAndEvent { CheckinHistory = h, Event = await GetEventAsync(h.EventID) });
            }
            return ret;
        }
        public static Task<List<CheckinHistoryAndEvent>> GetCheckinHistoriesAndEvent()
        {
            return GetCheckinHistoriesAndEvent(h => true);
        }
        /// <summary>
        /// Records at most one local check-in per event and content group, so a repeat call keeps
        /// the first CheckinDate. IsLocal marks the entry as created on the device, the same flag
        /// feeds and messages clear once uploaded.
        /// </summary>
        public static async Task CheckinAsLocal(CheckinAreaData area)
        {
            if (area == null) return;
            var key = $"{area.EventID}/{area.ContentGroupID}";
            var chist = await CheckinHistories.GetAsync(key);
            if (chist == null)
            {
                await CheckinHistories.StoreAsync(new CheckinHistoryData
                {
                    EventID = area.EventID,
                    ContentGroupID = area.ContentGroupID,
                    LocationID = area.LocationID,
                    LocationName = area.LocationName,
                    CheckinDate = DateTime.UtcNow,
                    IsLocal = true,
                });
                // Flushing right after the store writes the new history to disk at once.
                await CheckinHistories.FlushAsync();
            }
        }

        public static MsgPackKeiedDataRepository<ContentData> Contents { get; } = new MsgPackKeiedDataRepository<ContentData>("account/content", AccountBlob);
        /// <summary>
        /// These read Credential.Value synchronously, so they reflect only what that repository has
        /// already loaded.
        /// </summary>
        public static bool IsLoggedIn => Credential.Value != null;
        public static string Identify => Credential.Value?.Identify;
        public static long? UserID => Credential.Value?.UserID;
        /// <summary>
        /// The whole sequence runs twice through safeExec, and errors are logged and swallowed. An
        /// exception ends the current pass, and the second pass starts again from the top. Download
        /// quality choices are saved into Setting first so they survive the wipe.
        /// </summary>
        public static async Task RemoveAccountData()
        {
            // repositories using account must be flushed beause several items on memory will be cleared.
            await safeExec(async () =>
            {
                await SaveSelectDownloadQuality();
                // Firt must remove credential, because several repositories will check credentail is exists in initialization phases. 
                await Credential.RemoveAsync();
                // Only sync records for "account/" paths are dropped, so user data is fetched
                // again while common data keeps its timestamps; awaiting the observable yields the
                // filtered key list.
                var keys = await Updated.GetKeys().Select(d => d.Where(k => k.StartsWith("account/", StringComparison.Ordinal)));
                if (keys != null && keys.Any())
                {
                    await Updated.RemoveAsync(keys);
                }
                // InvalidateAll empties the account database, and the calls that follow go through
                // each account repository so their own state is cleared as well.
                await AccountBlob.InvalidateAll();
                await Task.WhenAll(
                    CheckinAreas.RemoveAll(),
                    CheckinHistories.RemoveAll(),
                    Contents.RemoveAll(),
                    Feeds.RemoveAll(),
                    Messages.RemoveAll(),
                    MyChannelOrder.RemoveAsync(),
                    MyEvents.RemoveAsync()
                );
                await FlushAsync();
            }, executionCount:2);
        }
        /// <summary>
        /// Builds a map from each user ID to that user's chosen download quality per content key,
        /// skipping None. The current user's entry replaces the stored one, and other users'
        /// entries are kept. It returns null when there is no user ID or when anything throws.
        /// Example: user 42 with "a" High and "b" None, and a stored map {7:{…}, 42:{old}}, gives
        /// {7:{…}, 42:{"a":High}}.
        /// </summary>
        public static async Task<Dictionary<long, Dictionary<string, DownloadQuality>>> GetSelectDownloadQuality()
        {
            try
            {
                var dic = new Dictionary<string, DownloadQuality>();
                var keys = await Contents.GetKeysAsync();
                foreach (var key in keys)
                {
                    var content = await Contents.GetAsync(key);
                    if (content.SelectedDownloadQuality != DownloadQuality.None)
                    {
                        // Add throws on a repeated content key, and the catch below then turns
                        // that into a null result.
                        dic.Add(content.Key, content.SelectedDownloadQuality);
                    }
                }
                var cred = await Credential.GetAsync();
                if (cred != null && cred.UserID != null)
                {
                    var selectDic = (await Setting.GetAsync())?.DownloadedQuality ?? new Dictionary<long, Dictionary<string, DownloadQuality>>();
                    var userID = cred.UserID.Value;
                    if (selectDic.ContainsKey(userID))
                    {
                        selectDic.Remove(userID);
                    }
                    selectDic.Add(userID, dic);
                    return selectDic;
                }
                else
                {
                    return null;
                }

            }
            catch
            {
                return null;
            }
        }
        /// <summary>
        /// Writes the map into Setting.DownloadedQuality only when one was built; exceptions are
        /// logged through e.error and not rethrown.
        /// </summary>
        public async static Task SaveSelectDownloadQuality()
        {
            try
            {
                var dic = await GetSelectDownloadQuality();
                if (dic != null)
                {
                    await Setting.Update((setting) => { setting.DownloadedQuality = dic; });
                }

            }
            catch (Exception e)
            {
                e.error();
            }
        }
        /// <summary>
        /// Maps the quality to a request type: High gives HighDownload, Low gives LowDownload, and
        /// anything else, None included, gives Download. It returns null without storing anything
        /// when the response, its content or its URI is missing or empty. Otherwise it stores fresh
        /// DownloadInfoData and returns it. A URI string that Uri cannot parse throws here.
        /// </summary>
        public static async Task<DownloadInfoData> GetDownloadInfo(string contentID, DownloadQuality downloadType)
        {
            var type = GetContentUrl.DownloadType.Download;
            switch (downloadType)
            {
                case DownloadQuality.High:
                    {
                        type = GetContentUrl.DownloadType.HighDownload;
                        break;
                    }
                case DownloadQuality.Low:
                    {
                        type = GetContentUrl.DownloadType.LowDownload;
                        break;
                    }
                default:
                    {
                        type = GetContentUrl.DownloadType.Download;
                        break;
                    }
            }
            var ret = await GetContentUrl.RequestAsync(contentID, type);
            if (string.IsNullOrEmpty(ret?.Content?.Uri))
            {
                return null;
            }
            var newData = new DownloadInfoData
            {
                ContentID = contentID,
                MD5Hash = ret.Content.MD5SUM,
                Uri = new Uri(ret.Content.Uri),
            };
            await DownloadInfo.Update(newData);
            return newData;
        }

        /// <summary>
        /// Get EventData locally
        /// </summary>
        /// <param name="channelID">requesting channel ID. if this channel has no event, return exmpty.</param>
        /// <returns></returns>
        public static async Task<IEnumerable<EventData>> GetEventsAsync(long channelID)
        {
            var keys = await Events.GetKeys();
            // The trailing slash keeps channel 1 from matching keys of channel 12, such as "12/5".
            var filteredKeys = keys.Where(k => k.StartsWith($"{channelID}/", StringComparison.Ordinal));
            return await Events.GetValues(filteredKeys);
        }
        public static async Task<EventData> GetEventAsync(long eventID)
        {
            var keys = await Events.GetKeysAsync();
            // The leading slash finds the event in whichever channel it sits: event 5 matches
            // "3/5" but not "3/15". If several keys match, the first one wins.
            string key = keys.FirstOrDefault(k => k.EndsWith($"/{eventID}", StringComparison.Ordinal));
            if (key == null) return null;
            return await Events.GetAsync(key);
        }
        /// <summary>
        /// Feeds carry Read and IsLocal flags; IsLocal set means a read state changed on the
        /// device.
        /// </summary>
        public static MsgPackKeiedDataRepository<FeedData> Feeds { get; } = new MsgPackKeiedDataRepository<FeedData>("account/feed", AccountBlob);
        /// <summary>
        /// Marks the feed read and local; SetReadFeedAsUploaded later clears IsLocal again.
        /// </summary>
        public static Task SetFeedAsRead(string feedID)
        {
            return Feeds.Update(feedID, (feed) =>
            {
                feed.Read = true;
                feed.IsLocal = true;
                return feed;
            });
        }

        public static async Task SetAllFeedsAsRead()
        {
            // Unread feeds are copied into a list before updating, then each is written back one
            // at a time.
            var unreadedFeeds = (await Feeds.GetValuesAsync()).Where(f => !f.Read).ToList();
            foreach (var f in unreadedFeeds)
            {
                f.Read = true;
                f.IsLocal = true;
                await Feeds.Update(f);
            }
        }

        /// <summary>
        /// Only IsLocal is cleared for each ID in turn; Read stays as it was.
        /// </summary>
        public static async Task SetReadFeedAsUploaded(List<string> feedID)
        {
            foreach (var fid in feedID)
            {
                await Feeds.Update(fid, (feed) =>
                 {
                     feed.IsLocal = false;
                     return feed;
                 });
            }
        }
        public static MsgPackKeiedDataRepository<MessageData> Messages { get; } = new MsgPackKeiedDataRepository<MessageData>("account/message", AccountBlob);
        /// <summary>
        /// Message IDs are numeric, so they are turned into string keys; the flags mirror
        /// SetFeedAsRead.
        /// </summary>
        public static Task SetMessageAsRead(long messageID)
        {
            return Messages.Update(messageID.ToString(), (msg) =>
            {
                msg.Read = true;
                msg.IsLocal = true;
                return msg;
            });
        }
        public static async Task SetAllMessageAsRead()
        {
            // Same snapshot-then-update pattern as SetAllFeedsAsRead.
            var unreadedMessages = (await Messages.GetValuesAsync()).Where(f => !f.Read).ToList();
            foreach (var f in unreadedMessages)
            {
                f.Read = true;
                f.IsLocal = true;
                await Messages.Update(f);
            }
        }

        /// <summary>
        /// Clears only IsLocal for each message ID in turn, using the same string key form as
        /// SetMessageAsRead.
        /// </summary>
        public static async Task SetReadMessageAsUploaded(List<long> messageID)
        {
            foreach (var mid in messageID)
            {
                await Messages.Update(mid.ToString(), (message) =>
                {
                    message.IsLocal = false;
                    return message;
                });
            }
        }

        /// <summary>
        /// The user's channel and event lists are single values in the account cache, so account
        /// wipes remove them and Refresh reloads them.
        /// </summary>
        public static MsgPackSingleDataRepository<ChannelOrderData> MyChannelOrder { get; } = new MsgPackSingleDataRepository<ChannelOrderData>("account/mychannels", AccountBlob);
        public static MsgPackSingleDataRepository<MyEventData> MyEvents { get; } = new MsgPackSingleDataRepository<MyEventData>("account/myevents", AccountBlob);

        /// <summary>
        /// Reads the cached value only, so it returns false until MyEvents has loaded its
        /// CacheData.
        /// </summary>
        public static bool IsMyEvent(long eventID)
        {
            if (MyEvents.CacheData == null) return false;
            return MyEvents.CacheData.MyEvents.Any(e => e.EventID == eventID);
        }
        /// <summary>
        /// Filters with pred, sorts by Order, and looks up each event in turn; an event with no
        /// stored key is added as null.
        /// </summary>
        public static async Task<List<EventData>> GetMyevents(Func<MyEventData.MyEvent, bool> pred)
        {
            var events = new List<EventData>();
            var mes = await MyEvents.GetAsync();
            foreach (var me in mes.MyEvents.Where(pred).OrderBy(me => me.Order))
            {
                events.Add(await GetEventAsync(me.EventID));
            }
            return events;
        }
        public static Task<List<EventData>> GetMyevents()
        {
            return GetMyevents(me => true);
        }
        /// <summary>
        /// Keyed "eventID/contentGroupID", the same key the Remove overloads and GetOrCreate build.
        /// </summary>
        public static MsgPackKeiedDataRepository<CheckinNotificationData> CheckinNotification { get; } = new MsgPackKeiedDataRepository<CheckinNotificationData>("checkin_notification", AccountBlob);
        /// <summary>
        /// Creates a notification record with the event name and expiry when none exists. For an
        /// existing record it rewrites the record only when the area's EndDate has changed, and
        /// otherwise returns it without a write.
        /// </summary>
        public static async Task<CheckinNotificationData> GetOrCreate(CheckinAreaData area)
        {
            var key = $"{area.EventID}/{area.ContentGroupID}";
            var cn = await CheckinNotification.GetAsync(key);
            if (cn == null)
            {
                var e = await GetEventAsync(area.EventID);
                cn = new CheckinNotificationData
                {
                    EventID = area.EventID,
                    ContentGroupID = area.ContentGroupID,
                    EventName = e?.Name,
                    Expire = area.EndDate
                };
                await CheckinNotification.Update(cn);
            }
            else if (cn.Expire != area.EndDate)
            {
                cn.Expire = area.EndDate;
                await CheckinNotification.Update(cn);
            }
            return cn;
        }
        /// <summary>
        /// Both overloads build the same key, so either an area or a history can drop its
        /// notification.
        /// </summary>
        public static Task Remove(CheckinAreaData area)
        {
            var key = $"{area.EventID}/{area.ContentGroupID}";
            return CheckinNotification.RemoveAsync(key);
        }
        public static Task Remove(CheckinHistoryData hist)
        {
            var key = $"{hist.EventID}/{hist.ContentGroupID}";
            return CheckinNotification.RemoveAsync(key);
        }

        /// <summary>
        /// Clear Cache and reload all data. 
        /// </summary>
        /// <returns></returns>
        public static Task Refresh()
        {
            return Task.WhenAll(
            Credential.Refresh(),
            Setting.Refresh(),
            CommonChannelOrder.Refresh(),
            MyChannelOrder.Refresh(),
            MyEvents.Refresh()
            );
        }
        /// <summary>
        /// Flushes all five caches concurrently; the task completes when every flush has completed.
        /// </summary>
        public static Task FlushAsync()
        {
            return Task.WhenAll(
            UpdateTimeBlob.Flush().ToTask(),
            CommonBlob.Flush().ToTask(),
            AccountBlob.Flush().ToTask(),
            BlobCache.UserAccount.Flush().ToTask(),
            BlobCache.LocalMachine.Flush().ToTask()
            );
        }
        /// <summary>
        /// Has four cases: no setting, clear flag, version change, or same version. With no
        /// setting, a first run stores the current version. The same version does nothing.
        /// </summary>
        public static async Task InitilizeRepositories()
        {
            var setting = await Setting.GetAsync();
            if (setting == null)
            {
                await Setting.StoreAsync(new SettingData { LastVersion = Const.InternalVersion });
            }
            else if (setting.LastVersion == CLEAR_FLAG)
            {
                // Clearing skips UserAccount, so setting and credential survive, while sync times,
                // common, account and LocalMachine data are all invalidated before vacuuming.
                await safeExec(() =>
                {
                    return Task.WhenAll(
                    UpdateTimeBlob.InvalidateAll().ToTask(),
                    CommonBlob.InvalidateAll().ToTask(),
                    AccountBlob.InvalidateAll().ToTask(),
                    BlobCache.LocalMachine.InvalidateAll().ToTask()
                    );
                }, executionCount:2);
                await safeExec(() =>
                 {
                     return Task.WhenAll(
                     UpdateTimeBlob.Vacuum().ToTask(),
                     CommonBlob.Vacuum().ToTask(),
                     AccountBlob.Vacuum().ToTask(),
                     BlobCache.UserAccount.Vacuum().ToTask(),
                     BlobCache.LocalMachine.Vacuum().ToTask()
                     );
                 },executionCount:1);
                setting.LastVersion = Const.InternalVersion;
                await Setting.Update(setting);
            }
            else if(setting.LastVersion != Const.InternalVersion)
            {
                // Download choices are captured into the setting before caches are cleared, since
                // they are read from Contents.
                if((await GetSelectDownloadQuality())!=null)
                {
                    setting.DownloadedQuality = await GetSelectDownloadQuality();
                }
                // Dropping every sync record makes all paths due for sync after the upgrade.
                await safeExec(() =>
                {
                    return Task.WhenAll(
                    UpdateTimeBlob.InvalidateAll().ToTask()
                    );
                }, executionCount:2);
                await safeExec(async () =>
                {
                    // Every UserAccount key except setting and credential is invalidated. Each
                    // error is replaced by Unit, so one failing key does not fault WhenAll.
                    var keys = await BlobCache.UserAccount.GetAllKeys();
                    await Task.WhenAll(keys
                        .Where(k => k != "setting" && k != "account/credential")
                        .Select(key => BlobCache.UserAccount.Invalidate(key).Catch(Observable.Return(Unit.Default)).ToTask()));
                }, executionCount:2);
                await safeExec(() =>
                {
                    return Task.WhenAll(
                    UpdateTimeBlob.Vacuum().ToTask(),
                    CommonBlob.Vacuum().ToTask(),
                    AccountBlob.Vacuum().ToTask(),
                    BlobCache.UserAccount.Vacuum().ToTask(),
                    BlobCache.LocalMachine.Vacuum().ToTask()
                    );
                });
                // The version is written last, so if the app stops before this point the next
                // start repeats the cleanup.
                setting.LastVersion = Const.InternalVersion;
                await Setting.Update(setting);
            }
        }
        /// <summary>
        /// Runs act executionCount times in a row, whether or not each run succeeds. Exceptions are
        /// logged and swallowed, so callers never see a failure, and a count of zero or less runs
        /// nothing.
        /// </summary>
        static async Task safeExec(Func<Task> act, int executionCount = 1)
        {
            int count = 0;
            while (count < executionCount)
            {
                try
                {
                    await act();
                }
                catch (Exception e)
                {
                    e.error();
                }
                ++count;
            }
        }
        /// <summary>
        /// Takes effect only at the next InitilizeRepositories, which then clears non-credential
        /// caches.
        /// </summary>
        public static async Task SetClearNonprivateDataFlag()
        {
            await Setting.Update((setting) =>
            {
                setting.LastVersion = CLEAR_FLAG;
                return setting;
            });
        }
        /// <summary>
        /// Writes and raises SkinChanged only when the skin or channel differs. It relies on a
        /// stored setting, which InitilizeRepositories creates on first run.
        /// </summary>
        public static async Task SwitchChannel(long channelID, string skin)
        {
            var setting = await Setting.GetAsync();
            if (setting.CurrentSkin != skin || setting.CurrentChannel != channelID)
            {
                setting.CurrentChannel = channelID;
                setting.CurrentSkin = skin;
                await Setting.Update(setting);
                NotificationUtil.Notify(NotificationMessage.SkinChanged);
            }
        }
        /// <summary>
        /// A path with no record is always due for sync; otherwise the stored record decides from
        /// span.
        /// </summary>
        public static async Task<bool> ShouldSyncronize(string path, TimeSpan span)
        {
            var updateTime = await Updated.GetAsync(path);
            if (updateTime == null)
            {
                return true;
            }
            return updateTime.ShouldSyncronize(span);
        }
        /// <summary>
        /// Only updates an existing record; a missing one stays absent, so ShouldSyncronize still
        /// reports the path as due.
        /// </summary>
        public static async Task UpdateServerSuggestedTime(string path, DateTime serverSuggestedTime)
        {
            var inst = await Updated.GetAsync(path);
            if (inst == null)
            {
                return;
            }
            inst.ServerSuggestedTime = serverSuggestedTime;
            await Updated.Update(inst);
        }
        /// <summary>
        /// Removing the record makes the next ShouldSyncronize for this path return true.
        /// </summary>
        public static Task ClearLastSyncTime(string path)
        {
            return Updated.RemoveAsync(path);
        }
        /// <summary>
        /// Drops sync records for "account/" paths so user data is fetched again, without touching
        /// the stored account data.
        /// </summary>
        public static async Task RemoveAccountUpdate()
        {
            var keys = await Updated.GetKeys().Select(d => d.Where(k => k.StartsWith("account/", StringComparison.Ordinal)));
            await Updated.RemoveAsync(keys);
        }
        /// <summary>
        /// If this method excuted, lock others Repositories.Exclusive.
        /// <para>This lock is released when act returns.</para>
        /// </summary>
        /// <param name="act">The action to perform.</param>
        /// <returns>Return Task whitch represent execution. This Task completed when act invoked.</returns>
        public static Task Exclusive(Action act)
        {
            // act runs on a pool thread while holding the monitor. An exception from act faults
            // the returned task, and the lock statement still releases the monitor.
            return Task.Run(() =>
            {
                lock (exclusiveLock)
                {
                    act();
                }
            });
        }
        /// <summary>
        /// If this method excuted, lock others Repositories.Exclusive.
        /// <para>This lock is released when act returns.</para>
        /// </summary>
        /// <param name="act">The func to perform.</param>
        /// <typeparam name="T">The Func return type.</typeparam>
        /// <returns>Return Task whitch represent execution. This Task completed when act invoked. The task result is Func result.</returns>
        public static Task<T> Exclusive<T>(Func<T> act)
        {
            // Same as the non-generic overload, with act's return value becoming the task result.
            return Task.Run(() =>
            {
                lock (exclusiveLock)
                {
                    return act();
                }
            });
        }
    }
}
