/*
 * Drives the hotkey list window through its buttons and dialogs, and checks both what the window
 * shows and what is written to the database. Each test starts from Open, which resets the database
 * and shows the list. Helpers then click a button and answer the modal forms that follow, through
 * the callback given to TestEnv.WithModals. EditGroup and PutItem build the group and key state,
 * Key reads a key's caption, and Transfer answers the device picker for pushes and pulls. The
 * push-and-pull test starts a ScaleServer on a free port and registers the devices at that port,
 * so the transfers reach it.
 */
using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Resources;
using System.Windows.Forms;
using ObraTec.ObraTecEdit;
using ScaleStub;
using Xunit;

namespace ObraTec.Tests
{
    /// <summary>J11 hotkeys per device: groups, items on keys, copy, push 148 and pull 404.</summary>
    public class HotkeyTests
    {
        /// <summary>
        /// Reads the string from the application assembly's resources, so asserted messages match
        /// the text the forms show.
        /// </summary>
        static string R(string key)
        {
            return new ResourceManager("ObraTec.Properties.Resources", typeof(MainForm).Assembly).GetString(key);
        }

        /// <summary>Fresh database with devices 1 and 2 and items 1001..1003; opens the hotkey list on device 1.</summary>
        static frm_hotkey_list Open(int port)
        {
            TestEnv.FreshDb();
            foreach (string no in new[] { "1", "2" })
            {
                // Both devices get the same loopback address and the given port, so a transfer to
                // either device reaches the same listener.
                DbHelperSQL.ExecuteSql("insert into pos_info(posNo,strIP,Port) values('" + no + "','127.0.0.1'," + port + ")");
            }
            foreach (string[] it in new[] { new[] { "1001", "苹果" }, new[] { "1002", "香蕉" }, new[] { "1003", "西瓜" } })
            {
                DbHelperSQL.ExecuteSql("insert into item_info(plu_code,plu_name) values('" + it[0] + "','" + it[1] + "')");
            }
            frm_hotkey_list list = new frm_hotkey_list();
            // Shown and pumped once, so the form has processed its queued messages before the
            // caller reads its controls.
            list.Show();
            Application.DoEvents();
            return list;
        }

        static void SelectRow(Form form, string grid, int row)
        {
            DataGridView dg = TestEnv.Find<DataGridView>(form, grid);
            // Setting a cell of the row as current moves the grid's selection there; DoEvents then
            // lets the window react before the next step.
            dg.CurrentCell = dg[1, row];
            Application.DoEvents();
        }

        /// <summary>Clicks btnAdd or btnSet, fills frm_hotkey_edit and presses OK; returns a refusal message, if any.</summary>
        static string EditGroup(frm_hotkey_list list, string button, string classNo, string className)
        {
            string msg = null;
            Form edit = null;
            // The callback first receives the edit form; any other form that arrives is taken as
            // the MessageBox raised by a refused OK.
            TestEnv.WithModals(() => TestEnv.Click(list, button), f =>
            {
                if (f is frm_hotkey_edit)
                {
                    edit = f;
                    // Passing null leaves the class number as the form shows it, which is how
                    // btnSet renames an existing group.
                    if (classNo != null) TestEnv.Find<TextBox>(f, "txtClassNo").Text = classNo;
                    TestEnv.Find<TextBox>(f, "txtClassName").Text = className;
                    // clicked after this tick, so that a refusal's MessageBox is seen by the next one
                    f.BeginInvoke((System.Action)(() => TestEnv.Click(f, "btnOk")));
                }
                else
                {
                    // The refusal text becomes the return value; the edit form is closed as well,
                    // queued through BeginInvoke so that this runs after the MessageBox has
                    // closed.
                    msg = TestEnv.MessageText(f);
                    f.Close();
                    edit.BeginInvoke((System.Action)edit.Close);
                }
            });
            return msg;
        }

        /// <summary>Clicks hotkey button key and picks item plu_code in frm_select_item (null: clears the key).</summary>
        static void PutItem(frm_hotkey_list list, int key, string plu_code)
        {
            TestEnv.WithModals(() => TestEnv.Click(list, "btnHotKey" + key), f =>
            {
                // A null plu_code presses btnClear in the item picker instead of choosing a row,
                // which empties the key.
                if (plu_code == null)
                {
                    TestEnv.Click(f, "btnClear");
                    return;
                }
                DataGridView dg = TestEnv.Find<DataGridView>(f, "dgItemlist");
                foreach (DataGridViewRow r in dg.Rows)
                {
                    // If no row matches, CurrentCell stays where the picker put it before btnSave
                    // is clicked.
                    if (r.Cells["plu_code"].Value.ToString() == plu_code) dg.CurrentCell = r.Cells["plu_code"];
                }
                TestEnv.Click(f, "btnSave");
            });
        }

        static string Key(frm_hotkey_list list, int key)
        {
            // A filled key reads "[plu_code]name", for example "[1001]" followed by the item name;
            // an empty key reads "".
            return TestEnv.Find<Button>(list, "btnHotKey" + key).Text;
        }

        static string Transfer(Form owner, string button)
        {
            string result = null;
            TestEnv.WithModals(() => TestEnv.Click(owner, button), f =>
            {
                if (f is DownLoad)
                {
                    DataGridView dg = TestEnv.Find<DataGridView>(f, "dgPOSlist");
                    // Unticks the second device row, so only device 1 in row 0 takes part; after
                    // OK, cell 4 of row 0 holds that device's result text.
                    dg.Rows[1].Cells[0].Value = false;
                    TestEnv.Click(f, "btnOk");
                    result = (string)dg.Rows[0].Cells[4].Value;
                }
                // Every form passed to the callback is closed, both the device picker once its
                // result is read and any other form such as a MessageBox.
                f.Close();
            });
            return result;
        }

