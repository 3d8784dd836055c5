/*
 * Imports item records from the first worksheet of an Excel file into the item_info table, with
 * each field taken from a column whose one-based number is typed into a text box and switched on
 * by a matching check box. On load, the check box states and column numbers are read from rule.ini
 * under a single section, and the save-rule button writes the current ones back under the same
 * keys, so both handlers must keep the same key names. The import handler validates the numbers
 * and loads every existing plu_code once. It then walks the rows from the chosen start line, fills
 * a pluModel per row and runs an UPDATE for a known code or an INSERT otherwise.
 */
using System;
using System.Data;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using ObraTec.ObraTecEdit;

namespace ObraTec
{
    public partial class frm_excelImport_item : Form
    {
        /// <summary>
        /// Joined to the result of GetExePath by plain concatenation with no separator added, so
        /// both the load and the save handlers resolve the same file next to the executable.
        /// </summary>
        private static string iniFileName = "rule.ini";
        /// <summary>
        /// Every check flag and column number is stored in this one section; the keys are the
        /// control names, so renaming a control without changing its key string breaks the link to
        /// settings saved earlier.
        /// </summary>
        private static string section = "rule";
        public frm_excelImport_item()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Only records the chosen path; the workbook is not opened until the import button is
        /// clicked, so the file can change or vanish between the two steps, which btnSave_Click
        /// checks with File.Exists.
        /// </summary>
        private void btnSelect_Click(object sender, EventArgs e)
        {
            OpenFileDialog fileDialog = new OpenFileDialog();

            // Both the legacy .xls and the .xlsx formats are offered, and WorkbookFactory.Create
            // later accepts either one.
            fileDialog.Filter = "Execl files |*.xls;*.xlsx";
            fileDialog.FilterIndex = 0;
            fileDialog.RestoreDirectory = true;
            fileDialog.Title = Properties.Resources.str_excel_import;
            if (fileDialog.ShowDialog() == DialogResult.OK)
            {
                // The path box is read-only, so this dialog is the only way the user can set the
                // import file.
                this.txtFilePath.Text = fileDialog.FileName;
            }
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Shared KeyPress filter for ten of the number boxes, from item code to data start; the
        /// boxes for change price, discount, status, tare and second price are not wired to it and
        /// accept any character.
        /// </summary>
        private void txtItemCode_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through the digits 0 to 9 and character 8 (Backspace), so the user can still
            // delete; setting Handled to true discards every other key, including minus signs and
            // decimal points.
            if ((e.KeyChar >= '0' && e.KeyChar <= '9') || e.KeyChar == (char)8)
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        /// <summary>
        /// Saves the current mapping as 14 check flags stored as 1 or 0 plus 15 column numbers,
        /// including the data start row, and confirms with a message box; nothing is validated
        /// here, so a mapping that btnSave_Click would reject can still be saved.
        /// </summary>
        private void btnSaveRule_Click(object sender, EventArgs e)
        {
            string exepath = ObraTecEdit.StaticFuncs.GetExePath();//获取exe的目录
            IniFile ini = new IniFile(exepath + iniFileName);
            ini.WriteInt(section, "chkItemCode", chkItemCode.Checked ? 1 : 0);
            ini.WriteInt(section, "chkSubCode", chkSubCode.Checked ? 1 : 0);
            ini.WriteInt(section, "chkGroupNo", chkGroupNo.Checked ? 1 : 0);
            ini.WriteInt(section, "chkItemName", chkItemName.Checked ? 1 : 0);
            ini.WriteInt(section, "chkSalePrice", chkSalePrice.Checked ? 1 : 0);
            ini.WriteInt(section, "chkSaleDays", chkSaleDays.Checked ? 1 : 0);
            ini.WriteInt(section, "chkPriceType", chkPriceType.Checked ? 1 : 0);
            ini.WriteInt(section, "chkLableNo", chkLableNo.Checked ? 1 : 0);
            ini.WriteInt(section, "chkAttachNo", chkAttachNo.Checked ? 1 : 0);
            ini.WriteInt(section, "chkChgPrice", chkChgPrice.Checked ? 1 : 0);
            ini.WriteInt(section, "chkDiscount", chkDiscount.Checked ? 1 : 0);
            ini.WriteInt(section, "chkstatus", chkstatus.Checked ? 1 : 0);
            ini.WriteInt(section, "chkini_tare", chkini_tare.Checked ? 1 : 0);
            ini.WriteInt(section, "chksecond_price", chksecond_price.Checked ? 1 : 0);

            // Each column number is passed to StrToInt with 1 as the fallback argument, which
            // differs from the per-field defaults used on load (1 to 14). For example, an emptied
            // discount box can come back as 1 rather than 11 after a save and reload.
            ini.WriteInt(section, "txtItemCode", ObraTecEdit.StaticFuncs.StrToInt(txtItemCode.Text, 1));
            ini.WriteInt(section, "txtSubCode", ObraTecEdit.StaticFuncs.StrToInt(txtSubCode.Text, 1));
            ini.WriteInt(section, "txtGroupNo", ObraTecEdit.StaticFuncs.StrToInt(txtGroupNo.Text, 1));
            ini.WriteInt(section, "txtItemName", ObraTecEdit.StaticFuncs.StrToInt(txtItemName.Text, 1));
            ini.WriteInt(section, "txtSalePrice", ObraTecEdit.StaticFuncs.StrToInt(txtSalePrice.Text, 1));
            ini.WriteInt(section, "txtSaleDays", ObraTecEdit.StaticFuncs.StrToInt(txtSaleDays.Text, 1));
            ini.WriteInt(section, "txtPriceType", ObraTecEdit.StaticFuncs.StrToInt(txtPriceType.Text, 1));
            ini.WriteInt(section, "txtlableNo", ObraTecEdit.StaticFuncs.StrToInt(txtlableNo.Text, 1));
            ini.WriteInt(section, "txtAttachNo", ObraTecEdit.StaticFuncs.StrToInt(txtAttachNo.Text, 1));
            ini.WriteInt(section, "txtDataStart", ObraTecEdit.StaticFuncs.StrToInt(txtDataStart.Text, 1));
            ini.WriteInt(section, "txtChgPrice", ObraTecEdit.StaticFuncs.StrToInt(txtChgPrice.Text, 1));
            ini.WriteInt(section, "txtDiscount", ObraTecEdit.StaticFuncs.StrToInt(txtDiscount.Text, 1));
            ini.WriteInt(section, "txtstatus", ObraTecEdit.StaticFuncs.StrToInt(txtstatus.Text, 1));
            ini.WriteInt(section, "txtini_tare", ObraTecEdit.StaticFuncs.StrToInt(txtini_tare.Text, 1));
            ini.WriteInt(section, "txtsecond_price", ObraTecEdit.StaticFuncs.StrToInt(txtsecond_price.Text, 1));

            MessageBox.Show(Properties.Resources.str_save_success);
        }

        /// <summary>
        /// Restores the saved mapping before the form is shown, so the values set in the designer,
        /// such as chkItemCode being checked, are always overwritten here.
        /// </summary>
        private void frm_excelImport_item_Load(object sender, EventArgs e)
        {
            string exepath = ObraTecEdit.StaticFuncs.GetExePath();//获取exe的目录
            IniFile ini = new IniFile(exepath + iniFileName);
            // A missing key falls back to 1 and so leaves the box checked; only a stored value of
            // exactly 1 checks it, so 0 or any other number, such as 2, unchecks it.
            chkItemCode.Checked = ini.ReadInt(section, "chkItemCode", 1) == 1 ? true : false;
            chkSubCode.Checked = ini.ReadInt(section, "chkSubCode", 1) == 1 ? true : false;
            chkGroupNo.Checked = ini.ReadInt(section, "chkGroupNo", 1) == 1 ? true : false;
            chkItemName.Checked = ini.ReadInt(section, "chkItemName", 1) == 1 ? true : false;
            chkSalePrice.Checked = ini.ReadInt(section, "chkSalePrice", 1) == 1 ? true : false;
            chkSaleDays.Checked = ini.ReadInt(section, "chkSaleDays", 1) == 1 ? true : false;
            chkPriceType.Checked = ini.ReadInt(section, "chkPriceType", 1) == 1 ? true : false;
            chkLableNo.Checked = ini.ReadInt(section, "chkLableNo", 1) == 1 ? true : false;
            chkAttachNo.Checked = ini.ReadInt(section, "chkAttachNo", 1) == 1 ? true : false;
            chkChgPrice.Checked = ini.ReadInt(section, "chkChgPrice", 1) == 1 ? true : false;
            chkDiscount.Checked = ini.ReadInt(section, "chkDiscount", 1) == 1 ? true : false;
            chkstatus.Checked = ini.ReadInt(section, "chkstatus", 1) == 1 ? true : false;
            chkini_tare.Checked = ini.ReadInt(section, "chkini_tare", 1) == 1 ? true : false;
            chksecond_price.Checked = ini.ReadInt(section, "chksecond_price", 1) == 1 ? true : false;

            // The fallback column numbers lay the fields out in order: item code 1, sub code 2,
            // group 3, name 4, sale price 5 and so on up to second price 14, while the data start
            // row falls back to 1.
            txtItemCode.Text = ini.ReadInt(section, "txtItemCode", 1).ToString();
            txtSubCode.Text = ini.ReadInt(section, "txtSubCode", 2).ToString();
            txtGroupNo.Text = ini.ReadInt(section, "txtGroupNo", 3).ToString();
            txtItemName.Text = ini.ReadInt(section, "txtItemName", 4).ToString();
            txtSalePrice.Text = ini.ReadInt(section, "txtSalePrice", 5).ToString();
            txtSaleDays.Text = ini.ReadInt(section, "txtSaleDays", 6).ToString();
            txtPriceType.Text = ini.ReadInt(section, "txtPriceType", 7).ToString();
            txtlableNo.Text = ini.ReadInt(section, "txtlableNo", 8).ToString();
            txtAttachNo.Text = ini.ReadInt(section, "txtAttachNo", 9).ToString();
            txtDataStart.Text = ini.ReadInt(section, "txtDataStart", 1).ToString();
            txtChgPrice.Text = ini.ReadInt(section, "txtChgPrice", 10).ToString();
            txtDiscount.Text = ini.ReadInt(section, "txtDiscount", 11).ToString();
            txtstatus.Text = ini.ReadInt(section, "txtstatus", 12).ToString();
            txtini_tare.Text = ini.ReadInt(section, "txtini_tare", 13).ToString();
            txtsecond_price.Text = ini.ReadInt(section, "txtsecond_price", 14).ToString();
        }

        /// <summary>
        /// Removes every single quote and backslash from the cell's text, because the text fields
        /// are placed between single quotes in the SQL built below; for example, a cell holding
        /// O'Neil is stored as ONeil. The numeric and flag fields do not pass through this helper.
        /// </summary>
        private static string CellText(NPOI.SS.UserModel.ICell cell)
        {
            return cell.ToString().Replace("'", "").Replace("\\", "");
        }

        /// <summary>
        /// Reads and checks the whole mapping, opens the workbook, then writes one SQL statement
        /// per data row. A failed plu_code check stops the loop at that row, while the rows already
        /// written stay in the table because each statement runs on its own.
        /// </summary>
        private void btnSave_Click(object sender, EventArgs e)
        {
            string fileName = this.txtFilePath.Text.Trim();
            // Every number is parsed with 0 as the fallback, so an empty or unparseable box ends
            // up at or below zero and is caught by the checks that follow.
            int itemCodeIndex = ObraTecEdit.StaticFuncs.StrToInt(txtItemCode.Text, 0);//料号
            int subCode = ObraTecEdit.StaticFuncs.StrToInt(txtSubCode.Text, 0);//子编号
            int groupIndex = ObraTecEdit.StaticFuncs.StrToInt(txtGroupNo.Text, 0);//类别
            int itemNameIndex = ObraTecEdit.StaticFuncs.StrToInt(txtItemName.Text, 0);//品名
            int sale_price = ObraTecEdit.StaticFuncs.StrToInt(txtSalePrice.Text, 0);//销售价
            int SellByDays = ObraTecEdit.StaticFuncs.StrToInt(txtSaleDays.Text, 0);//保鲜天数
            int PriceType = ObraTecEdit.StaticFuncs.StrToInt(txtPriceType.Text, 0);//定价方式
            int LableNo = ObraTecEdit.StaticFuncs.StrToInt(txtlableNo.Text, 0);//标签编号
            int attachNoIndex = ObraTecEdit.StaticFuncs.StrToInt(txtAttachNo.Text, 0);//附加码
            int dataStart = ObraTecEdit.StaticFuncs.StrToInt(txtDataStart.Text, 0);//起始行
            int chgprice = ObraTecEdit.StaticFuncs.StrToInt(txtChgPrice.Text, 0);//是否允许改价
            int discount = ObraTecEdit.StaticFuncs.StrToInt(txtDiscount.Text, 0);//是否允许打折
            int bstatus = ObraTecEdit.StaticFuncs.StrToInt(txtstatus.Text, 0);//商品状态
            int init_Tare = ObraTecEdit.StaticFuncs.StrToInt(txtini_tare.Text, 0);//默认皮重
            int second_price = ObraTecEdit.StaticFuncs.StrToInt(txtsecond_price.Text, 0);//二次改价
            // The file checks run before the column checks, so a missing file is reported even
            // when the mapping is also invalid.
            if (string.IsNullOrEmpty(fileName))
            {
                MessageBox.Show(Properties.Resources.str_select_import_file);
                return;
            }

            if (!File.Exists(fileName))
            {
                MessageBox.Show(Properties.Resources.str_file_not_exist);
                return;
            }

            // The start row must be at least 1 because it becomes the zero-based index dataStart -
            // 1, and a value of 0 would give -1.
            if (dataStart <= 0)
            {
                MessageBox.Show(Properties.Resources.str_datas_starting_lines_error);
                if (this.txtDataStart.CanFocus)
                {
                    this.txtDataStart.Focus();
                }
                return;
            }

            // The item code column is required whatever the state of chkItemCode; that check box
            // is saved and loaded but never read during the import.
            if (itemCodeIndex <= 0)
            {
                MessageBox.Show(Properties.Resources.str_plu_code_not_match);
                if (this.txtItemCode.CanFocus)
                {
                    this.txtItemCode.Focus();
                }
                return;
            }

            // The other columns are validated only when their check box is ticked, so an unused
            // field may keep any number, including 0.
            if (chkSubCode.Checked && subCode <= 0)
            {
                MessageBox.Show(Properties.Resources.str_itemno_not_match);
                if (this.txtSubCode.CanFocus)
                {
                    this.txtSubCode.Focus();
                }
                return;
            }
            if (chkGroupNo.Checked && groupIndex <= 0)
            {
                MessageBox.Show(Properties.Resources.str_category_not_match);
                if (this.chkGroupNo.CanFocus)
                {
                    this.chkGroupNo.Focus();
                }
                return;
            }
            if (chkItemName.Checked && itemNameIndex <= 0)
            {
                MessageBox.Show(Properties.Resources.str_itemname_not_match);

                if (this.chkItemName.CanFocus)
                {
                    this.chkItemName.Focus();
                }
                return;
            }

            if (chkSalePrice.Checked && sale_price <= 0)
            {
                MessageBox.Show(Properties.Resources.str_saleprice_not_match);

                if (this.chkSalePrice.CanFocus)
                {
                    this.chkSalePrice.Focus();
                }
                return;
            }
            if (chkSaleDays.Checked && SellByDays <= 0)
            {
                MessageBox.Show(Properties.Resources.str_quality_days_not_match);

                if (this.chkSaleDays.CanFocus)
                {
                    this.chkSaleDays.Focus();
                }
                return;
            }
            if (chkPriceType.Checked && PriceType <= 0)
            {
                MessageBox.Show(Properties.Resources.str_pricing_mode_not_match);

                if (this.chkPriceType.CanFocus)
                {
                    this.chkPriceType.Focus();
                }
                return;
            }

            if (chkLableNo.Checked && LableNo <= 0)
            {
                MessageBox.Show(Properties.Resources.str_labno_not_match);

                if (this.chkLableNo.CanFocus)
                {
                    this.chkLableNo.Focus();
                }
                return;
            }
            if (chkAttachNo.Checked && attachNoIndex <= 0)
            {
                MessageBox.Show(Properties.Resources.str_additional_code_not_match);
                if (this.chkAttachNo.CanFocus)
                {
                    this.chkAttachNo.Focus();
                }
                return;
            }
            if (chkChgPrice.Checked && chgprice <= 0)
            {
                MessageBox.Show(Properties.Resources.str_price_allowed_not_match);
                if (this.chkChgPrice.CanFocus)
                {
                    this.chkChgPrice.Focus();
                }
                return;
            }
            if (chkDiscount.Checked && discount <= 0)
            {
                MessageBox.Show(Properties.Resources.str_discount_allowed_not_match);
                if (this.chkDiscount.CanFocus)
                {
                    this.chkDiscount.Focus();
                }
                return;
            }

            if (chkstatus.Checked && bstatus <= 0)
            {
                MessageBox.Show(Properties.Resources.str_status_not_match);
                if (this.chkstatus.CanFocus)
                {
                    this.chkstatus.Focus();
                }
                return;
            }

            if (chkini_tare.Checked && init_Tare <= 0)
            {
                MessageBox.Show(Properties.Resources.str_tare_not_match);
                if (this.chkini_tare.CanFocus)
                {
                    this.chkini_tare.Focus();
                }
                return;
            }

            if (chksecond_price.Checked && second_price <= 0)
            {
                MessageBox.Show(Properties.Resources.str_second_price_not_match);
                if (this.chksecond_price.CanFocus)
                {
                    this.chksecond_price.Focus();
                }
                return;
            }

            // The stream is closed as soon as the workbook has been built in memory, so the file
            // is not held open during the long row loop.
            NPOI.SS.UserModel.IWorkbook hssfworkbook;
            using (FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read))
            {
                hssfworkbook = NPOI.SS.UserModel.WorkbookFactory.Create(file);
            }
            // The button is disabled because Application.DoEvents inside the loop keeps pumping
            // messages, and a second click would otherwise start a nested import; the finally
            // block re-enables it.
            this.btnSave.Enabled = false;
            try
            {
                // Only the first worksheet is read; any other sheets in the workbook are ignored.
                NPOI.SS.UserModel.ISheet sheet = hssfworkbook.GetSheetAt(0);
                this.progressBar1.Visible = true;
                // LastRowNum is the zero-based index of the last row, so the bar's maximum is one
                // less than the number of rows up to and including it. With rows 0 to 100 and a
                // start row of 1, 101 rows are processed, and the cap check further down keeps
                // Value from passing 100.
                int rowCount = sheet.LastRowNum;
                this.progressBar1.Maximum = rowCount;
                this.progressBar1.Value = 0;
                // All existing codes are fetched once, so that deciding between UPDATE and INSERT
                // for each row is an in-memory lookup rather than a query per row.
                string Sql = "select plu_code from item_info order by plu_code";
                // Set to 1 only when the loop is stopped by a bad plu_code, which suppresses the
                // final success message.
                int iError = 0;
                DataTable tbPlu = DbHelperSQL.Query(Sql).Tables[0];
                // Converts the one-based start row to NPOI's zero-based index; with a header in
                // row 1 and a start row of 2, i begins at 1.
                for (int i = (dataStart - 1); i <= sheet.LastRowNum; i++)
                {
                    NPOI.SS.UserModel.IRow row = sheet.GetRow(i);
                    // GetRow returns null for rows that hold no data, and these are skipped
                    // without moving the progress bar.
                    if (row == null)
                    {
                        continue;
                    }

                    // A fresh model for each row means that fields whose check box is off, or
                    // whose cell is empty, keep pluModel's defaults, and those defaults are
                    // written into every column by the INSERT.
                    pluModel pm = new pluModel();
                    // Each one-based column number is reduced by 1 for GetCell, which returns null
                    // for a missing cell, in which case the field is left at its default.
                    if (row.GetCell(itemCodeIndex - 1) != null)
                    {
                        pm.plu_code = CellText(row.GetCell(itemCodeIndex - 1));
                    }
                    if (chkSubCode.Checked)
                    {
                        if (row.GetCell(subCode - 1) != null)
                        {
                            pm.sub_code = CellText(row.GetCell(subCode - 1));
                        }
                    }
                    if (chkGroupNo.Checked)
                    {
                        if (row.GetCell(groupIndex - 1) != null)
                        {
                            pm.group_no = CellText(row.GetCell(groupIndex - 1));
                        }
                    }
                    if (chkItemName.Checked)
                    {
                        if (row.GetCell(itemNameIndex - 1) != null)
                        {
                            pm.plu_name = CellText(row.GetCell(itemNameIndex - 1));
                        }
                    }
                    if (chkSalePrice.Checked)
                    {
                        if (row.GetCell(sale_price - 1) != null)
                        {
                            // Numeric fields read the cell's raw ToString instead of CellText and
                            // convert it with StrToDecimal or StrToInt, using 0 as the fallback
                            // argument.
                            pm.sale_price = ObraTecEdit.StaticFuncs.StrToDecimal(row.GetCell(sale_price - 1).ToString(), 0);
                        }
                    }
                    if (chkSaleDays.Checked)
                    {
                        if (row.GetCell(SellByDays - 1) != null)
                        {
                            pm.sell_by_days = ObraTecEdit.StaticFuncs.StrToInt(row.GetCell(SellByDays - 1).ToString(), 0);
                        }
                    }
                    if (chkPriceType.Checked)
                    {
                        if (row.GetCell(PriceType - 1) != null)
                        {
                            string by_count = row.GetCell(PriceType - 1).ToString().Trim();
                            // The price type becomes 2 when the cell text equals the localized
                            // resource string str_by_count or is "2"; any other text, including
                            // "1" or a blank cell, gives 1.
                            if (by_count.Equals(Properties.Resources.str_by_count) || by_count.Equals("2"))
                            {
                                pm.by_count = 2;
                            }
                            else
                            {
                                pm.by_count = 1;
                            }
                        }
                    }
                    if (chkLableNo.Checked)
                    {
                        if (row.GetCell(LableNo - 1) != null)
                        {
                            pm.lableNo = CellText(row.GetCell(LableNo - 1));
                        }
                    }
                    if (chkAttachNo.Checked)
                    {
                        if (row.GetCell(attachNoIndex - 1) != null)
                        {
                            pm.attach_no = CellText(row.GetCell(attachNoIndex - 1));
                        }
                    }

                    if (chkChgPrice.Checked)
                    {
                        if (row.GetCell(chgprice - 1) != null)
                        {
                            // Trimmed and lowercased before comparing, so "TRUE", "True", " true "
                            // and "1" all give 1, and every other value, such as "yes" or "0",
                            // gives 0; the discount and status blocks below follow the same rule.
                            string chgpricestatus = row.GetCell(chgprice - 1).ToString().Trim().ToLower();
                            if (chgpricestatus.Equals("true") || chgpricestatus.Equals("1"))
                            {
                                pm.open_price = 1;
                            }
                            else
                            {
                                pm.open_price = 0;
                            }
                        }
                    }
                    if (chkDiscount.Checked)
                    {
                        if (row.GetCell(discount - 1) != null)
                        {
                            string discountstatus = row.GetCell(discount - 1).ToString().Trim().ToLower();
                            if (discountstatus.Equals("true") || discountstatus.Equals("1"))
                            {
                                pm.by_discount = 1;
                            }
                            else
                            {
                                pm.by_discount = 0;
                            }
                        }
                    }

                    if (chkstatus.Checked)
                    {
                        if (row.GetCell(bstatus - 1) != null)
                        {
                            string status = row.GetCell(bstatus - 1).ToString().Trim().ToLower();
                            if (status.Equals("true") || status.Equals("1"))
                            {
                                pm.status = 1;
                            }
                            else
                            {
                                pm.status = 0;
                            }
                        }
                    }

                    if (chkini_tare.Checked)
                    {
                        if (row.GetCell(init_Tare - 1) != null)
                        {
                            pm.ini_tare = ObraTecEdit.StaticFuncs.StrToDecimal(row.GetCell(init_Tare - 1).ToString(), 0);
                        }
                    }
                    if (chksecond_price.Checked)
                    {
                        if (row.GetCell(second_price - 1) != null)
                        {
                            pm.second_price = ObraTecEdit.StaticFuncs.StrToDecimal(row.GetCell(second_price - 1).ToString(), 0);
                        }
                    }


                    // The first row whose plu_code fails checkIsInt stops the whole import, and
                    // the message shows the code and the one-based sheet row; for example, i = 9
                    // is reported as row 10.
                    if (!StaticFuncs.checkIsInt(pm.plu_code))
                    {
                        iError = 1;
                        MessageBox.Show(Properties.Resources.str_plu_code_input_error + pm.plu_code + Properties.Resources.str_lines_counts + (i + 1).ToString());
                        break;
                    }


                    // The Count guard avoids calling Select on an empty table. A match means the
                    // code already exists, so only the checked columns are updated, each fragment
                    // ending in a comma that the closing updateTime clause absorbs. With only name
                    // and price checked, the statement is "update item_info set plu_name = 'X',
                    // sale_price = 2.5, updateTime=now() where plu_code='123'".
                    if (tbPlu.Rows.Count > 0 && tbPlu.Select("plu_code='" + pm.plu_code + "'").Length > 0)
                    {
                        Sql = " update item_info set ";
                        if (chkSubCode.Checked)
                        {
                            Sql += " sub_code='" + pm.sub_code + "',";
                        }
                        if (chkGroupNo.Checked)
                        {
                            Sql += " group_no = '" + pm.group_no + "',";
                        }
                        if (chkItemName.Checked)
                        {
                            Sql += " plu_name = '" + pm.plu_name + "',";
                        }
                        if (chkSalePrice.Checked)
                        {
                            // InvariantCulture keeps '.' as the decimal separator whatever the
                            // machine's locale, so a price of 2.5 is never rendered as 2,5 inside
                            // the SQL text.
                            Sql += " sale_price = " + pm.sale_price.ToString(CultureInfo.InvariantCulture) + ",";
                        }
                        if (chkSaleDays.Checked)
                        {
                            Sql += " sell_by_days = " + pm.sell_by_days + ",";
                        }
                        if (chkPriceType.Checked)
                        {
                            Sql += " by_count = " + pm.by_count + ",";
                        }
                        if (chkLableNo.Checked)
                        {
                            Sql += " lableNo = '" + pm.lableNo + "',";
                        }
                        if (chkAttachNo.Checked)
                        {
                            Sql += " attach_no = '" + pm.attach_no + "',";
                        }
                        if (chkChgPrice.Checked)
                        {
                            Sql += " bChgPrice = '" + pm.open_price + "',";
                        }
                        if (chkDiscount.Checked)
                        {
                            Sql += " bDiscount = '" + pm.by_discount + "',";
                        }
                        if (chkstatus.Checked)
                        {
                            Sql += " status = " + pm.status + ",";
                        }
                        if (chkini_tare.Checked)
                        {
                            Sql += " ini_tare = " + pm.ini_tare.ToString(CultureInfo.InvariantCulture) + ",";
                        }
                        if (chksecond_price.Checked)
                        {
                            Sql += " second_price = " + pm.second_price.ToString(CultureInfo.InvariantCulture) + ",";
                        }
                        // updateTime is always set and always comes last, which both timestamps
                        // the row and ends the SET list without a trailing comma.
                        Sql += " updateTime=now() where plu_code='" + pm.plu_code + "'";
                    }
                    else
                    {
                        // A new code inserts every column, so any field that is unchecked or has
                        // an empty cell is stored with pluModel's default value, while both
                        // timestamps are set to now().
                        Sql = " Insert into item_info(plu_code,sub_code,group_no,plu_name,sale_price,sell_by_days," +
                        "by_count,lableNo," +
                        "attach_no,bChgPrice,bDiscount,status,ini_tare,second_price,addTime,updateTime) " +
                            "values('" + pm.plu_code + "','" + pm.sub_code + "','" + pm.group_no + "','" + pm.plu_name + "'," + pm.sale_price.ToString(CultureInfo.InvariantCulture) + "," + pm.sell_by_days + "," +
                            "" + pm.by_count + ",'" + pm.lableNo + "'," +
                            "'" + pm.attach_no + "','" + pm.open_price + "','" + pm.by_discount + "'," + pm.status + "," + pm.ini_tare.ToString(CultureInfo.InvariantCulture) + "," + pm.second_price.ToString(CultureInfo.InvariantCulture) + "" +
                            ",now(),now())";
                        // The new code is recorded in the in-memory table, so a later row in the
                        // same file with the same code becomes an UPDATE instead of a second
                        // INSERT.
                        tbPlu.Rows.Add(pm.plu_code);
                    }
                    // The bar advances only when the statement reports affected rows, so rows that
                    // change nothing do not count; the comparison with Maximum keeps Value from
                    // going past its limit, which would otherwise throw.
                    if (DbHelperSQL.ExecuteSql(Sql) > 0)
                    {
                        if (this.progressBar1.Value < this.progressBar1.Maximum)
                        {
                            this.progressBar1.Value = this.progressBar1.Value + 1;
                        }
                    }
                    // Lets the form repaint the progress bar and handle input during a long import
                    // that runs on the UI thread.
                    Application.DoEvents();
                }
                // The success message appears only when no plu_code error stopped the loop; rows
                // whose statements affected nothing do not prevent it.
                if (iError == 0)
                {
                    MessageBox.Show(Properties.Resources.str_import_success);
                }
            }
            finally
            {
                // Runs even when an exception escapes the loop, so the import button is always
                // usable again and the progress bar is hidden.
                this.btnSave.Enabled = true;
                this.progressBar1.Visible = false;
            }
        }
    }
}
