// Stands in for Akavache's static BlobCache: application name, the two default caches
// (SQLite files in the storage folder) and the scheduler. Loading the assembly registers the
// filesystem provider in Splat's Locator, as the real package's initialisation does.
using System;
using System.IO;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using System.Runtime.CompilerServices;
using Akavache.Sqlite3;
using Splat;

namespace Akavache
{
    public static class BlobCache
    {
        static readonly object gate = new object();
        static IBlobCache userAccount;
        static IBlobCache localMachine;

        /// <summary>
        /// Runs when the assembly is first used, so the provider is in the Locator before anything asks for it.
        /// </summary>
#pragma warning disable CA2255 // a replacement library that registers itself, as the real one does
        [ModuleInitializer]
#pragma warning restore CA2255
        internal static void Register()
        {
            Locator.CurrentMutable.RegisterConstant(new FilesystemProvider(), typeof(IFilesystemProvider));
        }

        public static string ApplicationName { get; set; } = "Akavache";

        /// <summary>
        /// Kept for the app's setting; the caches hold bytes only, so no DateTime passes through here.
        /// </summary>
        public static DateTimeKind? ForcedDateTimeKind { get; set; }

        public static IScheduler TaskpoolScheduler => TaskPoolScheduler.Default;

        public static IBlobCache UserAccount
        {
            get
            {
                lock (gate)
                {
                    return userAccount ?? (userAccount = open("userblobs.db"));
                }
            }
        }

        public static IBlobCache LocalMachine
        {
            get
            {
                lock (gate)
                {
                    return localMachine ?? (localMachine = open("blobs.db"));
                }
            }
        }

        static IBlobCache open(string fileName)
        {
            var fs = Locator.Current.GetService<IFilesystemProvider>();
            var dir = fs.GetDefaultRoamingCacheDirectory();
            fs.CreateRecursive(dir).Wait();
            return new SQLitePersistentBlobCache(Path.Combine(dir, fileName), TaskpoolScheduler);
        }
    }
}
