/*
 * Exercises the item list, the item editor with its pickers, the batch-edit menu and the class
 * list against a freshly reset database. Rows are seeded with concatenated SQL through Sql,
 * AddClass and AddItem, and each window is opened through Open, which shows and pumps it. Run
 * clicks a button or menu item and answers the dialogs that follow: MessageBoxes are read and
 * accepted, and other forms go to a fill callback and are closed if still showing. Results are
 * checked both in the grids and in the tables. The class test also pushes to and pulls from a
 * ScaleServer on a free port.
 */
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Resources;
using System.Windows.Forms;
using ObraTec.ObraTecEdit;
using ScaleStub;
using Xunit;

namespace ObraTec.Tests
{
    /// <summary>J3 item list, J4 item edit and its pickers, J5 batch edits, J9 classes.</summary>
    public class ItemClassTests
    {
        static string R(string key)
        {
            return new ResourceManager("ObraTec.Properties.Resources", typeof(MainForm).Assembly).GetString(key);
        }

        static void Sql(string sql)
        {
            DbHelperSQL.ExecuteSql(sql);
        }

        static void AddClass(string no, string name, string parent)
        {
            // An empty parent makes a top-level class; the values are placed inside single quotes
            // exactly as given, so no argument may contain a single quote.
            Sql("insert into class_info(class_no,class_name,parent_code) values('" + no + "','" + name + "','" + parent + "')");
        }

        static void AddItem(string code, string name, string group)
        {
            // Every seeded item has sale_price 1, by_count 1, status 0 and an empty attach_no; the
            // batch test expects these values on the item it leaves unchecked.
            Sql("insert into item_info(plu_code,plu_name,group_no,sale_price,by_count,status,attach_no) values('" + code + "','" + name + "','" + group + "',1,1,0,'')");
        }

        static T Open<T>() where T : Form, new()
        {
            T form = new T();
            form.Show();
            Application.DoEvents();
            return form;
        }

        /// <summary>Clicks a button or menu item; each dialog it opens goes to fill (which closes it), each MessageBox is read and closed.</summary>
        static string Run(System.Action click, System.Action<Form> fill)
        {
            string msg = null;
            // Handled from the form's own queue, so dialogs it opens in turn are seen by the timer too.
            TestEnv.WithModals(click, f => f.BeginInvoke((System.Action)(() =>
            {
                // MessageBoxes are recognised by their runtime type name; setting DialogResult
                // closes the modal box and lets the click that raised it return.
                if (f.GetType().Name == "MessageBoxForm")
                {
                    msg = TestEnv.MessageText(f);
                    f.DialogResult = DialogResult.OK;
                }
                else
                {
                    // fill may open further dialogs of its own, and those reach this same handler,
                    // which is why the fill callbacks below branch on the form type.
                    fill(f);
                    // fill often closes the form itself by pressing OK or Save, so Close is called
                    // only when the form is still showing.
                    if (f.Visible) f.Close();
                }
            })));
            return msg;
        }

        static void SelectRow(DataGridView grid, string column, string value)
        {
            // First throws InvalidOperationException when no row has that value, so a missing row
            // fails the test at the selection.
            grid.CurrentCell = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells[column].Value.ToString() == value).Cells[column];
        }

        static void AddClassThroughList(Form list, string no, string name, string parent)
        {
            // Fills number, name and parent in the class edit form; "" as parent adds a top-level
            // class.
            Run(() => TestEnv.Click(list, "btnAdd"), f =>
            {
                TestEnv.Find<TextBox>(f, "txtClassNo").Text = no;
                TestEnv.Find<TextBox>(f, "txtClassName").Text = name;
                TestEnv.Find<TextBox>(f, "txtParentCode").Text = parent;
                TestEnv.Click(f, "btnOk");
            });
        }

