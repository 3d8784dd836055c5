/*
 * Edits three parameters under the scope "ALL": admin_audit_pswd, item_weight_labno and
 * item_count_labno. Load reads each one through getParameter with an empty default. OK writes the
 * raw text box values through setParameter, in a fixed order. btnDown sends the values currently
 * in the text boxes, not the stored ones, to DownLoad as JSON parameterModel strings.
 */
using labOriginalDLL;
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using ObraTec.ObraTecEdit;

namespace ObraTec
{
    public partial class frm_parameter : Form
    {
        public frm_parameter()
        {
            InitializeComponent();
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // Saves run one after another and stop at the first failure. Values saved before that
            // failure stay saved, and the success message appears only if all three succeed.
            if (!StaticFuncs.setParameter("ALL", "admin_audit_pswd", txtAuditpswd.Text))
            {
                MessageBox.Show(Properties.Resources.str_save_data_error);
                return;
            }
            if (!StaticFuncs.setParameter("ALL", "item_weight_labno", txt_weight_labno.Text))
            {
                MessageBox.Show(Properties.Resources.str_save_data_error);
                return;
            }
            if (!StaticFuncs.setParameter("ALL", "item_count_labno", txt_count_labno.Text))
            {
                MessageBox.Show(Properties.Resources.str_save_data_error);
                return;
            }
            MessageBox.Show(Properties.Resources.str_save_success);
        }

        private void frm_parameter_Load(object sender, EventArgs e)
        {
            txtAuditpswd.Text = StaticFuncs.getParameter("ALL", "admin_audit_pswd", "");
            txt_weight_labno.Text = StaticFuncs.getParameter("ALL", "item_weight_labno", "");
            txt_count_labno.Text = StaticFuncs.getParameter("ALL", "item_count_labno", "");
        }

        private void btnDown_Click(object sender, EventArgs e)
        {
            List<string> datalist = new List<string>();
            parameterModel newdata = new parameterModel();
            newdata.keyID = "admin_audit_pswd";
            // The audit value is sent trimmed and may be empty, unlike the two numeric fields
            // below.
            newdata.keyValue = txtAuditpswd.Text.Trim();
            datalist.Add(JsonUtils.Serialize(newdata));
            newdata = new parameterModel();
            newdata.keyID = "item_weight_labno";
            // A blank or whitespace-only box is sent as "0". For example, an empty weight box
            // gives keyValue "0". This substitution applies only to the sent data, not to what
            // btnOk_Click saves.
            if (string.IsNullOrEmpty(txt_weight_labno.Text.Trim()))
            {
                newdata.keyValue = "0";
            }
            else
            {
                newdata.keyValue = txt_weight_labno.Text.Trim();
            }
            datalist.Add(JsonUtils.Serialize(newdata));
            newdata = new parameterModel();
            newdata.keyID = "item_count_labno";
            if (string.IsNullOrEmpty(txt_count_labno.Text.Trim()))
            {
                newdata.keyValue = "0";
            }
            else
            {
                newdata.keyValue = txt_count_labno.Text.Trim();
            }
            datalist.Add(JsonUtils.Serialize(newdata));

            // Flag 0 with CMD_MODIFY_PARAMETER selects the sending mode. The form is disposed
            // explicitly, because a form shown with ShowDialog is not disposed when it closes.
            DownLoad newDataForm = new DownLoad() { iSendCount = 50, I_DownOrUp_Flag = 0, iCmd = (short)CommandID.CMD_MODIFY_PARAMETER, dataList = datalist };
            newDataForm.ShowDialog();
            newDataForm.Dispose();

        }

        /// <summary>
        /// Keeps only digit keys and backspace (8). Every other typed character is suppressed, so
        /// the box holds a whole number or nothing.
        /// </summary>
        private void txt_weight_labno_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && (e.KeyChar != (char)8))
            {
                e.Handled = true;
            }
        }

        private void txt_count_labno_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (!char.IsDigit(e.KeyChar) && (e.KeyChar != (char)8))
            {
                e.Handled = true;
            }
        }
    }
}
