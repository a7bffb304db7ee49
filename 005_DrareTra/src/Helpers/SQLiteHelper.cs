/*
 * Runs SQL against one SQLite file through a single shared instance. Each call opens and disposes
 * its own connection, so no connection is held between calls and each statement commits on its
 * own.
 */
using System;
using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace DrareTra.Helpers
{
    /// <summary>
    /// The program's SQLite database, YunTaoLog.db beside the exe.
    /// </summary>
    public class SQLiteHelper
    {
        private static readonly SQLiteHelper instance = new SQLiteHelper();
        /// <summary>
        /// The path uses the application's base directory rather than the working directory, so the
        /// file does not move with where the program is started.
        /// </summary>
        private readonly string connectionString = "Data Source=" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "YunTaoLog.db");

        public static SQLiteHelper GetInstance()
        {
            return instance;
        }

        public int ExecuteNonQuery(string sql)
        {
            using (var connection = new SqliteConnection(connectionString))
            using (var command = new SqliteCommand(sql, connection))
            {
                connection.Open();
                return command.ExecuteNonQuery();
            }
        }

        public DataTable GetDataTable(string sql)
        {
            using (var connection = new SqliteConnection(connectionString))
            using (var adapter = new SqliteDataAdapter(sql, connection))
            {
                DataTable table = new DataTable();
                // Fill opens and closes the connection by itself, which is why no Open call comes
                // before it.
                adapter.Fill(table);
                return table;
            }
        }
    }
}
