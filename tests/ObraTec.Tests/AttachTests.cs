/*
 * Drives the attachment list form and its dialogs as a user would, then checks both the grid and
 * the attach_table rows behind it. Each test begins with OpenList or TestEnv.FreshDb before it
 * touches the forms. OpenList seeds key k with fields "a"+k to "d"+k, and later assertions such as
 * "b2" and "d2" refer to those values. Modal dialogs are answered inside TestEnv.WithModals
 * callbacks, mostly through Answer, which records every message text so a test can assert the
 * exact messages shown. The last test pushes to, and pulls from, an in-process ScaleServer on a
 * local port.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ObraTec.ObraTecEdit;
using Xunit;

namespace ObraTec.Tests
{
    public class AttachTests
    {
        /// <summary>
        /// Seeds one attach_table row per key, with attach_field1 to attach_field4 set to "a", "b",
        /// "c" and "d" followed by the key, so key "2" gets "a2", "b2", "c2" and "d2". It then
        /// shows the list and pumps the pending window messages once before the test reads the
        /// grid.
        /// </summary>
        static frm_attach_list OpenList(params string[] keys)
        {
            TestEnv.FreshDb();
            foreach (string k in keys)
            {
                DbHelperSQL.ExecuteSql("insert into attach_table(keyID,attach_field1,attach_field2,attach_field3,attach_field4,addTime,updateTime) values('" + k + "','a" + k + "','b" + k + "','c" + k + "','d" + k + "',now(),now())");
            }
            frm_attach_list list = new frm_attach_list();
            list.Show();
            Application.DoEvents();
            return list;
        }

        static DataGridView Grid(Form list)
        {
            return TestEnv.Find<DataGridView>(list, "dgItemlist");
        }

        /// <summary>
        /// Returns one column of the row with this keyID as text, or null when no such row exists;
        /// tests use Assert.Null on this to prove a row is gone.
        /// </summary>
        static string Field(string keyID, string column)
        {
            DataTable dt = DbHelperSQL.Query("select " + column + " from attach_table where keyID='" + keyID + "'").Tables[0];
            return dt.Rows.Count == 0 ? null : dt.Rows[0][0].ToString();
        }

        // Answers a MessageBox (or any form) by its button, and keeps its text.
        static void Answer(Form f, string button, List<string> texts)
        {
            texts.Add(TestEnv.MessageText(f));
            Button b = f.Controls.OfType<Button>().FirstOrDefault(x => x.Text == button);
            // A form with no button of that caption is closed instead, so an unexpected dialog is
            // still dismissed; its text is already in texts, so the test's assertion on texts
            // shows it.
            if (b != null) b.PerformClick(); else f.Close();
        }

        /// <summary>
        /// Makes the row current, then runs the form's dgItemlist_CellClick handler by name with
        /// column 0 of that row.
        /// </summary>
        static void Check(DataGridView grid, int row)
        {
            grid.CurrentCell = grid[0, row];
            TestEnv.Call<object>(grid.FindForm(), "dgItemlist_CellClick", grid, new DataGridViewCellEventArgs(0, row));
        }

        [Fact]
        public void AddThenEditThroughTheEditDialog()
        {
            using (frm_attach_list list = OpenList())
            {
                // Adds key 101 through the dialog opened by btnAdd; OpenList() seeded no rows, so
                // the grid must then hold exactly this one.
                TestEnv.WithModals(() => TestEnv.Click(list, "btnAdd"), f =>
                {
                    TestEnv.Find<TextBox>(f, "txtkeyId").Text = "101";
                    TestEnv.Find<TextBox>(f, "txtattach_field1").Text = "产地：山东";
                    TestEnv.Click(f, "btnSave");
                });
                Assert.Equal(1, Grid(list).Rows.Count);
                // In edit mode the key box must be disabled and the dialog must show the saved
                // text; a change to attach_field3 must then reach both attach_table and the grid
                // row, without reopening the list.
                TestEnv.WithModals(() => TestEnv.Click(list, "btnEdit"), f =>
                {
                    Assert.False(TestEnv.Find<TextBox>(f, "txtkeyId").Enabled);
                    Assert.Equal("产地：山东", TestEnv.Find<TextBox>(f, "txtattach_field1").Text);
                    TestEnv.Find<TextBox>(f, "txtattach_field3").Text = "冷藏";
                    TestEnv.Click(f, "btnSave");
                });
                Assert.Equal("冷藏", Field("101", "attach_field3"));
                Assert.Equal("冷藏", Grid(list).Rows[0].Cells["attach_field3"].Value);
            }
        }

        [Fact]
        public void KeyIdThatIsNotANumberIsRefused()
        {
            TestEnv.FreshDb();
            using (frm_attach_edit edit = new frm_attach_edit { b_add_flag = 1 })
            {
                List<string> texts = new List<string>();
                edit.Show();
                // With b_add_flag set to 1 and key "12a", saving must show exactly the one
                // expected message, leave b_edit_ok at 0 and store no row.
                TestEnv.Find<TextBox>(edit, "txtkeyId").Text = "12a";
                TestEnv.WithModals(() => TestEnv.Click(edit, "btnSave"), f => Answer(f, "OK", texts));
                Assert.Equal(new[] { "附加编码错误。提示：请输入整数数值！" }, texts);
                Assert.Equal(0, edit.b_edit_ok);
                Assert.Null(Field("12a", "keyID"));
            }
        }

        [Fact]
        public void SearchFiltersByKeyOrField()
        {
            using (frm_attach_list list = OpenList("1", "2", "3"))
            {
                // "b2" is no key, but it is attach_field2 of key "2", so the search must match
                // field values too, and only that row may remain.
                TestEnv.Find<TextBox>(list, "txtKey").Text = "b2";
                TestEnv.Click(list, "btnFind");
                Assert.Equal(new[] { "2" }, Grid(list).Rows.Cast<DataGridViewRow>().Select(r => r.Cells["keyId"].Value.ToString()));
            }
        }

        [Fact]
        public void DeleteRemovesTheCurrentRow()
        {
            using (frm_attach_list list = OpenList("1", "2"))
            {
                // Column 1 of row 1 makes key "2" the current row; btnDel must remove only that
                // row from both the grid and the table, leaving key "1".
                Grid(list).CurrentCell = Grid(list)[1, 1];
                List<string> texts = new List<string>();
                TestEnv.WithModals(() => TestEnv.Click(list, "btnDel"), f => Answer(f, "OK", texts));
                Assert.Equal(1, Grid(list).Rows.Count);
                Assert.Null(Field("2", "keyID"));
                Assert.Equal("1", Field("1", "keyID"));
            }
        }

        [Fact]
        public void BatchSetField2OnCheckedRows()
        {
            using (frm_attach_list list = OpenList("1", "2", "3"))
            {
                // Marks rows 0 and 2, which hold keys "1" and "3"; the batch edit must change
                // attach_field2 on those two only, so key "2" keeps its seeded "b2".
                Check(Grid(list), 0);
                Check(Grid(list), 2);
                // The menu item is held in a non-public instance field of the form, so it is read
                // by reflection and clicked directly.
                ToolStripMenuItem item = (ToolStripMenuItem)list.GetType().GetField("Attach2ToolStripMenuItem", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(list);
                List<string> texts = new List<string>();
                TestEnv.WithModals(() => item.PerformClick(), f =>
                {
                    // The batch dialog receives the new text; any other modal, such as the result
                    // message, is answered OK.
                    if (f is frm_batch_attachedit)
                    {
                        TestEnv.Find<TextBox>(f, "txtAttach").Text = "新说明";
                        TestEnv.Click(f, "btnOk");
                    }
                    else Answer(f, "OK", texts);
                });
                Assert.Equal(new[] { "新说明", "b2", "新说明" }, new[] { "1", "2", "3" }.Select(k => Field(k, "attach_field2")));
                Assert.Equal("新说明", Grid(list).Rows[2].Cells["attach_field2"].Value);
            }
        }

        [Fact]
        public void BatchDeleteRemovesCheckedRows()
        {
            using (frm_attach_list list = OpenList("1", "2", "3"))
            {
                // btnAll marks every row, and Check on row 1 must then unmark key "2", as the
                // assertions below require: only key "2" survives the batch delete, in the grid
                // and in the table.
                TestEnv.Click(list, "btnAll");
                Check(Grid(list), 1);
                ToolStripMenuItem item = (ToolStripMenuItem)list.GetType().GetField("DelToolStripMenuItem", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(list);
                List<string> texts = new List<string>();
                TestEnv.WithModals(() => item.PerformClick(), f => Answer(f, "OK", texts));
                Assert.Equal(1, Grid(list).Rows.Count);
                Assert.Equal(1, DbHelperSQL.Query("select keyID from attach_table").Tables[0].Rows.Count);
                Assert.Equal("2", Field("2", "keyID"));
            }
        }

        [Fact]
        public void ExportThenImportBackWithSavedRule()
        {
            // A new GUID name in the temp folder gives this run its own file.
            string file = Path.Combine(Path.GetTempPath(), "attach-" + Guid.NewGuid().ToString("N") + ".xls");
            using (frm_attach_list list = OpenList("1", "2", "3"))
            {
                // a row deleted in the list must not be exported
                Grid(list).CurrentCell = Grid(list)[1, 2];
                // Row 2 holds key "3", so deleting it here means key "3" must be absent after the
                // import.
                TestEnv.WithModals(() => TestEnv.Click(list, "btnDel"), f => Answer(f, "OK", new List<string>()));
                List<string> texts = new List<string>();
                // The save dialog is told apart from the result message by a combo box whose text
                // ends with the expected suffix. A form without one is answered OK, so texts holds
                // only the export message.
                TestEnv.WithModals(() => TestEnv.Click(list, "btnExcelOut"), f =>
                {
                    ComboBox name = f.Controls.OfType<ComboBox>().FirstOrDefault(c => c.Text.EndsWith("附加备注"));
                    if (name == null)
                    {
                        Answer(f, "OK", texts);
                        return;
                    }
                    name.Text = file;
                    f.Controls.OfType<Button>().First(b => b.Text == "Save").PerformClick();
                });
                Assert.Equal(new[] { "导出成功！" }, texts);
            }
            // The table is emptied first, so every row found after the import came from the file.
            DbHelperSQL.ExecuteSql("delete from attach_table");
            using (frm_excelImport_attach import = new frm_excelImport_attach())
            {
                import.Show();
                // A rule is saved with data start 2, and a new import form must show it again
                // before it is used for the import.
                TestEnv.Find<TextBox>(import, "txtDataStart").Text = "2";
                TestEnv.WithModals(() => TestEnv.Click(import, "btnSaveRule"), f => f.Close());
            }
            using (frm_excelImport_attach import = new frm_excelImport_attach())
            {
                import.Show();
                Assert.Equal("2", TestEnv.Find<TextBox>(import, "txtDataStart").Text);
                TestEnv.Find<TextBox>(import, "txtFilePath").Text = file;
                List<string> texts = new List<string>();
                TestEnv.WithModals(() => TestEnv.Click(import, "btnSave"), f => Answer(f, "OK", texts));
                Assert.Equal(new[] { "导入成功！" }, texts);
            }
            // Keys 1 and 2 come back with their seeded values, and key 3, deleted before the
            // export, stays absent.
            Assert.Equal("d2", Field("2", "attach_field4"));
            Assert.Equal("a1", Field("1", "attach_field1"));
            Assert.Null(Field("3", "keyID"));
        }

        [Fact]
        public void XlsxImportKeepsApostrophesPassesOverAGapRowAndAddsARepeatedKeyOnce()
        {
            TestEnv.FreshDb();
            // The sheet holds key 101, a blank row, key 102, and then key 101 again with other
            // text, and both texts contain apostrophes. With data start 1 the import must step
            // over the blank row and keep two keys, with the second 101 row's text replacing the
            // first, stored as written.
            string file = ItemExcelTransferTests.WriteSheet(new NPOI.XSSF.UserModel.XSSFWorkbook(), ".xlsx",
                new object[] { "101", "O'Neil's farm" }, null, new object[] { "102", "b" }, new object[] { "101", "Bob's" });
            using (frm_excelImport_attach import = new frm_excelImport_attach())
            {
                import.Show();
                TestEnv.Find<TextBox>(import, "txtDataStart").Text = "1";
                TestEnv.Find<TextBox>(import, "txtFilePath").Text = file;
                List<string> texts = new List<string>();
                TestEnv.WithModals(() => TestEnv.Click(import, "btnSave"), f => Answer(f, "OK", texts));
                Assert.Equal(new[] { "导入成功！" }, texts);
            }
            Assert.Equal(2, DbHelperSQL.Query("select keyID from attach_table").Tables[0].Rows.Count);
            Assert.Equal("Bob's", Field("101", "attach_field1"));
        }

        [Fact]
        public void PushToScaleThenPullBack()
        {
            // Probe port and data port are the same, so Start opens a single listener that serves
            // frames; recordsFile is null, so no sales records are loaded.
            int port = TestEnv.FreePort();
            ScaleStub.ScaleServer scale = new ScaleStub.ScaleServer();
            scale.Start("127.0.0.1", port, port, null);
            try
            {
                using (frm_attach_list list = OpenList("1", "2"))
                {
                    DbHelperSQL.ExecuteSql("insert into pos_info(posNo,strIP,Port,addTime,updateTime) values('1','127.0.0.1'," + port + ",now(),now())");
                    TestEnv.Click(list, "btnAll");
                    // One handler serves both the push dialog and the pull dialog: it presses OK
                    // and then closes the dialog.
                    Action<Form> run = f =>
                    {
                        TestEnv.Click(f, "btnOk");
                        f.Close();
                    };
                    TestEnv.WithModals(() => TestEnv.Click(list, "btnDown"), run);
                    DbHelperSQL.ExecuteSql("delete from attach_table");
                    TestEnv.WithModals(() => TestEnv.Click(list, "btnUp"), run);
                }
                Assert.Equal("c1", Field("1", "attach_field3"));
                Assert.Equal("d2", Field("2", "attach_field4"));
            }
            finally
            {
                scale.Stop();
            }
        }
    }
}