        [Fact]
        public void ItemListShowsTheClassTreeAndSearchesAndFilters()
        {
            TestEnv.FreshDb();
            AddClass("1", "食品", "");
            AddClass("11", "水果", "1");
            AddItem("101", "苹果", "11");
            AddItem("102", "香蕉", "11");
            AddItem("201", "面包", "1");
            using (frm_item_list list = Open<frm_item_list>())
            {
                TreeView tree = TestEnv.Find<TreeView>(list, "tv_class");
                DataGridView grid = TestEnv.Find<DataGridView>(list, "dgItemlist");
                // The classes sit under the tree's first root node: class 1 is its first child and
                // class 11 is the child of class 1, each shown as "[no]name".
                TreeNode food = tree.Nodes[0].Nodes[0];
                Assert.Equal("[1]食品", food.Text);
                Assert.Equal("[11]水果", food.Nodes[0].Text);
                // Before any search or class is chosen, all three seeded items are listed.
                Assert.Equal(3, grid.Rows.Count);

                TestEnv.Find<TextBox>(list, "txtKey").Text = "香蕉";
                TestEnv.Click(list, "btnFind");
                // Single throws unless exactly one row is listed, so the search must return 102
                // alone.
                Assert.Equal("102", grid.Rows.Cast<DataGridViewRow>().Single().Cells["plu_code"].Value);

                TestEnv.Find<TextBox>(list, "txtKey").Text = "";
                // The search key is cleared before choosing class 11, which lists its two items;
                // the codes are sorted before comparing, so grid order does not matter.
                tree.SelectedNode = food.Nodes[0];
                Assert.Equal(new[] { "101", "102" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["plu_code"].Value.ToString()).OrderBy(s => s));
            }
        }

        [Fact]
        public void ItemIsAddedWithThePickersEditedAndDeleted()
        {
            TestEnv.FreshDb();
            AddClass("1", "食品", "");
            Sql("insert into attach_table(keyID,attach_field1) values('7','产地')");
            AddItem("102", "香蕉", "");
            using (frm_item_list list = Open<frm_item_list>())
            {
                // With the root node selected instead of a class, the editor's group field opens
                // empty, which preset records.
                TestEnv.Find<TreeView>(list, "tv_class").SelectedNode = TestEnv.Find<TreeView>(list, "tv_class").Nodes[0];
                string preset = null;
                Run(() => TestEnv.Click(list, "btnAdd"), f =>
                {
                    // The class and attach pickers opened by btnSelect and BtnAttach reach this
                    // handler too; btnSelect in each takes its current row, giving group 1 and
                    // attach 7 below.
                    if (f is frm_select_class || f is frm_select_attach)
                    {
                        TestEnv.Click(f, "btnSelect");
                        return;
                    }
                    preset = TestEnv.Find<TextBox>(f, "txtgroup_no").Text;
                    TestEnv.Click(f, "btnSelect");
                    TestEnv.Click(f, "BtnAttach");
                    TestEnv.Find<TextBox>(f, "txtplu_code").Text = "101";
                    TestEnv.Find<TextBox>(f, "txtplu_name").Text = "苹果";
                    TestEnv.Find<TextBox>(f, "txtsale_price").Text = "5.5";
                    // Index 1 is stored as by_count 2, as asserted below.
                    TestEnv.Find<ComboBox>(f, "cbbby_count").SelectedIndex = 1;
                    TestEnv.Click(f, "btnSave");
                });
                Assert.Equal("", preset);
                DataRow row = DbHelperSQL.Query("select * from item_info where plu_code='101'").Tables[0].Rows[0];
                Assert.Equal("1", row["group_no"]);
                Assert.Equal("7", row["attach_no"]);
                Assert.Equal("2", row["by_count"].ToString());

                DataGridView grid = TestEnv.Find<DataGridView>(list, "dgItemlist");
                SelectRow(grid, "plu_code", "101");
                Run(() => TestEnv.Click(list, "btnEdit"), f =>
                {
                    TestEnv.Find<TextBox>(f, "txtplu_name").Text = "红苹果";
                    TestEnv.Click(f, "btnSave");
                });
                // Row 1 holds item 101 at this point, so the new name shows there.
                Assert.Equal("红苹果", grid.Rows[1].Cells["plu_name"].Value);

                SelectRow(grid, "plu_code", "102");
                // The empty fill means any dialog other than a MessageBox is just closed; the
                // returned text is the deletion report.
                Assert.Equal(R("str_deleted_success"), Run(() => TestEnv.Click(list, "btnDel"), f => { }));
                Assert.Equal("101", grid.Rows.Cast<DataGridViewRow>().Single().Cells["plu_code"].Value);
                Assert.Equal("101", DbHelperSQL.Query("select plu_code from item_info").Tables[0].Rows.Cast<DataRow>().Single()[0]);
            }
        }

