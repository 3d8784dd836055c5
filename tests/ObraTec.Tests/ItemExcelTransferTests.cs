/*
 * Tests item import from spreadsheets, export to .xls and item transfers with a scale, comparing
 * item_info before and after each step. AddItem seeds complete rows with SQL, Items renders
 * item_info as pipe-joined text in a fixed column order, and WriteSheet builds an input file in
 * the temp folder with NPOI. Run clicks and answers the dialogs that follow, collecting every
 * MessageBox text in order, and Import uses it to drive the import window. rule.ini beside the
 * executable holds saved import rules and is deleted, so a test starts from the default rules. One
 * test speaks to a TcpListener directly to check how the next index in a pull reply is read.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Resources;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using NPOI.XSSF.UserModel;
using ObraTec.ObraTecEdit;
using ScaleStub;
using Xunit;

namespace ObraTec.Tests
{
    /// <summary>J6 item import from .xls, J7 item export to .xls, J8 item transfer to a scale.</summary>
    public class ItemExcelTransferTests
    {
        static string R(string key)
        {
            return new ResourceManager("ObraTec.Properties.Resources", typeof(MainForm).Assembly).GetString(key);
        }

        static void AddItem(string code, string name, double price, int byCount, bool chgPrice, int status)
        {
            // Every column gets a value: sub_code is "s" plus the code, attach_no is the code
            // itself and second_price is one less than the price, for example 6.8 gives 5.8.
            // sell_by_days, lableNo, bDiscount and ini_tare are fixed, so a round trip can be
            // compared in each column.
            DbHelperSQL.ExecuteSql("insert into item_info(plu_code,sub_code,group_no,plu_name,sale_price,sell_by_days,by_count,lableNo,attach_no,bChgPrice,bDiscount,status,ini_tare,second_price,addTime,updateTime) values('"
                + code + "','s" + code + "','01','" + name + "'," + price + ",7," + byCount + ",'2','" + code + "'," + (chgPrice ? 1 : 0) + ",1," + status + ",0.05," + (price - 1) + ",now(),now())");
        }

        // item_info as text, one line a row, in the export's column order
        static List<string> Items()
        {
            DataTable t = DbHelperSQL.Query("select plu_code,sub_code,group_no,plu_name,sale_price,sell_by_days,by_count,lableNo,attach_no,bChgPrice,bDiscount,status,ini_tare,second_price from item_info order by plu_code").Tables[0];
            // Each value becomes text through ToString, so an empty attach_no shows as nothing
            // between two pipes and booleans as True or False.
            return t.Rows.Cast<DataRow>().Select(r => string.Join("|", r.ItemArray.Select(v => v.ToString()))).ToList();
        }

        static string WriteXls(params object[][] rows)
        {
            return WriteSheet(new HSSFWorkbook(), ".xls", rows);
        }

        /// <summary>One sheet of rows (a null row is left out) in a new file; ".xlsx" takes an XSSFWorkbook.</summary>
        internal static string WriteSheet(IWorkbook book, string extension, params object[][] rows)
        {
            string file = Path.Combine(Path.GetTempPath(), "items-" + Guid.NewGuid().ToString("N") + extension);
            ISheet sheet = book.CreateSheet("Sheet1");
            for (int r = 0; r < rows.Length; r++)
            {
                // A null row leaves a gap: r stays the sheet row index, so later rows keep their
                // positions.
                if (rows[r] == null) continue;
                IRow row = sheet.CreateRow(r);
                for (int c = 0; c < rows[r].Length; c++)
                {
                    // Doubles become numeric cells and everything else becomes text cells, so a
                    // test can mix both kinds in one row.
                    if (rows[r][c] is double) row.CreateCell(c).SetCellValue((double)rows[r][c]);
                    else row.CreateCell(c).SetCellValue(rows[r][c].ToString());
                }
            }
            using (FileStream fs = new FileStream(file, FileMode.Create, FileAccess.Write))
            {
                book.Write(fs);
            }
            return file;
        }

        static frm_item_list OpenList()
        {
            frm_item_list list = new frm_item_list();
            list.Show();
            Application.DoEvents();
            return list;
        }

        /// <summary>Clicks; each MessageBox is read and closed, each other dialog goes to fill.</summary>
        static List<string> Run(Action click, Action<Form> fill)
        {
            List<string> texts = new List<string>();
            TestEnv.WithModals(click, f =>
            {
                if (f.GetType().Name == "MessageBoxForm")
                {
                    texts.Add(TestEnv.MessageText(f));
                    f.DialogResult = DialogResult.OK;
                }
                else
                {
                    fill(f);
                    if (f.Visible) f.Close();
                }
            });
            return texts;
        }

        // Opens the import window from the item list, imports file, returns the messages.
        static List<string> Import(frm_item_list list, string file, Action<Form> rules = null)
        {
            // rules runs before the path is set, so it can change or save rule settings first.
            return Run(() => TestEnv.Click(list, "btnExcelIn"), f =>
            {
                if (rules != null) rules(f);
                TestEnv.Find<TextBox>(f, "txtFilePath").Text = file;
                TestEnv.Click(f, "btnSave");
            });
        }

        [Fact]
        public void ImportInsertsAndUpdatesByTheSavedRulesAndReportsABadRow()
        {
            TestEnv.FreshDb();
            string ini = StaticFuncs.GetExePath() + "rule.ini";
            File.Delete(ini);
            AddItem("1001", "旧名", 1, 1, false, 0);
            // Item 1001 already exists and is updated, while 1002 and 1003 are new. The first row
            // mixes numeric cells such as 1001.0 and 12.5 with text such as "True", and the other
            // rows hold "1", "0", "false" and "true" as text.
            string good = WriteXls(
                new object[] { 1001.0, "a1", "01", "苹果", 12.5, 7.0, "计数", "3", "1001", "True", "False", "1", 0.1, 11.0 },
                new object[] { "1002", "a2", "02", "香蕉", "6.8", "5", "1", "2", "", "1", "1", "0", "0", "6" },
                new object[] { "1003", "a3", "02", "面包", "3", "0", "2", "1", "9", "false", "true", "0", "0.2", "2.5" });
            using (frm_item_list list = OpenList())
            {
                Assert.Equal(new[] { R("str_import_success") }, Import(list, good));
                // For example, the numeric 1001.0 is stored as 1001, "1" and "true" become True,
                // and the text in the first row's by_count cell is stored as 2.
                Assert.Equal(new[] {
                    "1001|a1|01|苹果|12.5|7|2|3|1001|True|False|1|0.1|11",
                    "1002|a2|02|香蕉|6.8|5|1|2||True|True|0|0|6",
                    "1003|a3|02|面包|3|0|2|1|9|False|True|0|0.2|2.5" }, Items());

                // a bad plu_code is reported with its row number; the rows before it are in, the import stops there
                string bad = WriteXls(new object[] { "2001", "", "", "甲" }, new object[] { "20x2", "", "", "乙" }, new object[] { "2003", "", "", "丙" });
                // The expected text joins the error message, the bad code, the row-count text and
                // 2, the sheet row of the bad code.
                Assert.Equal(new[] { R("str_plu_code_input_error") + "20x2" + R("str_lines_counts") + "2" }, Import(list, bad));
                Assert.Equal(new[] { "1001", "1002", "1003", "2001" }, Items().Select(s => s.Split('|')[0]));

                // a saved rule (names not imported, data from row 2) is read back by the next import window
                Import(list, "", f =>
                {
                    TestEnv.Find<CheckBox>(f, "chkItemName").Checked = false;
                    TestEnv.Find<TextBox>(f, "txtDataStart").Text = "2";
                    TestEnv.Click(f, "btnSaveRule");
                });
                // With data starting at row 2, the first row is skipped, and names are not
                // imported, so 1002 keeps its name while sub_code and price change.
                string renamed = WriteXls(new object[] { "标题" }, new object[] { "1002", "b2", "02", "新名", "7" });
                Assert.Equal(new[] { R("str_import_success") }, Import(list, renamed));
                // ticked columns missing from the row are written empty
                Assert.Equal("1002|b2|02|香蕉|7|0|1|||False|False|0|0|0", Items()[1]);
            }
            File.Delete(ini);
        }

        [Fact]
        public void XlsxImportUnderACommaDecimalLocaleKeepsFractionalPrices()
        {
            TestEnv.FreshDb();
            File.Delete(StaticFuncs.GetExePath() + "rule.ini");
            // 12.5, 0.25 and 11.5 are numeric cells in a .xlsx file, read while the thread culture
            // is de-DE, where the decimal separator is a comma.
            string file = WriteSheet(new XSSFWorkbook(), ".xlsx",
                new object[] { "1001", "a1", "01", "苹果", 12.5, "7", "1", "3", "", "1", "0", "1", 0.25, 11.5 });
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // Restored in finally so the changed culture does not stay on this thread for later
            // tests.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                // The import window is opened directly here, without the item list.
                using (frm_excelImport_item import = new frm_excelImport_item())
                {
                    import.Show();
                    TestEnv.Find<TextBox>(import, "txtFilePath").Text = file;
                    Assert.Equal(new[] { R("str_import_success") }, Run(() => TestEnv.Click(import, "btnSave"), f => { }));
                }
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            Assert.Equal(new[] { "1001|a1|01|苹果|12.5|7|1|3||True|False|1|0.25|11.5" }, Items());
        }

        [Fact]
        public void PullReplyIndexOf32768AndAboveIsReadWhole()
        {
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            Task.Run(() =>
            {
                using (TcpClient peer = listener.AcceptTcpClient())
                {
                    NetworkStream stream = peer.GetStream();
                    // Reads up to 25 bytes of the client's request before replying, so the reply
                    // comes after the request.
                    stream.Read(new byte[25], 0, 25);
                    // 06 | FL 2 | next index 0x00018000 | "[]" | 00 00
                    byte[] reply = { 0x06, 2, 0, 0x00, 0x80, 0x01, 0x00, (byte)'[', (byte)']', 0, 0 };
                    stream.Write(reply, 0, reply.Length);
                }
            });
            Tcp_Client client = new Tcp_Client();
            Assert.Equal(0, client.connect_s("127.0.0.1", port));
            // 0 is the expected return of every step: connect, request, read.
            Assert.Equal(0, client.sendRecDataToPOS(408, 0));
            Assert.Equal(0, client.ReadData());
            Assert.Equal(0x18000, client.getdata_index());
            client.Close();
            listener.Stop();
        }

        [Fact]
        public void ExportWritesAFileThatImportsBackWithTheDefaultRules()
        {
            TestEnv.FreshDb();
            File.Delete(StaticFuncs.GetExePath() + "rule.ini");
            AddItem("101", "苹果", 12.5, 1, true, 0);
            AddItem("102", "香蕉", 6.8, 2, false, 1);
            AddItem("103", "面包", 3, 1, false, 0);
            List<string> before = Items();
            string file = Path.Combine(Path.GetTempPath(), "export-" + Guid.NewGuid().ToString("N") + ".xls");
            using (frm_item_list list = OpenList())
            {
                List<string> texts = Run(() => TestEnv.Click(list, "btnExcelOut"), f =>
                {
                    // In the export form, the combo box whose text ends with "Item Data" receives
                    // the target path, and the button labelled Save confirms it.
                    f.Controls.OfType<ComboBox>().First(c => c.Text.EndsWith("Item Data")).Text = file;
                    f.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                });
                Assert.Equal(new[] { R("str_save_success") }, texts);
                // After item_info is emptied, importing the exported file with the default rules
                // must restore exactly the rows captured in before.
                DbHelperSQL.ExecuteSql("delete from item_info");
                Assert.Equal(new[] { R("str_import_success") }, Import(list, file));
            }
            Assert.Equal(before, Items());
        }

        [Fact]
        public void ItemsArePushedSetOffSaleDeletedAndPulledBack()
        {
            TestEnv.FreshDb();
            int port = TestEnv.FreePort();
            ScaleServer scale = new ScaleServer();
            scale.Start("127.0.0.1", port, port, null);
            try
            {
                DbHelperSQL.ExecuteSql("insert into pos_info(posNo,strIP,Port) values('1','127.0.0.1','" + port + "')");
                AddItem("101", "苹果", 12.5, 1, true, 0);
                AddItem("102", "香蕉", 6.8, 2, false, 0);
                AddItem("103", "面包", 3, 1, false, 0);
                List<string> before = Items();
                using (frm_item_list list = OpenList())
                {
                    DataGridView grid = TestEnv.Find<DataGridView>(list, "dgItemlist");
                    ContextMenuStrip menu = (ContextMenuStrip)typeof(frm_item_list).GetField("MenuMore", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(list);
                    List<string> results = new List<string>();
                    Action<string> transfer = button => Run(() => TestEnv.Click(list, button), f =>
                    {
                        TestEnv.Click(f, "btnOk");
                        results.Add((string)TestEnv.Find<DataGridView>(f, "dgPOSlist").Rows[0].Cells[4].Value);
                    });

                    // btnAll checks all three items, so the first push sends them all.
                    TestEnv.Click(list, "btnAll");
                    transfer("btnDown");
                    // only 102 checked, set off sale, its status pushed
                    TestEnv.Click(list, "btnNoAll");
                    grid.CurrentCell = grid.Rows[1].Cells[0];
                    TestEnv.Call<object>(list, "dgItemlist_CellClick", grid, new DataGridViewCellEventArgs(0, 1));
                    Run(() => menu.Items["DownToolStripMenuItem1"].PerformClick(), f => { });
                    transfer("btnDownStatus");
                    TestEnv.Click(list, "btnAll");
                    // With all items checked again, the delete menu item removes them from grid
                    // and table, so whatever btnUp brings back comes from the scale.
                    Run(() => menu.Items["DelToolStripMenuItem"].PerformClick(), f => { });
                    Assert.Equal(0, grid.Rows.Count);
                    Assert.Empty(Items());
                    transfer("btnUp");
                    // Each of the two pushes and the pull adds one result text, read from cell 4
                    // of row 0.
                    Assert.Equal(new[] { R("str_sending_success"), R("str_sending_success"), R("str_upload_success") }, results);
                }
                // Item 102 was set off sale after the full push and its status was then pushed, so
                // the pulled row differs only in status: its ending "0|0.05|5.8" (status,
                // ini_tare, second_price) becomes "1|0.05|5.8".
                before[1] = before[1].Substring(0, before[1].Length - "0|0.05|5.8".Length) + "1|0.05|5.8";
                Assert.Equal(before, Items());
            }
            finally
            {
                scale.Stop();
            }
        }
    }
}
