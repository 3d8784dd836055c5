/*
 * Shows the main window as a panel of buttons, one per module, each opening its module's form
 * modally over the main window. AddEntry takes a factory rather than a form, so every click
 * creates a new instance. The using block disposes that instance once ShowDialog returns, so
 * nothing carries over between openings. The panel fills the window and wraps the 140×48 buttons
 * in the order they are added.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ObraTec
{
    /// <summary>
    /// 主窗口：每个功能模块一个入口
    /// </summary>
    public class MainForm : Form
    {
        private FlowLayoutPanel pnlEntries;

        public MainForm()
        {
            this.Text = "ObraTec 电子秤管理";
            this.ClientSize = new Size(640, 400);
            this.StartPosition = FormStartPosition.CenterScreen;
            pnlEntries = new FlowLayoutPanel();
            pnlEntries.Dock = DockStyle.Fill;
            pnlEntries.Padding = new Padding(12);
            this.Controls.Add(pnlEntries);

            AddEntry("btnDevice", "设备管理", () => new DeviceManage());
            AddEntry("btnCodeRule", "编码规则", () => new frm_coderule());
            AddEntry("btnParameter", "参数设置", () => new frm_parameter());
            AddEntry("btnHotKey", "热键设置", () => new frm_hotkey_list());
            AddEntry("btnWeightNotes", "销售记录", () => new frm_weight_notes_list());
            AddEntry("btnLabCode", "标签编码", () => new frm_labcode());
            AddEntry("btnLabEdit", "标签编辑", () => new LabEdit.MainForm());
            AddEntry("btnAttach", "附加信息", () => new frm_attach_list());
            AddEntry("btnItem", "商品管理", () => new frm_item_list());
            AddEntry("btnClass", "商品类别", () => new frm_class_list());
        }

        private void AddEntry(string name, string text, Func<Form> open)
        {
            Button btn = new Button();
            btn.Name = name;
            btn.Text = text;
            btn.Size = new Size(140, 48);
            btn.Click += (s, e) =>
            {
                using (Form frm = open())
                {
                    frm.ShowDialog(this);
                }
            };
            pnlEntries.Controls.Add(btn);
        }
    }
}
