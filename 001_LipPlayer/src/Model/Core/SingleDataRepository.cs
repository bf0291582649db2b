namespace Lip.Player.Model.Core
{
    /// <summary>
    /// A single-value repository whose in-memory copy is read synchronously through Value.
    /// </summary>
    public class SingleDataRepository<TVal> : MsgPackSingleDataRepository<TVal> where TVal : class
    {
        public SingleDataRepository(string keyName, Akavache.IBlobCache blob) : base(keyName, blob)
        {
        }

        /// <summary>
        /// The copy loaded by GetAsync, Refresh, StoreAsync or a successful Update; null until then.
        /// </summary>
        public TVal Value => CacheData;
    }
}
