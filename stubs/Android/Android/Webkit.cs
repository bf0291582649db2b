// Stands in for Mono.Android's Android.Webkit. There is no browser engine: a WebView keeps its
// settings and history, a page load asks the client for the page (ShouldInterceptRequest) and
// reports it finished, and script evaluation answers JSON null, as for a page without scripts.
using System;
using System.Collections.Generic;
using System.IO;
using Android.Content;
using Android.Runtime;
using Android.Widget;

namespace Android.Webkit
{
	public interface IValueCallback : IJavaObject
	{
		void OnReceiveValue (Java.Lang.Object value);
	}

	public interface IWebResourceRequest : IJavaObject
	{
		Android.Net.Uri Url { get; }
	}

	public class WebResourceResponse : Java.Lang.Object
	{
		public WebResourceResponse (string mimeType, string encoding, Stream data)
		{
			MimeType = mimeType;
			Encoding = encoding;
			Data = data;
		}

		public string MimeType { get; }

		public string Encoding { get; }

		public Stream Data { get; }
	}

	public abstract class WebSettings : Java.Lang.Object
	{
		public abstract string UserAgentString { get; set; }

		public abstract bool JavaScriptEnabled { get; set; }

		public abstract bool LoadsImagesAutomatically { get; set; }

		public abstract bool LoadWithOverviewMode { get; set; }

		public abstract bool UseWideViewPort { get; set; }
	}

	class WebSettingsImpl : WebSettings
	{
		public override string UserAgentString { get; set; } = "Mozilla/5.0 (Linux; Android 9; generic) AppleWebKit/537.36 (KHTML, like Gecko) Version/4.0 Mobile Safari/537.36";

		public override bool JavaScriptEnabled { get; set; }

		public override bool LoadsImagesAutomatically { get; set; } = true;

		public override bool LoadWithOverviewMode { get; set; }

		public override bool UseWideViewPort { get; set; }
	}

	public class WebViewClient : Java.Lang.Object
	{
		public virtual bool ShouldOverrideUrlLoading (WebView view, IWebResourceRequest request) => false;

		public virtual bool ShouldOverrideUrlLoading (WebView view, string url) => false;

		public virtual void OnPageFinished (WebView view, string url)
		{
		}

		public virtual WebResourceResponse ShouldInterceptRequest (WebView view, string url) => null;

		public virtual WebResourceResponse ShouldInterceptRequest (WebView view, IWebResourceRequest request) => null;
	}

	public class WebView : AbsoluteLayout
	{
		readonly List<string> history = new List<string> ();
		int current = -1;
		WebViewClient client = new WebViewClient ();

		public WebView (Context context) : base (context)
		{
		}

		public WebSettings Settings { get; } = new WebSettingsImpl ();

		public string Url => current < 0 ? null : history [current];

		public void SetWebViewClient (WebViewClient client)
		{
			this.client = client;
		}

		/// <summary>Asks the client for the page, then reports it loaded.</summary>
		public void LoadUrl (string url)
		{
			history.RemoveRange (current + 1, history.Count - current - 1);
			history.Add (url);
			current = history.Count - 1;
			// Only the string overload is asked, on the calling thread, and the response stream is
			// disposed unread; Android asks the request overload, whose default passes to this
			// one, from a background thread.
			client.ShouldInterceptRequest (this, url)?.Data?.Dispose ();
			client.OnPageFinished (this, url);
		}

		public void StopLoading ()
		{
		}

		public bool CanGoBack () => current > 0;

		public bool CanGoForward () => current < history.Count - 1;

		public void EvaluateJavascript (string script, IValueCallback resultCallback)
		{
			// The callback runs at once, inside this call; Android's WebView calls it later on the
			// UI thread.
			resultCallback?.OnReceiveValue (new Java.Lang.String ("null"));
		}
	}
}
