/*
 * Maps a file path to a MIME type by looking up its lowercased extension in a fixed table, and
 * falls back to a generic binary type.
 */
namespace Lip.Player.Services
{
    using System.Collections.Generic;
    using System.IO;

    public static class ContentResourceUtil
    {
        /// <summary>
        /// The keys are lowercase and include the dot, which matches what GetContentType builds.
        /// The dictionary compares keys with case, so this lowercasing is required.
        /// </summary>
        static readonly Dictionary<string, string> contentTypes = new Dictionary<string, string>
        {
            { ".html", "text/html" },
            { ".htm", "text/html" },
            { ".css", "text/css" },
            { ".js", "text/javascript" },
            { ".json", "application/json" },
            { ".txt", "text/plain" },
            { ".png", "image/png" },
            { ".jpg", "image/jpeg" },
            { ".jpeg", "image/jpeg" },
            { ".gif", "image/gif" },
            { ".svg", "image/svg+xml" },
            { ".webp", "image/webp" },
            { ".mp3", "audio/mpeg" },
        };

        /// <summary>
        /// The MIME type for a path's extension (case ignored); unknown ones are
        /// application/octet-stream.
        /// </summary>
        public static string GetContentType(string path)
        {
            // A null path becomes an empty string, which has no extension and so ends as
            // application/octet-stream. "A/B.PNG" gives ".png", which maps to image/png.
            var extension = Path.GetExtension(path ?? string.Empty).ToLowerInvariant();
            return contentTypes.TryGetValue(extension, out var type) ? type : "application/octet-stream";
        }
    }
}
