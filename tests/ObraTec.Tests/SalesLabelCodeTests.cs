/*
 * Runs the sales record list and the label code forms against a ScaleServer on a free local port,
 * registered in pos_info as device 1. Sales records are JSON written into the server's sales file.
 * Pulled records are checked in weight_notes and in the form's three tabs, where the per-tab
 * totals and rates are worked out from six known records. Label codes are added through the edit
 * form and its code picker, downloaded, deleted locally and uploaded back. The database is reset
 * first in every test. Modal windows are answered by handlers given to TestEnv.WithModals.
 */
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ObraTec.ObraTecEdit;
using ScaleStub;
using Xunit;

namespace ObraTec.Tests
{
    /// <summary>Sales records (J15) and label codes (J13), through their forms and a scale stand-in.</summary>
    public class SalesLabelCodeTests
    {
        /// <summary>
        /// When records is null no sales file is written and the server is started with a null
        /// file.
        /// </summary>
        private static ScaleServer StartScale(string dir, string records)
        {
            int port = TestEnv.FreePort();
            string file = null;
            if (records != null)
            {
                file = Path.Combine(dir, "sales.json");
                File.WriteAllText(file, records);
            }
            ScaleServer scale = new ScaleServer();
            scale.Start("127.0.0.1", port, port, file);
            // addTime and updateTime are filled with now() in the insert.
            DbHelperSQL.ExecuteSql("insert into pos_info(posNo,strIP,Port,addTime,updateTime) values('1','127.0.0.1'," + port + ",now(),now())");
            return scale;
        }

        // A transfer dialog is run with OK and closed; a question is answered OK; any other message closed.
        private static void Answer(Form f)
        {
            // A transfer window is run with OK at once; closing it afterwards lets the modal click
            // return.
            if (f is DownLoad)
            {
                TestEnv.Click(f, "btnOk");
                f.Close();
            }
            else if (TestEnv.MessageText(f) == Properties.Resources.str_delete_hint)
            {
                // Setting DialogResult ends the confirmation as if OK were pressed, so the delete
                // goes ahead.
                f.DialogResult = DialogResult.OK;
            }
            else
            {
                f.Close();
            }
        }

        private static int Count(string sql)
        {
            return DbHelperSQL.Query(sql).Tables[0].Rows.Count;
        }

        /// <summary>
        /// Builds one sales record as JSON with every value a string; the bar code is 2, then the
        /// item code, then the id, and oper_time is today's date plus time, so every record falls
        /// within today's date filter.
        /// </summary>
        private static string Note(int id, string code, string name, string price, string weight, string money, string time, string ok, string top)
        {
            return "{\"mID\":\"" + id + "\",\"item_code\":\"" + code + "\",\"item_name\":\"" + name + "\",\"sale_price\":\"" + price +
                "\",\"sale_weight\":\"" + weight + "\",\"sale_count\":\"1\",\"sale_money\":\"" + money + "\",\"bar_code\":\"2" + code + id +
                "\",\"oper_code\":\"01\",\"oper_time\":\"" + DateTime.Now.ToString("yyyyMMdd") + time + "\",\"ini_weight\":\"0\",\"tare_weight\":\"0\",\"ai_sid\":\"\",\"is_recognize_ok\":\"" + ok +
                "\",\"is_top\":\"" + top + "\",\"item_tare\":\"0\"}";
        }

