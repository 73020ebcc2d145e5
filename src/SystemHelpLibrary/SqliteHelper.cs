using System.Data;
using System.IO;
using Mono.Data.Sqlite;

namespace SystemHelpLibrary
{
    /// <summary>
    /// Runs SQL against the SQLite file that ConStr names. Values go in as parameters @p0, @p1, ...
    /// in the order given.
    /// </summary>
    public class SqliteHelper
    {
        /// <summary>
        /// The database file's path.
        /// </summary>
        public static string ConStr;

        private static SqliteCommand CreateCommand(string sql, object[] values)
        {
            // Native SQLite does not see MONO_IOMAP, so the path takes the platform's separator.
            SqliteConnection connection = new SqliteConnection("Data Source=" +
                ConStr.Replace('\\', Path.DirectorySeparatorChar));
            connection.Open();
            SqliteCommand command = new SqliteCommand(sql, connection);
            for (int i = 0; i < values.Length; i++)
            {
                command.Parameters.AddWithValue("@p" + i, values[i]);
            }
            return command;
        }

        public static DataTable ExecuteDataSet(string sql, params object[] values)
        {
            using (SqliteCommand command = CreateCommand(sql, values))
            using (command.Connection)
            {
                DataTable table = new DataTable();
                new SqliteDataAdapter(command).Fill(table);
                return table;
            }
        }

        public static int ExecuteNonQuery(string sql, params object[] values)
        {
            using (SqliteCommand command = CreateCommand(sql, values))
            using (command.Connection)
            {
                return command.ExecuteNonQuery();
            }
        }
    }
}
