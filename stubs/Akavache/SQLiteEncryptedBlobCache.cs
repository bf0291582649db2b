// Stands in for Akavache.Sqlite3's SQLiteEncryptedBlobCache. The app names this type only in a
// typeof (LinkerPreserve.cs) and never creates one, so it has no members.
namespace Akavache.Sqlite3
{
    public class SQLiteEncryptedBlobCache
    {
    }
}
