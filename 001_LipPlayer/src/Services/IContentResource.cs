/*
 * Exposes one content item as an image source, a stream, a whole string or its lines, plus its
 * extension and a settable content type and encoding.
 */
namespace Lip.Player.Services
{
    using System.Collections.Generic;
    using System.IO;

    using Xamarin.Forms;

    public interface IContentResource
    {
        ImageSource ImageSource { get; }

        Stream Stream { get; }

        string StringData { get; }

        IEnumerable<string> StringLines { get; }

        string Extension { get; }

        string ContentType { get; set; }

        string Encoding { get; set; }
    }
}
