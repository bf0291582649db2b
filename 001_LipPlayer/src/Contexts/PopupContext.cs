/*
 * Decides which popup to show for check-in areas, unread feeds and unread messages. For each kind
 * it keeps a count and at most one pending notification, picking the first item in a set order
 * whose path has not been chosen before. notifiedPaths remembers every chosen path until Clear, so
 * each item pops up once. CurrentNotification prefers check-in, then message, then feed. Changes
 * are broadcast through SyncUtil.SendUpdate. The notification subclasses build paths such as
 * "checkin/key" or "feed/12" and load their data when asked for a view.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Lip.Player.Model;
using Lip.Player.Synchronization;
using Lip.Player.Util;
using Lip.Player.Views.Dialogs;
using Lip.Player.Views.Modals;
using Lip.Player.Views.PopupNotifications;
using Plugin.Geolocator.Abstractions;
using Rg.Plugins.Popup.Extensions;
using Rg.Plugins.Popup.Pages;
using Rg.Plugins.Popup.Services;
using Xamarin.Forms;

namespace Lip.Player.Contexts
{
    public class PopupContext
    {
        /// <summary>
        /// Every path ever chosen for a popup. It is emptied only by Clear, so a dismissed item is
        /// not offered again.
        /// </summary>
        private HashSet<string> notifiedPaths = new HashSet<string>();

        public static PopupContext Instance { get; } = new PopupContext();

        private PopupNotification checkinNotification = null;
        private PopupNotification feedNotification = null;
        private PopupNotification messageNotification = null;

        private int checkableAreaCount = 0;
        private int unreadFeedCount = 0;
        private int unreadMessageCount = 0;

        /// <summary>
        /// チェックイン可能なエリアのパス一覧
        /// この処理を実行した瞬間のものであり、必ずしも最新のものではないので注意
        /// </summary>
        public List<string> CheckableAreaPaths { get; private set; } = new List<string>();
        /// <summary>
        /// 次にいつGeolocationContext.UpdateCurrentLocationFastを行うと良さそうか
        /// </summary>
        public DateTime SuggestedGeolocationUpdateTime { get; private set; } = DateTime.UtcNow;

        /// <summary>
        /// Check-in wins over message, and message wins over feed. For example, with only a feed
        /// and a message pending, the message is shown.
        /// </summary>
        public PopupNotification CurrentNotification
        {
            get
            {
                return checkinNotification ?? messageNotification ?? feedNotification;
            }
        }

        public bool HasCheckableAreas
        {
            get
            {
                return checkableAreaCount > 0;
            }
        }

        public bool HasUnreadFeeds
        {
            get
            {
                return unreadFeedCount > 0;
            }
        }

        public bool HasUnreadMessages
        {
            get
            {
                return unreadMessageCount > 0;
            }
        }

        /// <summary>
        /// Called on logout. Because notifiedPaths is emptied too, every item may pop up again for
        /// the next account.
        /// </summary>
        public void Clear()
        {
            this.checkinNotification = null;
            this.messageNotification = null;
            this.feedNotification = null;

            this.checkableAreaCount = 0;
            this.unreadFeedCount = 0;
            this.unreadMessageCount = 0;

            this.notifiedPaths.Clear();
            this.CheckableAreaPaths.Clear();
        }

        /// <summary>
        /// Each matching slot is emptied and an update is sent for it. The path stays in
        /// notifiedPaths, so the same item is not chosen again.
        /// </summary>
        public void DismissNotification(string path)
        {
            if (this.checkinNotification?.Path == path)
            {
                this.checkinNotification = null;
                SyncUtil.SendUpdate(SyncPaths.PopupNotifications);
            }
            if (this.feedNotification?.Path == path)
            {
                this.feedNotification = null;
                SyncUtil.SendUpdate(SyncPaths.PopupNotifications);
            }
            if (this.messageNotification?.Path == path)
            {
                this.messageNotification = null;
                SyncUtil.SendUpdate(SyncPaths.PopupNotifications);
            }
        }

        /// <summary>
        /// isHigh asks for a 50 m accuracy with a 15 s timeout, and the default asks for 100 m with
        /// 10 s. Any failure falls back to the last known location, which the plugin may return as
        /// null.
        /// </summary>
        public async Task<Position> GetPositionAsync(bool isHigh = false)
        {
            try
            {
                Plugin.Geolocator.CrossGeolocator.Current.DesiredAccuracy = isHigh ? 50 : 100;
                return await Plugin.Geolocator.CrossGeolocator.Current.GetPositionAsync(
                    TimeSpan.FromSeconds(isHigh ? 15 : 10), null, false);
            }
            catch (Exception e)
            {
            }
            return await Plugin.Geolocator.CrossGeolocator.Current.GetLastKnownLocationAsync();
        }

        public async Task<bool> UpdateAreas(bool skipUpdateLocation = false)
        {
            // Without location or permission, all check-in state is reset. Only a CheckableAreas
            // update is sent here, not PopupNotifications.
            if (!GeolocationContext.LocationAvailable ||
                !await GeolocationContext.CheckLocationPermission())
            {
                CheckableAreaPaths.Clear();
                checkableAreaCount = 0;
                checkinNotification = null;
                SyncUtil.SendUpdate(SyncPaths.CheckableAreas);
                return false;
            }

            // With skipUpdateLocation, GeolocationContext's current CheckableAreas list is used as
            // it stands.
            if (!skipUpdateLocation)
            {
                await GeolocationContext.Instance.UpdateCurrentLocationFast();
                await GeolocationContext.Instance.UpdateAvailableAreas();
                GeolocationContext.Instance.UpdateCheckableAreas();
            }

            bool updates = false;
            var areas = GeolocationContext.Instance.CheckableAreas;

            // Newest StartDate first.
            CheckableAreaPaths = areas.OrderByDescending(a => a.StartDate).Select(ca => ca.Key).ToList();

            if (this.checkableAreaCount != CheckableAreaPaths.Count)
            {
                this.checkableAreaCount = CheckableAreaPaths.Count;
                updates = true;
            }

            if (this.checkableAreaCount == 0 && this.checkinNotification != null)
            {
                this.checkinNotification = null;
                updates = true;
            }

            // The newest area not yet notified takes the slot. For example, with areas A (newer)
            // and B, the first call picks A, the next picks B, and a third picks nothing.
            foreach (var area in areas.OrderByDescending(a => a.StartDate))
            {
                var notification = new CheckinPopupNotification(area.Key);

                if (!this.notifiedPaths.Contains(notification.Path))
                {
                    this.notifiedPaths.Add(notification.Path);
                    this.checkinNotification = notification;
                    updates = true;
                    break;
                }
            }

            // When no new area was found, the previous notification stays, because its path is
            // already in notifiedPaths. A null slot stays null. An area that leaves the list is
            // therefore cleared only when the count drops to zero.
            if (!this.notifiedPaths.Contains(this.checkinNotification?.Path))
            {
                this.checkinNotification = null;
            }

            // Unlike feeds and messages, both updates are sent even when nothing changed.
            SyncUtil.SendUpdate(SyncPaths.PopupNotifications);
            SyncUtil.SendUpdate(SyncPaths.CheckableAreas);

            return updates;
        }

        public async Task<bool> UpdateFeeds()
        {
            if (!Repositories.IsLoggedIn)
            {
                this.unreadFeedCount = 0;
                this.feedNotification = null;
                SyncUtil.SendUpdate(SyncPaths.PopupNotifications);
                return false;
            }

            var updates = false;
            // Where is deferred, so the repository result is filtered again for each Count() and
            // for the loop.
            var feeds = (await Repositories.Feeds.GetValuesAsync()).Where(f => !f.Read);

            if (this.unreadFeedCount != feeds.Count())
            {
                this.unreadFeedCount = feeds.Count();
                updates = true;
            }

            if (this.unreadFeedCount == 0 && this.feedNotification != null)
            {
                this.feedNotification = null;
                updates = true;
            }

            // Oldest ReleaseDate first. Messages below use the newest date first instead.
            foreach (var feed in feeds.OrderBy(f => f.ReleaseDate))
            {
                var notification = new FeedPopupNotification(feed.FeedID);

                if (!this.notifiedPaths.Contains(notification.Path))
                {
                    this.notifiedPaths.Add(notification.Path);
                    this.feedNotification = notification;
                    updates = true;
                    break;
                }
            }

            if (updates)
            {
                SyncUtil.SendUpdate(SyncPaths.PopupNotifications);
            }

            return updates;
        }

        public async Task<bool> UpdateMessages()
        {
            if (!Repositories.IsLoggedIn)
            {
                this.unreadMessageCount = 0;
                this.messageNotification = null;
                SyncUtil.SendUpdate(SyncPaths.PopupNotifications);
                return false;
            }

            var updates = false;
            var messages = (await Repositories.Messages.GetValuesAsync()).Where(f => !f.Read);

            if (this.unreadMessageCount != messages.Count())
            {
                this.unreadMessageCount = messages.Count();
                updates = true;
            }

            if (this.unreadMessageCount == 0 && this.messageNotification != null)
            {
                this.messageNotification = null;
                updates = true;
            }

            foreach (var message in messages.OrderByDescending(m => m.Date))
            {
                var notification = new MessagePopupNotification(message.MessageID);

                if (!this.notifiedPaths.Contains(notification.Path))
                {
                    this.notifiedPaths.Add(notification.Path);
                    this.messageNotification = notification;
                    updates = true;
                    break;
                }
            }

            if (updates)
            {
                SyncUtil.SendUpdate(SyncPaths.PopupNotifications);
            }

            return updates;
        }
    }

    /// <summary>
    /// Keyed by the area key. Its view loads the area and then the event named by the area's
    /// EventID.
    /// </summary>
    public class CheckinPopupNotification : PopupNotification
    {
        private string key;

        public override string Path
        {
            get { return "checkin/" + key; }
        }

        public CheckinPopupNotification(string key)
        {
            this.key = key;
        }

        public override async Task<PopupNotificationView> CreateViewAsync(NavigationCommandFacroy navExec)
        {
            var areaData = await Repositories.CheckinAreas.GetAsync(key);
            var eventData = await Repositories.GetEventAsync(areaData.EventID);
            return new CheckinPopup(areaData, eventData) { Path = this.Path, NavExec = navExec };
        }
    }

    public class FeedPopupNotification : PopupNotification
    {
        private long id;

        public override string Path
        {
            get { return $"feed/{id}"; }
        }

        public FeedPopupNotification(long id)
        {
            this.id = id;
        }

        public override Task<PopupNotificationView> CreateViewAsync(NavigationCommandFacroy navExec)
        {
            // The id is used only in Path. The view is built without loading the feed.
            return Task.FromResult((PopupNotificationView) new FeedPopup() { Path = this.Path, NavExec = navExec});
        }
    }

    public class MessagePopupNotification : PopupNotification
    {
        private long id;

        public override string Path
        {
            get { return $"message/{id}"; }
        }

        public MessagePopupNotification(long id)
        {
            this.id = id;
        }

        public override async Task<PopupNotificationView> CreateViewAsync(NavigationCommandFacroy navExec)
        {
            
            // Messages are looked up by the id's string form.
            var m = await Repositories.Messages.GetAsync(this.id.ToString());
            
            return new MessageboxPopup(m.Title) { Path = this.Path, NavExec = navExec};
        }
    }
}
