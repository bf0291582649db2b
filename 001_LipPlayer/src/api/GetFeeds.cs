/*
 * Posts to news/list to fetch feed items, using the stored Identify and an optional update
 * timestamp. The Response holds the Feed entries together with two counts.
 */
using Lip.Player.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public class GetFeeds
    {
        /// <summary>
        /// This is the only public entry, because the Request overload is private. Identify
        /// therefore always comes from Repositories, and a null value is sent as an empty string.
        /// </summary>
        public static async Task<RestResponse<Response>> RequestAsync(DateTime? update)
        {
            return await RequestAsync(new Request
            {
                Identify = Repositories.Identify ?? "",
                Update = update,
            });
        }

        private static async Task<RestResponse<Response>> RequestAsync(Request param)
        {
            return await RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "news/list"), JObject.FromObject(param), false);
        }

        public class Request
        {
            public string Identify { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? Update { get; set; }
        }

        public class Feed
        {
            public long NewsID { get; set; }
            public string NewsTitle { get; set; }
            public string NewsBody { get; set; }
            /// <summary>
            /// Read state arrives as a string, not a bool, so callers must compare its text.
            /// </summary>
            public string Alreadyread { get; set; }
            public string favicon { get; set; }
            public string LinkedURL { get; set; }
            /// <summary>
            /// Stays null when the JSON has no "Visual" key.
            /// </summary>
            public List<string> Visual { get; set; }
            [JsonConverter(typeof(DatetimeConverter))]
            public DateTime? ReleaseDate { get; set; }
        }

        public class Response
        {
            public string State { get; set; }
            public long NewsCount { get; set; }
            public long NumofUpdate { get; set; }
            /// <summary>
            /// NewsCount and NumofUpdate are sent separately from Feeds, and nothing here checks
            /// them against Feeds.Count.
            /// </summary>
            [JsonProperty("NewsDetail")] public List<Feed> Feeds { get; set; }
        }
    }
}
