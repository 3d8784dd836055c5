// Stand-in for the Access database engine: Mono does not implement System.Data.OleDb (it throws
// "OleDb is not implemented"), so this class hands the work on to SQLite through Mono.Data.Sqlite.
using System.Collections.Generic;
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbParameterCollection : List<OleDbParameter>
    {
    }

    /// <summary>
    /// The Access SQL text is translated by AccessSql just before it runs.
    /// </summary>
    public sealed class OleDbCommand : IDisposable
    {
        public OleDbCommand(string cmdText, OleDbConnection connection)
        {
            CommandText = cmdText;
            Connection = connection;
            Parameters = new OleDbParameterCollection();
        }

        public string CommandText { get; set; }

        public OleDbConnection Connection { get; set; }

        public OleDbParameterCollection Parameters { get; private set; }

        public int ExecuteNonQuery()
        {
            using (SqliteCommand cmd = CreateSqliteCommand())
            {
                return cmd.ExecuteNonQuery();
            }
        }

        public void Dispose()
        {
        }

        internal SqliteCommand CreateSqliteCommand()
        {
            if (Connection == null || Connection.Sqlite == null)
            {
                throw new InvalidOperationException("The connection is not open.");
            }
            SqliteCommand cmd = Connection.Sqlite.CreateCommand();
            cmd.CommandText = AccessSql.Translate(CommandText);
            foreach (OleDbParameter p in Parameters)
            {
                // Unnamed SQLite parameters bind to the ? placeholders in order.
                SqliteParameter sp = new SqliteParameter();
                sp.Value = AccessSql.ToSqliteValue(p.Value);
                cmd.Parameters.Add(sp);
            }
            return cmd;
        }
    }
}
