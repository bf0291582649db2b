using Lip.Player.Model.Core;
using MessagePack;
using Newtonsoft.Json;
using System;
using System.Threading.Tasks;

namespace Lip.Player.Model
{
    /// <summary>
    /// The notice shown when the device enters a check-in area; one per event and content group,
    /// the key the geofence carries as its request ID.
    /// </summary>
    [MessagePackObject]
    public class CheckinNotificationData : IKeiedDataModel
    {
        [IgnoreMember, JsonIgnore]
        public string Key { get => $"{EventID}/{ContentGroupID}"; }

        [Key(0)]
        public long EventID { get; set; }
        [Key(1)]
        public long ContentGroupID { get; set; }
        [Key(2)]
        public string EventName { get; set; }
        [Key(3)]
        public DateTime? Expire { get; set; }

        /// <summary>
        /// Set once the notice was shown or the user opened the check-in, so it is shown only once.
        /// </summary>
        [Key(4)]
        public bool Suppressed { get; set; }

        [IgnoreMember, JsonIgnore]
        public string Title => EventName;

        [IgnoreMember, JsonIgnore]
        public string Message => "近くにチェックインできるイベントがあります";

        /// <summary>
        /// True while the notice is not suppressed, not expired (no Expire never expires) and the group is not checked in yet.
        /// </summary>
        public async Task<bool> CheckValid()
        {
            if (Suppressed) return false;
            if (Expire != null && Expire.Value.ToUniversalTime() <= DateTime.UtcNow) return false;
            return !await Repositories.CheckinHistories.Exist(Key);
        }

        public async Task SuppressNotification()
        {
            Suppressed = true;
            await Repositories.CheckinNotification.Update(this);
        }
    }
}
