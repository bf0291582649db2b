namespace Lip.Player.Services
{
    using System;

    /// <summary>
    /// Raised through IDrmMovieProxy.OnError; Code and Message are what the DRM proxy listener
    /// reported (onErrorNotification(int, String)).
    /// </summary>
    public class DrmMovieProxyErrorEventArgs : EventArgs
    {
        public DrmMovieProxyErrorType ErrorType { get; }

        public int Code { get; }

        public string Message { get; }

        public DrmMovieProxyErrorEventArgs(DrmMovieProxyErrorType errorType, int code, string message)
        {
            ErrorType = errorType;
            Code = code;
            Message = message;
        }
    }
}
