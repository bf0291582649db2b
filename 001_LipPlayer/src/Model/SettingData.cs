using MessagePack;
using System.Collections.Generic;

namespace Lip.Player.Model
{
    /// <summary>
    /// The app's settings; new SettingData() holds the defaults. Integer keys fix field order in
    /// the stored MessagePack data; keep existing numbers.
    /// </summary>
    [MessagePackObject]
    public class SettingData
    {
        /// <summary>
        /// Version that last initialised the repositories; "0" asks for every cache to be cleared.
        /// </summary>
        [Key(0)]
        public string LastVersion { get; set; }

        /// <summary>
        /// Download quality chosen per content key, per user ID.
        /// </summary>
        [Key(1)]
        public Dictionary<long, Dictionary<string, DownloadQuality>> DownloadedQuality { get; set; }

        [Key(2)]
        public long CurrentChannel { get; set; }

        [Key(3)]
        public string CurrentSkin { get; set; }

        [Key(4)]
        public bool EnablePushNotification { get; set; } = true;

        [Key(5)]
        public bool EnableCheckinPush { get; set; } = true;

        [Key(6)]
        public long AgreedLicenseVersion { get; set; }

        [Key(7)]
        public DownloadDestination DownloadDestination { get; set; }

        [Key(8)]
        public bool EnablePopupNotification { get; set; } = true;

        [Key(9)]
        public bool EnableSound { get; set; } = true;

        [Key(10)]
        public bool EnableVibration { get; set; } = true;

        /// <summary>
        /// While true, a download over the mobile network asks first.
        /// </summary>
        [Key(11)]
        public bool PreventAirDownload { get; set; } = true;

        /// <summary>
        /// While true, streaming over the mobile network asks first.
        /// </summary>
        [Key(12)]
        public bool PreventAirStreaming { get; set; } = true;
    }
}
