using Lip.Player.Model.Core;
using MessagePack;
using Newtonsoft.Json;
using System;

namespace Lip.Player.Model
{
    /// <summary>
    /// Sync bookkeeping of one sync path; the path is the key.
    /// </summary>
    [MessagePackObject]
    public class UpdateTimeData : IKeiedDataModel
    {
        [IgnoreMember, JsonIgnore]
        public string Key { get => Path; }

        [Key(0)]
        public string Path { get; set; }

        /// <summary>
        /// The server's "changes since" time sent with the next request; null asks for everything.
        /// </summary>
        [Key(1)]
        public DateTime? ServerDataTime { get; set; }

        [Key(2)]
        public DateTime? LastSyncLocalTime { get; set; }

        /// <summary>
        /// Set from a push notification: the server has data newer than this time.
        /// </summary>
        [Key(3)]
        public DateTime ServerSuggestedTime { get; set; }

        /// <summary>
        /// True if the path was never synced, the span has passed since the last sync, or the
        /// server suggested a time after the last sync.
        /// </summary>
        public bool ShouldSyncronize(TimeSpan span)
        {
            if (LastSyncLocalTime == null) return true;
            var last = LastSyncLocalTime.Value.ToUniversalTime();
            if (DateTime.UtcNow - last >= span) return true;
            return ServerSuggestedTime.ToUniversalTime() > last;
        }
    }
}
