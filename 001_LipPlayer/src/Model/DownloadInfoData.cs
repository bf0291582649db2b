/*
 * Describes a downloadable content file, serializing its ID, MD5 hash and size, while Uri is
 * excluded from both formats. Key falls back to an empty string when ContentID is null.
 */
using Lip.Player.Model.Core;
using MessagePack;
using Newtonsoft.Json;
using System;

namespace Lip.Player.Model
{
    [MessagePackObject]
    public class DownloadInfoData : IKeiedDataModel
    {
        [JsonIgnore, IgnoreMember]
        public string Key { get => ContentID ?? ""; }

        [Key(0)]
        public string ContentID { get; set; }

        [Key(1)]
        public string MD5Hash { get; set; }

        [Key(2)]
        public long FileSize { get; set; }

        [IgnoreMember, JsonIgnore]
        public Uri Uri { get; set; }
    }
}