        static void PutThreeItems(frm_hotkey_list list)
        {
            // Group 1 is added first, so the keys below are filled for that group on device 1.
            EditGroup(list, "btnAdd", "1", "水果");
            PutItem(list, 1, "1001");
            PutItem(list, 2, "1002");
            PutItem(list, 15, "1003");
        }

        [Fact]
        public void GroupIsAddedRenamedAndDeleted()
        {
            using (frm_hotkey_list list = Open(5001))
            {
                Assert.Null(EditGroup(list, "btnAdd", "1", "水果"));
                DataGridView dg = TestEnv.Find<DataGridView>(list, "dgHotKeyClass");
                Assert.Equal("水果", dg.Rows[0].Cells[2].Value);
                EditGroup(list, "btnSet", null, "鲜果");
                Assert.Equal("鲜果", dg.Rows[0].Cells[2].Value);
                EditGroup(list, "btnAdd", "2", "蔬菜");
                SelectRow(list, "dgHotKeyClass", 0);
                // The modal opened by btnDel is accepted with OK, so group 1 is deleted and group
                // 2 is the only row left.
                TestEnv.WithModals(() => TestEnv.Click(list, "btnDel"), f => f.DialogResult = DialogResult.OK);
                Assert.Equal(1, dg.Rows.Count);
                Assert.Equal("2", dg.Rows[0].Cells[1].Value);
            }
        }

        [Fact]
        public void GroupWithEmptyOrExistingClassNoIsRefused()
        {
            using (frm_hotkey_list list = Open(5001))
            {
                // An empty class number is refused with str_barcode_not_null, and a second group
                // with number 1 is refused with str_barcode_exist.
                Assert.Equal(R("str_barcode_not_null"), EditGroup(list, "btnAdd", "", "水果"));
                EditGroup(list, "btnAdd", "1", "水果");
                Assert.Equal(R("str_barcode_exist"), EditGroup(list, "btnAdd", "1", "蔬菜"));
            }
            // Checked after the window is disposed: only the accepted group 1 was written.
            Assert.Equal(1, DbHelperSQL.Query("select * from hotkey_class_info").Tables[0].Rows.Count);
        }

        [Fact]
        public void ItemsArePutOnKeysAndAKeyIsCleared()
        {
            using (frm_hotkey_list list = Open(5001))
            {
                PutThreeItems(list);
                PutItem(list, 2, null);
                // Device 2 and then device 1 are selected, so the captions below are read after
                // device 1 is selected again.
                SelectRow(list, "dgPOSlist", 1);
                SelectRow(list, "dgPOSlist", 0);
                Assert.Equal("[1001]苹果", Key(list, 1));
                Assert.Equal("", Key(list, 2));
                Assert.Equal("[1003]西瓜", Key(list, 15));
            }
            // Three keys were filled and key 2 was cleared, so device 1 keeps 3 - 1 = 2 rows.
            Assert.Equal(2, DbHelperSQL.Query("select * from hotkey_info where posNo='1'").Tables[0].Rows.Count);
        }

        [Fact]
        public void HotkeysAreCopiedFromAnotherDevice()
        {
            using (frm_hotkey_list list = Open(5001))
            {
                PutThreeItems(list);
                // Device 2 is selected before btnCopy; in frm_select_device the first row is
                // chosen, and any other form is closed.
                SelectRow(list, "dgPOSlist", 1);
                TestEnv.WithModals(() => TestEnv.Click(list, "btnCopy"), f =>
                {
                    if (f is frm_select_device)
                    {
                        SelectRow(f, "dgItemlist", 0);
                        TestEnv.Click(f, "btnSave");
                    }
                    else f.Close();
                });
                SelectRow(list, "dgHotKeyClass", 0);
                Assert.Equal("[1003]西瓜", Key(list, 15));
            }
            // All three of device 1's keys now exist as rows for device 2.
            Assert.Equal(3, DbHelperSQL.Query("select * from hotkey_info where posNo='2'").Tables[0].Rows.Count);
        }

        [Fact]
        public void HotkeysArePushedDeletedAndPulledBack()
        {
            // The server listens before Open registers the devices at this port; finally stops it
            // even when an assertion throws.
            int port = TestEnv.FreePort();
            ScaleServer scale = new ScaleServer();
            scale.Start("127.0.0.1", port, port, null);
            try
            {
                using (frm_hotkey_list list = Open(port))
                {
                    PutThreeItems(list);
                    Assert.Equal(R("str_sending_success"), Transfer(list, "btnDown"));
                    // Deleting the only group, confirmed with OK, empties hotkey_info, so the
                    // group name and captions checked after btnUp can only come from the pull.
                    TestEnv.WithModals(() => TestEnv.Click(list, "btnDel"), f => f.DialogResult = DialogResult.OK);
                    Assert.Equal(0, DbHelperSQL.Query("select * from hotkey_info").Tables[0].Rows.Count);
                    Assert.Equal(R("str_upload_success"), Transfer(list, "btnUp"));
                    SelectRow(list, "dgPOSlist", 1);
                    SelectRow(list, "dgPOSlist", 0);
                    Assert.Equal("水果", TestEnv.Find<DataGridView>(list, "dgHotKeyClass").Rows[0].Cells[2].Value);
                    Assert.Equal("[1001]苹果", Key(list, 1));
                    Assert.Equal("[1002]香蕉", Key(list, 2));
                    Assert.Equal("[1003]西瓜", Key(list, 15));
                }
            }
            finally
            {
                scale.Stop();
            }
        }
    }
}
