/*
 * Writes DataTable rows to an old-format .xls workbook with NPOI, one sheet per call. It returns 0
 * on success, or -1 after showing the exception message. The two public exporters only choose the
 * column names and optional titles, and ColumnsToExcel does all the writing.
 */
using System;
using System.Data;
using System.IO;
using System.Windows.Forms;
using NPOI.HSSF.UserModel;
using NPOI.SS.UserModel;

namespace ObraTec.ObraTecEdit
{
    /// <summary>
    /// 导出Excel(.xls)：成功返回0
    /// </summary>
    public static class ExcelHelper
    {
        // 附加信息：附加编码与说明1-4，首行为标题
        public static int AttachToExcelForXLSX2003(DataTable dt, string fileName, string sheetName, ProgressBar progressBar)
        {
            return ColumnsToExcel(dt, fileName, sheetName, progressBar,
                new string[] { "keyID", "attach_field1", "attach_field2", "attach_field3", "attach_field4" },
                new string[] { "附加编码", "说明1", "说明2", "说明3", "说明4" });
        }

        // 商品：按商品导入的默认列规则（第1-14列，数据从第1行起，无标题行），导出的文件可按默认规则导回
        public static int TableToExcelForXLSX2003(DataTable dt, string fileName, string sheetName, ProgressBar progressBar)
        {
            return ColumnsToExcel(dt, fileName, sheetName, progressBar,
                new string[] { "plu_code", "sub_code", "group_no", "plu_name", "sale_price", "sell_by_days", "by_count", "lableNo", "attach_no", "bChgPrice", "bDiscount", "status", "ini_tare", "second_price" },
                null);
        }

        // 把 dt 中 columns 列（标题 titles，为null时不写标题行）逐行写入一个sheet，每行推进进度条；删除的行跳过
        internal static int ColumnsToExcel(DataTable dt, string fileName, string sheetName, ProgressBar progressBar, string[] columns, string[] titles)
        {
            try
            {
                HSSFWorkbook book = new HSSFWorkbook();
                ISheet sheet = book.CreateSheet(sheetName);
                int r = 0;
                if (titles != null)
                {
                    IRow head = sheet.CreateRow(r++);
                    for (int c = 0; c < columns.Length; c++)
                    {
                        head.CreateCell(c).SetCellValue(titles[c]);
                    }
                }
                // Select() with no filter leaves out deleted rows. Each cell holds the column's
                // ToString() text, so numbers become strings and DBNull becomes an empty string.
                foreach (DataRow dr in dt.Select())
                {
                    IRow row = sheet.CreateRow(r++);
                    for (int c = 0; c < columns.Length; c++)
                    {
                        row.CreateCell(c).SetCellValue(dr[columns[c]].ToString());
                    }
                    // The caller sets Maximum, and this guard keeps Value from passing it. With
                    // Maximum 100 and 120 rows, the bar stops at 100.
                    if (progressBar.Value < progressBar.Maximum)
                    {
                        progressBar.Value++;
                    }
                    // DoEvents lets the bar and window repaint while a long loop runs.
                    Application.DoEvents();
                }
                // The file is created only after every row is built, so an earlier error, such as
                // a missing column, leaves an existing file untouched. FileMode.Create overwrites
                // the file.
                using (FileStream fs = new FileStream(fileName, FileMode.Create, FileAccess.Write))
                {
                    book.Write(fs);
                }
                return 0;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.Message);
                return -1;
            }
        }
    }
}