        [Fact]
        public void ItemWithEmptyNameOrCodeStartingWithZeroIsRefused()
        {
            TestEnv.FreshDb();
            // Each case holds a plu_code, a name and the resource key of the expected refusal:
            // first an empty name, then a code beginning with 0.
            foreach (string[] c in new[] { new[] { "101", "", "str_name_not_null" }, new[] { "0101", "苹果", "str_plu_no_not_zero_begin" } })
            {
                // b_add_flag is set to 1 before the form is shown; the editor is tested alone,
                // without the list window.
                using (frm_item_edit edit = new frm_item_edit { b_add_flag = 1 })
                {
                    edit.Show();
                    TestEnv.Find<TextBox>(edit, "txtplu_code").Text = c[0];
                    TestEnv.Find<TextBox>(edit, "txtplu_name").Text = c[1];
                    TestEnv.Find<TextBox>(edit, "txtsale_price").Text = "5";
                    Assert.Equal(R(c[2]), Run(() => TestEnv.Click(edit, "btnSave"), f => { }));
                }
            }
            // Neither refused save wrote a row.
            Assert.Empty(DbHelperSQL.Query("select * from item_info").Tables[0].Rows);
        }

        [Fact]
        public void BatchEditsChangeTheCheckedItems()
        {
            TestEnv.FreshDb();
            AddClass("2", "饮料", "");
            AddItem("101", "苹果", "");
            AddItem("102", "香蕉", "");
            AddItem("103", "面包", "");
            using (frm_item_list list = Open<frm_item_list>())
            {
                DataGridView grid = TestEnv.Find<DataGridView>(list, "dgItemlist");
                for (int i = 0; i < 2; i++)
                {
                    // CellClick is called directly through TestEnv.Call because setting
                    // CurrentCell does not raise it; rows 0 and 1 are items 101 and 102 in seeded
                    // order, which the table check below relies on.
                    grid.CurrentCell = grid.Rows[i].Cells[0];
                    TestEnv.Call<object>(list, "dgItemlist_CellClick", grid, new DataGridViewCellEventArgs(0, i));
                }
                // MenuMore is a non-public field, so the context menu is read by reflection, and
                // its items are then clicked by name.
                ContextMenuStrip menu = (ContextMenuStrip)typeof(frm_item_list).GetField("MenuMore", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).GetValue(list);
                System.Action<string, System.Action<Form>> batch = (item, fill) =>
                    Run(() => menu.Items[item].PerformClick(), f =>
                    {
                        // A plain Form holding a TextBox is taken as an input prompt; it gets 0.25
                        // and is confirmed with its OK button. The tare action gets its value only
                        // through this prompt, so its fill is empty.
                        if (f.Controls.OfType<TextBox>().Any() && f.GetType() == typeof(Form))
                        {
                            f.Controls.OfType<TextBox>().First().Text = "0.25";
                            f.Controls.OfType<Button>().First(b => b.Text == "OK").PerformClick();
                            return;
                        }
                        fill(f);
                        TestEnv.Click(f, "btnOk");
                    });
                batch("ClassToolStripMenuItem", f => TestEnv.Find<TextBox>(f, "txtGroupNo").Text = "2");
                batch("PriceTypeToolStripMenuItem", f => TestEnv.Find<ComboBox>(f, "cbbby_count").SelectedIndex = 1);
                batch("byDaysToolStripMenuItem", f => TestEnv.Find<TextBox>(f, "txtDays").Text = "30");
                batch("AttachToolStripMenuItem", f => TestEnv.Find<CheckBox>(f, "chkPluCode").Checked = true);
                batch("TareToolStripMenuItem", f => { });

                DataGridViewRow shown = grid.Rows.Cast<DataGridViewRow>().First(r => r.Cells["plu_code"].Value.ToString() == "102");
                Assert.Equal("2", shown.Cells["group_no"].Value);
                Assert.Equal("102", shown.Cells["attach_no"].Value);
                // attach_no of 102 becomes its own plu_code because chkPluCode was ticked.
                Assert.Equal("0.25", shown.Cells["ini_tare"].Value.ToString());
            }
            DataTable t = DbHelperSQL.Query("select * from item_info order by plu_code").Tables[0];
            for (int i = 0; i < 3; i++)
            {
                // Rows are ordered by plu_code, so rows 0 and 1 are the checked items 101 and 102;
                // item 103 keeps group "", by_count 1, sell_by_days 0, attach_no "" and ini_tare
                // 0.
                bool changed = i < 2;
                Assert.Equal(changed ? "2" : "", t.Rows[i]["group_no"].ToString());
                Assert.Equal(changed ? "2" : "1", t.Rows[i]["by_count"].ToString());
                Assert.Equal(changed ? "30" : "0", t.Rows[i]["sell_by_days"].ToString());
                Assert.Equal(changed ? t.Rows[i]["plu_code"].ToString() : "", t.Rows[i]["attach_no"].ToString());
                Assert.Equal(changed ? 0.25 : 0, System.Convert.ToDouble(t.Rows[i]["ini_tare"]));
            }
        }

