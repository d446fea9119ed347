/*
 * Opens SQLite connections with Microsoft.Data.Sqlite and checks for a table through
 * sqlite_master. Callers own the connection that Open returns and must dispose it.
 */
using Microsoft.Data.Sqlite;

namespace Dalvovik.Windows.IService.Services
{
    /// <summary>
    /// SQLite 数据库文件的连接与表查询
    /// </summary>
    internal static class SqliteFile
    {
        /// <summary>
        /// 打开数据库文件的连接
        /// </summary>
        internal static SqliteConnection Open(string dbFilePath, SqliteOpenMode mode = SqliteOpenMode.ReadWriteCreate)
        {
            // The default mode creates a missing file, so write paths work on a new file, but its
            // folder must already exist.
            var connection = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = dbFilePath, Mode = mode }.ToString());
            connection.Open();
            return connection;
        }

        /// <summary>
        /// 数据库文件中是否有该表；不是可读的数据库文件时为 false
        /// </summary>
        internal static bool HasTable(string dbFilePath, string tableName)
        {
            try
            {
                // ReadOnly never creates the file, so probing a missing path fails here instead of
                // leaving an empty database behind.
                using (var connection = Open(dbFilePath, SqliteOpenMode.ReadOnly))
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "SELECT count(*) FROM sqlite_master WHERE type = 'table' AND name = $name";
                    command.Parameters.AddWithValue("$name", tableName);
                    // count(*) comes back as a long, hence the cast to long.
                    return (long)command.ExecuteScalar() > 0;
                }
            }
            catch (SqliteException)
            {
                // A missing file, a file that is not a database and other open or query errors all
                // read as no such table.
                return false;
            }
        }
    }
}
