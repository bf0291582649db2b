/*
 * Requests user/future/update for upcoming events within a number of days. Each FutureEvent holds
 * content groups, and each group holds locations with a start and end date, coordinates and a
 * range. The convenience overload fills Identify from Repositories and always sets Days itself, so
 * the property default of 3 only matters for Request objects that callers build directly.
 */
using Lip.Player.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public class GetFutureEvents
    {
        /// <summary>
        /// days is an int, while Request.Days is a long; the implicit widening loses no value.
        /// </summary>
        public static async Task<RestResponse<Response>> RequestAsync(int days, DateTime? updateDate)
        {
            return await RequestAsync(new Request
            {
                Identify = Repositories.Identify ?? "",
                Days = days,
                UpdateDate = updateDate,
            });
        }

        public static async Task<RestResponse<Response>> RequestAsync(Request param)
        {
            return await RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "user/future/update"), JObject.FromObject(param), false);
        }

        public class Request
        {
            public string Identify { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? UpdateDate { get; set; }
            /// <summary>
            /// The default of 3 applies only when a caller builds a Request without setting Days.
            /// </summary>
            public long Days { get; set; } = 3;
        }

        public class Location
        {
            /// <summary>
            /// Bound by its exact property name. Nothing here filters out locations whose
            /// delete_flag is true.
            /// </summary>
            public bool delete_flag { get; set; }
            public string LocationName { get; set; }
            public long LocationID { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? StartDate { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? EndDate { get; set; }
            /// <summary>
            /// Latitude, Longitude and Range become 0 when their keys are missing, which cannot be
            /// told apart from a real zero.
            /// </summary>
            public double Latitude { get; set; }
            public double Longitude { get; set; }
            public double Range { get; set; }
        }

        public class ContentGroup
        {
            public string ContentGroupName { get; set; }
            public long ContentGroupID { get; set; }
            /// <summary>
            /// The singular JSON key "Location" holds an array.
            /// </summary>
            [JsonProperty("Location")] public List<Location> Locations { get; set; }
        }

        public class FutureEvent
        {
            public long EventID { get; set; }
            public string EventName { get; set; }
            [JsonProperty("ContentGroup")] public List<ContentGroup> ContentGroups { get; set; }
        }

        public class Response
        {
            public string State { get; set; }
            /// <summary>
            /// The event list arrives under the JSON key "Content".
            /// </summary>
            [JsonProperty("Content")] public List<FutureEvent> FutureEvents { get; set; }
        }
    }
}
