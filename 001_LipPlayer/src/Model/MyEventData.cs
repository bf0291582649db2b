/*
 * Keeps the user's event list as one MessagePack object: for each event ID, an order value and a
 * flag to hide it.
 */
using MessagePack;
using System.Collections.Generic;

namespace Lip.Player.Model
{
    [MessagePackObject]
    public class MyEventData
    {
        [Key(0)]
        public List<MyEvent> MyEvents { get; set; } = new List<MyEvent>();

        [MessagePackObject]
        public class MyEvent
        {
            [Key(0)]
            public long EventID { get; set; }
            [Key(1)]
            public long Order { get; set; }
            /// <summary>
            /// Hides the event from the list while keeping its entry and its order.
            /// </summary>
            [Key(2)]
            public bool Hide { get; set; }
        }
    }
}
