/*
 * References the two SQLite blob cache types in a static constructor so that the linker keeps
 * them.
 */
using Akavache.Sqlite3;

#pragma warning disable 414

namespace Lip.Player
{
    public static class LinkerPreserve
    {
        static LinkerPreserve()
        {
            _ = typeof(SQLitePersistentBlobCache).FullName;
            _ = typeof(SQLiteEncryptedBlobCache).FullName;
        }
    }
}
#pragma warning restore 414
