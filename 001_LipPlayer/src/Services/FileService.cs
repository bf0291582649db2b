/*
 * Gives static access to storage facts and paths: where content is stored, whether external
 * storage exists, free space, and local web view URLs.
 */
namespace Lip.Player.Services
{
    using System;
    using System.Collections.Generic;

    using Xamarin.Forms;

    /// <summary>
    /// Forwards to the platform's IFileService, found through DependencyService.
    /// </summary>
    public static class FileService
    {
        /// <summary>
        /// Resolved anew on each call, like the other DependencyService forwarders.
        /// </summary>
        static IFileService service => DependencyService.Get<IFileService>();

        public static IEnumerable<string> ContentDestPaths => service.ContentDestPaths;

        public static bool HasExternalStorage => service.HasExternalStorage;

        public static string InternalContentDestPath => service.InternalContentDestPath;

        public static string ExternalContentDestPath => service.ExternalContentDestPath;

        /// <summary>
        /// The path goes through unchanged; its meaning and the unit of the result are up to the
        /// platform implementation.
        /// </summary>
        public static long GetFileSystemFreeSize(string path) => service.GetFileSystemFreeSize(path);

        public static Uri GetUrlForLocalWebView(string path) => service.GetUrlForLocalWebView(path);
    }
}