        [Fact]
        public void SalesRecordsPulledShownPerTabFilteredAndDeleted()
        {
            string dir = TestEnv.FreshDb();
            // Apples 1001: ids 1 to 3, money 5, 10 and 2.5, weights 0.5, 1 and 0.25. Bananas 1002:
            // ids 4 to 6, money 12, 9 and 3, weights 2, 1.5 and 0.5. Four records are recognised
            // (1, 4, 5) and two are top (2, 5).
            string records = "[" + string.Join(",",
                Note(1, "1001", "苹果", "10", "0.5", "5", "080000", "1", "0"),
                Note(2, "1001", "苹果", "10", "1", "10", "093000", "0", "1"),
                Note(3, "1001", "苹果", "10", "0.25", "2.5", "110000", "0", "0"),
                Note(4, "1002", "香蕉", "6", "2", "12", "130000", "1", "0"),
                Note(5, "1002", "香蕉", "6", "1.5", "9", "150000", "1", "1"),
                Note(6, "1002", "香蕉", "6", "0.5", "3", "180000", "0", "0")) + "]";
            ScaleServer scale = StartScale(dir, records);
            try
            {
                using (frm_weight_notes_list frm = new frm_weight_notes_list())
                {
                    frm.Show();
                    TestEnv.WithModals(() => TestEnv.Click(frm, "btnUp"), Answer);
                    // After the second pull the table must still hold six rows, so pulling again
                    // adds no duplicates.
                    TestEnv.WithModals(() => TestEnv.Click(frm, "btnUp"), Answer);
                    Assert.Equal(6, Count("select ID from weight_notes"));

                    TabControl tabs = TestEnv.Find<TabControl>(frm, "tabControl1");
                    tabs.SelectedIndex = 1;
                    TestEnv.Click(frm, "btnFind");
                    DataGridView goods = TestEnv.Find<DataGridView>(frm, "dgGoodsList");
                    Assert.Equal(2, goods.Rows.Count);
                    // Recognition rate per item: apples have 1 of 3 recognised, 33.33, and bananas
                    // 2 of 3, 66.67.
                    Assert.Equal("33.33", goods.Rows[0].Cells["recognize_ok_rate"].Value.ToString());
                    Assert.Equal("66.67", goods.Rows[1].Cells["recognize_ok_rate"].Value.ToString());
                    // Apple money is 5 + 10 + 2.5 = 17.5, and with bananas' 12 + 9 + 3 = 24 the
                    // tab total is 41.5.
                    Assert.Equal("17.5", goods.Rows[0].Cells["dataGridViewTextBoxColumn8"].Value.ToString());
                    Assert.Equal("41.5", TestEnv.Find<Label>(frm, "lblTab2TotalSum").Text);
                    tabs.SelectedIndex = 2;
                    TestEnv.Click(frm, "btnFind");
                    DataGridView devices = TestEnv.Find<DataGridView>(frm, "dgEcrNolist");
                    // Over all six records from device 1, 3 are recognised (50) and 2 are top
                    // (33.33); the weights add up to 5.75.
                    Assert.Equal("50", devices.Rows[0].Cells["recognize_ok_rate1"].Value.ToString());
                    Assert.Equal("33.33", devices.Rows[0].Cells["is_top_rate1"].Value.ToString());
                    Assert.Equal("5.75", TestEnv.Find<Label>(frm, "lblTab3TotalWeight").Text);

                    tabs.SelectedIndex = 0;
                    // The 09:00 to 16:00 window keeps the records at 09:30, 11:00, 13:00 and
                    // 15:00, and drops those at 08:00 and 18:00.
                    TestEnv.Find<DateTimePicker>(frm, "dtBeginTime").Value = DateTime.Today.AddHours(9);
                    TestEnv.Find<DateTimePicker>(frm, "dtEndTime").Value = DateTime.Today.AddHours(16);
                    TestEnv.Click(frm, "btnFind");
                    DataGridView detail = TestEnv.Find<DataGridView>(frm, "dgItemlist");
                    Assert.Equal(4, detail.Rows.Count);
                    Assert.Equal("4", TestEnv.Find<Label>(frm, "lblTab1TotalCount").Text);
                    // Money 10 + 2.5 + 12 + 9 = 33.5, and weight 1 + 0.25 + 2 + 1.5 = 4.75.
                    Assert.Equal("33.5", TestEnv.Find<Label>(frm, "lblTab1TotalSum").Text);
                    Assert.Equal("4.75", TestEnv.Find<Label>(frm, "lblTab1TotalWeight").Text);

                    // Rows 0 and 3 are marked through the cell click handler; the checks below
                    // expect them to be notes 2 and 5.
                    foreach (int r in new[] { 0, 3 })
                    {
                        detail.CurrentCell = detail.Rows[r].Cells[0];
                        TestEnv.Call<object>(frm, "dgItemlist_CellClick", detail, new DataGridViewCellEventArgs(0, r));
                    }
                    TestEnv.WithModals(() => TestEnv.Click(frm, "btnDel"), Answer);
                    Assert.Equal(4, Count("select ID from weight_notes"));
                    // Only the two marked notes are deleted, and the grid is refreshed to the two
                    // records left in the time window.
                    Assert.Equal(0, Count("select ID from weight_notes where note_mid in (2,5)"));
                    Assert.Equal(2, detail.Rows.Count);

                    // Delete-all is confirmed through the same question, and the table ends up
                    // empty, including the records outside the time filter.
                    TestEnv.WithModals(() => TestEnv.Click(frm, "btnDelAll"), Answer);
                    Assert.Equal(0, Count("select ID from weight_notes"));
                }
            }
            finally
            {
                scale.Stop();
            }
        }

