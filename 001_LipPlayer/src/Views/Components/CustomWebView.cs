/*
 * Extends the Forms WebView so that page links can call into app code. Each navigation is routed
 * through OnNavigation: URLs with the native or nativecode scheme raise NativeRequested and are
 * always cancelled, while any other URL raises RemoteRequested and goes ahead unless a handler
 * sets Cancel. After a page loads, OnNavigated reads document.title through JavaScript into Title,
 * then raises PageNavigated. The scroll and bounce flags announce their changes through a
 * MessagingCenter message rather than bindable properties.
 */
using System;
using System.Threading.Tasks;
using Xamarin.Forms;

namespace Lip.Player.Views.Components
{
	public class CustomWebView : Xamarin.Forms.WebView
	{
		/// <summary>
		/// OneWayToSource means a delegate assigned on the view flows out to the bound source,
		/// which lets a view model run script through it.
		/// </summary>
		public static BindableProperty EvaluateJavascriptProperty = BindableProperty.Create(nameof(EvaluateJavascript), typeof(Func<string, Task<string>>), typeof(LocalWebView), default(Func<string, Task<string>>), BindingMode.OneWayToSource);
		public Func<string, Task<string>> EvaluateJavascript { get { return (Func<string, Task<string>>)GetValue(EvaluateJavascriptProperty); } set { if (Equals(EvaluateJavascript, value)) return; SetValue(EvaluateJavascriptProperty, value); OnPropertyChanged(nameof(EvaluateJavascript)); } }

		bool canBounces;
		/// <summary>
		/// The UpdateScrollState message carries no payload, so receivers must read both flags from
		/// the sending view.
		/// </summary>
		public bool CanBounces { get { return canBounces; } set { if (canBounces == value) return; canBounces = value; OnPropertyChanged(nameof(CanBounces)); MessagingCenter.Send(this, "UpdateScrollState"); } }
		bool canScroll;
		public bool CanScroll { get { return canScroll; } set { if (canScroll == value) return; canScroll = value; OnPropertyChanged(nameof(CanScroll)); MessagingCenter.Send(this, "UpdateScrollState"); } }

		public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(CustomWebView), default(string), BindingMode.TwoWay, propertyChanged: (bindable, oldValue, newValue) => { ((CustomWebView)bindable).Title = (string)newValue; });
		public string Title { get { return (string)GetValue(TitleProperty); } set { if (string.Equals(Title, value, StringComparison.Ordinal)) return; SetValue(TitleProperty, value); OnPropertyChanged(nameof(Title)); } }

		bool canGoBack;
		public bool CanGoBack { get { return canGoBack; } set { if (canGoBack == value) return; canGoBack = value; OnPropertyChanged(nameof(CanGoBack)); } }
		bool canGoForward;
		public bool CanGoForward { get { return canGoForward; } set { if (canGoForward == value) return; canGoForward = value; OnPropertyChanged(nameof(CanGoForward)); } }

		public event EventHandler<NativeRequestedEventArgs> NativeRequested;
		public event EventHandler<RemoteRequestedEventArgs> RemoteRequested;
		public event EventHandler<PageNavigatedEventArgs> PageNavigated;

		public CustomWebView()
		{
			Margin = new Thickness(0);
			Navigating += (s, e) => e.Cancel = OnNavigation(new Uri(e.Url));
			// Parse errors are swallowed here, but OnNavigated is async void, so its failures
			// after the await never reach this catch.
			Navigated += (s, e) => { try { OnNavigated(new Uri(e.Url)); } catch { } };
		}

		public bool OnNavigation(Uri uri)
		{
			if (uri.Scheme == "native" || uri.Scheme == "nativecode")
			{
				NativeRequested?.Invoke(this, new NativeRequestedEventArgs(uri));
				return true;
			}
			else
			{
				var eargs = new RemoteRequestedEventArgs(uri);
				RemoteRequested?.Invoke(this, eargs);
				// With no subscriber, Cancel stays false and the navigation proceeds.
				return eargs.Cancel;
			}
		}

		public async void OnNavigated(Uri uri)
		{
			// A failing script leaves Title as it was, and PageNavigated still fires.
			try { Title = await EvaluateJavaScriptAsync("document.title"); } catch { }
			PageNavigated?.Invoke(this, new PageNavigatedEventArgs(uri));
		}
	}

	public class NativeRequestedEventArgs : EventArgs
	{
		/// <summary>
		/// Substring(1) strips the leading slash from the path.
		/// </summary>
		public NativeRequestedEventArgs(Uri uri) { Method = uri.Host; Param = uri.AbsolutePath.Substring(1); }

		public string Method { get; private set; }
		public string Param { get; private set; }
	}
	public class LocalRequestedEventArgs : EventArgs
	{
		public LocalRequestedEventArgs(string path) { Path = path; }

		public string Path { get; private set; }
	}
	public class RemoteRequestedEventArgs : EventArgs
	{
		public RemoteRequestedEventArgs(Uri uri) { Uri = uri; }

		public Uri Uri { get; private set; }
		public bool Cancel { get; set; }
	}
	public class PageNavigatedEventArgs : EventArgs
	{
		public PageNavigatedEventArgs(Uri uri) { Uri = uri; }

		public Uri Uri { get; private set; }
	}
}
