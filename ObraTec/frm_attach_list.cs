/*
 * Shows the rows of attach_table in a grid and runs every list action on them from buttons and a
 * context menu. queryItem loads the grid from a parameterized search, with an int checkbox column
 * placed first. Add and edit open a detail dialog and reload the grid when it reports success.
 * Deletes, batch field edits, sending and Excel export all read the checked rows or the bound
 * DataTable. The bulk loops share one progress panel, which they show before the loop and hide in
 * a finally block.
 */
using labOriginalDLL;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.OleDb;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using ObraTec;
using ObraTec.ObraTecEdit;

namespace ObraTec
{
	/// <summary>
	/// Several handlers reach the check column as Cells[0] and the grid's DataSource as a
	/// DataTable, so both the column order and the binding set up by queryItem must stay as they
	/// are.
	/// </summary>
	public class frm_attach_list : Form
	{
		private IContainer components;

		private Panel pnl_tools;

		private Button btnNoAll;

		private Button btnAll;

		private Button btnEdit;

		private Button btnDel;

		private Button btnAdd;

		private Panel pnlcontent;

		private Panel pnlItemlist;

		private DataGridView dgItemlist;

		private Panel pnlitemtools;

		private Label lblKey;

		private TextBox txtKey;

		private Button btnFind;

		private Button btnUp;

		private Button btnDown;

		private ImageList images;

		private Button btnExcelIn;

		private Button btnExcelOut;

		private ContextMenuStrip MenuMore;

		private ToolStripMenuItem DelToolStripMenuItem;

		private ToolStripMenuItem Attach1ToolStripMenuItem;

		private ToolStripMenuItem Attach2ToolStripMenuItem;

		private Button btnMore;

		private ToolStripMenuItem Attach3ToolStripMenuItem;

		private SaveFileDialog saveFileDialog;

		private Panel panelTip;

		private Label lblstrMsg;

		private ProgressBar progressBar1;

		private DataGridViewCheckBoxColumn bSelect;

		private DataGridViewTextBoxColumn keyId;

		private DataGridViewTextBoxColumn attach_field1;

		private DataGridViewTextBoxColumn attach_field2;

		private DataGridViewTextBoxColumn attach_field3;

		private DataGridViewTextBoxColumn attach_field4;

		private DataGridViewTextBoxColumn addTime;

		private DataGridViewTextBoxColumn updateTime;

		private ToolStripMenuItem Attach4ToolStripMenuItem;

		public frm_attach_list()
		{
			InitializeComponent();
			// This runs after InitializeComponent because it needs the grid to exist.
			StaticFuncs.PaintIntCheckBoxes(dgItemlist);
		}

		private void btnFind_Click(object sender, EventArgs e)
		{
			// The search reruns with the text box's current value.
			queryItem();
		}

		private void frm_attach_list_Load(object sender, EventArgs e)
		{
			// This replaces the designer's AutoSize header mode with a fixed 30-pixel height and
			// wrapped header text.
			dgItemlist.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
			dgItemlist.ColumnHeadersDefaultCellStyle.WrapMode = DataGridViewTriState.True;
			dgItemlist.ColumnHeadersHeight = 30;
			queryItem();
		}

		private void queryItem()
		{
			// The constant 0 column feeds the bSelect checkbox column, so every row starts
			// unchecked with an int value; the (int) casts elsewhere rely on that. "1=1" lets the
			// search filter be appended with " and".
			string sql = "select 0 as bSelect,* from attach_table where 1=1";
			// Text made only of spaces trims to empty, so no filter is added and every row is
			// returned.
			string key = txtKey.Text.Trim();
			OleDbParameter[] sqlParams = new OleDbParameter[0];
			if (!string.IsNullOrEmpty(key))
			{
				sql = sql + " and (keyId like ? or attach_field1 like ? or attach_field2 like ?)";
				// OleDb binds ? placeholders by position, not by name, so the array order must
				// match the three placeholders; for key "ab" each parameter is "%ab%".
				sqlParams = new[] { "keyId", "attach_field1", "attach_field2" }.Select(c => new OleDbParameter(c, "%" + key + "%")).ToArray();
			}
			// Setting a new DataSource replaces all rows, so every check state goes back to 0.
			DataSet ds = DbHelperSQL.Query(sql, sqlParams);
			dgItemlist.DataSource = ds.Tables[0];
		}

