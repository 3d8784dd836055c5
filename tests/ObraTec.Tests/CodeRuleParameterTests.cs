using System.Data;
using System.Net;
using System.Net.Sockets;
using System.Windows.Forms;
using ObraTec.ObraTecEdit;
using ObraTec.Properties;
using ScaleStub;
using Xunit;

namespace ObraTec.Tests
{
    /// <summary>J12 code rules and J14 parameters, pushed to and pulled from the scale stand-in.</summary>
    public class CodeRuleParameterTests
    {
        static void AddDevice(string posNo, int port)
        {
            DbHelperSQL.ExecuteSql("insert into pos_info(posNo,strIP,Port) values('" + posNo + "','127.0.0.1'," + port + ")");
        }

        /// <summary>Clicks the button that opens DownLoad, presses its OK and returns the first device's result.</summary>
        static string Transfer(Form owner, string button)
        {
            string result = null;
            TestEnv.WithModals(() => TestEnv.Click(owner, button), f =>
            {
                if (f is DownLoad)
                {
                    TestEnv.Click(f, "btnOk");
                    // Column 4 of the first device row holds the outcome after OK and is read
                    // before the dialog closes; if no DownLoad dialog appears, result stays null.
                    result = (string)TestEnv.Find<DataGridView>(f, "dgPOSlist").Rows[0].Cells[4].Value;
                }
                f.Close();
            });
            return result;
        }

        static string AddRule(frm_coderule list, string code, string rule)
        {
            string msg = null;
            TestEnv.WithModals(() => TestEnv.Click(list, "btnAdd"), f =>
            {
                // Only the rule dialog is filled in; any other modal is taken as the message
                // raised by saving, so msg keeps its text, or stays null when saving showed none.
                if (f is frm_coderule_edit)
                {
                    TestEnv.Find<TextBox>(f, "txtCode").Text = code;
                    TestEnv.Find<TextBox>(f, "txtcodeRule").Text = rule;
                    // Clicked after this timer tick, so the tick can answer the message box OK opens.
                    f.BeginInvoke((System.Action)(() => { TestEnv.Click(f, "btnOk"); if (f.Visible) f.Close(); }));
                }
                else
                {
                    msg = TestEnv.MessageText(f);
                    f.Close();
                }
            });
            return msg;
        }

        [Fact]
        public void CodeRulesArePushedDeletedAndPulledBack()
        {
            TestEnv.FreshDb();
            int port = TestEnv.FreePort();
            ScaleServer scale = new ScaleServer();
            scale.Start("127.0.0.1", port, port, null);
            try
            {
                AddDevice("1", port);
                using (frm_coderule list = new frm_coderule())
                {
                    list.Show();
                    Application.DoEvents();
                    // Two rules are added, then pushed together, and the first device row must
                    // show the sending-success text.
                    AddRule(list, "1", "PPPPPQQQQQC");
                    AddRule(list, "2", "DDDDPPPPPBBBBBC");
                    Assert.Equal(2, TestEnv.Find<DataGridView>(list, "dglist").Rows.Count);
                    Assert.Equal(Resources.str_sending_success, Transfer(list, "btnDown"));

                    for (int i = 0; i < 2; i++)
                    {
                        // Each delete confirmation is answered by setting DialogResult to OK,
                        // which closes a modal form; two deletes must empty the table.
                        TestEnv.WithModals(() => TestEnv.Click(list, "btnDel"), f => f.DialogResult = DialogResult.OK);
                    }
                    Assert.Equal(0, DbHelperSQL.Query("select * from coderule_table").Tables[0].Rows.Count);

                    Assert.Equal(Resources.str_upload_success, Transfer(list, "btnUp"));
                }
                // Ordered by code, so row 0 is code "1" and row 1 is code "2".
                DataTable t = DbHelperSQL.Query("select code,codeRule from coderule_table order by code").Tables[0];
                Assert.Equal(2, t.Rows.Count);
                Assert.Equal("PPPPPQQQQQC", t.Rows[0]["codeRule"].ToString());
                Assert.Equal("DDDDPPPPPBBBBBC", t.Rows[1]["codeRule"].ToString());
            }
            finally
            {
                scale.Stop();
            }
        }

        [Fact]
        public void CodeRuleWithEmptyCodeIsRefused()
        {
            TestEnv.FreshDb();
            using (frm_coderule list = new frm_coderule())
            {
                list.Show();
                Application.DoEvents();
                // An empty code must raise the not-null message, and nothing may be stored.
                Assert.Equal(Resources.str_barcode_not_null, AddRule(list, "", "PPPPPQQQQQC"));
            }
            Assert.Equal(0, DbHelperSQL.Query("select * from coderule_table").Tables[0].Rows.Count);
        }

        [Fact]
        public void ParametersAreSavedShownAgainAndPushed()
        {
            TestEnv.FreshDb();
            int port = TestEnv.FreePort();
            ScaleServer scale = new ScaleServer();
            scale.Start("127.0.0.1", port, port, null);
            try
            {
                AddDevice("1", port);
                string msg = null;
                using (frm_parameter form = new frm_parameter())
                {
                    form.Show();
                    Application.DoEvents();
                    TestEnv.Find<TextBox>(form, "txtAuditpswd").Text = "1234";
                    TestEnv.Find<TextBox>(form, "txt_weight_labno").Text = "5";
                    TestEnv.Find<TextBox>(form, "txt_count_labno").Text = "6";
                    TestEnv.WithModals(() => TestEnv.Click(form, "btnOk"), f => { msg = TestEnv.MessageText(f); f.Close(); });
                }
                Assert.Equal(Resources.str_save_success, msg);
                // The saved value is read back from storage under "ALL" before a second form is
                // opened to check that the values are shown again.
                Assert.Equal("5", StaticFuncs.getParameter("ALL", "item_weight_labno", ""));
                using (frm_parameter form = new frm_parameter())
                {
                    form.Show();
                    Application.DoEvents();
                    Assert.Equal("1234", TestEnv.Find<TextBox>(form, "txtAuditpswd").Text);
                    Assert.Equal("6", TestEnv.Find<TextBox>(form, "txt_count_labno").Text);
                    Assert.Equal(Resources.str_sending_success, Transfer(form, "btnDown"));
                }
            }
            finally
            {
                scale.Stop();
            }
        }

        [Fact]
        public void PushToADeviceWhereNothingListensShowsTheLinkError()
        {
            TestEnv.FreshDb();
            // The port comes from FreePort and nothing is started on it, so the transfer cannot
            // connect; only the start of the result is compared, so any text after the link error
            // does not matter.
            AddDevice("1", TestEnv.FreePort());
            using (frm_parameter form = new frm_parameter())
            {
                form.Show();
                Application.DoEvents();
                Assert.StartsWith(Resources.str_link_error, Transfer(form, "btnDown"));
            }
        }
    }
}
