/*
 * A disposable proxy that reports failures through OnError, exposes a ProxyURL and returns a
 * string from Start.
 */
namespace Lip.Player.Services
{
    using System;

    public interface IDrmMovieProxy : IDisposable
    {
        event EventHandler<DrmMovieProxyErrorEventArgs> OnError;

        string ProxyURL { get; }

        string Start();
    }
}
