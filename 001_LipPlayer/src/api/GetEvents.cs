/*
 * Wraps the event/list endpoint: RequestAsync turns a Request into a JSON object and posts it, and
 * the Response carries two channel lists, Common and Individual, that hold Event entries. Callers
 * then turn these shapes into app models. Channel.ToModel builds a ChannelData from the group
 * fields only. Each Event becomes an EventData through ToModel, or through FillModel to refresh an
 * existing instance. The Response also returns CommonUpdateTime and IdentUpdateDate, which use the
 * same DatetimeConverter form as the Request dates.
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
    /// <summary>
    /// Groups the endpoint call with its request and response shapes. Newtonsoft binds these
    /// properties by name, so renaming one changes its JSON key unless a JsonProperty attribute
    /// pins the key.
    /// </summary>
    public static class GetEvents
    {
        public static async Task<RestResponse<Response>> RequestAsync(Request param)
        {
            // No overload here fills Identify from Repositories, so the caller sets it in param.
            // The relative path is resolved against Const.ApiServerUri by System.Uri rules, so a
            // base path without a trailing slash loses its last segment.
            return await RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "event/list"), JObject.FromObject(param), false);
        }

        public class Request
        {
            public string Identify { get; set; }
            /// <summary>
            /// Both dates are written through DatetimeConverter rather than Newtonsoft's default
            /// ISO 8601 text.
            /// </summary>
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? UpdateDate { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? IdentUpdateDate { get; set; }
        }

        public class Performer
        {
            /// <summary>
            /// The JSON key is lower-case "order", and FillModel sorts performers by it.
            /// </summary>
            [JsonProperty("order")] public int Order { get; set; }
            public long ArtistID { get; set; }
            public string ArtistName { get; set; }
            public string ArtistNamePhonetic { get; set; }
        }

        public class Venue
        {
            public string Name { get; set; }
        }

        public class Event
        {
            /// <summary>
            /// FillModel and ToModel ignore this flag, so a deleted entry still converts to a full
            /// EventData.
            /// </summary>
            [JsonProperty("deleted")] public bool Deleted { get; set; }
            /// <summary>
            /// Only ToModel copies EventID. FillModel leaves the target's ID unchanged.
            /// </summary>
            public long EventID { get; set; }
            public string EventName { get; set; }
            public string EventNamePhonetic { get; set; }
            public string EventImage { get; set; }
            public string EventURL { get; set; }
            public int EventImageWidth { get; set; }
            public int EventImageHeight { get; set; }
            public string Description { get; set; }
            /// <summary>
            /// The names cross over: Image goes to EventData.ThumbnailImage, while EventImage goes
            /// to EventData.Image.
            /// </summary>
            public string Image { get; set; }
            public bool Attention { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? EventStart { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? EventEnd { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? ReleaseDate { get; set; }
            public List<long> NeedCheckinContentGroups { get; set; }

            /// <summary>
            /// The singular JSON keys "Venue" and "Performer" each hold an array.
            /// </summary>
            [JsonProperty("Venue")] public List<Venue> Venues { get; set; }
            [JsonProperty("Performer")] public List<Performer> Performers { get; set; }

            /// <summary>
            /// Copies the mapped fields onto ev and returns that same instance, so a stored
            /// EventData can be refreshed in place. A null ev throws at the first assignment. Null
            /// lists and a null EventURL become empty values, while plain strings such as EventName
            /// stay null. Example: performers with Order 2 and 1 come out in the order 1, 2, and a
            /// null Performers gives an empty list.
            /// </summary>
            public EventData FillModel(EventData ev)
            {
                ev.Name = EventName;
                ev.NamePhonetic = EventNamePhonetic;
                ev.Image = EventImage;
                ev.ImageWidth = EventImageWidth;
                ev.ImageHeight = EventImageHeight;
                ev.Description = Description;
                ev.ThumbnailImage = Image;
                ev.EventStart = EventStart;
                ev.EventEnd = EventEnd;
                ev.ReleaseDate = ReleaseDate;
                ev.Attention = Attention;
                ev.EventURL = EventURL ?? "";
                // Only venue names are kept. A venue whose Name is null adds a null entry.
                ev.Venues = Venues?.Select(v => v.Name).ToList() ?? new List<string>();
                // OrderBy is a stable sort, so performers with equal Order keep the order the
                // server sent.
                ev.Performers = Performers?
                    .OrderBy(p => p.Order)
                    .Select(p => new EventData.PerformerData
                    {
                        Name = p.ArtistName,
                        NamePhonetic = p.ArtistNamePhonetic
                    }).ToList() ?? new List<EventData.PerformerData>();
                ev.NeedCheckinContentGroups = NeedCheckinContentGroups ?? new List<long>();
                return ev;
            }

            /// <summary>
            /// Creates a fresh EventData, sets the ID that FillModel never touches, and then lets
            /// FillModel copy everything else.
            /// </summary>
            public EventData ToModel()
            {
                var ev = new EventData();
                ev.EventID = EventID;
                return FillModel(ev);
            }
        }

        public class Channel
        {
            public long ChannelGroupID { get; set; }
            public string ChannelGroupName { get; set; }
            public string ChannelGroupImage { get; set; }
            public string ChannelGroupBanner { get; set; }
            public string ChannelGroupSkin { get; set; }
            public List<Event> Events { get; set; }

            /// <summary>
            /// Events is not carried into ChannelData here; each event is converted on its own
            /// through Event.ToModel.
            /// </summary>
            public ChannelData ToModel()
            {
                return new ChannelData
                {
                    ChannelId = ChannelGroupID,
                    Name = ChannelGroupName,
                    IconImage = ChannelGroupImage,
                    BannerImage = ChannelGroupBanner,
                    Skin = ChannelGroupSkin,
                };
            }
        }

        public class Response
        {
            public string State { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? CommonUpdateTime { get; set; }
            /// <summary>
            /// Both lists have the same Channel shape. Nothing here defaults them, so a key missing
            /// from the JSON leaves its list null.
            /// </summary>
            [JsonProperty("Common")] public List<Channel> CommonChannels { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? IdentUpdateDate { get; set; }
            [JsonProperty("Individual")] public List<Channel> IndividualChannels { get; set; }
        }
    }
}
