/*
 * Covers the label file written by Save, and the transfer of label 3 between the editor and a
 * ScaleServer listening on a local port. Each test starts and ends with no label file. Tests that
 * talk to a scale first reset the database and register the server as device 1 in pos_info, so the
 * download and upload windows list it. Transfers go through the editor's buttons and modal
 * windows. PullLabelThree and PushLabel then read or write the scale's copy over Tcp_Client, so
 * each direction can be checked on its own.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Windows.Forms;
using LabEdit;
using ObraTec.ObraTecEdit;
using ScaleStub;
using Xunit;

namespace ObraTec.Tests
{
    /// <summary>
    /// The label file NowLable.lbl (J18), its download to a scale (J19) and its upload (J20).
    /// </summary>
    public class LabelFileTransferTests : IDisposable
    {
        // Named as the program names it (the test host's base directory may lack the separator).
        private static readonly string LabelFile = AppDomain.CurrentDomain.BaseDirectory + "LableDir\\NowLable.lbl";
        /// <summary>
        /// Set only by StartScale; Dispose stops it when a test started one.
        /// </summary>
        private ScaleServer scale;
        private int port;

        /// <summary>
        /// xUnit builds a new instance for each test, so this removes any label file left from an
        /// earlier test before the test runs.
        /// </summary>
        public LabelFileTransferTests()
        {
            File.Delete(LabelFile);
        }

        public void Dispose()
        {
            if (scale != null)
                scale.Stop();
            File.Delete(LabelFile);
        }

        // A stand-in scale on a free data port, entered as device 1.
        private void StartScale()
        {
            // The port is taken after the database reset, and the server listens on it before the
            // device row points at it.
            TestEnv.FreshDb();
            port = TestEnv.FreePort();
            scale = new ScaleServer();
            // The same port is passed twice and no sales file is given, so the server has no sales
            // records to serve here.
            scale.Start("127.0.0.1", port, port, null);
            DbHelperSQL.ExecuteSql("insert into pos_info(posNo,strIP,Port) values('1','127.0.0.1'," + port + ")");
        }

        // Places a barcode, a price, a weight, a date and a text as the toolbox does.
        private static void PlaceFields()
        {
            PageLayer page = PagerSetting.NowPageLayer;
            page.AddLayer(LayerType.BarCode, "PLUCode", "条码", new Point(10, 10));
            page.AddLayer(LayerType.Price, "Price", "单价", new Point(20, 120));
            page.AddLayer(LayerType.Weight, "weightQty", "重量", new Point(120, 120));
            page.AddLayer(LayerType.Date, "packDate", "包装日期", new Point(20, 170));
            page.AddLayer(LayerType.Defined, "textEdit", "今日特价", new Point(200, 20));
        }

        // One line a layer, in the order placed: class, field, name, x,y and size in mm, text.
        private static string Layers()
        {
            // Reverse() turns the control order back into the order in which the fields were
            // placed, because the text is compared field by field between a save and a reopen. A
            // field's label texts are appended with " bold" when bold, so font weight is checked
            // as well.
            return string.Join("\n", PagerSetting.NowPageLayer.Controls.OfType<ImageLayerBase>().Reverse().Select(l =>
                l.GetType().Name + " " + l.Name + " " + l.layerName + " " +
                PagerSetting.PixelToMillimeter(l.Left, 1) + "," + PagerSetting.PixelToMillimeter(l.Top, 2) + " " +
                PagerSetting.PixelToMillimeter(l.Width, 1) + "x" + PagerSetting.PixelToMillimeter(l.Height, 2) + " " +
                string.Join("", l.Controls.OfType<Label>().Select(t => t.Text + (t.Font.Bold ? " bold" : "")))));
        }

        private static void Save(LabEdit.MainForm editor)
        {
            string msg = null;
            // The save confirmation is a modal message; the handler captures its text and closes
            // it so the click returns.
            TestEnv.WithModals(() => TestEnv.Click(editor, "btnSave"), f => { msg = TestEnv.MessageText(f); f.Close(); });
            Assert.Equal(LabEdit.Properties.Resources.str_save_succeed, msg);
        }

        // Opens the editor's download or upload window, asks label 3 of the ticked scales, and
        // returns the window's result cell; messages shown meanwhile go to messages.
        private static string Transfer(LabEdit.MainForm editor, string button, List<string> messages, Action<Form> after = null)
        {
            // Stays null if no transfer window opens, but Convert.ToString turns an empty result
            // cell into "", which is what a failed download shows.
            string result = null;
            TestEnv.WithModals(() => TestEnv.Click(editor, button), f =>
            {
                // Download and upload both open a DownLoad window; anything else that appears
                // modally is a message box.
                if (f is LabEdit.DownLoad)
                {
                    TestEnv.Find<TextBox>(f, "txtlabNo").Text = "3";
                    TestEnv.Click(f, "btnOk");
                    // The result is read right after OK, from the fifth cell of the first row,
                    // which holds device 1 as the only registered scale.
                    result = Convert.ToString(TestEnv.Find<DataGridView>(f, "dgPOSlist").Rows[0].Cells[4].Value);
                    if (after != null)
                        after(f);
                }
                else
                {
                    messages.Add(TestEnv.MessageText(f));
                }
                f.Close();
            });
            // Messages and the progress callback are collected inside the modal handler, so they
            // are complete only once the click has returned.
            return result;
        }

        [Fact]
        public void SavedLabelIsOpenedAgainInANewEditor()
        {
            string placed;
            using (LabEdit.MainForm editor = new LabEdit.MainForm())
            {
                editor.Show();
                PlaceFields();
                object page = editor.propertyGrid1.SelectedObject;
                // The page's width and print direction are set through its grid descriptors, so
                // the save must keep values changed in the grid.
                TypeDescriptor.GetProperties(page)["Width"].SetValue(page, 70);
                TypeDescriptor.GetProperties(page)["p_direction"].SetValue(page, Print_Direction.反向);
                placed = Layers();
                Save(editor);
            }
            string[] lines = File.ReadAllLines(LabelFile);
            // One JSON line for the paper and one for each of the five placed fields, with the
            // paper first.
            Assert.Equal(6, lines.Length);
            Assert.Equal("Paper", JsonUtils.Deserialize<LayerProperty>(lines[0]).LayerType);

            using (LabEdit.MainForm editor = new LabEdit.MainForm())
            {
                editor.Show();
                TestEnv.Click(editor, "btnOpen");
                // A fresh editor starts at the default 60 mm, so 70 here shows the width came from
                // the file.
                Assert.Equal(PagerSetting.MillimeterToPixel(70, 1), PagerSetting.NowPageLayer.Width);
                Assert.Equal(Print_Direction.反向, PagerSetting.NowPageLayer.print_direction);
                // The reopened layers must match the saved ones in class, field, name, position,
                // size, text and boldness.
                Assert.Equal(placed, Layers());
            }
        }

        // Label 3 as the scale holds it.
        private List<labStyleModel> PullLabelThree()
        {
            // Talks to the server directly on the data port, without the editor, so what the
            // download left there is read as is.
            Tcp_Client client = new Tcp_Client();
            Assert.Equal(0, client.connect_s("127.0.0.1", port));
            Assert.Equal(0, client.sendRecDataToPOS(405, 0, 3));
            Assert.Equal(0, client.ReadData());
            // The answer is decoded as UTF-8 JSON starting seven bytes into the received buffer
            // and getFrame_Len bytes long.
            List<labStyleModel> rows = JsonUtils.Deserialize<List<labStyleModel>>(Encoding.UTF8.GetString(client.getRecData(), 7, client.getFrame_Len()));
            client.Close();
            return rows;
        }

        // Selects a field as a click does and sets its alignment in the property grid.
        private static void Align(LabEdit.MainForm editor, ImageLayerBase layer, HorizontalAlignment align)
        {
            // A press and release at 2,2 inside the field selects it, which makes the grid show
            // that field's properties.
            MouseEventArgs at = new MouseEventArgs(MouseButtons.Left, 1, 2, 2, 0);
            TestEnv.Call<object>(layer, "OnMouseDown", at);
            TestEnv.Call<object>(layer, "OnMouseUp", at);
            object shown = editor.propertyGrid1.SelectedObject;
            TypeDescriptor.GetProperties(shown)["align"].SetValue(shown, align);
        }

        [Fact]
        public void FieldAlignmentsAreSavedOpenedAndDownloaded()
        {
            StartScale();
            using (LabEdit.MainForm editor = new LabEdit.MainForm())
            {
                editor.Show();
                PageLayer page = PagerSetting.NowPageLayer;
                // The text field is centred and the defined text right-aligned; the price keeps
                // its default alignment.
                Align(editor, page.AddLayer(LayerType.Text, "pluName1", "商品名", new Point(10, 10)), HorizontalAlignment.Center);
                Align(editor, page.AddLayer(LayerType.Defined, "textEdit", "今日特价", new Point(10, 60)), HorizontalAlignment.Right);
                page.AddLayer(LayerType.Price, "Price", "单价", new Point(10, 110));
                Save(editor);
                TestEnv.Click(editor, "btnNew");
                TestEnv.Click(editor, "btnOpen");
                // After a new page and a reopen the alignments come back as MiddleCenter,
                // MiddleRight and MiddleLeft in placing order, so the alignment survived the save.
                Assert.Equal("MiddleCenter,MiddleRight,MiddleLeft", string.Join(",",
                    PagerSetting.NowPageLayer.Controls.OfType<ImageLayerBase>().Reverse().Select(l => l.Controls.OfType<Label>().Single().TextAlign)));
                Assert.Equal(LabEdit.Properties.Resources.str_send_succeed, Transfer(editor, "btnDownload", new List<string>()));
            }
            // The scale's rows are the paper then the three fields, and the assertion expects 0
            // for the paper, then 2 for centre, 1 for right and 0 for the default alignment.
            Assert.Equal("0,2,1,0", string.Join(",", PullLabelThree().Select(r => r.iAlign)));
        }

        [Fact]
        public void UploadedLabelShowsItsFieldsBesideThoseWithoutElementCode()
        {
            StartScale();
            using (LabEdit.MainForm editor = new LabEdit.MainForm())
            {
                editor.Show();
                PageLayer page = PagerSetting.NowPageLayer;
                // Time, text-code, price and weight fields are downloaded, then the local file is
                // deleted and the page cleared, so only the upload can bring them back.
                page.AddLayer(LayerType.Time, "time", "时间", new Point(10, 10));
                page.AddLayer(LayerType.TextCode, "textCode", "文字码", new Point(10, 60));
                page.AddLayer(LayerType.Price, "Price", "单价", new Point(10, 110));
                page.AddLayer(LayerType.Weight, "weightQty", "重量", new Point(120, 110));
                Save(editor);
                Assert.Equal(LabEdit.Properties.Resources.str_send_succeed, Transfer(editor, "btnDownload", new List<string>()));
                File.Delete(LabelFile);
                TestEnv.Click(editor, "btnNew");
                Assert.Equal(LabEdit.Properties.Resources.str_upload_succeed, Transfer(editor, "btnUpload", new List<string>()));
                // Of the four downloaded fields only the price and the weight layers appear after
                // upload, in that order.
                Assert.Equal("PriceLayer,WeightLayer", string.Join(",", PagerSetting.NowPageLayer.Controls.OfType<ImageLayerBase>().Reverse().Select(l => l.GetType().Name)));
            }
        }

        [Fact]
        public void LabelIsDownloadedAsLabelThreeToTheTickedScale()
        {
            StartScale();
            using (LabEdit.MainForm editor = new LabEdit.MainForm())
            {
                editor.Show();
                PlaceFields();
                Save(editor);
                int bar = 0;
                // The progress bar is read inside the window after OK; the assertion below expects
                // 6, the paper plus five fields.
                string result = Transfer(editor, "btnDownload", new List<string>(), f => bar = TestEnv.Find<ProgressBar>(f, "progressBar1").Value);
                Assert.Equal(LabEdit.Properties.Resources.str_send_succeed, result);
                Assert.Equal(6, bar);
            }

            // the scale answers label 3 with the page and the fields in order
            List<labStyleModel> rows = PullLabelThree();
            // The rows from the scale are the paper followed by the five fields, in the order they
            // were placed.
            Assert.Equal("1,3,5,7,8", string.Join(",", rows.Select(r => r.labType)));
            Assert.All(rows, r => Assert.Equal(3, r.labNo));
        }

        // puts the layers on the stand-in scale, as a download would
        void PushLabel(List<labStyleModel> layers)
        {
            // The layers are sent as one UTF-8 JSON array with command 149; 0 from sendDataByCmd
            // is taken as success.
            byte[] json = Encoding.UTF8.GetBytes(JsonUtils.Serialize(layers));
            Tcp_Client client = new Tcp_Client();
            client.connect_s("127.0.0.1", port);
            Assert.Equal(0, client.sendDataByCmd(149, json, json.Length, 1));
            client.Close();
        }

        [Fact]
        public void LabelThreeIsUploadedIntoTheFileAndShown()
        {
            StartScale();
            List<labStyleModel> layers = new List<labStyleModel>
            {
                new labStyleModel { labNo = 3, labType = 1, iWidth = 60, iHeight = 40, rotate = 1 },
                new labStyleModel { labNo = 3, labType = 3, xPoint = 2, yPoint = 2, iWidth = 25, iHeight = 10 },
                new labStyleModel { labNo = 3, labType = 25, xPoint = 5, yPoint = 20, iWidth = 12, iHeight = 4, fontsize = 0x12 },
                new labStyleModel { labNo = 3, labType = 2, xPoint = 30, yPoint = 20, iWidth = 20, iHeight = 4, txtValue = "今日特价" },
                new labStyleModel { labNo = 3, labType = 8, xPoint = 5, yPoint = 30, iWidth = 20, iHeight = 3, txtValue = "3" },
            };
            // The scale is loaded before the editor opens, so the upload is the only source of the
            // label.
            PushLabel(layers);

            using (LabEdit.MainForm editor = new LabEdit.MainForm())
            {
                editor.Show();
                Assert.Equal(LabEdit.Properties.Resources.str_upload_succeed, Transfer(editor, "btnUpload", new List<string>()));
                string[] lines = File.ReadAllLines(LabelFile);
                // Five lines, one each for the paper and the four pushed fields, are written to
                // the label file by the upload.
                Assert.Equal(5, lines.Length);
                // the paper's rotate is its print direction: kept, and its origin not shifted
                LayerProperty paper = JsonUtils.Deserialize<LayerProperty>(lines[0]);
                Assert.Equal("Paper 0 1", paper.LayerType + " " + paper.xPoint + " " + paper.Rotate);
                // The paper's rotate of 1 is stored as Rotate 1 with xPoint 0, and the page shows
                // forward print direction.
                Assert.Equal(Print_Direction.正向, PagerSetting.NowPageLayer.print_direction);
                Assert.Equal(
                    "BarCodeLayer PLUCode 条码 2,2 25x10 \n" +
                    "PriceLayer subtotalsum 合计金额 5,20 12x4 ￥9.99 bold\n" +
                    "DefinedLayer textEdit 文本编辑 30,20 20x4 今日特价\n" +
                    "DateLayer packDate 包装日期 5,30 20x3 yyyy-MM-dd HH:mm", Layers());
            }
        }

        [Fact]
        public void RotatedFieldsKeepTheirPlaceThroughUploadAndDownload()
        {
            StartScale();
            // The barcode and the weight are rotated 1, and the labType 17 field is rotated 2.
            List<labStyleModel> layers = new List<labStyleModel>
            {
                new labStyleModel { labNo = 3, labType = 1, iWidth = 60, iHeight = 40, rotate = 1 },
                new labStyleModel { labNo = 3, labType = 3, xPoint = 30, yPoint = 2, iWidth = 25, iHeight = 10, rotate = 1 },
                new labStyleModel { labNo = 3, labType = 5, xPoint = 40, yPoint = 10, iWidth = 12, iHeight = 4, rotate = 1 },
                new labStyleModel { labNo = 3, labType = 17, xPoint = 30, yPoint = 30, iWidth = 10, iHeight = 10, rotate = 2 },
            };
            PushLabel(layers);

            using (LabEdit.MainForm editor = new LabEdit.MainForm())
            {
                editor.Show();
                // The barcode, sent at x 30 with width 25, shows at x 5, that is 30 less 25; the
                // weight at 40,10 and the labType 17 field at 30,30 stay where they were sent.
                Assert.Equal(LabEdit.Properties.Resources.str_upload_succeed, Transfer(editor, "btnUpload", new List<string>()));
                // only the barcode's anchor was moved by its rotation
                Assert.Equal("5,2 40,10 30,30", string.Join(" ", PagerSetting.NowPageLayer.Controls.OfType<ImageLayerBase>().Reverse().Select(l =>
                    PagerSetting.PixelToMillimeter(l.Left, 1) + "," + PagerSetting.PixelToMillimeter(l.Top, 2))));
                Assert.Equal(LabEdit.Properties.Resources.str_send_succeed, Transfer(editor, "btnDownload", new List<string>()));
            }
            // Downloading again gives back the pushed coordinates and rotations, including 30,2
            // for the barcode, so the shift made on upload is undone on download.
            Assert.Equal("1 0,0 1|3 30,2 1|5 40,10 1|17 30,30 2", string.Join("|", PullLabelThree().Select(r => r.labType + " " + r.xPoint + "," + r.yPoint + " " + r.rotate)));
        }

        [Fact]
        public void DownloadWithoutLabelFileAsksForALabel()
        {
            StartScale();
            using (LabEdit.MainForm editor = new LabEdit.MainForm())
            {
                editor.Show();
                List<string> messages = new List<string>();
                // No label file exists, so the window's result cell is empty and the single
                // message is the request to edit a label file first.
                Assert.Equal("", Transfer(editor, "btnDownload", messages));
                Assert.Equal(LabEdit.Properties.Resources.str_edit_labfile, string.Join("|", messages));
            }
        }
    }
}
