using System;
using Com.Sony.Lip.Android.Wasabi;
using Lip.Player.Services;

namespace Lip.Player.Droid.Services
{
    /// <summary>
    /// Serves one protected movie through the DRM library's local proxy. Errors the proxy
    /// reports to its listener are raised as OnError.
    /// </summary>
    public class DrmMovieProxy : Java.Lang.Object, IDrmMovieProxy, IDrmProxyListener
    {
        readonly IDrmProxy proxy = new LocalDrmProxy();

        public DrmMovieProxy()
        {
            proxy.SetListener(this);
        }

        public event EventHandler<DrmMovieProxyErrorEventArgs> OnError;

        public string Source
        {
            get => proxy.Srouce;
            set => proxy.SetSource(value);
        }

        public bool IsDash
        {
            get => proxy.IsDash;
            set => proxy.IsDash = value;
        }

        public string ProxyURL => proxy.ProxyUrl;

        /// <summary>
        /// Starts serving and returns the address to play from, which is null when the proxy
        /// reported an error instead.
        /// </summary>
        public string Start()
        {
            proxy.Start();
            return proxy.ProxyUrl;
        }

        public void OnErrorNotification(int code, string message)
        {
            var type = code == LocalDrmProxy.ErrorNoRights ? DrmMovieProxyErrorType.NoRights : DrmMovieProxyErrorType.Unknown;
            OnError?.Invoke(this, new DrmMovieProxyErrorEventArgs(type, code, message));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
            {
                proxy.Stop();
                proxy.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
