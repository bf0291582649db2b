/*
 * Fetches the contents list for one event from user/live/list and maps each returned item onto the
 * app's ContentData model. The server JSON deserializes into Response, whose Content array becomes
 * Content objects. ToModel builds a fresh ContentData carrying the item's ContentID, while
 * FillModel overwrites an existing one, so a model can be updated in place. Date fields pass
 * through DatetimeConverter: they arrive as local-time text and are stored as UTC.
 */
using Lip.Player.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public static class GetContents
    {
        /// <summary>
        /// Sends the stored identify, or an empty string when none is stored, together with the
        /// event ID and an optional UpdateDate.
        /// </summary>
        public static Task<RestResponse<Response>> RequestAsync(long eventId, DateTime? updateDate = null)
        {
            return RequestAsync(new Request() { EventID = eventId, Identify = Repositories.Identify ?? "", UpdateDate = updateDate});
        }

        public static Task<RestResponse<Response>> RequestAsync(Request param)
        {
            return RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "user/live/list"), JObject.FromObject(param), false);
        }

        public class Request
        {
            public string? Identify { get; set; }
            public long EventID { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? UpdateDate { get; set; }
        }

        /// <summary>
        /// One camera angle of a content item with its file sizes per quality. FillModel copies it
        /// field by field into ContentData.MultiAngleGroup.
        /// </summary>
        public class MultiAngleGroup
        {
            public string? ContentID { get; set; }
            public long FileSize { get; set; }
            public long HighQualityFileSize { get; set; }
            public long LowQualityFileSize { get; set; }
            public string? SubTitle { get; set; }
        }

        /// <summary>
        /// A performer credit. FillModel sorts these by order, drops entries with deleted set, and
        /// keeps only ArtistName.
        /// </summary>
        public class Performer
        {
            public long ArtistID { get; set; }
            public bool deleted { get; set; }
            public long order { get; set; }
            public string? ArtistName { get; set; }
        }

        /// <summary>
        /// Deserialization target for one item of the Content array. Several names differ from the
        /// ContentData fields they fill, such as order to Order, Type to PurchaseType and PlayType
        /// to PlayerType.
        /// </summary>
        public class Content
        {
            public string? ContentID { get; set; }
            public string? Image { get; set; }
            public bool delete_flag { get; set; }
            public string? Title { get; set; }
            public long order { get; set; }
            public long FileSize { get; set; }
            public long HighQualityFileSize { get; set; }
            public long LowQualityFileSize { get; set; }
            public long Time { get; set; }
            public string? Type { get; set; }
            public bool CanPlay { get; set; }
            public bool CanPauche { get; set; }
            public long Price { get; set; }
            public string? PlayType { get; set; }
            public bool CMPlaying { get; set; }
            public bool CanStreaming { get; set; }
            public bool CanHighQualitydownload { get; set; }
            public bool CanLowQualitydownload { get; set; }
            public long RentalDate { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? RentalStart { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? RentalEnd { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? ReleaseStartDate { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? ReleaseEndDate { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? SalesStartDate { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? SalesEndDate { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? DownloadStartDate { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? DownloadEndDate { get; set; }
            [JsonProperty("ContentGroupID")]
            public List<long>? ContentGroupIDs { get; set; }
            [JsonProperty("MultiAngleGroup")]
            public List<MultiAngleGroup>? MultiAngleGroups { get; set; }
            [JsonProperty("Performer")]
            public List<Performer>? Performers { get; set; }

            /// <summary>
            /// Overwrites every mapped field of ct and returns the same instance. ContentID is not
            /// touched, so an existing model keeps its ID; delete_flag and CanPauche are not copied
            /// at all.
            /// </summary>
            public ContentData FillModel(ContentData ct)
            {
                ct.Order = order;
                ct.Image = Image;
                ct.Title = Title;
                ct.FileSize = FileSize;
                ct.HighQualityFileSize = HighQualityFileSize;
                ct.LowQualityFileSize = LowQualityFileSize;
                ct.Time = Time;
                ct.PurchaseType = Type;
                ct.CanPlay = CanPlay;
                ct.Price = Price;
                ct.RentalStart = RentalStart;
                ct.RentalEnd = RentalEnd;
                ct.ReleaseStartDate = ReleaseStartDate;
                ct.ReleaseEndDate = ReleaseEndDate;
                ct.SalesStartDate = SalesStartDate;
                ct.SalesEndDate = SalesEndDate;
                ct.DownloadStartDate = DownloadStartDate;
                ct.DownloadEndDate = DownloadEndDate;
                ct.PlayerType = PlayType;
                ct.CMPlaying = CMPlaying;
                ct.CanStreaming = CanStreaming;
                ct.CanHighQualitydownload = CanHighQualitydownload;
                ct.CanLowQualitydownload = CanLowQualitydownload;
                ct.RentalDate = RentalDate;
                // Null lists from the server become empty lists, so ContentGroupIDs,
                // MultiAngleGroups and Performers on the model are never null after this call.
                ct.ContentGroupIDs = this.ContentGroupIDs ?? new List<long>();
                ct.MultiAngleGroups = this.MultiAngleGroups?.Select(mag =>
                {
                    return new ContentData.MultiAngleGroup()
                    {
                        ContentID = mag.ContentID,
                        FileSize = mag.FileSize,
                        HighQualityFileSize = mag.HighQualityFileSize,
                        LowQualityFileSize = mag.LowQualityFileSize,
                        SubTitle = mag.SubTitle
                    };
                }).ToList() ?? new List<ContentData.MultiAngleGroup>();
                // Sorts by order, removes deleted entries and keeps only the names. For example, B
                // (order 2), A (order 1) and C (order 0, deleted) give A, B. OrderBy is stable, so
                // equal orders keep their payload sequence, and a null ArtistName stays as a null
                // entry.
                ct.Performers = this.Performers?.OrderBy(p => p.order).Where(p => p.deleted == false).Select(p => p.ArtistName).ToList() ?? new List<string>();
                return ct;
            }
            /// <summary>
            /// Starts from a new ContentData that carries only ContentID, and lets FillModel set
            /// every other field.
            /// </summary>
            public ContentData ToModel()
            {
                return this.FillModel(new ContentData() { ContentID = this.ContentID });
            }
        }

        public class ContentGroup
        {
            public long ContentGroupID { get; set; }
            public bool NeedCheckin { get; set; }
        }

        /// <summary>
        /// Items arrive under the JSON key Content. A missing array leaves Contents null.
        /// </summary>
        public class Response
        {
            public string? State { get; set; }
            /// <summary>
            /// Read like the other dates: local-time text is stored as UTC, or as null when absent
            /// or unparseable.
            /// </summary>
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? UpdateDate { get; set; }
            [JsonProperty("Content")]
            public List<Content>? Contents { get; set; }
        }
    }
}
