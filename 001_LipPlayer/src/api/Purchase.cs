/*
 * Posts a cart of content IDs to the shop server's buy endpoint and reads back a State and a URL.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;

namespace Lip.Player.api
{
    public static class Purchase
    {
        /// <summary>
        /// A null ContentIDs becomes an empty cart rather than a null one. For example, ["a", "b"]
        /// becomes Cart [{"ContentID": "a"}, {"ContentID": "b"}].
        /// </summary>
        public static async Task<RestResponse<Response>> RequestAsync(List<string> ContentIDs = null)
        {
            return await RequestAsync(new Request
            {
                Identify = Model.Repositories.Identify ?? "",
                Cart = (ContentIDs ?? new List<string>()).Select(id => new Cart { ContentID = id }).ToList(),
            });
        }

        public static async Task<RestResponse<Response>> RequestAsync(Request param)
        {
            // Uses Const.ShopServerUri rather than Const.ApiServerUri.
            return await RestClient.PostRequestAsync<Response>(new Uri(Const.ShopServerUri, "buy"), JObject.FromObject(param), false);
        }

        public class Cart
        {
            public string ContentID { get; set; }
        }

        public class Request
        {
            public string Identify { get; set; }
            public List<Cart> Cart { get; set; }
        }

        public class Response
        {
            public string State { get; set; }
            public string URL { get; set; }
        }
    }
}