		private void btnAdd_Click(object sender, EventArgs e)
		{
			frm_attach_edit frm = new frm_attach_edit();
			// The add path sets flag 1 and passes no key; openItemEdit sets flag 0 and passes the
			// selected keyId.
			frm.b_add_flag = 1;
			frm.ShowDialog();
			if (frm.b_edit_ok == 1)
			{
				queryItem();
			}
		}

		private void btnEdit_Click(object sender, EventArgs e)
		{
			openItemEdit();
		}

		private void openItemEdit()
		{
			// An empty grid, or one with no current row, does nothing.
			if (dgItemlist.RowCount > 0 && dgItemlist.CurrentRow.Index >= 0)
			{
				int index = dgItemlist.CurrentRow.Index;
				// The row's keyId text is what the edit dialog gets as now_item_code.
				string code = dgItemlist.Rows[index].Cells["keyId"].Value.ToString();
				frm_attach_edit frm = new frm_attach_edit();
				frm.b_add_flag = 0;
				frm.now_item_code = code;
				frm.ShowDialog();
				if (frm.b_edit_ok == 1)
				{
					queryItem();
					// Column 5 is attach_field4 in the grid's column order; the row at the same
					// index is reselected after the reload.
					dgItemlist.CurrentCell = dgItemlist[5, index];
				}
			}
		}

