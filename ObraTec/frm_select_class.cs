/*
 * Reuses frm_class_list with a Select button; Select or double-click stores the current row's
 * class_no in ret_class_no and closes, leaving it empty otherwise.
 */
using System.Windows.Forms;

namespace ObraTec
{
    /// <summary>
    /// 选择类别：即类别列表（可在此添加、编辑），双击或“选择”返回 ret_class_no
    /// </summary>
    public class frm_select_class : frm_class_list
    {
        public string ret_class_no = string.Empty;

        public frm_select_class()
        {
            this.Text = "选择类别";
            AddButton("btnSelect", "选择", (s, e) => RowDoubleClick());
            // Moves Select to index 0 of the panel's controls.
            pnlButtom.Controls.SetChildIndex(pnlButtom.Controls["btnSelect"], 0);
        }

        protected override void RowDoubleClick()
        {
            if (dglist.RowCount <= 0 || dglist.CurrentRow == null)
            {
                return;
            }
            ret_class_no = dglist.CurrentRow.Cells["class_no"].Value.ToString();
            this.Close();
        }
    }
}
