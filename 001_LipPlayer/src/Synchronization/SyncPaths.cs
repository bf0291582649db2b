/*
 * Fixed set of SyncPath names that the sync tasks send their status under, and whose Value keys
 * each task's stored update record.
 */
namespace Lip.Player.Synchronization
{
    /// <summary>
    /// Paths of data that belongs to the signed-in user start with "account/", so that
    /// Repositories drops their sync times on login and logout.
    /// </summary>
    public static class SyncPaths
    {
        /// <summary>
        /// Each property is created once and always returns that instance, but a SyncPath built
        /// elsewhere from the same string still compares equal to it.
        /// </summary>
        public static SyncPath CommonChannels { get; } = new SyncPath("common_channels");
        public static SyncPath Channels { get; } = new SyncPath("channels");
        public static SyncPath Events { get; } = new SyncPath("events");
        /// <summary>
        /// EventsIndividual and Events differ only by the "account/" prefix, so they are separate
        /// paths that never compare equal.
        /// </summary>
        public static SyncPath EventsIndividual { get; } = new SyncPath("account/events");
        public static SyncPath MyChannels { get; } = new SyncPath("account/mychannels");
        public static SyncPath MyEvents { get; } = new SyncPath("account/myevents");
        public static SyncPath Checkins { get; } = new SyncPath("account/checkins");
        public static SyncPath CheckinAreas { get; } = new SyncPath("account/checkin_areas");
        public static SyncPath CheckinHistories { get; } = new SyncPath("account/checkin_histories");
        public static SyncPath CheckinNotifications { get; } = new SyncPath("account/checkin_notifications");
        /// <summary>
        /// CheckableAreas has no "account/" prefix while CheckinAreas has one, so only CheckinAreas
        /// falls under the per-user rule above.
        /// </summary>
        public static SyncPath CheckableAreas { get; } = new SyncPath("checkable_areas");
        public static SyncPath Feeds { get; } = new SyncPath("account/feeds");
        public static SyncPath ReadFeeds { get; } = new SyncPath("account/read_feeds");
        public static SyncPath Messages { get; } = new SyncPath("account/messages");
        public static SyncPath ReadMessages { get; } = new SyncPath("account/read_messages");
        public static SyncPath PopupNotifications { get; } = new SyncPath("popup_notifications");
        public static SyncPath Downloads { get; } = new SyncPath("downloads");
        public static SyncPath GeoLocation { get; } = new SyncPath("geolocation");
        public static SyncPath Logs { get; } = new SyncPath("logs");

        /// <summary>
        /// The contents of one event; they are fetched with the user's identity.
        /// </summary>
        public static SyncPath Event(long eventID)
        {
            // A new instance is built on each call. For eventID 42 the Value is
            // "account/event/42", which equals any other path built for 42.
            return new SyncPath($"account/event/{eventID}");
        }
    }
}
