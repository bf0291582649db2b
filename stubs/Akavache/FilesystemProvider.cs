// Stands in for Akavache's default filesystem provider. The storage folder is the LIP_DATA_DIR
// environment variable when set (runs and tests), otherwise the user's local application data
// folder + BlobCache.ApplicationName.
using System;
using System.IO;
using System.Reactive;
using System.Reactive.Linq;

namespace Akavache
{
    public class FilesystemProvider : IFilesystemProvider
    {
        public const string DataDirVariable = "LIP_DATA_DIR";

        public IObservable<Unit> CreateRecursive(string path)
            => Observable.Defer(() => Observable.Start(() => { Directory.CreateDirectory(path); }, BlobCache.TaskpoolScheduler));

        public string GetDefaultRoamingCacheDirectory()
        {
            var dir = Environment.GetEnvironmentVariable(DataDirVariable);
            if (!string.IsNullOrEmpty(dir))
            {
                return dir;
            }
            return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), BlobCache.ApplicationName);
        }
    }
}
