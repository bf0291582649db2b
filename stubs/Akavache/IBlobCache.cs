// Stands in for Akavache's IBlobCache: the key/value byte cache the app reads and writes.
// Only the members the app calls; every one is an IObservable that does its work when subscribed.
using System;
using System.Collections.Generic;
using System.Reactive;

namespace Akavache
{
    public interface IBlobCache
    {
        /// <summary>
        /// The stored bytes; errors with KeyNotFoundException when the key is missing.
        /// </summary>
        IObservable<byte[]> Get(string key);

        IObservable<Unit> Insert(string key, byte[] data);

        IObservable<Unit> Invalidate(string key);

        IObservable<Unit> InvalidateAll();

        IObservable<Unit> Vacuum();

        IObservable<Unit> Flush();

        IObservable<IEnumerable<string>> GetAllKeys();
    }
}
