/*
 * Describes one event under a channel, addressed by the key "ChannelID/EventID", so channel 3 and
 * event 12 give "3/12". It is serialized by MessagePack under fixed integer keys, with nested
 * performer entries. Before writing, its three dates are converted to UTC in place, and nothing is
 * done after reading.
 */
using Lip.Player.Model.Core;
using MessagePack;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;

namespace Lip.Player.Model
{
    [MessagePackObject]
    public class EventData : IKeiedDataModel, IMessagePackSerializationCallbackReceiver
    {
        [IgnoreMember, JsonIgnore]
        public string Key { get => $"{ChannelID}/{EventID}"; }

        [Key(0)]
        public long ChannelID { get; set; }
        [Key(1)]
        public long EventID { get; set; }
        [Key(2)]
        public string Name { get; set; }
        [Key(3)]
        public string NamePhonetic { get; set; }
        [Key(4)]
        public string Image { get; set; }
        [Key(5)]
        public int ImageWidth { get; set; }
        [Key(6)]
        public int ImageHeight { get; set; }
        [Key(7)]
        public string Description { get; set; }
        [Key(8)]
        public string ThumbnailImage { get; set; }
        [Key(9)]
        public DateTime? EventStart { get; set; }
        [Key(10)]
        public DateTime? EventEnd { get; set; }
        [Key(11)]
        public DateTime? ReleaseDate { get; set; }
        [Key(12)]
        public bool Attention { get; set; }
        [Key(13)]
        public string EventURL { get; set; }
        [Key(14)]
        public List<string> Venues { get; set; }
        [Key(15)]
        public List<PerformerData> Performers { get; set; }

        /// <summary>
        /// Unlike the list of the same name on ContentData, this one is written to MessagePack.
        /// </summary>
        [Key(16)]
        public List<long> NeedCheckinContentGroups { get; set; }

        /// <summary>
        /// Starts as an empty list so that a newly built event can be enumerated at once; a
        /// deserialized value replaces it.
        /// </summary>
        [Key(17)]
        public List<string> Contents { get; set; } = new List<string>();

        /// <summary>
        /// Changes the instance's own dates to UTC; a date whose kind is Unspecified is treated as
        /// local time by ToUniversalTime.
        /// </summary>
        public void OnBeforeSerialize()
        {
            EventStart = EventStart?.ToUniversalTime();
            EventEnd = EventEnd?.ToUniversalTime();
            ReleaseDate = ReleaseDate?.ToUniversalTime();
        }

        public void OnAfterDeserialize()
        {
        }

        [MessagePackObject]
        public class PerformerData
        {
            [Key(0)]
            public string Name { get; set; }
            [Key(1)]
            public string NamePhonetic { get; set; }
        }
    }
}
