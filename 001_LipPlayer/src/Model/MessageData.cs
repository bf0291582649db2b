/*
 * Stores one message keyed by its numeric MessageID, serialized by MessagePack under fixed integer
 * keys, with Unread derived as the inverse of Read.
 */
using Lip.Player.Model.Core;
using MessagePack;
using Newtonsoft.Json;
using System;

namespace Lip.Player.Model
{
    [MessagePackObject]
    public class MessageData : IKeiedDataModel, IMessagePackSerializationCallbackReceiver
    {
        [IgnoreMember, JsonIgnore]
        public string Key { get => $"{MessageID}"; }
        [Key(0)]
        public long MessageID { get; set; }
        [Key(1)]
        public string Title { get; set; }
        [Key(2)]
        public string Text { get; set; }
        [Key(3)]
        public DateTime? Date { get; set; }
        [Key(4)]
        public bool Read { get; set; }

        [Key(5)]
        public bool IsLocal { get; set; }

        [IgnoreMember]
        public bool Unread => !Read;

        /// <summary>
        /// After reading, Date is passed through ToUniversalTime, so a value whose kind is Local or
        /// Unspecified is shifted to UTC; writing leaves the date unchanged.
        /// </summary>
        public void OnAfterDeserialize()
        {
            Date = Date?.ToUniversalTime();
        }

        public void OnBeforeSerialize()
        {
        }
    }
}
