// Stands in for Akavache.Sqlite3's SQLitePersistentBlobCache: an IBlobCache kept in one SQLite
// file through sqlite-net-pcl. Work runs on the given scheduler when the observable is subscribed.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive;
using System.Reactive.Concurrency;
using System.Reactive.Linq;
using SQLite;

namespace Akavache.Sqlite3
{
    public class SQLitePersistentBlobCache : IBlobCache
    {
        class CacheElement
        {
            [PrimaryKey]
            public string Key { get; set; }
            public byte[] Value { get; set; }
        }

        readonly object gate = new object();
        readonly SQLiteConnection connection;
        readonly IScheduler scheduler;

        public SQLitePersistentBlobCache(string databaseFile, IScheduler scheduler = null)
        {
            this.scheduler = scheduler ?? BlobCache.TaskpoolScheduler;
            connection = new SQLiteConnection(databaseFile, SQLiteOpenFlags.ReadWrite | SQLiteOpenFlags.Create | SQLiteOpenFlags.FullMutex);
            connection.CreateTable<CacheElement>();
        }

        IObservable<T> run<T>(Func<T> work)
            => Observable.Defer(() => Observable.Start(() =>
            {
                lock (gate)
                {
                    return work();
                }
            }, scheduler));

        IObservable<Unit> run(Action work)
            => run(() => { work(); return Unit.Default; });

        public IObservable<byte[]> Get(string key)
            => run(() =>
            {
                var found = connection.Query<CacheElement>("SELECT Key, Value FROM CacheElement WHERE Key = ?", key).FirstOrDefault();
                if (found == null)
                {
                    throw new KeyNotFoundException($"The given key '{key}' was not present in the cache.");
                }
                return found.Value;
            });

        public IObservable<Unit> Insert(string key, byte[] data)
            => run(() => { connection.Execute("INSERT OR REPLACE INTO CacheElement (Key, Value) VALUES (?, ?)", key, data); });

        public IObservable<Unit> Invalidate(string key)
            => run(() => { connection.Execute("DELETE FROM CacheElement WHERE Key = ?", key); });

        public IObservable<Unit> InvalidateAll()
            => run(() => { connection.Execute("DELETE FROM CacheElement"); });

        /// <summary>
        /// This stub's Vacuum only compacts the file; Akavache's also removes entries past their
        /// expiration, which this stub never stores.
        /// </summary>
        public IObservable<Unit> Vacuum()
            => run(() => { connection.Execute("VACUUM"); });

        /// <summary>
        /// Every write is committed when it completes, so there is nothing pending to write out.
        /// </summary>
        public IObservable<Unit> Flush()
            => run(() => { });

        public IObservable<IEnumerable<string>> GetAllKeys()
            => run(() => (IEnumerable<string>)connection.QueryScalars<string>("SELECT Key FROM CacheElement"));
    }
}
