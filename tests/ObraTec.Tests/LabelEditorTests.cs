/*
 * Checks the label editor by driving its form directly: page and field properties are read and
 * written through the property grid, and buttons and mouse events are fired without real input.
 * One test covers the default page size and the reset on a new page. The other places a date field
 * from the toolbox, then drags, edits and deletes it. PagerSetting holds the current page and the
 * active layer, and both tests check that state.
 */
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using LabEdit;
using ObraTec.ObraTecEdit;
using Xunit;

namespace ObraTec.Tests
{
    public class LabelEditorTests
    {
        /// <summary>
        /// Reads a property of whatever object the grid is showing, through TypeDescriptor just as
        /// the grid itself reads it, so the value is in the grid's units (millimetres for sizes).
        /// </summary>
        private static object Grid(LabEdit.MainForm editor, string property)
        {
            object shown = editor.propertyGrid1.SelectedObject;
            return TypeDescriptor.GetProperties(shown)[property].GetValue(shown);
        }

        /// <summary>
        /// Writes through the same descriptor the grid uses, so the editor reacts as if the user
        /// had typed the value in the grid.
        /// </summary>
        private static void SetGrid(LabEdit.MainForm editor, string property, object value)
        {
            object shown = editor.propertyGrid1.SelectedObject;
            TypeDescriptor.GetProperties(shown)[property].SetValue(shown, value);
        }

        [Fact]
        public void NewPageIsSixtyByFortyAndItsWidthIsEditedInTheGrid()
        {
            using (LabEdit.MainForm editor = new LabEdit.MainForm())
            {
                editor.Show();
                Application.DoEvents();
                // The boxed ints compare equal only if the grid reports exactly 60 and 40 as int
                // values.
                Assert.Equal(60, Grid(editor, "Width"));
                Assert.Equal(40, Grid(editor, "Height"));

                // The grid takes millimetres and the page stores pixels: 80 set here must come
                // back as MillimeterToPixel(80, 1) on the page control.
                SetGrid(editor, "Width", 80);
                Assert.Equal(PagerSetting.MillimeterToPixel(80, 1), PagerSetting.NowPageLayer.Width);

                // A new page replaces NowPageLayer, so the page is read again and must be back at
                // 60 in both pixels and the grid.
                TestEnv.Click(editor, "btnNew");
                Assert.Equal(PagerSetting.MillimeterToPixel(60, 1), PagerSetting.NowPageLayer.Width);
                Assert.Equal(60, Grid(editor, "Width"));
            }
        }

        [Fact]
        public void FieldPlacedFromToolboxIsMovedEditedAndDeleted()
        {
            using (LabEdit.MainForm editor = new LabEdit.MainForm())
            {
                editor.Show();
                Application.DoEvents();
                TreeView tv = TestEnv.Find<TreeView>(editor, "tvFields");
                TreeNode node = tv.Nodes.Find("packDate", true).First();
                // Clicking the tree node arms the toolbox with the packDate field; the next click
                // on the page places it.
                TestEnv.Call<object>(editor, "tvFields_NodeMouseClick", tv, new TreeNodeMouseClickEventArgs(node, MouseButtons.Left, 1, 0, 0));
                PageLayer page = PagerSetting.NowPageLayer;
                MouseEventArgs at = new MouseEventArgs(MouseButtons.Left, 1, 20, 30, 0);
                // Down and up at page point 20,30 put the new field's top-left corner exactly
                // there.
                TestEnv.Call<object>(page, "OnMouseDown", at);
                TestEnv.Call<object>(page, "OnMouseUp", at);
                DateLayer date = page.Controls.OfType<DateLayer>().Single();
                Assert.Equal(new Point(20, 30), date.Location);

                // select and drag it by 10 px to the right
                TestEnv.Call<object>(date, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 10, 8, 0));
                // The drag is relative to the press: down at x 10 and move to x 20 inside the
                // field gives +10, so Left goes from 20 to 30.
                TestEnv.Call<object>(date, "OnMouseMove", new MouseEventArgs(MouseButtons.Left, 0, 20, 8, 0));
                TestEnv.Call<object>(date, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 20, 8, 0));
                Assert.Same(date, PagerSetting.LastActiveLayer);
                Assert.Equal(30, date.Left);
                // After the drag the grid shows the dragged field, with its x given back in
                // millimetres.
                Assert.Equal(PagerSetting.PixelToMillimeter(30, 1), Grid(editor, "xPoint"));
                Assert.Equal("包装日期", Grid(editor, "layerName"));

                // The grid's DtFormat and isBlod properties feed the field's inner label; the
                // fourth entry of dataFormatList is expected to show as the format text below.
                SetGrid(editor, "DtFormat", StaticFuncs.dataFormatList[3]);
                SetGrid(editor, "isBlod", true);
                SetGrid(editor, "Width", 20);
                Assert.Equal("yyyy-MM-dd HH:mm", date.TLabel.Text);
                Assert.True(date.TLabel.Font.Bold);
                Assert.Equal(PagerSetting.MillimeterToPixel(20, 1), date.Width);

                // Deleting the selected field puts the page back in the grid, which then shows the
                // page width of 60 again.
                TestEnv.Click(editor, "btnDelete");
                Assert.Empty(page.Controls.OfType<DateLayer>());
                Assert.Equal(60, Grid(editor, "Width"));
            }
        }
    }
}
