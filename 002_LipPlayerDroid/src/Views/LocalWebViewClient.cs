/*
 * Serves an Android web view's requests from local sources and passes navigation events to two
 * callbacks supplied by the renderer. Both ShouldInterceptRequest overloads go through
 * interceptLocalRequest. It builds a response for local or localhost URLs, for cachedimage URLs
 * and for paths under /newsimages; otherwise it returns null, so the base client loads the request
 * normally. Link clicks go to the navigation callback, whose answer decides whether the web view
 * cancels its own load, and finished pages go to the navigated callback. Feed data and images are
 * produced synchronously by blocking on asynchronous results inside the interception call.
 */
using Android.Graphics;
using Android.Webkit;
using Java.Net;
using Lip.Player.Synchronization;
using Newtonsoft.Json.Linq;
using System;
using System.IO;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive.Threading.Tasks;
using System.Text;

namespace Lip.Player.Droid.Views
{
    internal class LocalWebViewClient : WebViewClient
    {
        /// <summary>
        /// Returning true tells the web view not to load the URL itself; when this is null the base
        /// client decides.
        /// </summary>
        private Func<Uri, bool> navigationCallback;
        /// <summary>
        /// Invoked once per finished page, before the base handler runs.
        /// </summary>
        private Action<Uri> navigatedCallback;

        public LocalWebViewClient(Func<Uri, bool> navigationCallback, Action<Uri> navigatedCallback)
        {
            this.navigationCallback = navigationCallback;
            this.navigatedCallback = navigatedCallback;
        }

        /// <summary>
        /// Older string overload; both overloads convert to System.Uri and share
        /// interceptLocalRequest, so local handling is identical either way.
        /// </summary>
        public override WebResourceResponse ShouldInterceptRequest(WebView view, string url)
        {
            var response = interceptLocalRequest(new Uri(url));
            if (response != null)
            {
                return response;
            }

            // A null result means the request was not handled here, and the base implementation
            // lets the web view fetch it normally.
            return base.ShouldInterceptRequest(view, url);
        }

        public override WebResourceResponse ShouldInterceptRequest(WebView view, IWebResourceRequest request)
        {
            var response = interceptLocalRequest(new Uri(request.Url.ToString()));
            if (response != null)
            {
                return response;
            }

            return base.ShouldInterceptRequest(view, request);
        }

        public override bool ShouldOverrideUrlLoading(WebView view, IWebResourceRequest request)
        {

            // With a callback present its bool is returned as is; only a null callback falls back
            // to the base decision.
            return navigationCallback?.Invoke(new Uri(request.Url.ToString())) ?? base.ShouldOverrideUrlLoading(view, request);
        }

        public override bool ShouldOverrideUrlLoading(WebView view, string url)
        {

            return navigationCallback?.Invoke(new Uri(url)) ?? base.ShouldOverrideUrlLoading(view, url);
        }

        public override void OnPageFinished(WebView view, string url)
        {
            navigatedCallback(new Uri(url));
            base.OnPageFinished(view, url);
        }

        private bool shouldOverrideUrlLoading(Uri uri)
        {
            return (uri.Scheme == "local" || uri.Host == "localhost") && Lip.Player.Services.ContentRouterFactory.LocalWebRouter.Exist(uri.AbsolutePath);
        }

        private WebResourceResponse interceptLocalRequest(Uri uri)
        {

            if (uri.Scheme == "local" || uri.Host == "localhost")
            {
                var path = uri.AbsolutePath;
                if (path == "/data/feeds.js")
                {
                    // Feed contexts are ordered by FeedID, highest first, and serialized to a JSON
                    // array; .Result blocks the requesting thread until the repository returns.
                    var array = JArray.FromObject(Model.Repositories.Feeds.GetValuesAsync().Result.OrderByDescending(f => f.FeedID).Select((f => f.Context)).ToList());
                    // Emitted as a script that declares a global, e.g. "var feeds = [ ... ];", so
                    // a page that includes /data/feeds.js can read the feeds directly.
                    var jsContent = $"var feeds = {array};";
                    var iStream = new MemoryStream(Encoding.UTF8.GetBytes(jsContent));
                    return new WebResourceResponse("text/javascript", "UTF-8", iStream);
                }
                else
                {
                    // The leading slash is stripped before lookup, so "/css/app.css" is looked up
                    // as "css/app.css"; an unknown path yields null and falls through to normal
                    // loading.
                    var resource = Lip.Player.Services.ContentRouterFactory.LocalWebRouter.GetContent(path.Substring(1));
                    if (resource == null)
                        return null;

                    return new WebResourceResponse(resource.ContentType, resource.Encoding, resource.Stream);
                }
            }
            else if (uri.Scheme == "cachedimage")
            {
                var t = new ImageFetchTask(new Uri("https://" + uri.Host + uri.AbsolutePath));
                // Catch turns any fetch failure into a null response, letting the web view try the
                // URL itself; ToTask().Result blocks until the image arrives.
                return t.GetOrFetch().Select(data =>
                {
                    // The content type comes from the original path's extension; the charset
                    // argument is fixed at UTF-8 even for image bytes.
                    var content = Lip.Player.Services.ContentResourceUtil.GetContentType(uri.LocalPath);
                    var iStream = new MemoryStream(data);
                    return new WebResourceResponse(content, "UTF-8", iStream);

                }).Catch(Observable.Return((WebResourceResponse)null)).ToTask().Result;
            }
            else if (uri.AbsolutePath.StartsWith("/newsimages"))
            {
                // Only reached for URLs that are neither local nor cachedimage; uses the URL
                // unchanged and Get rather than GetOrFetch.
                var t = new ImageFetchTask(uri);
                return t.Get().Select(data =>
                {
                    var content = Lip.Player.Services.ContentResourceUtil.GetContentType(uri.LocalPath);
                    var iStream = new MemoryStream(data);
                    return new WebResourceResponse(content, "UTF-8", iStream);

                }).Catch(Observable.Return((WebResourceResponse)null)).ToTask().Result;
            }

            return null;
        }
    }
}
