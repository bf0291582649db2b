/*
 * A WebView that sorts navigations by URI scheme and reports them through three events instead of
 * loading most of them. Every navigation passes through OnNavigation, and its result decides
 * whether the load is cancelled; only local and localresource URIs are allowed to load. After each
 * completed load, the page title is read with JavaScript into the bindable Title. The scroll and
 * bounce flags tell listeners about changes through MessagingCenter rather than acting on the view
 * directly.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Lip.Player.Views.Components
{
    public class LocalWebView : WebView
    {
        /// <summary>
        /// With OneWayToSource, the delegate flows from this view out to the bound source; nothing
        /// in this class assigns it.
        /// </summary>
        public static BindableProperty EvaluateJavascriptProperty = BindableProperty.Create(
            nameof(EvaluateJavascript),
            typeof(Func<string, Task<string>>),
            typeof(LocalWebView),
            null, BindingMode.OneWayToSource,
            propertyChanged: null);


        /// <summary>
        /// TwoWay lets a binding both set the title and receive the one read after navigation.
        /// </summary>
        public static readonly BindableProperty TitleProperty =
            BindableProperty.Create(nameof(Title), typeof(string), typeof(LocalWebView), null,
                BindingMode.TwoWay, null, (bindable, oldValue, newValue) => { ((LocalWebView) bindable).Title = (string) newValue; });

        private bool canBounces;
        private bool canScroll;

        private bool canGoBack;
        private bool canGoForward;

        public LocalWebView()
        {
            Margin = new Thickness(0);
            // A true result from OnNavigation cancels the load. e.Url must parse as an absolute
            // URI for the Uri constructor.
            Navigating += (s, e) => { e.Cancel = OnNavigation(new Uri(e.Url)); };

            // Script failures are swallowed, so a page whose title cannot be read leaves Title
            // unchanged.
            Navigated += async (s, e) => { try { Title = await EvaluateJavaScriptAsync("document.title"); } catch { } };
        }

        public Func<string, Task<string>> EvaluateJavascript
        {
            get => (Func<string, Task<string>>) GetValue(EvaluateJavascriptProperty);
            set
            {
                if (Equals(EvaluateJavascript, value))
                    return;

                SetValue(EvaluateJavascriptProperty, value);
                OnPropertyChanged(nameof(EvaluateJavascript));
            }
        }

        public bool CanBounces
        {
            get => canBounces;
            set
            {
                if (canBounces == value)
                    return;

                canBounces = value;

                OnPropertyChanged(nameof(CanBounces));
                // The message carries only this view as sender, so subscribers read CanBounces and
                // CanScroll from it themselves. It is sent only when the value actually changes.
                MessagingCenter.Send(this, "UpdateScrollState");
            }
        }

        public bool CanScroll
        {
            get => canScroll;
            set
            {
                if (canScroll == value)
                    return;

                canScroll = value;

                OnPropertyChanged(nameof(CanScroll));
                MessagingCenter.Send(this, "UpdateScrollState");
            }
        }

        public string Title
        {
            get => (string) GetValue(TitleProperty);
            set
            {
                if (string.Equals(Title, value, StringComparison.Ordinal))
                    return;

                SetValue(TitleProperty, value);
                OnPropertyChanged(nameof(Title));
            }
        }

        public bool CanGoBack
        {
            get => canGoBack;
            set
            {
                if (canGoBack == value)
                    return;

                canGoBack = value;
                OnPropertyChanged(nameof(CanGoBack));
            }
        }

        public bool CanGoForward
        {
            get => canGoForward;
            set
            {
                if (canGoForward == value)
                    return;

                canGoForward = value;
                OnPropertyChanged(nameof(CanGoForward));
            }
        }

        public event EventHandler<NativeRequestedEventArgs> NativeRequested;

        public event EventHandler<LocalRequestedEventArgs> LocalRequested;

        public event EventHandler<RemoteRequestedEventArgs> RemoteRequested;

        public bool OnNavigation(Uri uri)
        {
            // With no Source set, every navigation is cancelled.
            if (Source == null)
                return true;

            if (uri.Scheme == "native" || uri.Scheme == "nativecode")
            {
                NativeRequested?.Invoke(this, new NativeRequestedEventArgs(uri));
                // Native schemes are consumed here: the handler is notified and the page never
                // loads.
                return true;
            }

            if (uri.Scheme == "local" || uri.Scheme == "localresource")
            {
                LocalRequested?.Invoke(this, new LocalRequestedEventArgs(uri.AbsolutePath));
                return false;
            }

            // Any other scheme, such as https, is reported and then cancelled, so those pages
            // never load inside this view.
            RemoteRequested?.Invoke(this, new RemoteRequestedEventArgs(uri));
            return true;
        }
    }
}
