/*
 * Stores items of one type in an Akavache blob cache as LZ4-compressed MessagePack, each under its
 * own key made from the repository name and the item's Key. Reads go through get, which turns a
 * missing key or a payload that fails to deserialize into null, so lookups and lists drop such
 * items instead of failing. Writes either insert outright (StoreAsync) or go through update, which
 * reads the stored bytes first and skips the write when they are the same. Key listing scans every
 * key in the cache and keeps only those under this repository's prefix.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive;
using System.Threading.Tasks;
using MessagePack.Resolvers;
using MessagePack;

namespace Lip.Player.Model.Core
{
    /// <summary>
    /// Items stored one per key as LZ4 MessagePack under "{keyName}/{item.Key}".
    /// </summary>
    public class MsgPackKeiedDataRepository<TVal> where TVal : class, IKeiedDataModel
    {
        protected Akavache.IBlobCache blob { get; private set; }
        protected string keyName { get; private set; }

        /// <summary>
        /// Create with keyName.
        /// If set blob to null, set BlobCache.LocalMachine to blob.
        /// </summary>
        public MsgPackKeiedDataRepository(string keyName, Akavache.IBlobCache blob)
        {
            // With a null blob, the repository falls back to the shared BlobCache.LocalMachine.
            this.blob = blob ?? Akavache.BlobCache.LocalMachine;
            this.keyName = keyName;
        }

        /// <summary>
        /// The slash separates the name from the item key, so name "a" with item key "1/2" is
        /// stored as "a/1/2". Because the slash is part of the prefix, GetKeys of "a" does not pick
        /// up keys of a repository named "ab".
        /// </summary>
        private string prefix => keyName + "/";
        private string blobKey(string key) => prefix + key;

        private byte[] serialize(TVal obj)
        {
            return LZ4MessagePackSerializer.Serialize(obj, CompositeResolver.Instance);
        }
        private TVal deserialize(byte[] data)
        {
            return LZ4MessagePackSerializer.Deserialize<TVal>(data, CompositeResolver.Instance);
        }

        /// <summary>
        /// A missing key or an unreadable payload becomes null.
        /// </summary>
        protected IObservable<TVal> get(string key)
            => blob.Get(blobKey(key))
                    .Select(data => deserialize(data))
                    .Catch(Observable.Return<TVal>(default(TVal)));

        public async Task<TVal> GetAsync(string key)
        {
            return await this.get(key);
        }

        public async Task<bool> Exist(string key)
        {
            // This checks for raw bytes only, so a payload that cannot be deserialized still
            // counts as existing, even though GetAsync returns null for it.
            var data = await blob.Get(blobKey(key))
                .Catch(Observable.Return<byte[]>(null));
            return data != null;
        }

        /// <summary>
        /// Item keys without the repository prefix.
        /// </summary>
        public IObservable<IEnumerable<string>> GetKeys()
            => blob.GetAllKeys()
                .Select(keys => keys.Where(k => k.StartsWith(prefix, StringComparison.Ordinal))
                    .Select(k => k.Substring(prefix.Length))
                    .ToList()
                    .AsEnumerable());

        public async Task<IEnumerable<string>> GetKeysAsync()
        {
            return await GetKeys();
        }

        /// <summary>
        /// Values of the given keys; missing or unreadable items are left out.
        /// </summary>
        public IObservable<IEnumerable<TVal>> GetValues(IEnumerable<string> keys)
            => Observable.FromAsync(async () =>
            {
                // Keys are read one at a time in the given order, and each read is awaited before
                // the next one starts.
                var ret = new List<TVal>();
                foreach (var key in keys.ToList())
                {
                    var value = await this.get(key);
                    if (value != null)
                    {
                        ret.Add(value);
                    }
                }
                return ret.AsEnumerable();
            });

        /// <summary>
        /// Lists this repository's keys first, then loads their values, so items whose payload
        /// cannot be read are left out of the result.
        /// </summary>
        public IObservable<IEnumerable<TVal>> GetValues()
            => GetKeys().SelectMany(keys => GetValues(keys));

        public async Task<IEnumerable<TVal>> GetValuesAsync()
        {
            return await GetValues();
        }

        public async Task<IEnumerable<TVal>> GetValuesAsync(Func<TVal, bool> pred)
        {
            // ToList makes the result concrete, so the predicate runs once per item at this point
            // and not again when the caller enumerates the result.
            return (await GetValues()).Where(pred).ToList();
        }

        public async Task StoreAsync(TVal data)
        {
            // If the first insert errors, the Catch falls back to a second Insert of the same key
            // with freshly serialized bytes. An error from that second insert reaches the caller.
            await blob.Insert(blobKey(data.Key), serialize(data))
                .Catch(blob.Insert(blobKey(data.Key), serialize(data)));
        }

        public async Task RemoveAsync(string key)
        {
            // Works like the insert in StoreAsync: a failed Invalidate falls back to a second
            // Invalidate of the same key.
            await blob.Invalidate(blobKey(key))
                .Catch(blob.Invalidate(blobKey(key)));
        }

        public async Task RemoveAsync(IEnumerable<string> keys)
        {
            foreach (var key in keys.ToList())
            {
                await RemoveAsync(key);
            }
        }

        public async Task RemoveAll()
        {
            // GetKeys returns keys with the prefix already removed, and RemoveAsync adds it back
            // before each Invalidate.
            await RemoveAsync(await GetKeys());
        }

        public async Task FlushAsync()
        {
            await blob.Flush();
        }

        /// <summary>
        /// Writes the bytes unless the stored ones are the same; true when written.
        /// </summary>
        private async Task<bool> update(string key, byte[] newData)
        {
            var data = await blob.Get(blobKey(key))
                .Catch(Observable.Return<byte[]>(null));

            // The comparison is made on the serialized LZ4 bytes, so an unchanged item causes no
            // write, and the method returns false.
            if (data != null && data.Length == newData.Length && data.SequenceEqual(newData))
            {
                return false;
            }

            await blob.Insert(blobKey(key), newData)
                .Catch(blob.Insert(blobKey(key), newData));

            return true;
        }

        /// <summary>
        /// データを置き換えます
        /// </summary>
        public Task<bool> Update(TVal newData)
        {
            // A null item returns false and leaves storage untouched.
            if (newData == null) return Task.FromResult(false);
            return this.update(newData.Key, serialize(newData));
        }

        /// <summary>
        /// データを更新します
        /// Returns false without calling the modifier when nothing is stored under key.
        /// </summary>
        public async Task<bool> Update(string key, Func<TVal, TVal> modifier)
        {
            // Returns null both for a missing key and for a payload that cannot be read, so in
            // both cases the method returns false.
            var data = await this.get(key);
            if (data is null) return false;

            var newData = modifier(data);
            // The modifier's result is stored under the given key, not under its own Key property.
            return await this.update(key, serialize(newData));
        }

        /// <summary>
        /// With nothing stored under key, the modifier is applied to the initializer's result.
        /// </summary>
        public async Task<bool> UpdateOrCreate(string key, Func<TVal> initilizer, Func<TVal, TVal> modifier)
        {
            // The initializer runs only when get returns null, which also happens for a payload
            // that cannot be read; in that case the stored item is overwritten.
            var data = await this.get(key) ?? initilizer();
            var newData = modifier(data);
            return await this.update(key, serialize(newData));
        }
    }
}
