using Lip.Player.Model.Core;
using MessagePack;
using Newtonsoft.Json;
using System;

namespace Lip.Player.Model
{
    /// <summary>
    /// One check-in per event and content group.
    /// </summary>
    [MessagePackObject]
    public class CheckinHistoryData : IKeiedDataModel
    {
        [IgnoreMember, JsonIgnore]
        public string Key { get => $"{EventID}/{ContentGroupID}"; }

        [Key(0)]
        public long EventID { get; set; }
        [Key(1)]
        public long ContentGroupID { get; set; }
        [Key(2)]
        public long LocationID { get; set; }
        [Key(3)]
        public string LocationName { get; set; }
        [Key(4)]
        public DateTime? CheckinDate { get; set; }

        /// <summary>
        /// Checked in on this device and not yet sent to the server.
        /// </summary>
        [Key(5)]
        public bool IsLocal { get; set; }
    }
}
