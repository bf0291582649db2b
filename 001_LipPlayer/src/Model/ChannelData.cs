/*
 * Describes one channel and how it is stored in MessagePack. Its integer keys fix each field's
 * position in the stored data.
 */
using Lip.Player.Model.Core;
using MessagePack;
using Newtonsoft.Json;

namespace Lip.Player.Model
{
    [MessagePackObject]
    public class ChannelData : IKeiedDataModel
    {
        /// <summary>
        /// The key is the channel ID as text, so ID 42 gives "42". It is left out of both
        /// MessagePack and JSON because it is always rebuilt from ChannelId.
        /// </summary>
        [IgnoreMember, JsonIgnore]
        public string Key { get => ChannelId.ToString(); }

        [Key(0)]
        public long ChannelId { get; set; }
        [Key(1)]
        public string Name { get; set; }
        [Key(2)]
        public string IconImage { get; set; }
        [Key(3)]
        public string BannerImage { get; set; }
        [Key(4)]
        public string Skin { get; set; }

        /// <summary>
        /// Common channels are shown to everyone and outlive logout.
        /// </summary>
        [Key(5)]
        public bool IsCommon { get; set; }
    }
}