        [Fact]
        public void ClassesAreAddedPushedDeletedAndPulledBack()
        {
            TestEnv.FreshDb();
            int port = TestEnv.FreePort();
            ScaleServer scale = new ScaleServer();
            scale.Start("127.0.0.1", port, port, null);
            try
            {
                // Device 1 is registered at the ScaleServer's port, so the transfers below reach
                // it.
                Sql("insert into pos_info(posNo,strIP,Port) values('1','127.0.0.1','" + port + "')");
                using (frm_class_list list = Open<frm_class_list>())
                {
                    DataGridView grid = TestEnv.Find<DataGridView>(list, "dglist");
                    AddClassThroughList(list, "1", "食品", "");
                    AddClassThroughList(list, "11", "水果", "1");
                    // Class 11 is renamed through btnEdit; the grid still has exactly two rows
                    // afterwards.
                    SelectRow(grid, "class_no", "11");
                    Run(() => TestEnv.Click(list, "btnEdit"), f =>
                    {
                        TestEnv.Find<TextBox>(f, "txtClassName").Text = "鲜果";
                        TestEnv.Click(f, "btnOk");
                    });
                    Assert.Equal(2, grid.Rows.Count);

                    string result = null;
                    // The transfer dialog is confirmed with btnOk, and cell 4 of the first device
                    // row is then read as the result text.
                    System.Action<string> transfer = button => Run(() => TestEnv.Click(list, button), f =>
                    {
                        TestEnv.Click(f, "btnOk");
                        result = (string)TestEnv.Find<DataGridView>(f, "dgPOSlist").Rows[0].Cells[4].Value;
                    });
                    transfer("btnDown");
                    Assert.Equal(R("str_sending_success"), result);
                    // Row 0 is deleted until the grid is empty; Run accepts or closes the dialogs
                    // of each btnDel.
                    while (grid.Rows.Count > 0)
                    {
                        grid.CurrentCell = grid.Rows[0].Cells["class_no"];
                        Run(() => TestEnv.Click(list, "btnDel"), f => { });
                    }
                    Assert.Empty(DbHelperSQL.Query("select * from class_info").Tables[0].Rows);
                    transfer("btnUp");
                    Assert.Equal(R("str_upload_success"), result);
                    // After the pull, both classes are back in the grid.
                    Assert.Equal(2, grid.Rows.Count);
                }
                // Ordered by class_no, "1" sorts before "11", so row 1 is class 11 with its new
                // name and its parent 1.
                DataTable t = DbHelperSQL.Query("select * from class_info order by class_no").Tables[0];
                Assert.Equal("鲜果", t.Rows[1]["class_name"]);
                Assert.Equal("1", t.Rows[1]["parent_code"]);
            }
            finally
            {
                scale.Stop();
            }
        }
    }
}
