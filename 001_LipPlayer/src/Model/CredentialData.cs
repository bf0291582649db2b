/*
 * Holds a user's optional numeric ID and three name strings, serialized by MessagePack under fixed
 * integer keys.
 */
using MessagePack;

namespace Lip.Player.Model
{
    [MessagePackObject]
    public class CredentialData
    {
        [Key(0)]
        public long? UserID { get; set; }
        [Key(1)]
        public string Nickname { get; set; }
        [Key(2)]
        public string Identify { get; set; }
        [Key(3)]
        public string UserName { get; set; }
    }
}
