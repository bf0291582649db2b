using System;

namespace Lip.Player.api
{
    /// <summary>
    /// Root of the Rest*Exception tree in RestApi.cs; catching it catches every failure of a call.
    /// </summary>
    internal class RestServiceException : Exception
    {
        public RestServiceException(string message) : base(message) { }
    }
}
