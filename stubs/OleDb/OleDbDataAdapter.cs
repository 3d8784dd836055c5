// Stand-in for the Access database engine: Mono does not implement System.Data.OleDb (it throws
// "OleDb is not implemented"), so this class hands the work on to SQLite through Mono.Data.Sqlite.
using Mono.Data.Sqlite;

namespace System.Data.OleDb
{
    public sealed class OleDbDataAdapter : IDisposable
    {
        public OleDbDataAdapter(string selectCommandText, OleDbConnection selectConnection)
            : this(new OleDbCommand(selectCommandText, selectConnection))
        {
        }

        public OleDbDataAdapter(OleDbCommand selectCommand)
        {
            SelectCommand = selectCommand;
        }

        public OleDbCommand SelectCommand { get; set; }

        /// <summary>
        /// Adds a new table named srcTable holding the result, with the column types Access
        /// gives (see AccessSql.Load), and returns its row count. A closed connection is opened
        /// for the call and closed again.
        /// </summary>
        public int Fill(DataSet dataSet, string srcTable)
        {
            OleDbConnection conn = SelectCommand.Connection;
            bool opened = conn.State == ConnectionState.Closed;
            if (opened)
            {
                conn.Open();
            }
            try
            {
                DataTable table;
                using (SqliteCommand cmd = SelectCommand.CreateSqliteCommand())
                using (SqliteDataReader reader = cmd.ExecuteReader())
                {
                    table = AccessSql.Load(reader, srcTable);
                }
                if (dataSet.Tables.Contains(srcTable))
                {
                    dataSet.Tables.Remove(srcTable);
                }
                dataSet.Tables.Add(table);
                return table.Rows.Count;
            }
            finally
            {
                if (opened)
                {
                    conn.Close();
                }
            }
        }

        public void Dispose()
        {
        }
    }
}
