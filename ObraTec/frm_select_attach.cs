/*
 * Lets the user pick one attach_table row and returns its keyID as text in ret_attach_no, which
 * stays empty if the dialog is closed without a pick. The grid loads on Load and allows one
 * full-row selection. Double-clicking a data row and the Select button both go through selectItem.
 */
using ObraTec.ObraTecEdit;
using System.Drawing;
using System.Windows.Forms;

namespace ObraTec
{
    /// <summary>
    /// 选择附加信息：双击或“选择”返回 attach_table 的 keyID（ret_attach_no）
    /// </summary>
    public class frm_select_attach : Form
    {
        public string ret_attach_no = string.Empty;

        private DataGridView dglist;

        public frm_select_attach()
        {
            this.Text = "选择附加信息";
            this.ClientSize = new Size(640, 360);
            this.StartPosition = FormStartPosition.CenterParent;
            dglist = new DataGridView
            {
                Name = "dglist", Dock = DockStyle.Fill, ReadOnly = true, AllowUserToAddRows = false, AllowUserToDeleteRows = false,
                AutoGenerateColumns = false, MultiSelect = false, SelectionMode = DataGridViewSelectionMode.FullRowSelect, BackgroundColor = SystemColors.Window
            };
            // The array holds pairs of field name and header text, so five columns are made.
            string[] headers = { "keyID", "附加信息代码", "attach_field1", "说明1", "attach_field2", "说明2", "attach_field3", "说明3", "attach_field4", "说明4" };
            // The loop steps by two: i is the field name and i + 1 its header; for example i = 2
            // gives column attach_field1.
            for (int i = 0; i < headers.Length; i += 2)
            {
                dglist.Columns.Add(new DataGridViewTextBoxColumn { Name = headers[i], DataPropertyName = headers[i], HeaderText = headers[i + 1], Width = 110 });
            }
            // RowIndex is -1 for a header double-click, which is ignored.
            dglist.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) selectItem(); };
            // RightToLeft places the first button added, Close, at the right edge, with Select to
            // its left.
            FlowLayoutPanel pnl = new FlowLayoutPanel { Dock = DockStyle.Bottom, Height = 44, Padding = new Padding(6), FlowDirection = FlowDirection.RightToLeft };
            pnl.Controls.Add(NewButton("btnClose", "关闭", (s, e) => this.Close()));
            pnl.Controls.Add(NewButton("btnSelect", "选择", (s, e) => selectItem()));
            // Controls added later are docked first, so the bottom panel takes its strip before
            // the Fill grid takes the rest.
            this.Controls.Add(dglist);
            this.Controls.Add(pnl);
            this.Load += (s, e) => dglist.DataSource = DbHelperSQL.Query("select * from attach_table order by keyID").Tables[0];
        }

        private static Button NewButton(string name, string text, System.EventHandler click)
        {
            Button btn = new Button { Name = name, Text = text, Size = new Size(80, 28) };
            btn.Click += click;
            return btn;
        }

        private void selectItem()
        {
            if (dglist.RowCount <= 0 || dglist.CurrentRow == null)
            {
                return;
            }
            // The dialog closes right after the current row's keyID is stored.
            ret_attach_no = dglist.CurrentRow.Cells["keyID"].Value.ToString();
            this.Close();
        }
    }
}