        [Fact]
        public void LabelCodesAddedWithPickedCodesPushedDeletedAndPulledBack()
        {
            string dir = TestEnv.FreshDb();
            // Two code rules are added; the picker is expected to list them in this order, so
            // label n gets the nth code.
            DbHelperSQL.ExecuteSql("insert into coderule_table(code,codeRule,addTime,updateTime) values('10','PPPPPQQQQQC',now(),now())");
            DbHelperSQL.ExecuteSql("insert into coderule_table(code,codeRule,addTime,updateTime) values('20','AAAAAAQQQQQC',now(),now())");
            ScaleServer scale = StartScale(dir, null);
            try
            {
                using (frm_labcode frm = new frm_labcode())
                {
                    frm.Show();
                    foreach (int n in new[] { 1, 2 })
                    {
                        // Each add opens the edit form. Its handler fills in the label number and
                        // posts the picker and OK clicks, and the picker, when it appears, picks
                        // row n - 1 and saves.
                        TestEnv.WithModals(() => TestEnv.Click(frm, "btnAdd"), f =>
                        {
                            if (f is frm_labcode_edit)
                            {
                                TestEnv.Find<TextBox>(f, "txtLabelNo").Text = n.ToString();
                                // Posted, so that the picker opens outside this timer tick and gets answered by the next.
                                f.BeginInvoke((Action)(() =>
                                {
                                    TestEnv.Click(f, "btnSelect");
                                    TestEnv.Click(f, "btnOk");
                                }));
                            }
                            else if (f is frm_select_code)
                            {
                                DataGridView codes = TestEnv.Find<DataGridView>(f, "dgItemlist");
                                codes.CurrentCell = codes.Rows[n - 1].Cells["code"];
                                TestEnv.Click(f, "btnSave");
                            }
                            else
                            {
                                f.Close();
                            }
                        });
                    }
                    // Label 2 was given code 20 through the picker's second row.
                    Assert.Equal(1, Count("select ID from labcode_table where label_no='2' and code_no='20'"));
                    // The codes are downloaded to the scale before being deleted locally, so the
                    // upload can bring them back.
                    TestEnv.WithModals(() => TestEnv.Click(frm, "btnDown"), Answer);
                    TestEnv.WithModals(() => TestEnv.Click(frm, "btnDel"), Answer);
                    // Each delete needs its own confirmation; two deletes empty labcode_table.
                    TestEnv.WithModals(() => TestEnv.Click(frm, "btnDel"), Answer);
                    Assert.Equal(0, Count("select ID from labcode_table"));
                    // The upload refills the table from the scale, giving two rows, with label 1
                    // still paired with code 10.
                    TestEnv.WithModals(() => TestEnv.Click(frm, "btnUp"), Answer);
                    Assert.Equal(2, TestEnv.Find<DataGridView>(frm, "dglist").Rows.Count);
                    Assert.Equal(1, Count("select ID from labcode_table where label_no='1' and code_no='10'"));
                }
            }
            finally
            {
                scale.Stop();
            }
        }

        [Fact]
        public void HeaderDoubleClickInTheCodePickerPicksNothing()
        {
            TestEnv.FreshDb();
            DbHelperSQL.ExecuteSql("insert into coderule_table(code,codeRule,addTime,updateTime) values('10','PPPPPQQQQQC',now(),now())");
            using (frm_select_code picker = new frm_select_code())
            {
                picker.Show();
                DataGridView codes = TestEnv.Find<DataGridView>(picker, "dgItemlist");
                // Row index -1 is the column header, and a double-click there leaves ret_code_no
                // empty and the picker open.
                TestEnv.Call<object>(picker, "dgItemlist_CellDoubleClick", codes, new DataGridViewCellEventArgs(0, -1));
                Assert.Equal("", picker.ret_code_no);
                Assert.True(picker.Visible);
            }
        }

        [Fact]
        public void LabelCodeWithoutLabelNoIsRefused()
        {
            TestEnv.FreshDb();
            string message = null;
            using (frm_labcode_edit frm = new frm_labcode_edit())
            {
                frm.Show();
                // OK with an empty label number shows a message, which the handler captures and
                // closes.
                TestEnv.WithModals(() => TestEnv.Click(frm, "btnOk"), f => { message = TestEnv.MessageText(f); f.Close(); });
            }
            Assert.Equal(Properties.Resources.str_barcode_not_null, message);
            // The refusal writes nothing to labcode_table.
            Assert.Equal(0, Count("select ID from labcode_table"));
        }
    }
}
