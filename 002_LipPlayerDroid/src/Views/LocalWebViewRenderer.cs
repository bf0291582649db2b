/*
 * Binds the Forms LocalWebView to Android's native web view. When an element is attached, the
 * renderer subscribes to scroll-state messages and installs a JavaScript evaluation delegate on
 * the element. It then enables the settings the pages need and sets a LocalWebViewClient wired to
 * its own navigation handlers. Those handlers refresh the element's CanGoBack and CanGoForward
 * and, once a page finishes, read document.title through the same delegate to set the element's
 * Title. The disposed flag stops scroll-state messages that arrive after disposal from touching
 * the control.
 */
using Android.Content;
using Android.Runtime;
using Android.Webkit;
using Lip.Player.Util;
using System;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms;
using Xamarin.Forms.Platform.Android;
using Components = Lip.Player.Views.Components;

[assembly: ExportRenderer(typeof(Components.LocalWebView), typeof(Lip.Player.Droid.Views.LocalWebViewRenderer))]
namespace Lip.Player.Droid.Views
{
    internal class LocalWebViewRenderer : WebViewRenderer
    {
        /// <summary>
        /// Set in Dispose and checked by onUpdateScrollState before it touches Control.
        /// </summary>
        bool disposed;

        public LocalWebViewRenderer(Context context) : base(context)
        {
        }

        protected override void Dispose(bool disposing)
        {
            disposed = true;
            base.Dispose(disposing);
        }

        protected override void OnElementChanged(ElementChangedEventArgs<Xamarin.Forms.WebView> e)
        {
            base.OnElementChanged(e);

            if (e.OldElement != null)
            {
                MessagingCenter.Unsubscribe<Components.LocalWebView>(this, "UpdateScrollState");
            }

            if (e.NewElement != null)
            {
                // Subscribing with the renderer as subscriber lets the Unsubscribe above remove
                // exactly this registration when the element changes.
                MessagingCenter.Subscribe<Components.LocalWebView>(this, "UpdateScrollState", onUpdateScrollState);

                var nativeWebView = Element as Components.LocalWebView;
                // Runs the script on the main thread and waits for the web view's callback without
                // blocking the caller; the result is the JSON-encoded value the web view reports,
                // and it is an empty string when Control is null or evaluation throws.
                nativeWebView.EvaluateJavascript = async (script) =>
                {
                    // The event is signalled on each of the three exits: callback received, no
                    // control, or exception.
                    ManualResetEvent reset = new ManualResetEvent(false);
                    string response = String.Empty;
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
                        catch (Exception)
                        {
                            reset.Set();
                        }
                    });
                    // Waiting on a pool thread keeps the main thread free to run the block queued
                    // above; a synchronous wait from the main thread would never see the callback.
                    await Task.Run(() => reset.WaitOne());
                    return response;
                };
                // Applies the new element's CanScroll at once instead of waiting for the first
                // message.
                onUpdateScrollState(nativeWebView);

                Control.Settings.JavaScriptEnabled = true;
                Control.Settings.LoadsImagesAutomatically = true;
                Control.Settings.LoadWithOverviewMode = true;
                Control.Settings.UseWideViewPort = true;
                // Settings and client are applied only when a new element arrives, after the
                // evaluation delegate has been installed.
                Control.SetWebViewClient(new LocalWebViewClient(onNavigation, onNavigated));
            }
        }

        private string callJavascript(string script)
        {
            var result = new JavaScriptResult();
            Control.EvaluateJavascript(script, result);
            return result.Result;
        }

        private bool onNavigation(Uri uri)
        {
            // Back and forward flags are refreshed before the element decides; a true answer
            // cancels the web view's own load.
            updateCanGoBackForward();
            // Returns false without a LocalWebView element, letting the web view load the URL.
            return (Element as Components.LocalWebView)?.OnNavigation(uri) ?? false;
        }

        /// <summary>
        /// The async void handler catches its own exceptions, so a failed title lookup is only
        /// logged.
        /// </summary>
        private async void onNavigated(Uri uri)
        {
            updateCanGoBackForward();
            if (Element is Components.LocalWebView nativeWebView)
            {
                try
                {
                    // The raw result is JSON, e.g. "\"Home\"" for a title of Home; parsing and
                    // ToObject<string> strip the quotes, and an empty result makes Parse throw
                    // into the catch.
                    var rawTitle = await nativeWebView.EvaluateJavascript("document.title");
                    nativeWebView.Title = Newtonsoft.Json.Linq.JToken.Parse(rawTitle).ToObject<string>();
                }
                catch (Exception ex)
                {
                    ex.error();
                }
            }

        }

        private void onUpdateScrollState(Components.LocalWebView localWebView)
        {
            if (disposed)
            {
                return;
            }

            // Failures such as a missing control are swallowed, so a scroll update never escapes
            // into MessagingCenter.
            try 
            { 
                Control.HorizontalScrollBarEnabled = localWebView.CanScroll;
                Control.VerticalScrollBarEnabled = localWebView.CanScroll;
            }
            catch (Exception)
            { }
        }

        private void updateCanGoBackForward()
        {
            if (Element is Components.LocalWebView localWebView)
            {
                localWebView.CanGoBack = Control.CanGoBack();
                localWebView.CanGoForward = Control.CanGoForward();
            }
        }

        private class JavaScriptResult : Java.Lang.Object, IValueCallback
        {
            public string Result { get; private set; }

            public void OnReceiveValue(Java.Lang.Object value)
            {
                Result = value.ToString();
            }
        }

        /// <summary>
        /// Adapts a delegate to Android's value callback; Convert.ToString turns a null value into
        /// an empty string before the delegate sees it.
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
                _callback?.Invoke(Convert.ToString(value));
            }
        }
    }
}
