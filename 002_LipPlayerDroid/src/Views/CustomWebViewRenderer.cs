/*
 * Android renderer for CustomWebView. It configures the native WebView and installs a
 * CustomWebViewClient whose callbacks feed navigation state back to the Forms element. It also
 * gives the element an EvaluateJavascript delegate, which runs the script on the main thread and
 * awaits the native result. After each finished page it reads document.title through that
 * delegate, sets the element's title and notifies it. Scrollbar visibility follows CanScroll on
 * each "UpdateScrollState" message.
 */
using System;
using Android.Content;
using Android.Webkit;
using Java.Lang;
using Lip.Player.Util;
using Lip.Player.Views.Components;
using Newtonsoft.Json.Linq;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;

[assembly: ExportRenderer(typeof(CustomWebView), typeof(Lip.Player.Droid.Views.CustomWebViewRenderer))]
namespace Lip.Player.Droid.Views
{
    class CustomWebViewRenderer : WebViewRenderer
    {
        /// <summary>
        /// Adapts a native evaluation callback to a managed delegate, converting the returned Java
        /// object to a string.
        /// </summary>
        internal class JavascriptCallback : Java.Lang.Object, IValueCallback
        {
            Action<string> _callback;

            public JavascriptCallback(Action<string> callback)
            {
                _callback = callback;
            }

            public void OnReceiveValue(Java.Lang.Object value)
            {
                _callback?.Invoke(System.Convert.ToString(value));
            }
        }

        class JavaScriptResult : Java.Lang.Object, IValueCallback
        {
            public string Result { get; private set; }

            public void OnReceiveValue(Java.Lang.Object value)
            {
                Result = value.ToString();
            }
        }

        bool disposed;

        public CustomWebViewRenderer(Context context) : base(context)
        {
        }

        protected override void Dispose(bool disposing)
        {
            // Set before base disposal so later "UpdateScrollState" messages return early instead
            // of touching the native control.
            disposed = true;
            base.Dispose(disposing);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement != null)
            {
                MessagingCenter.Unsubscribe<CustomWebView>(this, "UpdateScrollState");
            }

            if (e.NewElement != null)
            {
                MessagingCenter.Subscribe<CustomWebView>(this, "UpdateScrollState", onUpdateScrollState);
                var wv = Element as CustomWebView;
                wv.EvaluateJavascript = async (script) =>
                {
                    // The event is set on each path (no control, script result, or exception);
                    // otherwise the waiting task below would block indefinitely.
                    var reset = new System.Threading.ManualResetEvent(false);

                    var response = string.Empty;

                    // WebView methods must be called on the UI thread, so the evaluation is posted
                    // there.
                    Device.BeginInvokeOnMainThread(() =>
                    {
                        try
                        {
                            if (Control == null)
                            {
                                reset.Set();
                                return;
                            }
                            Control.EvaluateJavascript(script, new JavascriptCallback(r =>
                            {
                                response = r;
                                reset.Set();
                            }));
                        }
                        catch
                        {
                            reset.Set();
                        }
                    });
                    // The blocking wait runs on a pool thread, so a caller on the UI thread is not
                    // blocked while that thread delivers the result.
                    await System.Threading.Tasks.Task.Run(() => { reset.WaitOne(); });
                    // If the control was gone or evaluation threw, this is still the empty string.
                    return response;
                };
                // Applies the element's current CanScroll immediately instead of waiting for the
                // first message.
                onUpdateScrollState(wv);

                Control.Settings.JavaScriptEnabled = true;
                Control.Settings.LoadsImagesAutomatically = true;
                Control.Settings.LoadWithOverviewMode = true;
                Control.Settings.UseWideViewPort = true;
                Control.SetWebViewClient(new CustomWebViewClient(this.onNavigation, this.onNavigated));
            }
        }

        string callJavascript(string script)
        {
            var result = new JavaScriptResult();
            Control.EvaluateJavascript(script, result);
            return result.Result;
        }

        bool onNavigation(System.Uri uri)
        {
            updateCanGoBackForward();

            // The element decides whether loading is overridden.
            return Element is Lip.Player.Views.Components.CustomWebView wv ? wv.OnNavigation(uri) : false;
        }

        async void onNavigated(System.Uri uri)
        {
            updateCanGoBackForward();

            var wv = Element as CustomWebView;
            if (wv != null)
            {
                try
                {
                    // The result comes back as a JSON string literal, such as "\"Home\"", which
                    // JToken.Parse unwraps to Home. An empty result makes parsing throw, so
                    // OnNavigated is skipped.
                    var script = await wv.EvaluateJavascript("document.title");
                    wv.Title = JToken.Parse(script).ToObject<string>();

                    wv?.OnNavigated(uri);
                }
                catch (System.Exception ex)
                {
                    ex.error();
                }
            }
        }

        void onUpdateScrollState(CustomWebView customWebView)
        {
            if (disposed) return;

            try
            {
                Control.HorizontalScrollBarEnabled = customWebView.CanScroll;
                Control.VerticalScrollBarEnabled = customWebView.CanScroll;
            }
            catch (System.Exception)
            {
            }
        }

        void updateCanGoBackForward()
        {
            var wv = Element as CustomWebView;
            if (wv != null)
            {
                wv.CanGoBack = Control.CanGoBack();
                wv.CanGoForward = Control.CanGoForward();
            }
        }
    }
}
