/*
 * Wraps one embedded resource of an assembly and exposes it as a stream, as text, as text lines or
 * as an image source. The content type comes from the path's extension, and the text encoding is
 * set to UTF-8.
 */
namespace Lip.Player.Services
{
    using System.Collections.Generic;
    using System.IO;
    using System.Reflection;

    using Xamarin.Forms;

    /// <summary>
    /// One embedded resource. Each read opens the resource again, so every accessor gives fresh
    /// data.
    /// </summary>
    public class ContentResource : IContentResource
    {
        readonly Assembly assembly;
        readonly string resourceName;

        public ContentResource(Assembly assembly, string resourceName, string path)
        {
            this.assembly = assembly;
            this.resourceName = resourceName;
            // Path.GetExtension keeps the dot and the original letter case, so "a/b.PNG" gives
            // ".PNG".
            Extension = System.IO.Path.GetExtension(path);
            ContentType = ContentResourceUtil.GetContentType(path);
            Encoding = "UTF-8";
        }

        /// <summary>
        /// The factory runs on every load, so each load reads a fresh stream.
        /// </summary>
        public ImageSource ImageSource => ImageSource.FromStream(() => Stream);

        /// <summary>
        /// Each access opens a new stream, and the caller must dispose it. It is null when the
        /// assembly has no resource with this name.
        /// </summary>
        public Stream Stream => assembly.GetManifestResourceStream(resourceName);

        public string StringData
        {
            get
            {
                // Disposing the reader also closes the stream that the Stream property opened for
                // it.
                using (var reader = new StreamReader(Stream, System.Text.Encoding.UTF8))
                {
                    return reader.ReadToEnd();
                }
            }
        }

        public IEnumerable<string> StringLines
        {
            get
            {
                // All lines are read into a list, so the stream is closed before the caller
                // enumerates the result.
                var lines = new List<string>();
                using (var reader = new StreamReader(Stream, System.Text.Encoding.UTF8))
                {
                    string line;
                    while ((line = reader.ReadLine()) != null)
                    {
                        lines.Add(line);
                    }
                }
                return lines;
            }
        }

        public string Extension { get; }

        public string ContentType { get; set; }

        public string Encoding { get; set; }
    }
}
