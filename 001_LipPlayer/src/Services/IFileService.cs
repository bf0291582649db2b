/*
 * Gives content destination paths, whether external storage is present, the free space for a path
 * as a long, and a web-view Uri for a local path.
 */
namespace Lip.Player.Services
{
    using System;
    using System.Collections.Generic;

    public interface IFileService
    {
        IEnumerable<string> ContentDestPaths { get; }

        bool HasExternalStorage { get; }

        string InternalContentDestPath { get; }

        string ExternalContentDestPath { get; }

        long GetFileSystemFreeSize(string path);

        Uri GetUrlForLocalWebView(string path);
    }
}