		private void btnDel_Click(object sender, EventArgs e)
		{
			if (dgItemlist.RowCount > 0 && dgItemlist.CurrentRow.Index >= 0 && MessageBox.Show(Properties.Resources.str_delete_hint, Properties.Resources.str_hint, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
			{
				int index = dgItemlist.CurrentRow.Index;
				// Single quotes are doubled so the key stays inside the SQL literal; for example
				// O'K becomes 'O''K'.
				string cmdText = "Delete from attach_table where keyId='" + dgItemlist.Rows[index].Cells["keyID"].Value.ToString().Replace("'", "''") + "'";
				// The grid row is removed only when the database reports at least one affected
				// row.
				if (DbHelperSQL.ExecuteSql(cmdText) > 0)
				{
					// The row is dropped from the grid directly instead of reloading the query.
					((DataRowView)dgItemlist.CurrentRow.DataBoundItem).Delete();
					dgItemlist.Update();
					MessageBox.Show(Properties.Resources.str_deleted_success);
				}
			}
		}

		private void dgItemlist_RowStateChanged(object sender, DataGridViewRowStateChangedEventArgs e)
		{
			// Row headers show a 1-based row number.
			e.Row.HeaderCell.Value = string.Format("{0}", e.Row.Index + 1);
		}

		private void dgItemlist_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
		{
			openItemEdit();
		}

		private void dgItemlist_CellClick(object sender, DataGridViewCellEventArgs e)
		{
			// Column 0 is bSelect. The grid is read-only, so the check state is toggled here in
			// code.
			if (e.RowIndex < 0 || dgItemlist.CurrentCell == null || dgItemlist.CurrentCell.ColumnIndex != 0)
			{
				return;
			}
			try
			{
				// Any exception in the toggle, such as a value that doesn't unbox to int, is
				// swallowed and leaves the cell unchanged.
				DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)dgItemlist.Rows[dgItemlist.CurrentCell.RowIndex].Cells[0];
				// A null value counts as unchecked. Values are stored as int 1/0 to match the int
				// values the query produced.
				if (chk.Value == null)
				{
					chk.Value = 1;
				}
				else if ((int)chk.Value == 1)
				{
					chk.Value = 0;
				}
				else
				{
					chk.Value = 1;
				}
			}
			catch
			{
			}
		}

		private void btnAll_Click(object sender, EventArgs e)
		{
			Select(true);
		}

		/// <summary>
		/// With true every row is checked; with false each row's state is inverted, not cleared.
		/// Any failing row ends the loop silently, leaving later rows unchanged.
		/// </summary>
		public void Select(bool all)
		{
			try
			{
				for (int i = 0; i < dgItemlist.Rows.Count; i++)
				{
					DataGridViewCheckBoxCell chk = (DataGridViewCheckBoxCell)dgItemlist.Rows[i].Cells[0];
					if (all)
					{
						chk.Value = 1;
					}
					else if ((int)chk.Value == 1)
					{
						chk.Value = 0;
					}
					else
					{
						chk.Value = 1;
					}
				}
			}
			catch
			{
			}
		}

		private void btnNoAll_Click(object sender, EventArgs e)
		{
			Select(false);
		}

		private void btnDown_Click(object sender, EventArgs e)
		{
			// Each checked row becomes an attachModel built from the key and the four attach_field
			// values.
			List<string> list = new List<string>();
			foreach (DataGridViewRow row in dgItemlist.Rows)
			{
				// Only rows whose value is 1 are sent, each serialized to one JSON string.
				if ((int)((DataGridViewCheckBoxCell)row.Cells[0]).Value == 1)
				{
					attachModel model = new attachModel();
					model.keyID = row.Cells["keyID"].Value.ToString();
					model.attach_field1 = row.Cells["attach_field1"].Value.ToString();
					model.attach_field2 = row.Cells["attach_field2"].Value.ToString();
					model.attach_field3 = row.Cells["attach_field3"].Value.ToString();
					model.attach_field4 = row.Cells["attach_field4"].Value.ToString();
					list.Add(JsonUtils.Serialize(model));
				}
			}
			// With nothing checked, no dialog opens and a hint message is shown instead.
			if (list.Count > 0)
			{
				new DownLoad
				{
					iSendCount = 10,
					I_DownOrUp_Flag = 0,
					iCmd = (short)CommandID.CMD_MODIFY_ATTACH,
					dataList = list
				}.ShowDialog();
			}
			else
			{
				MessageBox.Show(Properties.Resources.str_select_download_data);
			}
		}

		/// <summary>
		/// This opens the same dialog with flag 1 and no data list, while the send path uses flag 0
		/// and passes the checked rows.
		/// </summary>
		private void btnUp_Click(object sender, EventArgs e)
		{
			new DownLoad
			{
				I_DownOrUp_Flag = 1,
				iCmd = (short)CommandID.CMD_SHIFT_ATTACH_DATA
			}.ShowDialog();
		}

		private void btnMore_Click(object sender, EventArgs e)
		{
			// The y offset of btnMore.Height opens the menu directly below the button.
			MenuMore.Show(btnMore, 0, btnMore.Height);
		}

		private void btnExcelOut_Click(object sender, EventArgs e)
		{
			int rowCount = dgItemlist.Rows.Count;
			// An empty grid returns before any file dialog appears.
			if (rowCount <= 0)
			{
				return;
			}
			// This local dialog hides the field of the same name, so the designer's saveFileDialog
			// is not used here.
			SaveFileDialog saveFileDialog = new SaveFileDialog();
			saveFileDialog.Filter = "Execl files (*.xls)|*.xls";
			saveFileDialog.FilterIndex = 0;
			saveFileDialog.RestoreDirectory = true;
			saveFileDialog.Title = "Export Excel File";
			saveFileDialog.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.DesktopDirectory);
			// The default name is the current date in yyyy-MM-dd form, an underscore, then the
			// fixed suffix text.
			saveFileDialog.FileName = string.Format("{0}_{1}", DateTime.Now.ToString("yyyy-MM-dd"), "附加备注");
			if (saveFileDialog.ShowDialog() == DialogResult.OK)
			{
				string fileName = saveFileDialog.FileName;
				// Centers the progress panel within the form.
				panelTip.Location = new Point((base.Size.Width - panelTip.Size.Width) / 2, (base.Size.Height - panelTip.Size.Height) / 2);
				// The bar's range is the row count, and the bar itself goes to the export helper
				// so it can advance it.
				progressBar1.Maximum = rowCount;
				progressBar1.Value = 0;
				panelTip.Visible = true;
				try
				{
					// The success message is shown only for a return value of 0.
					if (ExcelHelper.AttachToExcelForXLSX2003((DataTable)dgItemlist.DataSource, fileName, "附加备注列表", progressBar1) == 0)
					{
						MessageBox.Show(Properties.Resources.str_export_success);
					}
				}
				finally
				{
					// The panel is hidden even when the export throws.
					panelTip.Visible = false;
				}
			}
		}

		private void btnExcelIn_Click(object sender, EventArgs e)
		{
			new frm_excelImport_attach().ShowDialog();
		}

