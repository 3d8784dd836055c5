/*
 * Main editor window. It builds a toolbar, a field toolbox, a scrolling page area and a property
 * grid, and keeps the current page and selection in PagerSetting's shared statics. Picking a
 * toolbox field only records its layer type, field name and title in PagerSetting. Saving writes
 * the page and its layers as JSON lines in millimetres. Opening, downloading and uploading all
 * pass their lines to LoadLabel, which rebuilds the page. NewPage must run before any layer is
 * added, since AddLine and LoadLabel use PagerSetting.NowPageLayer.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using LabEdit.Properties;
using ObraTec.ObraTecEdit;

namespace LabEdit
{
    /// <summary>
    /// 标签编辑：左边字段工具箱（选中后点击纸张放置），中间纸张，右边属性表
    /// </summary>
    public class MainForm : Form
    {
        public PropertyGrid propertyGrid1;
        private TreeView tvFields;
        private Panel pnlPage;
        private FlowLayoutPanel pnlTools;

        public MainForm()
        {
            this.Text = "标签编辑";
            this.ClientSize = new Size(1000, 600);
            this.StartPosition = FormStartPosition.CenterScreen;
            pnlPage = new Panel { Name = "pnlPage", Dock = DockStyle.Fill, AutoScroll = true, BackColor = SystemColors.AppWorkspace };
            propertyGrid1 = new PropertyGrid { Name = "propertyGrid1", Dock = DockStyle.Right, Width = 280 };
            tvFields = new TreeView { Name = "tvFields", Dock = DockStyle.Left, Width = 180, HideSelection = false };
            tvFields.NodeMouseClick += tvFields_NodeMouseClick;
            pnlTools = new FlowLayoutPanel { Dock = DockStyle.Top, Height = 36 };
            // WinForms docks the last-added control first. Adding the Fill panel first and the
            // toolbar last lets the toolbar span the full width, while the page area takes only
            // the space left by the three docked panels.
            this.Controls.Add(pnlPage);
            this.Controls.Add(propertyGrid1);
            this.Controls.Add(tvFields);
            this.Controls.Add(pnlTools);
            AddButton("btnNew", "新建", (s, e) => NewPage());
            AddButton("btnLine", "直线", (s, e) => AddLine());
            AddButton("btnDelete", "删除", (s, e) => DeleteLayer());
            AddButton("btnOpen", "打开", (s, e) => OpenLabel());
            AddButton("btnSave", "保存", (s, e) => SaveLabel());
            AddButton("btnDownload", "下载", (s, e) => Transfer(0));
            AddButton("btnUpload", Resources.str_upload, (s, e) => Transfer(1));

            // 字段与DownLoad.getLableType/setLayerType一致
            AddField("条码", LayerType.BarCode, "PLUCode", Resources.str_barcode);
            AddField("条码", LayerType.BarCode, "QrBarCode", Resources.str_qrcode);
            AddField("条码", LayerType.BarCode, "qrsource", Resources.str_tracing_source_code);
            AddField("重量", LayerType.Weight, "weightQty", Resources.str_weight);
            AddField("重量", LayerType.Weight, "tarevalue", Resources.str_tare_name);
            AddField("价格", LayerType.Price, "Price", Resources.str_unit_price);
            AddField("价格", LayerType.Price, "TotalSum", Resources.str_amount);
            AddField("价格", LayerType.Price, "subtotalsum", Resources.str_total_price);
            AddField("价格", LayerType.Price, "source_price", Resources.str_source_price);
            AddField("价格", LayerType.Price, "source_sum", Resources.str_source_sum);
            AddField("价格", LayerType.Price, "second_price", Resources.str_second_price);
            AddField("价格", LayerType.Price, "second_sum", Resources.str_second_amount);
            AddField("日期", LayerType.Date, "packDate", Resources.str_pack_date);
            AddField("日期", LayerType.Date, "validDate", Resources.str_valid_date);
            AddField("时间", LayerType.Time, "time", "时间");
            AddField("数字", LayerType.Number, "validDays", Resources.str_warrantydate);
            AddField("数字", LayerType.Number, "subtotalcount", Resources.str_total_count);
            AddField("文本", LayerType.Text, "pluName1", Resources.str_item_name);
            AddField("文本", LayerType.Text, "memo1", Resources.str_additional_remark1);
            AddField("文本", LayerType.Text, "memo2", Resources.str_additional_remark2);
            AddField("文本", LayerType.Text, "memo3", Resources.str_additional_remark3);
            AddField("文本", LayerType.Text, "memo4", Resources.str_additional_remark4);
            AddField("文本", LayerType.Text, "barcode", Resources.str_barcode_txt);
            AddField("文本", LayerType.Text, "plucode", Resources.str_item_code);
            AddField("文本", LayerType.Text, "priceunit", Resources.str_unit_price);
            AddField("文本", LayerType.Text, "weightunit", Resources.str_weight_unit);
            AddField("文本", LayerType.Text, "tareunit", Resources.str_tare_unit);
            AddField("文本", LayerType.Text, "subcode", Resources.str_item_no);
            AddField("自定义", LayerType.Defined, "textEdit", Resources.str_text_edit);
            AddField("硬件", LayerType.HardWare, "EcrNo", Resources.str_scaleno);
            AddField("硬件", LayerType.HardWare, "shopname", Resources.str_shop_name);
            AddField("图片", LayerType.Image, "image", "图片");
            AddField("文字码", LayerType.TextCode, "textCode", "文字码");
            tvFields.ExpandAll();

            PagerSetting.myOwer = this;
            NewPage();
        }

        private void AddButton(string name, string text, EventHandler click)
        {
            Button btn = new Button { Name = name, Text = text, Size = new Size(80, 26) };
            btn.Click += click;
            pnlTools.Controls.Add(btn);
        }

        // 工具箱的一项：分组下的字段，Name为字段名，Tag为层类别
        private void AddField(string group, LayerType type, string name, string title)
        {
            // Nodes[group] looks up by key and yields null when the key is absent. Each group node
            // is therefore created once, and later fields with the same group join it. Group nodes
            // carry no Tag, so tvFields_NodeMouseClick ignores clicks on them.
            TreeNode groupNode = tvFields.Nodes[group] ?? tvFields.Nodes.Add(group, group);
            groupNode.Nodes.Add(new TreeNode(title) { Name = name, Tag = type });
        }

        private void tvFields_NodeMouseClick(object sender, TreeNodeMouseClickEventArgs e)
        {
            if (e.Node.Tag is LayerType)
            {
                // The layer kind, the field name (the node key) and the shown title are stored in
                // PagerSetting; this handler creates no layer.
                PagerSetting.NowLayerTypeName = (LayerType)e.Node.Tag;
                PagerSetting.NowControlName = e.Node.Name;
                PagerSetting.NowControlTitle = e.Node.Text;
            }
        }

        // 新建纸张，默认60×40毫米
        private void NewPage(int width = 60, int height = 40, int gap = 0, int direction = 1)
        {
            // The old page is removed and disposed along with its child layers. The selection is
            // then cleared so nothing keeps pointing at a disposed layer.
            if (PagerSetting.NowPageLayer != null)
            {
                pnlPage.Controls.Remove(PagerSetting.NowPageLayer);
                PagerSetting.NowPageLayer.Dispose();
            }
            PagerSetting.NowPageLayer = null;
            PagerSetting.LastActiveLayer = null;
            // Sizes arrive in millimetres and are stored in pixels, both on the page and in
            // PagerSetting.PageWidth and PageHeight. Gap and direction pass through unchanged.
            PageLayer page = new PageLayer(PagerSetting.MillimeterToPixel(width, 1), PagerSetting.MillimeterToPixel(height, 2), gap, direction);
            page.Location = new Point(20, 20);
            pnlPage.Controls.Add(page);
            PagerSetting.NowPageLayer = page;
            PagerSetting.PageWidth = page.Width;
            PagerSetting.PageHeight = page.Height;
            PagerSetting.IsPagerLayerCreated = true;
        }

        private LineLayer AddLine(int length = 20)
        {
            // The length is converted from millimetres. The line is placed 10 pixels from the
            // page's left edge at half the page height, and it is returned so LoadLabel can move
            // it.
            LineLayer line = new LineLayer(2, PagerSetting.MillimeterToPixel(length, 1), 1);
            line.layerName = "直线";
            line.Name = "line";
            PagerSetting.NowPageLayer.Controls.Add(line);
            line.BringToFront();
            line.Location = new Point(10, PagerSetting.NowPageLayer.Height / 2);
            return line;
        }

        private void DeleteLayer()
        {
            ImageLayerBase layer = PagerSetting.LastActiveLayer;
            // The page itself cannot be deleted, and with nothing selected this does nothing.
            if (layer == null || layer == PagerSetting.NowPageLayer)
            {
                return;
            }
            // The layer is removed from its actual parent and disposed. The selection is cleared
            // before the page's UpdateProperty runs.
            layer.Parent.Controls.Remove(layer);
            layer.Dispose();
            PagerSetting.LastActiveLayer = null;
            PagerSetting.NowPageLayer.UpdateProperty();
        }

        // 标签文件LableDir\NowLable.lbl：一行一个LayerProperty（毫米），纸张在前，即DownLoad下载时读的
        private void SaveLabel()
        {
            PageLayer page = PagerSetting.NowPageLayer;
            List<string> lines = new List<string>();
            // The paper line always comes first. It holds the page's millimetre size, its
            // direction as Rotate, and its gap.
            lines.Add(JsonUtils.Serialize(new LayerProperty
            {
                LayerType = LayerType.Paper.ToString(),
                iWidth = PagerSetting.PixelToMillimeter(page.Width, 1),
                iHeight = PagerSetting.PixelToMillimeter(page.Height, 2),
                Rotate = (int)page.print_direction,
                PagerGap = page.PageGap
            }));
            // 按放置的先后，先放的在Controls的后面
            foreach (ImageLayerBase layer in page.Controls.OfType<ImageLayerBase>().Reverse())
            {
                Label label = layer.Controls.OfType<Label>().FirstOrDefault();
                LayerProperty p = new LayerProperty();
                p.LayerType = layer.layerType.ToString();
                p.FieldName = layer.Name;
                p.LayerName = layer.layerName;
                // The title comes from the layer's first Label if it has one, else from a
                // barcode's Content. Otherwise it stays null, as for lines and images.
                p.LayerTitle = label != null ? label.Text : layer is BarCodeLayer ? ((BarCodeLayer)layer).Content : null;
                // 自定义文字的内容下载给秤
                p.TextValue = layer.layerType == LayerType.Defined ? p.LayerTitle : null;
                p.FilePath = layer is ImageLayer ? ((ImageLayer)layer).FileName : null;
                // Position and size are saved in millimetres, measured from the page's top-left
                // corner.
                p.xPoint = PagerSetting.PixelToMillimeter(layer.Left, 1);
                p.yPoint = PagerSetting.PixelToMillimeter(layer.Top, 2);
                p.iWidth = PagerSetting.PixelToMillimeter(layer.Width, 1);
                p.iHeight = PagerSetting.PixelToMillimeter(layer.Height, 2);
                p.Bold = label != null && label.Font.Bold ? 1 : 0;
                // 对齐存为HorizontalAlignment的数值（属性表的align），即DownLoad下载的iAlign
                p.Align = label != null ? ((int)Enum.GetValues(typeof(HorizontalAlignment)).Cast<HorizontalAlignment>().FirstOrDefault(a => StaticFuncs.getAlignment(a) == label.TextAlign)).ToString() : null;
                lines.Add(JsonUtils.Serialize(p));
            }
            // The directory is created if missing. The lines are then passed to
            // DownLoad.dataListToFile for NowLable.lbl in that directory.
            string dir = AppDomain.CurrentDomain.BaseDirectory + "LableDir";
            Directory.CreateDirectory(dir);
            using (DownLoad file = new DownLoad())
            {
                file.dataListToFile(lines, dir + "\\NowLable.lbl");
            }
            MessageBox.Show(Resources.str_save_succeed);
        }

        private void OpenLabel()
        {
            using (DownLoad file = new DownLoad())
            {
                // If no lines were read, the user is told and the current page is left as it is.
                if (file.getFileLines() == 0)
                {
                    MessageBox.Show(Resources.str_edit_labfile);
                    return;
                }
                LoadLabel(file.dataList);
            }
        }

        // 按标签文件的各行重建纸张与各层，层如同从工具箱放置
        private void LoadLabel(List<string> lines)
        {
            // Starts from a default 60×40 mm page, so a file without a paper line still gets a
            // page. A paper line replaces that page and drops any layers added before it, which is
            // why saved files put it first.
            NewPage();
            foreach (string line in lines)
            {
                LayerProperty p = JsonUtils.Deserialize<LayerProperty>(line);
                // 秤上没有元素码的行（时间、文字码）上传后不设层类型，略过
                if (string.IsNullOrEmpty(p.LayerType))
                    continue;
                // Case-insensitive parse of the saved enum name; an unknown name makes Enum.Parse
                // throw.
                LayerType type = (LayerType)Enum.Parse(typeof(LayerType), p.LayerType, true);
                Point at = new Point(PagerSetting.MillimeterToPixel(p.xPoint, 1), PagerSetting.MillimeterToPixel(p.yPoint, 2));
                Size size = new Size(PagerSetting.MillimeterToPixel(p.iWidth, 1), PagerSetting.MillimeterToPixel(p.iHeight, 2));
                ImageLayerBase layer;
                if (type == LayerType.Paper)
                {
                    NewPage(p.iWidth, p.iHeight, p.PagerGap, p.Rotate);
                    continue;
                }
                if (type == LayerType.Line)
                {
                    // A line is rebuilt from its saved width alone. It keeps the size AddLine
                    // gives it instead of the saved height.
                    layer = AddLine(p.iWidth);
                    size = layer.Size;
                }
                else if (type == LayerType.Image)
                {
                    // Image.FromFile runs in the constructor, so a missing image file throws here.
                    layer = new ImageLayer(p.FilePath, p.iWidth, p.iHeight) { Name = p.FieldName, layerName = p.LayerName };
                    PagerSetting.NowPageLayer.Controls.Add(layer);
                    layer.BringToFront();
                }
                else
                {
                    // Other kinds go through the page's AddLayer; a null result skips the line.
                    layer = PagerSetting.NowPageLayer.AddLayer(type, p.FieldName, p.LayerName, at);
                }
                if (layer == null)
                    continue;
                // Position and size are set again after creation, so the saved values win over
                // whatever the constructors chose.
                layer.Location = at;
                layer.Size = size;
                Label label = layer.Controls.OfType<Label>().FirstOrDefault();
                if (label != null)
                {
                    label.Text = p.LayerTitle;
                    // The label sits inside the layer, smaller by FontPadding each way. Its font
                    // comes from the saved millimetre height and bold flag. The Align text goes
                    // through StrToInt with default 0, so "2" becomes Center.
                    label.Size = new Size(size.Width - PagerSetting.FontPadding, size.Height - PagerSetting.FontPadding);
                    label.Font = StaticFuncs.getFontByHeight(p.iHeight, p.Bold);
                    label.TextAlign = StaticFuncs.getAlignment((HorizontalAlignment)StaticFuncs.StrToInt(p.Align, 0));
                }
            }
            // Called once, after every layer has been added.
            PagerSetting.NowPageLayer.UpdateProperty();
        }

        // 下载（0）标签文件到勾选的秤，或上传（1）秤上的标签到标签文件并显示
        private void Transfer(int downOrUp)
        {
            using (DownLoad dlg = new DownLoad())
            {
                // 0 downloads and 1 uploads. The flag is set before the dialog is shown.
                dlg.I_DownOrUp_Flag = downOrUp;
                dlg.ShowDialog(this);
                // In either direction, a dialog that reports Ret_OK 1 and holds at least one line
                // has those lines loaded into the editor, replacing the current page.
                if (dlg.Ret_OK == 1 && dlg.getFileLines() > 0)
                {
                    LoadLabel(dlg.dataList);
                }
            }
        }
    }
}
