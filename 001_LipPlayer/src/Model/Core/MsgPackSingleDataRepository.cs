/*
 * Keeps one TVal value under a single key in an Akavache blob cache, serialized with LZ4
 * MessagePack, and holds the last loaded or stored value in CacheData. Reads go through get, which
 * turns any read or deserialize error into null; store and remove fall back to a second Insert or
 * Invalidate when the first one errors. The Update overloads serialize the new value and write it
 * only when its bytes differ from the stored bytes, then reload CacheData from the cache.
 */
using System;
using System.Linq;
using System.Reactive.Linq;
using System.Reactive;
using System.Threading.Tasks;
using MessagePack.Resolvers;
using MessagePack;
using System.Reactive.Subjects;

namespace Lip.Player.Model.Core
{
    public class MsgPackSingleDataRepository<TVal> where TVal : class
    {
        protected Akavache.IBlobCache blob { get; private set; }
        protected string keyName { get; private set; }

        /// <summary>
        /// Create with keyName.
        /// If set blob to null, set BlobCache.LocalMachine to blob.
        /// </summary>
        internal MsgPackSingleDataRepository(string keyName, Akavache.IBlobCache blob)
        {
            // A null blob argument falls back to the machine-wide local cache.
            this.blob = blob ?? Akavache.BlobCache.LocalMachine;
            this.keyName = keyName;
        }

        /// <summary>
        /// GetAsync reads a null here as not yet loaded, so while nothing is stored, every GetAsync
        /// call reads the cache again.
        /// </summary>
        public TVal CacheData { get; private set; }


        private byte[] serialize(TVal obj)
        {
            return LZ4MessagePackSerializer.Serialize(obj, CompositeResolver.Instance);
        }
        private TVal deserialize(byte[] data)
        {
            return LZ4MessagePackSerializer.Deserialize<TVal>(data, CompositeResolver.Instance);
        }

        public async Task Refresh()
        {
            // Refresh always reads again, so a missing key or failed read overwrites CacheData
            // with null.
            CacheData = await this.get();
        }
        public async Task<TVal> GetAsync()
        {
            if (CacheData == null)
            {
                CacheData = await this.get();
            }
            return CacheData;
        }
        public async Task StoreAsync(TVal data)
        {
            await this.store(data);
            // CacheData is set only after the write completes; if both Insert attempts fail, the
            // exception propagates and CacheData keeps its old value.
            CacheData = data;
        }
        public async Task RemoveAsync()
        {
            await this.remove();
            CacheData = null;
        }
        public Task<bool> FlushAsync()
        {
            return Task.FromResult(true);
        }


        /// <summary>
        /// A missing key or a corrupt payload does not throw here; the Catch replaces the error
        /// with null.
        /// </summary>
        protected IObservable<TVal> get()
            => blob.Get(keyName)
                    .Select(data => deserialize(data))
                    .Catch(Observable.Return<TVal>(default(TVal)));

        protected IObservable<Unit> store(TVal data)
            => blob.Insert(keyName, serialize(data))
                .Catch(blob.Insert(keyName, serialize(data)));

        protected IObservable<Unit> remove()
            => blob.Invalidate(keyName)
                .Catch(blob.Invalidate(keyName));



        /// <summary>
        /// データを更新する
        /// </summary>
        private async Task<bool> update(byte[] newData)
        {
            var data = await blob.Get(keyName)
                .Catch(Observable.Return<byte[]>(null));

            // The length check skips SequenceEqual when the sizes differ. Two payloads of equal
            // length that differ in one byte still get written. When nothing is stored, data is
            // null, so the write happens.
            if (data != null && data.Length == newData.Length && data.SequenceEqual(newData))
            {
                return false;
            }

            await blob.Insert(keyName, newData)
                .Catch(blob.Insert(keyName, newData));

            return true;
        }


        /// <summary>
        /// データを置き換えます
        /// </summary>
        public async Task<bool> Update(TVal newData)
        {
            // A null value returns false and leaves both the cache and CacheData untouched.
            if (newData == null) return false;

            if (await this.update(serialize(newData)))
            {
                // After a write, CacheData holds a freshly deserialized copy of the stored bytes,
                // not the object that was passed in.
                await this.Refresh();
                return true;
            }
            else
            {
                return false;
            }
        }


        /// <summary>
        /// データを更新します
        /// modifierが呼び出されます
        /// </summary>
        /// <param name="modifier">元データを編集する処理</param>
        public async Task<bool> Update(Func<TVal, TVal> modifier)
        {
            var data = await this.get();
            // Only an existing value can be modified; when nothing is stored or it is unreadable,
            // modifier is never called.
            if (data is null) return false;

            var newData = modifier(data);

            if (await this.update(serialize(newData)))
            {
                await this.Refresh();
                return true;
            }
            else
            {
                return false;
            }
        }

        public async Task<bool> Update(Action<TVal> modifier)
        {
            var data = await this.get();
            if (data is null) return false;

            // The modifier changes the freshly read instance in place. If it changes nothing, the
            // bytes match the stored ones and the method returns false.
            modifier(data);

            if (await this.update(serialize(data)))
            {
                await this.Refresh();
                return true;
            }
            else
            {
                return false;
            }
        }

        public async Task<bool> UpdateOrCreate(Func<TVal> initilizer, Func<TVal, TVal> modifier)
        {
            var data = await this.get();
            if (data is null)
            {
                // When nothing is stored, the initializer's result still goes through modifier
                // before the first write.
                data = modifier(initilizer());
                if (await this.update(serialize(data)))
                {
                    await this.Refresh();
                    return true;
                }
                else
                {
                    return false;
                }
            }
            else
            {
                var newData = modifier(data);
                if (await this.update(serialize(newData)))
                {
                    await this.Refresh();
                    return true;
                }
                else
                {
                    return false;
                }
            }
        }
    }
}
