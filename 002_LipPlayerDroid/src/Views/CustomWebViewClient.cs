/*
 * Routes navigation inside an Android WebView. Both ShouldOverrideUrlLoading overloads funnel into
 * one private method. That method first tags the user agent, then hands certain custom schemes and
 * intent or market links to Android activities. Every other link goes to the navigation callback
 * supplied by the caller. When a page finishes loading, the navigated callback receives its URL,
 * so the two callbacks are this client's link back to its owner.
 */
using System;
using Android.Webkit;
using Lip.Player.Util;
using Xamarin.Forms;

namespace Lip.Player.Droid.Views
{
    class CustomWebViewClient : WebViewClient
    {
        const string UserAgent = "LIPANDROID";

        Func<Uri, bool> navigationCallback;
        Action<Uri> navigatedCallback;

        public CustomWebViewClient(Func<Uri, bool> navigationCallback, Action<Uri> navigatedCallback)
        {
            this.navigationCallback = navigationCallback;
            this.navigatedCallback = navigatedCallback;
        }

        bool shouldOverrideUrlLoading(Android.Webkit.WebView view, Android.Net.Uri uri)
        {
            try
            {
                // The IndexOf check keeps the token from being appended again on every navigation.
                if (view.Settings.UserAgentString.IndexOf(UserAgent) < 0)
                {
                    view.Settings.UserAgentString += " " + UserAgent;
                }

                // These schemes are opened by starting a view intent from the application context,
                // and returning true stops the WebView from loading them itself.
                if (uri.Scheme == "control-auoneidsetting" || uri.Scheme == "ast-servicestart" || uri.Scheme == "auonemkt")
                {
                    Plugin.CurrentActivity.CrossCurrentActivity.Current.AppContext.StartActivity(new Android.Content.Intent(Android.Content.Intent.ActionView, uri));
                    return true;
                }

                if (uri.Scheme == "intent" || uri.Scheme == "market")
                {
                    var intent = Android.Content.Intent.ParseUri(uri.ToString(), Android.Content.IntentUriType.Intent);

                    if (intent != null)
                    {
                        intent.AddCategory(Android.Content.Intent.CategoryBrowsable);
                        // Adding the browsable category and clearing the component and selector
                        // means the intent resolves only to activities that accept browsable
                        // links, not to an explicit target named in the URI.
                        intent.SetComponent(null);
                        intent.SetSelector(null);

                        var info = Plugin.CurrentActivity.CrossCurrentActivity.Current.AppContext.PackageManager.ResolveActivity(intent, Android.Content.PM.PackageInfoFlags.MatchDefaultOnly);
                        if (info != null)
                        {
                            Plugin.CurrentActivity.CrossCurrentActivity.Current.AppContext.StartActivity(intent);
                            return true;
                        }
                        else
                        {
                            // With no matching activity, the page loads the URL carried in the
                            // browser_fallback_url extra instead.
                            view.StopLoading();
                            view.LoadUrl(intent.GetStringExtra("browser_fallback_url"));
                            return true;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // After an exception the method falls through to the navigation callback. The same
                // happens for any other scheme and for an intent URI that parses to null.
                ex.error();
            }

            if (this.navigationCallback != null)
            {
                return navigationCallback(new Uri(uri.ToString()));
            }

            // Returning false lets the WebView load the URL itself.
            return false;
        }

        public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, Android.Webkit.IWebResourceRequest request)
        {
            return shouldOverrideUrlLoading(view, request.Url);
        }

        public override bool ShouldOverrideUrlLoading(Android.Webkit.WebView view, string url)
        {
            return shouldOverrideUrlLoading(view, Android.Net.Uri.Parse(url));
        }

        public override void OnPageFinished(Android.Webkit.WebView view, string url)
        {
            navigatedCallback(new Uri(url));
            base.OnPageFinished(view, url);
        }
    }
}
