/*
 * Imports rows from the first sheet of an Excel workbook into attach_table, keyed by an integer
 * code column and carrying up to four optional attached columns. Column numbers and the first data
 * row are typed as 1-based numbers; the Load handler fills them from the "attach" section of
 * rule.ini and the save-rule button writes them back under the same key names. The import handler
 * checks the inputs, reads the workbook with NPOI and loads the existing keys once. It then
 * updates or inserts each row through DbHelperSQL with positional parameters, advancing a progress
 * bar as it goes.
 */
using ObraTec.ObraTecEdit;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Odbc;
using System.Data.OleDb;
using System.IO;
using System.Linq;
using System.Windows.Forms;

namespace ObraTec
{
    public partial class frm_excelImport_attach : Form
    {
        /// <summary>
        /// Joined to the executable's folder path; Load and btnSaveRule_Click both use this file
        /// and the section below, so a rule saved by one is read by the other.
        /// </summary>
        private static string iniFileName = "rule.ini";
        private static string section = "attach";
        public frm_excelImport_attach()
        {
            InitializeComponent();
        }

        private void btnSelect_Click(object sender, EventArgs e)
        {
            // The chosen path goes only into the read-only txtFilePath box, which btnSave_Click
            // reads back and trims.
            OpenFileDialog file = new OpenFileDialog();
            file.Filter = "Execl files |*.xls;*.xlsx";
            file.FilterIndex = 0;
            file.RestoreDirectory = true;
            file.Title = Properties.Resources.str_excel_import;
            if (file.ShowDialog() == DialogResult.OK)
            {
                txtFilePath.Text = file.FileName;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shared by the key, the four attach boxes and the start-row box. Only digits and
        /// backspace get through; setting Handled to true drops every other typed character.
        /// </summary>
        private void txtKeyID_KeyPress(object sender, KeyPressEventArgs e)
        {

            /*只能输入数字 */

            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == '\b')//这是允许输入退格键 
            {
                e.Handled = false;

            }
            else //其他按键，全部 KO  

            {
                e.Handled = true;

            }
        }

        /// <summary>
        /// Checkbox states are stored as 1 or 0. The key names here must match those read in
        /// frm_excelImport_attach_Load.
        /// </summary>
        private void btnSaveRule_Click(object sender, EventArgs e)
        {
            IniFile file = new IniFile(StaticFuncs.GetExePath() + iniFileName);
            file.WriteInt(section, "chkKeyID", chkKeyID.Checked ? 1 : 0);
            file.WriteInt(section, "chkAttach1", chkAttach1.Checked ? 1 : 0);
            file.WriteInt(section, "chkAttach2", chkAttach2.Checked ? 1 : 0);
            file.WriteInt(section, "chkAttach3", chkAttach3.Checked ? 1 : 0);
            file.WriteInt(section, "chkAttach4", chkAttach4.Checked ? 1 : 0);

            // The fallback passed to StrToInt is 1 for every box here, while Load falls back to 2
            // through 5 for the attach columns when a key is absent.
            file.WriteInt(section, "txtKeyID", StaticFuncs.StrToInt(txtKeyID.Text, 1));
            file.WriteInt(section, "txtAttach1", StaticFuncs.StrToInt(txtAttach1.Text, 1));
            file.WriteInt(section, "txtAttach2", StaticFuncs.StrToInt(txtAttach2.Text, 1));
            file.WriteInt(section, "txtAttach3", StaticFuncs.StrToInt(txtAttach3.Text, 1));
            file.WriteInt(section, "txtAttach4", StaticFuncs.StrToInt(txtAttach4.Text, 1));
            file.WriteInt(section, "txtDataStart", StaticFuncs.StrToInt(txtDataStart.Text, 1));
            MessageBox.Show(Properties.Resources.str_save_success);
        }

        /// <summary>
        /// 读取映射关系
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void frm_excelImport_attach_Load(object sender, EventArgs e)
        {
         
            // With no stored value, every box is ticked, the key column is 1, attach columns are 2
            // to 5 and data starts at row 1. A stored value other than 1 leaves a box unticked.
            IniFile file = new IniFile(StaticFuncs.GetExePath() + iniFileName);
            chkKeyID.Checked = file.ReadInt(section, "chkKeyID", 1) == 1 ? true : false;
            chkAttach1.Checked = file.ReadInt(section, "chkAttach1", 1) == 1 ? true : false;
            chkAttach2.Checked = file.ReadInt(section, "chkAttach2", 1) == 1 ? true : false;
            chkAttach3.Checked = file.ReadInt(section, "chkAttach3", 1) == 1 ? true : false;
            chkAttach4.Checked = file.ReadInt(section, "chkAttach4", 1) == 1 ? true : false;

            txtKeyID.Text =file.ReadInt(section, "txtKeyID", 1).ToString();
            txtAttach1.Text = file.ReadInt(section, "txtAttach1", 2).ToString();
            txtAttach2.Text = file.ReadInt(section, "txtAttach2", 3).ToString();
            txtAttach3.Text = file.ReadInt(section, "txtAttach3", 4).ToString();
            txtAttach4.Text = file.ReadInt(section, "txtAttach4", 5).ToString();
            txtDataStart.Text = file.ReadInt(section, "txtDataStart", 1).ToString();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            string path = txtFilePath.Text.Trim();
            // Parsed with a fallback of 0, and the checks below reject any value of 0 or less.
            int keyID = StaticFuncs.StrToInt(txtKeyID.Text, 0);
            int attach1 = StaticFuncs.StrToInt(txtAttach1.Text, 0);
            int attach2 = StaticFuncs.StrToInt(txtAttach2.Text, 0);
            int attach3 = StaticFuncs.StrToInt(txtAttach3.Text, 0);
            int attach4 = StaticFuncs.StrToInt(txtAttach4.Text, 0);
            int start = StaticFuncs.StrToInt(txtDataStart.Text, 0);
            if (string.IsNullOrEmpty(path))
            {
                MessageBox.Show(Properties.Resources.str_select_import_file);
                return;
            }
            if (!File.Exists(path))
            {
                MessageBox.Show(Properties.Resources.str_file_not_exist);
                return;
            }
            // Checks run in order; the first failure shows its message, focuses its box and
            // returns before the file is opened. An attach column is checked only when its box is
            // ticked.
            if (start <= 0)
            {
                MessageBox.Show(Properties.Resources.str_datas_starting_lines_error);
                if (txtDataStart.CanFocus)
                {
                    txtDataStart.Focus();
                }
                return;
            }
            if (keyID <= 0)
            {
                MessageBox.Show(Properties.Resources.str_additional_code_error);
                if (txtKeyID.CanFocus)
                {
                    txtKeyID.Focus();
                }
                return;
            }
            if (chkAttach1.Checked && attach1 <= 0)
            {
                MessageBox.Show(Properties.Resources.str_additional_remark1_error);
                if (txtAttach1.CanFocus)
                {
                    txtAttach1.Focus();
                }
                return;
            }
            if (chkAttach2.Checked && attach2 <= 0)
            {
                MessageBox.Show(Properties.Resources.str_additional_remark2_error);
                if (txtAttach2.CanFocus)
                {
                    txtAttach2.Focus();
                }
                return;
            }
            if (chkAttach3.Checked && attach3 <= 0)
            {
                MessageBox.Show(Properties.Resources.str_additional_remark3_error);
                if (txtAttach3.CanFocus)
                {
                    txtAttach3.Focus();
                }
                return;
            }

            if (chkAttach4.Checked && attach4 <= 0)
            {
                MessageBox.Show(Properties.Resources.str_additional_remark4_error);
                if (txtAttach4.CanFocus)
                {
                    txtAttach4.Focus();
                }
                return;
            }

            IWorkbook hssfworkbook;
            // WorkbookFactory.Create reads the whole workbook, xls or xlsx, while the stream is
            // open, so the file is closed again before any database work starts.
            using (FileStream fs = new FileStream(path, FileMode.Open, FileAccess.Read))
            {
                hssfworkbook = WorkbookFactory.Create(fs);
            }
            // Disabled because Application.DoEvents in the loop lets clicks through. The finally
            // block turns it back on even if the import throws.
            btnSave.Enabled = false;
            try
            {
                //获取excel的第一个sheet表
                ISheet sheet0 = hssfworkbook.GetSheetAt(0);

                progressBar1.Visible = true;
                // LastRowNum is the 0-based index of the last row. The bar moves only on
                // successful writes and is capped at this value.
                progressBar1.Maximum = sheet0.LastRowNum;
                progressBar1.Value = 0;
                string sql = "select keyID from attach_table order by keyID";
                int iError = 0;

                // Existing keys are read once. Keys inserted later are added to dt, so a key
                // repeated further down the sheet is then treated as an update.
                DataTable dt = DbHelperSQL.Query(sql).Tables[0];
                // start is 1-based and NPOI rows are 0-based. For example, start 2 skips index 0
                // (a header) and reads indexes 1 to LastRowNum. Rows NPOI returns as null are
                // skipped.
                for (int i = start - 1; i <= sheet0.LastRowNum; i++)
                {
                    IRow row = sheet0.GetRow(i);
                    if (row == null)
                    {
                        continue;
                    }
                    attachModel model = new attachModel();
                    // Column numbers are 1-based, so key column 1 reads cell 0. Single quotes are
                    // stripped from the key because it is spliced between quotes in the dt.Select
                    // filter below.
                    if (row.GetCell(keyID - 1) != null)
                    {
                        model.keyID = row.GetCell(keyID - 1).ToString().Replace("'", "");
                    }
                    if (chkAttach1.Checked && row.GetCell(attach1 - 1) != null)
                    {
                        model.attach_field1 = row.GetCell(attach1 - 1).ToString();
                    }
                    if (chkAttach2.Checked && row.GetCell(attach2 - 1) != null)
                    {
                        model.attach_field2 = row.GetCell(attach2 - 1).ToString();
                    }
                    if (chkAttach3.Checked && row.GetCell(attach3 - 1) != null)
                    {
                        model.attach_field3 = row.GetCell(attach3 - 1).ToString();
                    }
                    if (chkAttach4.Checked && row.GetCell(attach4 - 1) != null)
                    {
                        model.attach_field4 = row.GetCell(attach4 - 1).ToString();
                    }
                    // A key that is not an integer, including one left unset because its cell was
                    // missing, stops the whole import. The message shows the value and the 1-based
                    // row number i + 1. Rows already written stay written, and iError suppresses
                    // the success message.
                    if (!StaticFuncs.checkIsInt(model.keyID))
                    {
                        iError = 1;
                        MessageBox.Show(Properties.Resources.str_input_additional_code_error + model.keyID + Properties.Resources.str_lines_counts + (i + 1).ToString());
                        break;
                    }

                    List<OleDbParameter> sqlParams = new List<OleDbParameter>();
                    // Only ticked fields are set, so unticked columns keep their stored values.
                    // OleDb parameters bind by position, so each parameter is added in the same
                    // order as its "?" placeholder. The trailing commas are closed by the
                    // updateTime assignment, with the key added last to match the WHERE clause.
                    if (dt.Rows.Count > 0 && dt.Select("keyID='" + model.keyID + "'").Length > 0)
                    {
                        sql = " update attach_table set ";
                        if (chkAttach1.Checked)
                        {
                            sql += " attach_field1=?,";
                            sqlParams.Add(new OleDbParameter("attach_field1", model.attach_field1));
                        }
                        if (chkAttach2.Checked)
                        {
                            sql += " attach_field2 = ?,";
                            sqlParams.Add(new OleDbParameter("attach_field2", model.attach_field2));
                        }
                        if (chkAttach3.Checked)
                        {
                            sql += " attach_field3 = ?,";
                            sqlParams.Add(new OleDbParameter("attach_field3", model.attach_field3));
                        }
                        if (chkAttach4.Checked)
                        {
                            sql += " attach_field4 = ?,";
                            sqlParams.Add(new OleDbParameter("attach_field4", model.attach_field4));
                        }
                        sql += " updateTime=now() where keyID=?";
                        sqlParams.Add(new OleDbParameter("keyID", model.keyID));
                    }
                    else
                    {
                        // All four attach fields are sent in column order. Unticked or missing
                        // cells carry whatever attachModel holds by default.
                        sql = " Insert into attach_table(keyID,attach_field1,attach_field2,attach_field3,attach_field4,addTime,updateTime) values(?,?,?,?,?,now(),now())";
                        foreach (string value in new[] { model.keyID, model.attach_field1, model.attach_field2, model.attach_field3, model.attach_field4 })
                        {
                            sqlParams.Add(new OleDbParameter("value", value));
                        }
                        // Records the new key so a later row with the same key takes the update
                        // branch instead of inserting again.
                        dt.Rows.Add(model.keyID);
                    }

                    // Only a statement that reports affected rows advances the bar.
                    if (DbHelperSQL.ExecuteSql(sql, sqlParams.ToArray()) > 0)
                    {
                        if (progressBar1.Value < progressBar1.Maximum)
                        {
                            progressBar1.Value = progressBar1.Value + 1;
                        }
                    }
                    // Lets the window repaint the progress bar and handle events during the long
                    // loop.
                    Application.DoEvents();
                }
                if (iError == 0)
                {
                    MessageBox.Show(Properties.Resources.str_import_success);
                }
            }
            finally
            {
                btnSave.Enabled = true;
                progressBar1.Visible = false;
            }
        }
    }
}
