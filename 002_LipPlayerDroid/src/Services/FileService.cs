/*
 * Answers storage questions for the shared code: where downloaded content may be written, whether
 * separate external storage is present, and how much free space a path's file system has. Internal
 * storage is always listed first. The external location is the first non-empty app external files
 * directory that differs from the primary one returned by GetExternalFilesDir. So a device whose
 * only external directory is the primary one reports no external storage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Android.OS;
using Lip.Player.Services;
using Plugin.CurrentActivity;

[assembly: Xamarin.Forms.Dependency(typeof(Lip.Player.Droid.Services.FileService))]
namespace Lip.Player.Droid.Services
{
    public class FileService : IFileService
    {
        public Uri GetUrlForLocalWebView(string path)
        {
            return new Uri($"http://localhost/{path}");
        }

        public IEnumerable<string> ContentDestPaths
        {
            get
            {
                if (!HasExternalStorage)
                {
                    return new List<string>() { InternalContentDestPath };
                }
                else
                {
                    return new List<string>() { InternalContentDestPath, ExternalContentDestPath };
                }
            }
        }

        public bool HasExternalStorage
        {
            get
            {
                // Both conditions must hold: the storage state must be mounted, and
                // ExternalContentDestPath must have found a directory distinct from the primary
                // one.
                return global::Android.OS.Environment.ExternalStorageState == global::Android.OS.Environment.MediaMounted && ExternalContentDestPath != null;
            }
        }

        public string InternalContentDestPath
        {
            get
            {
                return System.Environment.GetFolderPath(System.Environment.SpecialFolder.MyDocuments);
            }
        }

        public string PuseudoExternalContentDestPath
        {
            get
            {
                // Primary external files directory, or null when there is none; here it serves to
                // exclude that directory from the ExternalContentDestPath choice.
                return CrossCurrentActivity.Current.AppContext.GetExternalFilesDir(string.Empty)?.AbsolutePath;
            }
        }

        public string ExternalContentDestPath
        {
            get
            {
                // Null and blank entries are dropped before the comparison, so a missing directory
                // is never picked; if none remain, the result is null.
                return CrossCurrentActivity.Current.AppContext.GetExternalFilesDirs(string.Empty)
                    .Where(f => f != null && !string.IsNullOrWhiteSpace(f.AbsolutePath))
                    .Where(f => f.AbsolutePath != PuseudoExternalContentDestPath)
                    .FirstOrDefault()?.AbsolutePath;
            }
        }

        public long GetFileSystemFreeSize(string path)
        {
            var stats = new global::Android.OS.StatFs(path);
            // Free bytes are available blocks times block size, e.g. 1,000 blocks of 4,096 bytes
            // give 4,096,000. The long variants keep large volumes from overflowing int.
            return stats.AvailableBlocksLong * stats.BlockSizeLong;
        }
    }
}
