/*
 * Holds the sort order of channels as one MessagePack object: a list of pairs, each a channel ID
 * with its order value.
 */
using MessagePack;
using System.Collections.Generic;

namespace Lip.Player.Model
{
    [MessagePackObject]
    public class ChannelOrderData
    {
        /// <summary>
        /// Starts as an empty list, so a newly built instance can be added to without a null check.
        /// </summary>
        [Key(0)]
        public List<ChannelOrder> Channels { get; set; } = new List<ChannelOrder>();

        [MessagePackObject]
        public class ChannelOrder
        {
            [Key(0)]
            public long ChannelID { get; set; }
            [Key(1)]
            public long Order { get; set; }
        }
    }
}