		private void Attach1ToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// All four menu items share this handler; the Tag ("1" to "4") picks which
			// attach_field column is set.
			string fieldNo = (string)((ToolStripMenuItem)sender).Tag;
			frm_batch_attachedit frm = new frm_batch_attachedit();
			frm.ShowDialog();
			if (frm.b_edit_ok != 1)
			{
				return;
			}
			// The raw value, which may be null, is what the grid cells receive, while the database
			// gets sqlAttach.
			string str_attach = frm.str_attach;
			// A null result is treated as empty.
			string sqlAttach = str_attach ?? string.Empty;
			int changenum = 0;
			progressBar1.Maximum = dgItemlist.Rows.Count;
			progressBar1.Value = 0;
			panelTip.Visible = true;
			try
			{
				foreach (DataGridViewRow row in dgItemlist.Rows)
				{
					if ((int)((DataGridViewCheckBoxCell)row.Cells[0]).Value == 1)
					{
						changenum++;
						string code = row.Cells["keyID"].Value.ToString();
						// The column name is built from the Tag, and the designer only sets "1" to
						// "4", which gives attach_field1 to attach_field4; the value and key go in
						// as positional parameters.
						if (DbHelperSQL.ExecuteSql("update attach_table set attach_field" + fieldNo + "=? where keyID=?",
							new OleDbParameter("attach_field" + fieldNo, sqlAttach), new OleDbParameter("keyID", code)) > 0)
						{
							// The grid cell changes only when the database reported an affected
							// row.
							row.Cells["attach_field" + fieldNo].Value = str_attach;
						}
					}
					// Progress advances for every row, checked or not, which is why Maximum is the
					// full row count. DoEvents lets the bar repaint during the loop.
					progressBar1.Value++;
					Application.DoEvents();
				}
				// The success message depends on how many rows were checked, not on how many
				// updates touched the database.
				if (changenum > 0)
				{
					dgItemlist.Update();
					MessageBox.Show(Properties.Resources.str_edit_success);
				}
			}
			finally
			{
				panelTip.Visible = false;
			}
		}

