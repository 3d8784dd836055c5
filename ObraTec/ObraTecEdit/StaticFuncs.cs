/*
 * General helpers: number parsing that falls back to defaults, regex format checks, a delay that
 * keeps pumping messages, and startup setup of the Access connection string. It also stores
 * per-scale parameters in parameter_table and wraps Json.NET serialization.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Newtonsoft.Json;

namespace ObraTec.ObraTecEdit
{
    /// <summary>
    /// 公共函数
    /// </summary>
    public static partial class StaticFuncs
    {
        public static int StrToInt(string str, int defValue)
        {
            int ret;
            // Parses with the current culture. Null, empty or invalid text returns defValue.
            return int.TryParse(str, out ret) ? ret : defValue;
        }

        public static decimal StrToDecimal(string str, decimal defValue)
        {
            decimal ret;
            return decimal.TryParse(str, out ret) ? ret : defValue;
        }

        public static bool IsFloat(string str)
        {
            // Accepts an optional sign, and a fraction only when digits follow the dot. "-1.5"
            // passes, while "1." and ".5" fail. Null is treated as empty and fails.
            return Regex.IsMatch(str ?? "", @"^[+-]?\d+(\.\d+)?$");
        }

        public static bool checkIsInt(string str)
        {
            // Digits only with no sign, so "-3" fails while "007" passes.
            return Regex.IsMatch(str ?? "", @"^\d+$");
        }

        // exe所在目录，以目录分隔符结尾
        public static string GetExePath()
        {
            return AppDomain.CurrentDomain.BaseDirectory;
        }

        public static void Delay(int milliSecond)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliSecond);
            // Pumps messages every 5 ms instead of blocking, so the window stays responsive. The
            // wait may run slightly past the requested time.
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                System.Threading.Thread.Sleep(5);
            }
        }

        // 读取DATALINK.INI，设置数据库路径与连接串
        public static void InitDataLink()
        {
            // Sets APP_PATH and STR_ACCESS_CONN. The DATABASE/FILE key defaults to ObraTec.mdb and
            // is resolved against the exe directory.
            ConstClass.APP_PATH = GetExePath();
            IniFile ini = new IniFile(ConstClass.APP_PATH + ConstClass.DATALINKINI);
            string dbFile = ini.ReadString("DATABASE", "FILE", "ObraTec.mdb");
            ConstClass.STR_ACCESS_CONN = "Provider=Microsoft.Jet.OLEDB.4.0;Data Source=" + ConstClass.APP_PATH + dbFile;
        }

        public static string getParameter(string posNo, string keyID, string defValue)
        {
            DataSet ds = DbHelperSQL.Query("select keyValue from parameter_table where posNo=? and keyID=?",
                new OleDbParameter("posNo", posNo), new OleDbParameter("keyID", keyID));
            // A missing row and a NULL value both return defValue.
            if (ds.Tables[0].Rows.Count == 0 || ds.Tables[0].Rows[0][0] == DBNull.Value)
            {
                return defValue;
            }
            return ds.Tables[0].Rows[0][0].ToString();
        }

        public static bool setParameter(string posNo, string keyID, string keyValue)
        {
            try
            {
                // Tries an update first and inserts only when no row changed, so a new posNo/keyID
                // pair gets a row without a separate lookup. Any exception returns false.
                if (DbHelperSQL.ExecuteSql("update parameter_table set keyValue=? where posNo=? and keyID=?",
                    new OleDbParameter("keyValue", keyValue), new OleDbParameter("posNo", posNo), new OleDbParameter("keyID", keyID)) > 0)
                {
                    return true;
                }
                return DbHelperSQL.ExecuteSql("insert into parameter_table(posNo,keyID,keyValue) values(?,?,?)",
                    new OleDbParameter("posNo", posNo), new OleDbParameter("keyID", keyID), new OleDbParameter("keyValue", keyValue)) > 0;
            }
            catch (Exception)
            {
                return false;
            }
        }
    }

    public static class JsonUtils
    {
        public static string Serialize(object obj)
        {
            return JsonConvert.SerializeObject(obj);
        }

        public static T Deserialize<T>(string json)
        {
            return JsonConvert.DeserializeObject<T>(json);
        }
    }
}
