/*
 * Runs SQL through OLE DB using the connection string in ConstClass.STR_ACCESS_CONN. Each method
 * opens a fresh connection in a using block, so nothing stays open between calls. ExecuteSql and
 * Query either forward to the Access methods or bind positional parameters. GetSingle and Exists
 * reduce a QueryAccess result set to a yes/no answer.
 */
using System;
using System.Data;
using System.Data.OleDb;

namespace ObraTec.ObraTecEdit
{
    public static class ConstClass
    {
        /// <summary>
        /// STR_ACCESS_CONN is read anew on every DbHelperSQL call, so assigning it takes effect on
        /// the next query.
        /// </summary>
        public static string STR_SQLSERVER_CONN = "";
        public static string STR_ACCESS_CONN = "";
        public static string APP_PATH = "";
        public static string DATALINKINI = "DATALINK.INI";
    }

    public static class DbHelperSQL
    {

        public static int ExecuteSqlAccess(string SQLString)
        {
            using (OleDbConnection connection = new OleDbConnection(ConstClass.STR_ACCESS_CONN))
            {
                using (OleDbCommand cmd = new OleDbCommand(SQLString, connection))
                {
                    try
                    {
                        connection.Open();
                        int rows = cmd.ExecuteNonQuery();
                        return rows;
                    }
                    catch (System.Data.SqlClient.SqlException e)
                    {
                        connection.Close();
                        throw e;
                    }
                }
            }
        }

        public static int ExecuteSql(string SQLString)
        {
            return ExecuteSqlAccess(SQLString);
        }

        public static DataSet Query(string SQLString)
        {
            return QueryAccess(SQLString);

        }
        public static DataSet QueryAccess(string SQLString)
        {
            using (OleDbConnection connection = new OleDbConnection(ConstClass.STR_ACCESS_CONN))
            {
                DataSet ds = new DataSet();
                try
                {
                    connection.Open();
                    OleDbDataAdapter command = new OleDbDataAdapter(SQLString, connection);
                    // The filled table is named "ds", but GetSingleAccess reaches it as Tables[0].
                    command.Fill(ds, "ds");

                }
                catch (System.Data.SqlClient.SqlException ex)
                {
                    throw new Exception(ex.Message);
                }
                return ds;
            }
        }
         

        /// <summary>
        /// 带参数执行（参数按 ? 的顺序）
        /// </summary>
        public static int ExecuteSql(string SQLString, params OleDbParameter[] cmdParms)
        {
            using (OleDbConnection connection = new OleDbConnection(ConstClass.STR_ACCESS_CONN))
            {
                using (OleDbCommand cmd = new OleDbCommand(SQLString, connection))
                {
                    // Binding is by position only: for UPDATE t SET a=? WHERE id=?, cmdParms[0]
                    // fills a and cmdParms[1] fills id, whatever their names.
                    cmd.Parameters.AddRange(cmdParms);
                    connection.Open();
                    return cmd.ExecuteNonQuery();
                }
            }
        }

        public static DataSet Query(string SQLString, params OleDbParameter[] cmdParms)
        {
            using (OleDbConnection connection = new OleDbConnection(ConstClass.STR_ACCESS_CONN))
            {
                DataSet ds = new DataSet();
                connection.Open();
                OleDbCommand cmd = new OleDbCommand(SQLString, connection);
                cmd.Parameters.AddRange(cmdParms);
                // Fill leaves the already-open connection open, and the using block closes it.
                OleDbDataAdapter command = new OleDbDataAdapter(cmd);
                command.Fill(ds, "ds");
                return ds;
            }
        }

        /// <summary>
        /// 判断是否存在
        /// </summary>
        public static bool Exists(string strSql)
        {
            // GetSingle yields 1 when the query returns any row, otherwise null. A three-row
            // result gives true, and an empty one gives 0 and false.
            object obj = GetSingle(strSql);
            int cmdresult;
            if ((Object.Equals(obj, null)) || (Object.Equals(obj, System.DBNull.Value)))
            {
                cmdresult = 0;
            }
            else
            {
                cmdresult = int.Parse(obj.ToString());
            }
            if (cmdresult == 0)
            {
                return false;
            }
            else
            {
                return true;
            }
        }

        /// <summary>
        /// 是否存在
        /// </summary>
        public static object GetSingleAccess(string SQLString)
        {
            DataSet ds = QueryAccess(SQLString);

            // Only whether the first table has rows matters; no column value is read or returned.
            if (ds.Tables[0].Rows.Count > 0)
            {
                return 1;
            }
            else
            {
                return null;
            }
        }
        public static object GetSingle(string SQLString)
        {
            return GetSingleAccess(SQLString);

        }

    }
}
