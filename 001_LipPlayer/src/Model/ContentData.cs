/*
 * Describes one content item of an event, read and written by MessagePack through fixed integer
 * keys and addressed by the combined key "EventID/ContentID". A private date-window helper backs
 * four period checks for the download, rental, release and sales windows. The ContentStatus
 * property combines CanPlay, the download and sales windows, check-in group membership and
 * PurchaseType to pick one status. The two check-in group lists are kept out of both JSON and
 * MessagePack output, so they hold only what the caller assigns after loading. OnBeforeSerialize
 * converts every set date to UTC in place before writing.
 */
using Lip.Player.Model.Core;
using MessagePack;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Lip.Player.Model
{
    [MessagePackObject]
    public class ContentData : IKeiedDataModel, IMessagePackSerializationCallbackReceiver
    {
        /// <summary>
        /// Joins the two IDs with a slash, so EventID "7" and ContentID "a1" give "7/a1".
        /// </summary>
        [JsonIgnore, IgnoreMember]
        public string Key { get => $"{EventID}/{ContentID}"; }

        /// <summary>
        /// The integer key indices fix each member's position in the MessagePack data, so
        /// renumbering a key changes how already stored data is read.
        /// </summary>
        [Key(0)]
        public string EventID { get; set; }
        [Key(1)]
        public string ContentID { get; set; }
        [Key(2)]
        public long Order { get; set; }
        [Key(3)]
        public string Image { get; set; }
        [Key(4)]
        public string Title { get; set; }
        [Key(5)]
        public long FileSize { get; set; }
        [Key(6)]
        public long HighQualityFileSize { get; set; }
        [Key(7)]
        public long LowQualityFileSize { get; set; }
        [Key(8)]
        public long Time { get; set; }
        [Key(9)]
        public string PurchaseType { get; set; }
        [Key(10)]
        public string PlayerType { get; set; }
        [Key(11)]
        public long Price { get; set; }
        [Key(12)]
        public bool CanPlay { get; set; }
        [Key(14)]
        public DateTime? RentalStart { get; set; }
        [Key(15)]
        public DateTime? RentalEnd { get; set; }
        [Key(16)]
        public DateTime? ReleaseStartDate { get; set; }
        [Key(17)]
        public DateTime? ReleaseEndDate { get; set; }
        [Key(18)]
        public DateTime? SalesStartDate { get; set; }
        [Key(19)]
        public DateTime? SalesEndDate { get; set; }
        [Key(20)]
        public DateTime? DownloadStartDate { get; set; }
        [Key(21)]
        public DateTime? DownloadEndDate { get; set; }
        [Key(22)]
        public bool CMPlaying { get; set; }
        [Key(23)]
        public bool CanStreaming { get; set; }
        [Key(24)]
        public bool CanHighQualitydownload { get; set; }
        [Key(25)]
        public bool CanLowQualitydownload { get; set; }
        [Key(26)]
        public long RentalDate { get; set; }
        [Key(28)]
        public List<long> ContentGroupIDs { get; set; }
        [Key(29)]
        public List<MultiAngleGroup> MultiAngleGroups { get; set; }
        [Key(30)]
        public List<string> Performers { get; set; }
        [Key(31)]
        public DownloadQuality SelectedDownloadQuality { get; set; }

        // Not serialize
        [IgnoreMember, JsonIgnore]
        public List<long> NeedCheckinContentGroups { get; set; }
        /// <summary>
        /// Like NeedCheckinContentGroups, this list is excluded from both formats and is null after
        /// loading until assigned, which makes NeedCheckin and IsCheckedIn false.
        /// </summary>
        [IgnoreMember, JsonIgnore]
        public List<long> CheckedInContentGrounps { get; set; }


        /// <summary>
        /// A null bound leaves that side open, and both bounds are inclusive: with no start, end
        /// 10:00 and time 10:00 the result is true, while time 10:01 gives false.
        /// </summary>
        bool checkPeriod(DateTime time, DateTime? start, DateTime? end)
        {
            if (start.HasValue && start.Value > time) return false;
            if (end.HasValue && end.Value < time) return false;

            return true;
        }

        /// <summary>
        /// DateTime comparison ignores Kind, so the time passed in and the stored dates must use
        /// the same zone; ContentStatus passes DateTime.UtcNow.
        /// </summary>
        public bool CheckDownloadPeriod(DateTime time)
            => checkPeriod(time, DownloadStartDate, DownloadEndDate);

        public bool CheckRentalPeriod(DateTime time)
            => checkPeriod(time, RentalStart, RentalEnd);

        public bool CheckReleasePeriod(DateTime time)
            => checkPeriod(time, ReleaseStartDate, ReleaseEndDate);

        public bool CheckSalesPeriod(DateTime time)
            => checkPeriod(time, SalesStartDate, SalesEndDate);

        /// <summary>
        /// Overwrites the object's own dates with their UTC values, so it changes the instance
        /// being written; null dates stay null.
        /// </summary>
        public void OnBeforeSerialize()
        {
            RentalStart = RentalStart?.ToUniversalTime();
            RentalEnd = RentalEnd?.ToUniversalTime();
            ReleaseStartDate = ReleaseStartDate?.ToUniversalTime();
            ReleaseEndDate = ReleaseEndDate?.ToUniversalTime();
            SalesStartDate = SalesStartDate?.ToUniversalTime();
            SalesEndDate = SalesEndDate?.ToUniversalTime();
            DownloadStartDate = DownloadStartDate?.ToUniversalTime();
            DownloadEndDate = DownloadEndDate?.ToUniversalTime();
        }

        /// <summary>
        /// Nothing is done after reading, so dates keep whatever kind the deserializer produced.
        /// </summary>
        public void OnAfterDeserialize()
        {
        }

        /// <summary>
        /// One angle of a multi-angle item, with its own content ID, file sizes and subtitle.
        /// </summary>
        [MessagePackObject]
        public class MultiAngleGroup
        {
            [Key(0)]
            public string ContentID { get; set; }
            [Key(1)]
            public long FileSize { get; set; }
            [Key(2)]
            public long HighQualityFileSize { get; set; }
            [Key(3)]
            public long LowQualityFileSize { get; set; }
            [Key(4)]
            public string SubTitle { get; set; }
        }

        /// <summary>
        /// True when any of this item's ContentGroupIDs is in NeedCheckinContentGroups;
        /// ContentGroupIDs must be non-null, or Any throws.
        /// </summary>
        [IgnoreMember]
        public bool NeedCheckin => ContentGroupIDs.Any(cg => NeedCheckinContentGroups?.Contains(cg) ?? false);

        /// <summary>
        /// Same membership test, but against the checked-in group list.
        /// </summary>
        [IgnoreMember]
        public bool IsCheckedIn => ContentGroupIDs.Any(cg => CheckedInContentGrounps?.Contains(cg) ?? false);

        [IgnoreMember]
        public bool IsNotCheckedIn => !IsCheckedIn;

        /// <summary>
        /// PlayerType is matched exactly and case-sensitively, so any other value makes all three
        /// player-type flags false.
        /// </summary>
        [IgnoreMember]
        public bool IsSingleMovie => PlayerType == "NORMAL";

        [IgnoreMember]
        public bool IsMultiMovie => PlayerType == "MULTIANGLE";

        [IgnoreMember]
        public bool IsVRMovie => PlayerType == "VR";

        [IgnoreMember]
        public bool IsRenral => PurchaseType == "RENTAL";

        [IgnoreMember]
        public bool CanPlayStreaming => CanPlay && CanStreaming;

        /// <summary>
        /// A preview is offered only when full playback is not allowed and CMPlaying is set.
        /// </summary>
        [IgnoreMember]
        public bool CanPlayPreview => !CanPlay && CMPlaying;

        /// <summary>
        /// Checks run in a fixed order, and the first match wins: with CanPlay false, the sales
        /// window open, NeedCheckin true and no check-in, the result is ShouldCheckIn even when
        /// PurchaseType is "QR".
        /// </summary>
        [IgnoreMember]
        public ContentStatus ContentStatus
        {
            get
            {
                // When CanPlay is true, only the download window decides the status; the sales
                // window and purchase type are not consulted.
                if (CanPlay)
                {
                    return CheckDownloadPeriod(DateTime.UtcNow)
                        ? ContentStatus.CanDownload : ContentStatus.IsNotDownloadPeriod;
                }

                if (!CheckSalesPeriod(DateTime.UtcNow)) return ContentStatus.None;

                if (NeedCheckin && IsNotCheckedIn) return ContentStatus.ShouldCheckIn;


                // A null or unlisted PurchaseType matches no case and falls through to None.
                switch (PurchaseType)
                {
                    case "NORMAL":
                    case "RENTAL":
                        return ContentStatus.CanPurchase;
                    case "QR":
                        return ContentStatus.CanRegisterQR;
                    case "AR":
                        return ContentStatus.CanRegisterAR;
                    case "PRESENT":
                        return ContentStatus.Present;
                }

                return ContentStatus.None;
            }
        }

    }
}
