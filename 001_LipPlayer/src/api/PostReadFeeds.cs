/*
 * Marks news items as read by posting their IDs to news/read under the stored Identify, taking
 * either a single ID or a list.
 */
using Lip.Player.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public class PostReadFeeds
    {
        /// <summary>
        /// Wraps the single ID in a one-element list; for example, 42 becomes NewsReadDetail
        /// [{"NewsID": 42}].
        /// </summary>
        public static async Task<RestResponse<Response>> RequestAsync(long NewsID)
        {
            return await RequestAsync(new Request
            {
                Identify = Repositories.Identify ?? "",
                ReadFeeds = new List<Feed> { new Feed(NewsID) },
            });
        }

        /// <summary>
        /// The list is sent exactly as given: an empty list stays empty, and a null list is written
        /// as a JSON null.
        /// </summary>
        public static async Task<RestResponse<Response>> RequestAsync(List<Feed> feeds)
        {
            return await RequestAsync(new Request
            {
                Identify = Repositories.Identify ?? "",
                ReadFeeds = feeds,
            });
        }

        public static async Task<RestResponse<Response>> RequestAsync(Request param)
        {
            return await RestClient.PostRequestAsync<Response>(new Uri(Const.ApiServerUri, "news/read"), JObject.FromObject(param), false);
        }

        public class Request
        {
            public string Identify { get; set; }
            /// <summary>
            /// Serialized under the JSON key "NewsReadDetail".
            /// </summary>
            [JsonProperty("NewsReadDetail")] public List<Feed> ReadFeeds { get; set; }
        }

        public class Feed
        {
            [JsonProperty("NewsID")] public long NewsID { get; set; }

            /// <summary>
            /// This is the only constructor, so a Feed always carries an ID from the moment it is
            /// created.
            /// </summary>
            public Feed(long id)
            {
                NewsID = id;
            }
        }

        public class Response
        {
            public string State { get; set; }
        }
    }
}