		private void DelToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Deletion applies to checked rows, but the guard still requires a current row.
			if (dgItemlist.RowCount <= 0 || dgItemlist.CurrentRow.Index < 0 || MessageBox.Show(Properties.Resources.str_delete_hint, Properties.Resources.str_hint, MessageBoxButtons.OKCancel, MessageBoxIcon.Question) != DialogResult.OK)
			{
				return;
			}
			// Rows are collected and removed after the loop because removing them while
			// enumerating Rows would change the collection being iterated.
			List<DataGridViewRow> list = new List<DataGridViewRow>();
			progressBar1.Maximum = dgItemlist.Rows.Count;
			progressBar1.Value = 0;
			panelTip.Visible = true;
			try
			{
				foreach (DataGridViewRow row in dgItemlist.Rows)
				{
					if ((int)((DataGridViewCheckBoxCell)row.Cells[0]).Value == 1)
					{
						// The key is quoted the same way as in btnDel_Click.
						string cmdText = "Delete from attach_table where keyID='" + row.Cells["keyID"].Value.ToString().Replace("'", "''") + "'";
						if (DbHelperSQL.ExecuteSql(cmdText) > 0)
						{
							// Only rows the database actually deleted are queued for removal from
							// the grid.
							list.Add(row);
						}
					}
					progressBar1.Value++;
					Application.DoEvents();
				}
				if (list.Count > 0)
				{
					// DataRowView.Delete marks each DataTable row as deleted, and the bound view
					// then drops it from the grid.
					for (int i = 0; i < list.Count; i++)
					{
						((DataRowView)list[i].DataBoundItem).Delete();
					}
					dgItemlist.Update();
					MessageBox.Show(Properties.Resources.str_deleted_success);
				}
			}
			finally
			{
				panelTip.Visible = false;
			}
		}

		private void txtKey_KeyDown(object sender, KeyEventArgs e)
		{
			// Enter in the search box runs the same query as the Find button.
			if (e.KeyCode == Keys.Return)
			{
				queryItem();
			}
		}

		protected override void Dispose(bool disposing)
		{
			// The image list and context menu were created with this container, so disposing it
			// disposes them too.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// The column order here (bSelect, keyId, four attach fields, addTime, updateTime) fixes
		/// the indexes 0 and 5 the handlers use. The four attach menu items all share one Click
		/// handler and differ only in Tag. Texts, sizes and positions come from the resource file
		/// through ApplyResources.
		/// </summary>
		private void InitializeComponent()
		{
			components = new Container();
			ComponentResourceManager componentResourceManager = new ComponentResourceManager(typeof(frm_attach_list));
			pnl_tools = new Panel();
			btnMore = new Button();
			btnExcelOut = new Button();
			btnExcelIn = new Button();
			btnUp = new Button();
			btnDown = new Button();
			btnNoAll = new Button();
			btnAll = new Button();
			btnEdit = new Button();
			btnDel = new Button();
			btnAdd = new Button();
			pnlcontent = new Panel();
			pnlItemlist = new Panel();
			panelTip = new Panel();
			lblstrMsg = new Label();
			progressBar1 = new ProgressBar();
			dgItemlist = new DataGridView();
			bSelect = new DataGridViewCheckBoxColumn();
			keyId = new DataGridViewTextBoxColumn();
			attach_field1 = new DataGridViewTextBoxColumn();
			attach_field2 = new DataGridViewTextBoxColumn();
			attach_field3 = new DataGridViewTextBoxColumn();
			attach_field4 = new DataGridViewTextBoxColumn();
			addTime = new DataGridViewTextBoxColumn();
			updateTime = new DataGridViewTextBoxColumn();
			pnlitemtools = new Panel();
			btnFind = new Button();
			txtKey = new TextBox();
			lblKey = new Label();
			images = new ImageList(components);
			MenuMore = new ContextMenuStrip(components);
			DelToolStripMenuItem = new ToolStripMenuItem();
			Attach1ToolStripMenuItem = new ToolStripMenuItem();
			Attach2ToolStripMenuItem = new ToolStripMenuItem();
			Attach3ToolStripMenuItem = new ToolStripMenuItem();
			Attach4ToolStripMenuItem = new ToolStripMenuItem();
			saveFileDialog = new SaveFileDialog();
			pnl_tools.SuspendLayout();
			pnlcontent.SuspendLayout();
			pnlItemlist.SuspendLayout();
			panelTip.SuspendLayout();
			((ISupportInitialize)dgItemlist).BeginInit();
			pnlitemtools.SuspendLayout();
			MenuMore.SuspendLayout();
			SuspendLayout();
			componentResourceManager.ApplyResources(pnl_tools, "pnl_tools");
			pnl_tools.Controls.Add(btnMore);
			pnl_tools.Controls.Add(btnExcelOut);
			pnl_tools.Controls.Add(btnExcelIn);
			pnl_tools.Controls.Add(btnUp);
			pnl_tools.Controls.Add(btnDown);
			pnl_tools.Controls.Add(btnNoAll);
			pnl_tools.Controls.Add(btnAll);
			pnl_tools.Controls.Add(btnEdit);
			pnl_tools.Controls.Add(btnDel);
			pnl_tools.Controls.Add(btnAdd);
			pnl_tools.Name = "pnl_tools";
			componentResourceManager.ApplyResources(btnMore, "btnMore");
			btnMore.Name = "btnMore";
			btnMore.UseVisualStyleBackColor = true;
			btnMore.Click += new EventHandler(btnMore_Click);
			componentResourceManager.ApplyResources(btnExcelOut, "btnExcelOut");
			btnExcelOut.Name = "btnExcelOut";
			btnExcelOut.UseVisualStyleBackColor = true;
			btnExcelOut.Click += new EventHandler(btnExcelOut_Click);
			componentResourceManager.ApplyResources(btnExcelIn, "btnExcelIn");
			btnExcelIn.Name = "btnExcelIn";
			btnExcelIn.UseVisualStyleBackColor = true;
			btnExcelIn.Click += new EventHandler(btnExcelIn_Click);
			componentResourceManager.ApplyResources(btnUp, "btnUp");
			btnUp.Name = "btnUp";
			btnUp.UseVisualStyleBackColor = true;
			btnUp.Click += new EventHandler(btnUp_Click);
			componentResourceManager.ApplyResources(btnDown, "btnDown");
			btnDown.Name = "btnDown";
			btnDown.UseVisualStyleBackColor = true;
			btnDown.Click += new EventHandler(btnDown_Click);
			componentResourceManager.ApplyResources(btnNoAll, "btnNoAll");
			btnNoAll.Name = "btnNoAll";
			btnNoAll.UseVisualStyleBackColor = true;
			btnNoAll.Click += new EventHandler(btnNoAll_Click);
			componentResourceManager.ApplyResources(btnAll, "btnAll");
			btnAll.Name = "btnAll";
			btnAll.UseVisualStyleBackColor = true;
			btnAll.Click += new EventHandler(btnAll_Click);
			componentResourceManager.ApplyResources(btnEdit, "btnEdit");
			btnEdit.Name = "btnEdit";
			btnEdit.UseVisualStyleBackColor = true;
			btnEdit.Click += new EventHandler(btnEdit_Click);
			componentResourceManager.ApplyResources(btnDel, "btnDel");
			btnDel.Name = "btnDel";
			btnDel.UseVisualStyleBackColor = true;
			btnDel.Click += new EventHandler(btnDel_Click);
			componentResourceManager.ApplyResources(btnAdd, "btnAdd");
			btnAdd.Name = "btnAdd";
			btnAdd.UseVisualStyleBackColor = true;
			btnAdd.Click += new EventHandler(btnAdd_Click);
			componentResourceManager.ApplyResources(pnlcontent, "pnlcontent");
			pnlcontent.Controls.Add(pnlItemlist);
			pnlcontent.Controls.Add(pnlitemtools);
			pnlcontent.Name = "pnlcontent";
			componentResourceManager.ApplyResources(pnlItemlist, "pnlItemlist");
			pnlItemlist.Controls.Add(panelTip);
			pnlItemlist.Controls.Add(dgItemlist);
			pnlItemlist.Name = "pnlItemlist";
			componentResourceManager.ApplyResources(panelTip, "panelTip");
			panelTip.Controls.Add(lblstrMsg);
			panelTip.Controls.Add(progressBar1);
			panelTip.Name = "panelTip";
			componentResourceManager.ApplyResources(lblstrMsg, "lblstrMsg");
			lblstrMsg.ForeColor = Color.Red;
			lblstrMsg.Name = "lblstrMsg";
			componentResourceManager.ApplyResources(progressBar1, "progressBar1");
			progressBar1.Name = "progressBar1";
			componentResourceManager.ApplyResources(dgItemlist, "dgItemlist");
			dgItemlist.AllowUserToAddRows = false;
			dgItemlist.AllowUserToDeleteRows = false;
			dgItemlist.BackgroundColor = SystemColors.Window;
			dgItemlist.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			dgItemlist.Columns.AddRange(bSelect, keyId, attach_field1, attach_field2, attach_field3, attach_field4, addTime, updateTime);
			dgItemlist.Name = "dgItemlist";
			dgItemlist.ReadOnly = true;
			dgItemlist.RowHeadersBorderStyle = DataGridViewHeaderBorderStyle.Single;
			dgItemlist.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dgItemlist.RowTemplate.Height = 23;
			dgItemlist.VirtualMode = true;
			dgItemlist.CellClick += new DataGridViewCellEventHandler(dgItemlist_CellClick);
			dgItemlist.CellDoubleClick += new DataGridViewCellEventHandler(dgItemlist_CellDoubleClick);
			dgItemlist.RowStateChanged += new DataGridViewRowStateChangedEventHandler(dgItemlist_RowStateChanged);
			bSelect.DataPropertyName = "bSelect";
			componentResourceManager.ApplyResources(bSelect, "bSelect");
			bSelect.Name = "bSelect";
			bSelect.ReadOnly = true;
			bSelect.Resizable = DataGridViewTriState.True;
			bSelect.SortMode = DataGridViewColumnSortMode.Automatic;
			keyId.DataPropertyName = "keyId";
			keyId.FillWeight = 120f;
			componentResourceManager.ApplyResources(keyId, "keyId");
			keyId.MaxInputLength = 50;
			keyId.Name = "keyId";
			keyId.ReadOnly = true;
			attach_field1.DataPropertyName = "attach_field1";
			componentResourceManager.ApplyResources(attach_field1, "attach_field1");
			attach_field1.Name = "attach_field1";
			attach_field1.ReadOnly = true;
			attach_field2.DataPropertyName = "attach_field2";
			componentResourceManager.ApplyResources(attach_field2, "attach_field2");
			attach_field2.Name = "attach_field2";
			attach_field2.ReadOnly = true;
			attach_field3.DataPropertyName = "attach_field3";
			componentResourceManager.ApplyResources(attach_field3, "attach_field3");
			attach_field3.Name = "attach_field3";
			attach_field3.ReadOnly = true;
			attach_field4.DataPropertyName = "attach_field4";
			componentResourceManager.ApplyResources(attach_field4, "attach_field4");
			attach_field4.Name = "attach_field4";
			attach_field4.ReadOnly = true;
			addTime.DataPropertyName = "addTime";
			componentResourceManager.ApplyResources(addTime, "addTime");
			addTime.Name = "addTime";
			addTime.ReadOnly = true;
			updateTime.DataPropertyName = "updateTime";
			componentResourceManager.ApplyResources(updateTime, "updateTime");
			updateTime.Name = "updateTime";
			updateTime.ReadOnly = true;
			componentResourceManager.ApplyResources(pnlitemtools, "pnlitemtools");
			pnlitemtools.Controls.Add(btnFind);
			pnlitemtools.Controls.Add(txtKey);
			pnlitemtools.Controls.Add(lblKey);
			pnlitemtools.Name = "pnlitemtools";
			componentResourceManager.ApplyResources(btnFind, "btnFind");
			btnFind.Name = "btnFind";
			btnFind.UseVisualStyleBackColor = true;
			btnFind.Click += new EventHandler(btnFind_Click);
			componentResourceManager.ApplyResources(txtKey, "txtKey");
			txtKey.Name = "txtKey";
			txtKey.KeyDown += new KeyEventHandler(txtKey_KeyDown);
			componentResourceManager.ApplyResources(lblKey, "lblKey");
			lblKey.Name = "lblKey";
			images.ImageStream = (ImageListStreamer)componentResourceManager.GetObject("images.ImageStream");
			images.TransparentColor = Color.Transparent;
			images.Images.SetKeyName(0, "1.bmp");
			images.Images.SetKeyName(1, "2.bmp");
			componentResourceManager.ApplyResources(MenuMore, "MenuMore");
			MenuMore.Items.AddRange(new ToolStripItem[] { DelToolStripMenuItem, Attach1ToolStripMenuItem, Attach2ToolStripMenuItem, Attach3ToolStripMenuItem, Attach4ToolStripMenuItem });
			MenuMore.Name = "MenuMore";
			componentResourceManager.ApplyResources(DelToolStripMenuItem, "DelToolStripMenuItem");
			DelToolStripMenuItem.Name = "DelToolStripMenuItem";
			DelToolStripMenuItem.Click += new EventHandler(DelToolStripMenuItem_Click);
			componentResourceManager.ApplyResources(Attach1ToolStripMenuItem, "Attach1ToolStripMenuItem");
			Attach1ToolStripMenuItem.Name = "Attach1ToolStripMenuItem";
			Attach1ToolStripMenuItem.Tag = "1";
			Attach1ToolStripMenuItem.Click += new EventHandler(Attach1ToolStripMenuItem_Click);
			componentResourceManager.ApplyResources(Attach2ToolStripMenuItem, "Attach2ToolStripMenuItem");
			Attach2ToolStripMenuItem.Name = "Attach2ToolStripMenuItem";
			Attach2ToolStripMenuItem.Tag = "2";
			Attach2ToolStripMenuItem.Click += new EventHandler(Attach1ToolStripMenuItem_Click);
			componentResourceManager.ApplyResources(Attach3ToolStripMenuItem, "Attach3ToolStripMenuItem");
			Attach3ToolStripMenuItem.Name = "Attach3ToolStripMenuItem";
			Attach3ToolStripMenuItem.Tag = "3";
			Attach3ToolStripMenuItem.Click += new EventHandler(Attach1ToolStripMenuItem_Click);
			componentResourceManager.ApplyResources(Attach4ToolStripMenuItem, "Attach4ToolStripMenuItem");
			Attach4ToolStripMenuItem.Name = "Attach4ToolStripMenuItem";
			Attach4ToolStripMenuItem.Tag = "4";
			Attach4ToolStripMenuItem.Click += new EventHandler(Attach1ToolStripMenuItem_Click);
			componentResourceManager.ApplyResources(saveFileDialog, "saveFileDialog");
			componentResourceManager.ApplyResources(this, "$this");
			AutoScaleMode = AutoScaleMode.Font;
			Controls.Add(pnlcontent);
			Controls.Add(pnl_tools);
			Name = "frm_attach_list";
			Load += new EventHandler(frm_attach_list_Load);
			pnl_tools.ResumeLayout(false);
			pnlcontent.ResumeLayout(false);
			pnlItemlist.ResumeLayout(false);
			panelTip.ResumeLayout(false);
			panelTip.PerformLayout();
			((ISupportInitialize)dgItemlist).EndInit();
			pnlitemtools.ResumeLayout(false);
			pnlitemtools.PerformLayout();
			MenuMore.ResumeLayout(false);
			ResumeLayout(false);
		}
	}
}
