using System;
using System.Collections.Generic;
using System.Reactive.Linq;
using System.Threading.Tasks;
using Akavache;
using Lip.Player.api;

namespace Lip.Player.Synchronization
{
    /// <summary>
    /// An image kept as bytes in BlobCache.LocalMachine under its URL. Queued on the loading
    /// scheduler it fetches the image once, ahead of use.
    /// </summary>
    public class ImageFetchTask : ILoadingTask
    {
        public Uri Uri { get; }

        public ImageFetchTask(Uri uri)
        {
            Uri = uri;
        }

        public async Task ExecuteAsync()
        {
            await GetOrFetch();
        }

        /// <summary>
        /// The stored bytes; errors when the image was never fetched.
        /// </summary>
        public IObservable<byte[]> Get()
        {
            return BlobCache.LocalMachine.Get(Uri.AbsoluteUri);
        }

        /// <summary>
        /// The stored bytes, or else the image fetched from its URL and stored.
        /// </summary>
        public IObservable<byte[]> GetOrFetch()
        {
            return Get().Catch<byte[], KeyNotFoundException>(_ => Observable.FromAsync(fetch));
        }

        private async Task<byte[]> fetch()
        {
            var data = await RestClient.GetDataAsync(Uri);
            await BlobCache.LocalMachine.Insert(Uri.AbsoluteUri, data);
            return data;
        }
    }
}
