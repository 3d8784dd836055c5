// Stand-in for the Access database engine: Mono does not implement System.Data.OleDb (it throws
// "OleDb is not implemented"), so this class hands the work on to SQLite through Mono.Data.Sqlite.
using System;
using System.IO;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    /// <summary>
    /// Only "Data Source" of the connection string is used: it names the database file. A file
    /// that is not there yet is created from schema.sql in the same folder.
    /// </summary>
    public sealed class OleDbConnection : IDisposable
    {
        private static readonly object createLock = new object();

        internal SqliteConnection Sqlite;

        public OleDbConnection(string connectionString)
        {
            ConnectionString = connectionString;
        }

        public string ConnectionString { get; set; }

        public ConnectionState State
        {
            get { return Sqlite == null ? ConnectionState.Closed : ConnectionState.Open; }
        }

        public void Open()
        {
            if (Sqlite != null)
            {
                throw new InvalidOperationException("The connection is already open.");
            }
            string file = DataSource(ConnectionString);
            lock (createLock)
            {
                if (!File.Exists(file))
                {
                    CreateDatabase(file);
                }
            }
            SqliteConnection conn = new SqliteConnection(SqliteConnectionString(file));
            conn.Open();
            Sqlite = conn;
        }

        public void Close()
        {
            if (Sqlite != null)
            {
                Sqlite.Dispose();
                Sqlite = null;
            }
        }

        public void Dispose()
        {
            Close();
        }

        private static string DataSource(string connectionString)
        {
            foreach (string part in (connectionString ?? "").Split(';'))
            {
                int eq = part.IndexOf('=');
                if (eq > 0 && string.Equals(part.Substring(0, eq).Trim(), "Data Source", StringComparison.OrdinalIgnoreCase))
                {
                    return part.Substring(eq + 1).Trim().Trim('"');
                }
            }
            throw new ArgumentException("The connection string names no Data Source.");
        }

        private static string SqliteConnectionString(string file)
        {
            SqliteConnectionStringBuilder builder = new SqliteConnectionStringBuilder();
            builder.DataSource = file;
            return builder.ToString();
        }

        /// <summary>
        /// Runs schema.sql into a new file beside the database and renames it when done, so a
        /// failed run leaves no half-made database behind.
        /// </summary>
        private static void CreateDatabase(string file)
        {
            string schema = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(file)), "schema.sql");
            if (!File.Exists(schema))
            {
                throw new FileNotFoundException("The database file is missing and no schema.sql is beside it.", schema);
            }
            string temp = file + ".new";
            File.Delete(temp);
            using (SqliteConnection conn = new SqliteConnection(SqliteConnectionString(temp)))
            {
                conn.Open();
                using (SqliteCommand cmd = conn.CreateCommand())
                {
                    cmd.CommandText = File.ReadAllText(schema);
                    cmd.ExecuteNonQuery();
                }
            }
            File.Move(temp, file);
        }
    }
}
