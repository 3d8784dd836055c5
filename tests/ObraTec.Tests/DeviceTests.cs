/*
 * Checks device management through the DeviceManage form and its add, batch-add, edit and delete
 * dialogs, using the pos_info table as the record of what was saved. The first test needs a
 * listener on loopback port 3001 and waits for the form's status column to fill. The second test
 * walks one device list through every change. It asserts that posNo stays unique, which messages
 * refused edits raise, and that deleting a device removes its parameter rows too.
 */
using System.Data;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using ObraTec.ObraTecEdit;
using Xunit;

namespace ObraTec.Tests
{
    public class DeviceTests
    {
        private static DataGridView Grid(DeviceManage frm)
        {
            return TestEnv.Find<DataGridView>(frm, "dgPOSlist");
        }

        private static void Fill(Form dialog, string posNo, string ip)
        {
            TestEnv.Find<TextBox>(dialog, "txtPosNo").Text = posNo;
            TestEnv.Find<TextBox>(dialog, "txtIP").Text = ip;
        }

        [Fact]
        public void DeviceAddedThroughDeviceEditIsListedAndProbed()
        {
            TestEnv.FreshDb();
            // The port is opened here so that the probe made after adding the device finds a
            // listener.
            TcpListener probe = new TcpListener(IPAddress.Loopback, 3001);
            try
            {
                probe.Start();
            }
            catch (SocketException)
            {
                // A stand-in scale already listens there, which the probe reaches as well.
            }
            try
            {
                using (DeviceManage frm = new DeviceManage())
                {
                    frm.Show();
                    TestEnv.WithModals(() => TestEnv.Click(frm, "btnAdd"), f =>
                    {
                        Fill(f, "1", "127.0.0.1");
                        TestEnv.Click(f, "btnOk");
                    });
                    DataGridView grid = Grid(frm);
                    Assert.Equal(1, grid.RowCount);
                    Assert.Equal("1", grid.Rows[0].Cells["posNo"].Value.ToString());
                    // Polls up to 100 times at 20 ms each, about two seconds, and pumps messages
                    // on every pass so a late status update can reach the grid.
                    for (int i = 0; i < 100 && grid.Rows[0].Cells["status"].Value == null; i++)
                    {
                        Thread.Sleep(20);
                        Application.DoEvents();
                    }
                    // A status still null after the wait fails here, because it differs from the
                    // expected mark.
                    Assert.Equal("√", grid.Rows[0].Cells["status"].Value);
                }
            }
            finally
            {
                probe.Stop();
            }
        }

        [Fact]
        public void EditBatchAddAndDeleteKeepPosNoUnique()
        {
            TestEnv.FreshDb();
            using (DeviceManage frm = new DeviceManage())
            {
                frm.Show();
                TestEnv.WithModals(() => TestEnv.Click(frm, "btnAdd"), f => { Fill(f, "2", "127.0.0.2"); TestEnv.Click(f, "btnOk"); });
                // The batch skips posNo 2, which exists, and adds 3 and 4.
                TestEnv.WithModals(() => TestEnv.Click(frm, "btnBatchAdd"), f =>
                {
                    Fill(f, "2", "127.0.0.2");
                    TestEnv.Find<TextBox>(f, "txtCount").Text = "3";
                    TestEnv.Click(f, "btnOk");
                });
                DataTable rows = DbHelperSQL.Query("select posNo,strIP from pos_info order by posNo").Tables[0];
                Assert.Equal(new[] { "2", "3", "4" }, rows.Rows.Cast<DataRow>().Select(r => (string)r["posNo"]));
                Assert.Equal("127.0.0.4", rows.Rows[2]["strIP"]);

                // Editing device 2 to posNo 3 is refused; an empty posNo is refused.
                string message = null;
                TestEnv.WithModals(() => TestEnv.Click(frm, "btnSet"), f =>
                {
                    if (f is DeviceEdit)
                    {
                        // Three saves in one dialog: posNo 3 is taken, an empty posNo is refused,
                        // and posNo 7 is accepted with IP 127.0.0.9.
                        Fill(f, "3", "127.0.0.9");
                        TestEnv.Click(f, "btnOk");
                        Fill(f, "", "127.0.0.9");
                        TestEnv.Click(f, "btnOk");
                        Fill(f, "7", "127.0.0.9");
                        TestEnv.Click(f, "btnOk");
                    }
                    else
                    {
                        // message starts as null, and C# string concatenation treats null as
                        // empty, so it ends up holding exactly the two refusal texts, each
                        // followed by "|".
                        message += TestEnv.MessageText(f) + "|";
                        f.Close();
                    }
                });
                Assert.Equal(Properties.Resources.str_posno_exist + "|" + Properties.Resources.str_posno_not_null + "|", message);
                Assert.Equal("127.0.0.9", DbHelperSQL.Query("select strIP from pos_info where posNo='7'").Tables[0].Rows[0][0]);

                // Delete the second row with its parameters; the grid keeps the other two.
                DataGridView grid = Grid(frm);
                // Row 1 of the grid is posNo 3, because 2 became 7 in its own row; the parameter
                // row added for 3 must be removed together with the device.
                grid.CurrentCell = grid.Rows[1].Cells["posNo"];
                DbHelperSQL.ExecuteSql("insert into parameter_table(posNo,keyID,keyValue) values('3','k','v')");
                TestEnv.WithModals(() => TestEnv.Click(frm, "btnDel"), f =>
                {
                    // Only the delete confirmation is accepted; any other modal is simply closed.
                    if (TestEnv.MessageText(f) == Properties.Resources.str_delete_hint)
                    {
                        f.DialogResult = DialogResult.OK;
                    }
                    f.Close();
                });
                // The grid keeps its own order, with 7 where 2 was, while the query orders by
                // posNo and gives "4" before "7".
                Assert.Equal(new[] { "7", "4" }, grid.Rows.Cast<DataGridViewRow>().Select(r => r.Cells["posNo"].Value.ToString()));
                Assert.Equal(new[] { "4", "7" }, DbHelperSQL.Query("select posNo from pos_info order by posNo").Tables[0].Rows.Cast<DataRow>().Select(r => (string)r[0]));
                Assert.Equal(0, DbHelperSQL.Query("select * from parameter_table").Tables[0].Rows.Count);
            }
        }
    }
}
