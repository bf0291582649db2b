/*
 * Submits a serial code for a content item to the shop server's rights/serial endpoint. The
 * response reports a state for each content ID.
 */
using Lip.Player.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public class RegisterSerial
    {
        /// <summary>
        /// Builds a Serials list with one entry. The Request overload can submit several serials in
        /// one call.
        /// </summary>
        public static async Task<RestResponse<Response>> RequestAsync(string contentId, string serialCode)
        {
            return await RequestAsync(new Request
            {
                Identify = Repositories.Identify ?? "",
                Serials = new List<Serial> {
                    new Serial {
                        ContentID = contentId,
                        SerialCode = serialCode,
                    },
                },
            });
        }

        public static async Task<RestResponse<Response>> RequestAsync(Request param)
        {
            return await RestClient.PostRequestAsync<Response>(new Uri(Const.ShopServerUri, "rights/serial"), JObject.FromObject(param), false);
        }

        public class Serial
        {
            public string ContentID { get; set; }
            /// <summary>
            /// Serialized under the JSON key "Serial".
            /// </summary>
            [JsonProperty("Serial")] public string SerialCode { get; set; }
        }

        public class Request
        {
            public string Identify { get; set; }
            public List<Serial> Serials { get; set; }
        }

        /// <summary>
        /// Pairs a State with the content it refers to, which is read from the JSON key "ID".
        /// </summary>
        public class Result
        {
            public string State { get; set; }
            [JsonProperty("ID")] public string ContentID { get; set; }
        }

        /// <summary>
        /// Unlike the other responses here, this one has no top-level State; each outcome sits in
        /// its own entry of Results.
        /// </summary>
        public class Response
        {
            [JsonProperty("ContentIDs")] public List<Result> Results { get; set; }
        }
    }
}
