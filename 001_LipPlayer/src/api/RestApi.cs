/*
 * Defines the exception types for REST calls, grouped under RestServiceException into three
 * branches: network, temporary and data. A catch clause can target a branch base. Catching
 * RestNetworkException also catches the no-network, not-found, validation and parse-error cases.
 * RestTemporarilyException covers traffic and server errors, and RestDataException covers the
 * other seven types. Each type only adds a constructor that passes its message up to the base, and
 * none carries extra data.
 */
using Lip.Player.Model;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using Plugin.Connectivity;
using System;
using System.Net.Http;
using System.Net.Http.Headers;
using Xamarin.Forms;

namespace Lip.Player.api
{
	/// <summary>
	/// Base of the network branch. Its subclasses include validation and parse failures, so a
	/// handler for this type receives those as well.
	/// </summary>
	internal class RestNetworkException : RestServiceException
    {
        public RestNetworkException(string message) : base(message) { }
    }

    /// <summary>
    /// Base of the temporary branch, which holds the traffic and server errors.
    /// </summary>
    internal class RestTemporarilyException : RestServiceException
    {
        public RestTemporarilyException(string message) : base(message) { }
    }

    /// <summary>
    /// Base of the data branch, which holds the unauthorized, NG, no-data, no-event, no-content,
    /// invalid and invalid-request cases.
    /// </summary>
    internal class RestDataException : RestServiceException
    {
        public RestDataException(string message) : base(message) { }
    }

    internal class RestNoNetworkException : RestNetworkException
    {
        public RestNoNetworkException(string message) : base(message) { }
    }

    internal class RestNotFoundException : RestNetworkException
    {
        public RestNotFoundException(string message) : base(message) { }
    }

    internal class ValidationFailedException : RestNetworkException
    {
        /// <summary>
        /// The message is the type's full name. For example, typeof(GetEvents.Response) gives
        /// "Lip.Player.api.GetEvents+Response".
        /// </summary>
        public ValidationFailedException(Type modelType) : base($"{modelType}") { }
        /// <summary>
        /// Appends " : " and the given text after the type name.
        /// </summary>
        public ValidationFailedException(Type modelType, string message) : base($"{modelType} : {message}") { }
    }

    internal class RestParseErrorException : RestNetworkException
    {
        public RestParseErrorException(string message) : base(message) { }
    }

    internal class RestTrafficException : RestTemporarilyException
    {
        public RestTrafficException(string message) : base(message) { }
    }

    internal class RestServerException : RestTemporarilyException
    {
        public RestServerException(string message) : base(message) { }
    }

    internal class RestUnauthorizedException : RestDataException
    {
        public RestUnauthorizedException(string message) : base(message) { }
    }

    internal class RestNGException : RestDataException
    {
        public RestNGException(string message) : base(message) { }
    }

    internal class RestNoDataException : RestDataException
    {
        public RestNoDataException(string message) : base(message) { }
    }

    internal class RestNoEventException : RestDataException
    {
        public RestNoEventException(string message) : base(message) { }
    }

    internal class RestNoContentException : RestDataException
    {
        public RestNoContentException(string message) : base(message) { }
    }

    internal class RestInvalidException : RestDataException
    {
        public RestInvalidException(string message) : base(message) { }
    }

    internal class RestInvalidRequestException : RestDataException
    {
        public RestInvalidRequestException(string message) : base(message) { }
    }
}
