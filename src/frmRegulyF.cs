/*
 * Lists the filtering rules (rows of adr__Ewid whose adr_Symbol matches 'GeneratorZD_RegulaF') in
 * a Sirius.GridView, adds, changes or shows a rule through a frmRegulyFData dialog, and deletes
 * one with a direct SQL command. On load the grid is filled, styled and sorted, and the window
 * bounds are restored from the user's registry key; on close they are written back. The add and
 * change handlers store the dialog's RegulaId in _refreshId so that the following MnRefreshClick
 * reselects that row, while delete moves the selection to a neighbour before refreshing.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

using Microsoft.Win32;

using Sirius;

namespace GeneratorZD
{
	public class frmRegulyF : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.ToolStripButton tcmdPreview;
		private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
		private System.Windows.Forms.ToolStripMenuItem mnNazwa;
		private System.Windows.Forms.ToolStripMenuItem cmnViewItem;
		private System.Windows.Forms.ToolStripSeparator cmnSep;
		private System.Windows.Forms.ToolStripMenuItem cmnDeleteItem;
		private System.Windows.Forms.ToolStripMenuItem cmnChangeItem;
		private System.Windows.Forms.ToolStripMenuItem cmnAddItem;
		private System.Windows.Forms.ContextMenuStrip myContextMenu;
		private System.Windows.Forms.Label lWait;
		private System.Windows.Forms.StatusStrip statusStrip1;
		private System.Windows.Forms.DataGridTableStyle dataGridTableStyle1;
		private Sirius.GridView myResultGrid;
		private System.Windows.Forms.ToolStripButton tcmdDelete;
		private System.Windows.Forms.ToolStripButton tcmdChange;
		private System.Windows.Forms.ToolStripButton tcmdAdd;
		private System.Windows.Forms.ToolStripMenuItem mnViewItem;
		private System.Windows.Forms.ToolStripSeparator mnSepItem;
		private System.Windows.Forms.ToolStripMenuItem mnDeleteItem;
		private System.Windows.Forms.ToolStripMenuItem mnChangeItem;
		private System.Windows.Forms.ToolStripMenuItem mnAddItem;
		private System.Windows.Forms.ToolStripMenuItem mnItem;
		private System.Windows.Forms.ToolStripMenuItem mnRefresh;
		private System.Windows.Forms.ToolStripMenuItem mnView;
		private System.Windows.Forms.ToolStripMenuItem mnOrderBy;
		private System.Windows.Forms.ToolStripMenuItem mnOrderASC;
		private System.Windows.Forms.ToolStripMenuItem mnOrderDESC;
		private System.Windows.Forms.ToolStripSeparator toolStripMenuItem2;
		private System.Windows.Forms.ToolStripMenuItem mnKartoteka;
		private System.Windows.Forms.ToolStripMenuItem mnClose;
		private System.Windows.Forms.ToolStrip toolStrip1;
		private System.Windows.Forms.MenuStrip menuStrip1;

        /// <summary>
        /// Shared by FillData, the delete command and each frmRegulyFData dialog; this form never
        /// opens or closes it.
        /// </summary>
        private SqlConnection _connection;
        /// <summary>
        /// Passed unchanged to every frmRegulyFData dialog and not read here.
        /// </summary>
        private IList<ColumnDefinition> _definicje;

        /// <summary>
        /// -1 means no pending selection; add and change set it to the dialog's RegulaId, and
        /// MnRefreshClick consumes it and resets it to -1.
        /// </summary>
        private int _refreshId = -1;

        public frmRegulyF(SqlConnection connection, IList<ColumnDefinition> definicje)
		{
			InitializeComponent();
        
            _connection = connection;
			_definicje = definicje;
		}

		/// <summary>
		/// The grid must be filled before FormatGrid, which reads column indexes from
		/// dataView.Table. SortList on DropDownItems[0], the "&amp;1 Nazwa" item, sets SortedColumn
		/// to 1 before MakeSort.
		/// </summary>
		private void frmRegulyFLoad(object sender, EventArgs e)
		{
			try
			{
				myResultGrid.DataSource = FillData();
				FormatGrid(myResultGrid);

				ActiveControl = myResultGrid;
				myResultGrid.Focus();

				myResultGrid.SortChanged += SortChanged;
				SortList(mnOrderBy.DropDownItems[0], null);

				// CreateSubKey opens the key or creates it, so a first run reads only the defaults
				// below.
				RegistryKey Reg = Registry.CurrentUser.CreateSubKey(DataInterface.AppRegistryPath + "\\RegulyFiltrujace");

				// WriteToRegistry stores State as an int, which this cast turns back into the
				// enum.
				var rgState = (FormWindowState)Reg.GetValue("State", FormWindowState.Normal);

				if (rgState == FormWindowState.Maximized)
					WindowState = FormWindowState.Maximized;
				else
				{
					int x;
					
					// The defaults centre the form on the primary screen; for a 1920-pixel-wide
					// screen and Width 590, X defaults to 665. A value that fails to parse leaves
					// the current position.
					if (int.TryParse((Reg.GetValue("X", (Screen.PrimaryScreen.Bounds.Width - Width) / 2)).ToString(), out x))
						Left = x;

					if (int.TryParse((Reg.GetValue("Y", (Screen.PrimaryScreen.Bounds.Height - Height) / 2)).ToString(), out x))
						Top = x;

					if (int.TryParse((Reg.GetValue("Width", 590)).ToString(), out x))
						Width = x;

					if (int.TryParse((Reg.GetValue("Height", 350)).ToString(), out x))
						Height = x;
				}
				Reg.Close();
			}
			catch (Exception exp)
			{
				throw exp;
			}
		}

		private void frmRegulyFFormClosed(object sender, FormClosedEventArgs e)
		{
			WriteToRegistry();
		}

		/// <summary>
		/// Centres the wait label over the grid; with grid Top 49, Height 195 and label Height 33,
		/// Top becomes 49 + 81 = 130.
		/// </summary>
		private void frmRegulyFResizeEnd(object sender, EventArgs e)
		{
			lWait.Top = myResultGrid.Top + (myResultGrid.Height - lWait.Height) / 2;
			lWait.Left = myResultGrid.Left + (myResultGrid.Width - lWait.Width) / 2;
		}

		private void frmRegulyFKeyDown(object sender, KeyEventArgs e)
		{
			// KeyPreview is true, so Escape closes the form whichever control has focus.
			if (e.KeyCode == Keys.Escape)
				MnCloseClick(null, null);
		}

		private void MyResultGridKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Enter)
				MnViewItemClick(sender, null);
		}

		private void MyResultGridMouseDoubleClick(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Left)
				return;

			if (myResultGrid.HitTest(e.X, e.Y).Type == DataGrid.HitTestType.Cell)
				MnViewItemClick(sender, null);
		}

		/// <summary>
		/// The row under the cursor becomes current before the menu opens, so the menu's change,
		/// delete and view act on the clicked row.
		/// </summary>
		private void MyResultGridMouseClick(object sender, MouseEventArgs e)
		{
			if (e.Button != MouseButtons.Right)
				return;

			if (myResultGrid.HitTest(e.X, e.Y).Type == DataGrid.HitTestType.Cell)
			{
				myResultGrid.CurrentRowIndex = myResultGrid.HitTest(e.X, e.Y).Row;
				myContextMenu.Show(myResultGrid, e.X, e.Y);
			}
		}

		private void MnCloseClick(object sender, EventArgs e)
		{
			Close();
		}

		private void MnRefreshClick(object sender, EventArgs e)
		{
			long myCurrId = -1;
			// Read before the data source is replaced; SortedColumn is 1-based, so column 1 maps
			// to menu index 0.
			int mySort = myResultGrid.SortedColumn - 1;


			// Refresh paints the wait label before the blocking query in FillData.
			lWait.Visible = true;
			Refresh();

			// With no pending id, the id of the current row is remembered; column 0 is adr_Id
			// because of FillData's column order. On an empty grid myCurrId stays -1.
			if (_refreshId == -1)
			{
				if (myResultGrid.dataView.Count > 0)
					long.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex][0].ToString(), out myCurrId);
			}
			else
				myCurrId = _refreshId;

			_refreshId = -1;

			myResultGrid.dataView = null;
			myResultGrid.DataSource = FillData();
			SortList(mnOrderBy.DropDownItems[mySort], null);

			// Matches by text of column 0; if no row has the remembered id, the current row is
			// left as the grid sets it after reloading.
			for (int i = 0; i < myResultGrid.Count; i++)
			{
				if (myResultGrid[i, 0].ToString() == myCurrId.ToString())
				{
					myResultGrid.CurrentRowIndex = i;
					break;
				}
			}

			lWait.Visible = false;
			Refresh();
		}

		private void MnDeleteItemClick(object sender, EventArgs e)
		{
			if (myResultGrid.dataView.Count < 1)
				return;

			int id;

			if (!int.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["adr_Id"].ToString(), out id))
				return;

			// Two confirmations, each defaulting to No (Button2), must both be answered Yes.
			if (MessageBox.Show(this, "Czy na pewno usunąć wybraną regułę filtrującą?", "Usunięcie reguły filtrującej",
								MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				return;

			if (MessageBox.Show(this, "Ostatnie ostrzeżenie !!!\nKontynuować usunięcie?", "Usunięcie reguły filtrującej",
								MessageBoxButtons.YesNo, MessageBoxIcon.Question, MessageBoxDefaultButton.Button2) == DialogResult.No)
				return;

			using (SqlCommand polecenie = _connection.CreateCommand())
			{
				// id is an int from int.TryParse, so only digits and a sign reach the command
				// text.
				polecenie.CommandText = $"DELETE adr__Ewid WHERE adr_Id = {id}";
				polecenie.ExecuteNonQuery();
			}

			// Moves the selection to the next row, or to the previous one when the deleted row was
			// last, so the refresh reselects that neighbour by id. With 5 rows and index 4 the
			// selection goes to 3; with index 2 it goes to 3. With a single row nothing moves.
			if (myResultGrid.Count > 1)
			{
				if (myResultGrid.CurrentRowIndex < (myResultGrid.Count - 1))
					myResultGrid.CurrentRowIndex++;
				else if (myResultGrid.CurrentRowIndex > 0)
					myResultGrid.CurrentRowIndex--;
			}

			MnRefreshClick(null, null);
		}

		private void MnAddItemClick(object sender, EventArgs e)
		{
			// Id 0 is passed for a new rule; the refresh runs only when the dialog returns OK.
			using (var f = new frmRegulyFData(_connection, 0, false, _definicje))
			{
				f.ShowDialog(this);
				if (f.DialogResult == DialogResult.OK)
				{
					_refreshId = f.RegulaId;
					MnRefreshClick(null, null);
				}
			}
		}

		private void MnChangeItemClick(object sender, EventArgs e)
		{
			if (myResultGrid.dataView.Count < 1)
				return;

			int id;

			if (!int.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["adr_Id"].ToString(), out id))
				return;

			using (var f = new frmRegulyFData(_connection, id, false, _definicje))
			{
				f.ShowDialog(this);
				if (f.DialogResult == DialogResult.OK)
				{
					_refreshId = f.RegulaId;
					MnRefreshClick(null, null);
				}
			}
		}

		private void MnViewItemClick(object sender, EventArgs e)
		{
			if (myResultGrid.dataView.Count < 1)
				return;

			int id;

			if (!int.TryParse(myResultGrid.dataView[myResultGrid.CurrentRowIndex]["adr_Id"].ToString(), out id))
				return;

			// Differs from change in passing true as the third argument and in never refreshing.
			using (var f = new frmRegulyFData(_connection, id, true, _definicje))
			{
				f.ShowDialog(this);
			}
		}

		private DataView FillData()
		{
			// The select order puts adr_Id at index 0, which MnRefreshClick relies on.
			return DataInterface.GetDataView(_connection, "SELECT adr_Id, adr_Nazwa FROM adr__Ewid WHERE (adr_Symbol LIKE 'GeneratorZD_RegulaF')");
		}

		/// <summary>
		/// Replaces all table styles with one style of two columns: an ArrowColumn over adr_Id with
		/// an empty header and a TextColumn for adr_Nazwa. Its empty header keeps the arrow column
		/// out of SortList's count.
		/// </summary>
		private void FormatGrid(Sirius.GridView gv)
		{
			var myDgs = new DataGridTableStyle();

			gv.RegisterPrefsPath = DataInterface.AppRegistryPath + "\\RegulyFiltrujace";
			var key = Registry.CurrentUser.OpenSubKey(gv.RegisterPrefsPath);

			if (key == null)
				key = Registry.CurrentUser.CreateSubKey(gv.RegisterPrefsPath);

			DataGridColumnStyle column = new ArrowColumn(gv)
			{
				Width = 20,
				MappingName = "adr_Id",
				ListNumber = myResultGrid.dataView.Table.Columns.IndexOf("adr_Id"),
				HeaderText = string.Empty
			};
			myDgs.GridColumnStyles.Add(column);

			column = new TextColumn(gv, gv.Font)
			{
				MappingName = "adr_Nazwa",
				ListNumber = gv.dataView.Table.Columns.IndexOf("adr_Nazwa"),
				HeaderText = "Nazwa"
			};
			int myWidth = 400;
			// The width is saved under the header text "Nazwa"; 400 is used when it is absent or
			// does not parse.
			int.TryParse(key.GetValue(column.HeaderText, myWidth).ToString(), out myWidth);
			column.Width = myWidth;
			myDgs.GridColumnStyles.Add(column);

			// Default row height is the font height times 1.25, truncated, times RowLines; a font
			// height of 13 gives 16 per line. A stored RowHeight overrides it.
			myWidth = (int)(Font.GetHeight() * 1.25) * gv.RowLines;
			int.TryParse(key.GetValue("RowHeight", myWidth).ToString(), out myWidth);
			key.Close();
			gv.RowHeight = myWidth;

			gv.TableStyles.Clear();

			myDgs.AllowSorting = false;
            myDgs.AlternatingBackColor = Color.FromArgb(240, 240, 240);
            myDgs.BackColor = Color.White;
			myDgs.ColumnHeadersVisible = true;
			myDgs.DataGrid = gv;
			myDgs.ForeColor = gv.ForeColor;
            myDgs.GridLineColor = Color.FromArgb(231, 231, 234);
            myDgs.HeaderBackColor = Color.Gray;
            myDgs.HeaderForeColor = Color.FromArgb(255, 255, 255);
			// A DataGrid applies a table style only when its MappingName equals the bound table's
			// name.
			myDgs.MappingName = gv.dataView.Table.TableName;
			myDgs.ReadOnly = true;
			myDgs.RowHeadersVisible = false;
			myDgs.RowHeaderWidth = 0;
			myDgs.SelectionBackColor = Color.FromArgb(12, 7, 169);
			myDgs.SelectionForeColor = Color.FromArgb(255, 255, 255);

			gv.TableStyles.Add(myDgs);
		}

		/// <summary>
		/// Handles the ascending and descending items and every column item of mnOrderBy, then
		/// re-sorts through MakeSort.
		/// </summary>
		private void SortList(object sender, EventArgs arg)
		{
			if (sender.Equals(mnOrderASC))
			{
				mnOrderASC.Checked = true;
				mnOrderDESC.Checked = false;
				myResultGrid.SortAscent = true;
			}
			else if (sender.Equals(mnOrderDESC))
			{
				mnOrderASC.Checked = false;
				mnOrderDESC.Checked = true;
				myResultGrid.SortAscent = false;
			}
			else
			{
				int n;
				int no = 0;
				string name = ((ToolStripMenuItem)sender).Text;

				// Strips the three-character prefix, so "&1 Nazwa" becomes "Nazwa".
				name = name.Substring(3, name.Length - 3).Trim();
				n = 0;
				// Counts only columns with a header, 1-based, so Nazwa is 1; if no header matches,
				// SortedColumn becomes 0.
				foreach (System.Windows.Forms.DataGridColumnStyle style in myResultGrid.TableStyles[0].GridColumnStyles)
				{
					if (style.HeaderText.Length != 0)
					{
						n = n + 1;
						if (style.HeaderText == name)
						{
							((ToolStripMenuItem)sender).Checked = true;
							no = n;
						}
					}
				}
				myResultGrid.SortedColumn = no;
			}
			myResultGrid.MakeSort();
		}

		/// <summary>
		/// Keeps the menu checks in step with a sort started from the grid, mapping the 1-based
		/// SortedColumn to menu index SortedColumn - 1.
		/// </summary>
		private void SortChanged(object sender, EventArgs arg)
		{
			for (int i = 0; i < mnOrderBy.DropDownItems.Count; i++)
			{
				if (i == myResultGrid.SortedColumn - 1)
					((ToolStripMenuItem)mnOrderBy.DropDownItems[i]).Checked = true;
				else
					((ToolStripMenuItem)mnOrderBy.DropDownItems[i]).Checked = false;
			}

			if (myResultGrid.SortAscent)
			{
				mnOrderASC.Checked = true;
				mnOrderDESC.Checked = false;
			}
			else
			{
				mnOrderASC.Checked = false;
				mnOrderDESC.Checked = true;
			}
		}
		private void WriteToRegistry()
		{
			// Opened writable; CreateSubKey is the fallback when the key is missing.
			RegistryKey Reg = Registry.CurrentUser.OpenSubKey(DataInterface.AppRegistryPath + "\\RegulyFiltrujace", true);

			if (Reg == null)
				Reg = Registry.CurrentUser.CreateSubKey(DataInterface.AppRegistryPath + "\\RegulyFiltrujace");

			if (Reg == null)
				return;

			// A minimized window writes neither state nor bounds, so the next load never starts
			// minimized.
			if (WindowState != FormWindowState.Minimized)
			{
				Reg.SetValue("State", (int)WindowState);
				// Bounds are stored only in the Normal state. Maximized keeps the previously
				// saved restore bounds.
				if (WindowState == FormWindowState.Normal)
				{
					Reg.SetValue("X", Left);
					Reg.SetValue("Y", Top);
					Reg.SetValue("Width", Width);
					Reg.SetValue("Height", Height);
				}
			}
			// Written in every state, including minimized, and read back by FormatGrid.
			Reg.SetValue("RowHeight", myResultGrid.RowHeight);
			Reg.Close();
		}

		#region Windows Form Designer generated code     
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmRegulyF));
            this.menuStrip1 = new System.Windows.Forms.MenuStrip();
            this.mnKartoteka = new System.Windows.Forms.ToolStripMenuItem();
            this.mnClose = new System.Windows.Forms.ToolStripMenuItem();
            this.mnView = new System.Windows.Forms.ToolStripMenuItem();
            this.mnOrderBy = new System.Windows.Forms.ToolStripMenuItem();
            this.mnNazwa = new System.Windows.Forms.ToolStripMenuItem();
            this.mnOrderASC = new System.Windows.Forms.ToolStripMenuItem();
            this.mnOrderDESC = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.mnRefresh = new System.Windows.Forms.ToolStripMenuItem();
            this.mnItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnAddItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnChangeItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.mnSepItem = new System.Windows.Forms.ToolStripSeparator();
            this.mnViewItem = new System.Windows.Forms.ToolStripMenuItem();
            this.myResultGrid = new Sirius.GridView();
            this.dataGridTableStyle1 = new System.Windows.Forms.DataGridTableStyle();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.lWait = new System.Windows.Forms.Label();
            this.myContextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.cmnAddItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnChangeItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnDeleteItem = new System.Windows.Forms.ToolStripMenuItem();
            this.cmnSep = new System.Windows.Forms.ToolStripSeparator();
            this.cmnViewItem = new System.Windows.Forms.ToolStripMenuItem();
            this.tcmdAdd = new System.Windows.Forms.ToolStripButton();
            this.tcmdChange = new System.Windows.Forms.ToolStripButton();
            this.tcmdDelete = new System.Windows.Forms.ToolStripButton();
            this.toolStrip1 = new System.Windows.Forms.ToolStrip();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.tcmdPreview = new System.Windows.Forms.ToolStripButton();
            this.menuStrip1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).BeginInit();
            this.myContextMenu.SuspendLayout();
            this.toolStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // menuStrip1
            // 
            this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnKartoteka,
            this.mnView,
            this.mnItem});
            this.menuStrip1.Location = new System.Drawing.Point(0, 0);
            this.menuStrip1.Name = "menuStrip1";
            this.menuStrip1.Size = new System.Drawing.Size(519, 24);
            this.menuStrip1.TabIndex = 0;
            this.menuStrip1.Text = "menuStrip1";
            // 
            // mnKartoteka
            // 
            this.mnKartoteka.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnClose});
            this.mnKartoteka.Name = "mnKartoteka";
            this.mnKartoteka.Size = new System.Drawing.Size(66, 20);
            this.mnKartoteka.Text = "&Kartoteka";
            // 
            // mnClose
            // 
            this.mnClose.Name = "mnClose";
            this.mnClose.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Alt)));
            this.mnClose.Size = new System.Drawing.Size(161, 22);
            this.mnClose.Text = "&Zamknij";
            this.mnClose.ToolTipText = "Zamknięcie kartoteki";
            this.mnClose.Click += new System.EventHandler(this.MnCloseClick);
            // 
            // mnView
            // 
            this.mnView.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnOrderBy,
            this.mnOrderASC,
            this.mnOrderDESC,
            this.toolStripMenuItem2,
            this.mnRefresh});
            this.mnView.Name = "mnView";
            this.mnView.Size = new System.Drawing.Size(48, 20);
            this.mnView.Text = "&Widok";
            // 
            // mnOrderBy
            // 
            this.mnOrderBy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnNazwa});
            this.mnOrderBy.Name = "mnOrderBy";
            this.mnOrderBy.Size = new System.Drawing.Size(156, 22);
            this.mnOrderBy.Text = "&Uporządkuj wg";
            // 
            // mnNazwa
            // 
            this.mnNazwa.Checked = true;
            this.mnNazwa.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnNazwa.Name = "mnNazwa";
            this.mnNazwa.Size = new System.Drawing.Size(126, 22);
            this.mnNazwa.Text = "&1 Nazwa";
            this.mnNazwa.Click += new System.EventHandler(this.SortList);
            // 
            // mnOrderASC
            // 
            this.mnOrderASC.Checked = true;
            this.mnOrderASC.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mnOrderASC.Name = "mnOrderASC";
            this.mnOrderASC.Size = new System.Drawing.Size(156, 22);
            this.mnOrderASC.Text = "&Rosnąco";
            this.mnOrderASC.Click += new System.EventHandler(this.SortList);
            // 
            // mnOrderDESC
            // 
            this.mnOrderDESC.Name = "mnOrderDESC";
            this.mnOrderDESC.Size = new System.Drawing.Size(156, 22);
            this.mnOrderDESC.Text = "&Malejąco";
            this.mnOrderDESC.Click += new System.EventHandler(this.SortList);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(153, 6);
            // 
            // mnRefresh
            // 
            this.mnRefresh.Name = "mnRefresh";
            this.mnRefresh.ShortcutKeys = System.Windows.Forms.Keys.F5;
            this.mnRefresh.Size = new System.Drawing.Size(156, 22);
            this.mnRefresh.Text = "&Odśwież";
            this.mnRefresh.Click += new System.EventHandler(this.MnRefreshClick);
            // 
            // mnItem
            // 
            this.mnItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.mnAddItem,
            this.mnChangeItem,
            this.mnDeleteItem,
            this.mnSepItem,
            this.mnViewItem});
            this.mnItem.Name = "mnItem";
            this.mnItem.Size = new System.Drawing.Size(56, 20);
            this.mnItem.Text = "&Pozycja";
            // 
            // mnAddItem
            // 
            this.mnAddItem.Image = ((System.Drawing.Image)(resources.GetObject("mnAddItem.Image")));
            this.mnAddItem.Name = "mnAddItem";
            this.mnAddItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
            this.mnAddItem.Size = new System.Drawing.Size(164, 22);
            this.mnAddItem.Text = "&Dodaj...";
            this.mnAddItem.ToolTipText = "Dodanie nowej pozycji";
            this.mnAddItem.Click += new System.EventHandler(this.MnAddItemClick);
            // 
            // mnChangeItem
            // 
            this.mnChangeItem.Image = ((System.Drawing.Image)(resources.GetObject("mnChangeItem.Image")));
            this.mnChangeItem.Name = "mnChangeItem";
            this.mnChangeItem.Size = new System.Drawing.Size(164, 22);
            this.mnChangeItem.Text = "&Popraw...";
            this.mnChangeItem.ToolTipText = "Zmiana wybranej pozycji";
            this.mnChangeItem.Click += new System.EventHandler(this.MnChangeItemClick);
            // 
            // mnDeleteItem
            // 
            this.mnDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("mnDeleteItem.Image")));
            this.mnDeleteItem.Name = "mnDeleteItem";
            this.mnDeleteItem.ShortcutKeys = System.Windows.Forms.Keys.Delete;
            this.mnDeleteItem.Size = new System.Drawing.Size(164, 22);
            this.mnDeleteItem.Text = "&Usuń";
            this.mnDeleteItem.ToolTipText = "Usunięcie wybranej pozycji";
            this.mnDeleteItem.Click += new System.EventHandler(this.MnDeleteItemClick);
            // 
            // mnSepItem
            // 
            this.mnSepItem.Name = "mnSepItem";
            this.mnSepItem.Size = new System.Drawing.Size(161, 6);
            // 
            // mnViewItem
            // 
            this.mnViewItem.Image = ((System.Drawing.Image)(resources.GetObject("mnViewItem.Image")));
            this.mnViewItem.Name = "mnViewItem";
            this.mnViewItem.ShortcutKeys = System.Windows.Forms.Keys.F3;
            this.mnViewItem.Size = new System.Drawing.Size(164, 22);
            this.mnViewItem.Text = "&Pokaż...";
            this.mnViewItem.ToolTipText = "Podgląd wybranej pozycji";
            this.mnViewItem.Click += new System.EventHandler(this.MnViewItemClick);
            // 
            // myResultGrid
            // 
            this.myResultGrid.AllowSorting = false;
            this.myResultGrid.AlternatingBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(247)))), ((int)(((byte)(247)))), ((int)(((byte)(248)))));
            this.myResultGrid.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.myResultGrid.BackgroundColor = System.Drawing.SystemColors.Control;
            this.myResultGrid.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.myResultGrid.CaptionVisible = false;
            this.myResultGrid.DataMember = "";
            this.myResultGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.myResultGrid.FlatMode = true;
            this.myResultGrid.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.myResultGrid.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(234)))));
            this.myResultGrid.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(194)))));
            this.myResultGrid.HeaderFont = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.myResultGrid.HeaderForeColor = System.Drawing.SystemColors.ControlText;
            this.myResultGrid.Location = new System.Drawing.Point(0, 49);
            this.myResultGrid.Name = "myResultGrid";
            this.myResultGrid.ReadOnly = true;
            this.myResultGrid.RowHeadersVisible = false;
            this.myResultGrid.SelectionBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(178)))), ((int)(((byte)(180)))), ((int)(((byte)(191)))));
            this.myResultGrid.SelectionForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.myResultGrid.Size = new System.Drawing.Size(519, 195);
            this.myResultGrid.TabIndex = 4;
            this.myResultGrid.TableStyles.AddRange(new System.Windows.Forms.DataGridTableStyle[] {
            this.dataGridTableStyle1});
            this.myResultGrid.TabStop = false;
            this.myResultGrid.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.MyResultGridMouseDoubleClick);
            this.myResultGrid.MouseClick += new System.Windows.Forms.MouseEventHandler(this.MyResultGridMouseClick);
            this.myResultGrid.KeyDown += new System.Windows.Forms.KeyEventHandler(this.MyResultGridKeyDown);
            // 
            // dataGridTableStyle1
            // 
            this.dataGridTableStyle1.AllowSorting = false;
            this.dataGridTableStyle1.AlternatingBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(240)))), ((int)(((byte)(240)))), ((int)(((byte)(240)))));
            this.dataGridTableStyle1.BackColor = System.Drawing.Color.White;
            this.dataGridTableStyle1.DataGrid = this.myResultGrid;
            this.dataGridTableStyle1.GridLineColor = System.Drawing.Color.FromArgb(((int)(((byte)(231)))), ((int)(((byte)(231)))), ((int)(((byte)(234)))));
            this.dataGridTableStyle1.HeaderBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(190)))), ((int)(((byte)(190)))), ((int)(((byte)(194)))));
            this.dataGridTableStyle1.HeaderForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.dataGridTableStyle1.ReadOnly = true;
            this.dataGridTableStyle1.RowHeadersVisible = false;
            this.dataGridTableStyle1.RowHeaderWidth = 0;
            this.dataGridTableStyle1.SelectionBackColor = System.Drawing.Color.MediumOrchid;
            this.dataGridTableStyle1.SelectionForeColor = System.Drawing.Color.Yellow;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Location = new System.Drawing.Point(0, 244);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(519, 22);
            this.statusStrip1.TabIndex = 5;
            this.statusStrip1.Text = "statusStrip1";
            // 
            // lWait
            // 
            this.lWait.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.lWait.FlatStyle = System.Windows.Forms.FlatStyle.Popup;
            this.lWait.Font = new System.Drawing.Font("Tahoma", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lWait.Location = new System.Drawing.Point(176, 117);
            this.lWait.Name = "lWait";
            this.lWait.Size = new System.Drawing.Size(166, 33);
            this.lWait.TabIndex = 6;
            this.lWait.Text = "Proszę czekać ...";
            this.lWait.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.lWait.Visible = false;
            // 
            // myContextMenu
            // 
            this.myContextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cmnAddItem,
            this.cmnChangeItem,
            this.cmnDeleteItem,
            this.cmnSep,
            this.cmnViewItem});
            this.myContextMenu.Name = "myContextMenu";
            this.myContextMenu.Size = new System.Drawing.Size(134, 98);
            // 
            // cmnAddItem
            // 
            this.cmnAddItem.Image = ((System.Drawing.Image)(resources.GetObject("cmnAddItem.Image")));
            this.cmnAddItem.Name = "cmnAddItem";
            this.cmnAddItem.Size = new System.Drawing.Size(133, 22);
            this.cmnAddItem.Text = "Dodaj...";
            this.cmnAddItem.Click += new System.EventHandler(this.MnAddItemClick);
            // 
            // cmnChangeItem
            // 
            this.cmnChangeItem.Image = ((System.Drawing.Image)(resources.GetObject("cmnChangeItem.Image")));
            this.cmnChangeItem.Name = "cmnChangeItem";
            this.cmnChangeItem.Size = new System.Drawing.Size(133, 22);
            this.cmnChangeItem.Text = "Popraw...";
            this.cmnChangeItem.Click += new System.EventHandler(this.MnChangeItemClick);
            // 
            // cmnDeleteItem
            // 
            this.cmnDeleteItem.Image = ((System.Drawing.Image)(resources.GetObject("cmnDeleteItem.Image")));
            this.cmnDeleteItem.Name = "cmnDeleteItem";
            this.cmnDeleteItem.Size = new System.Drawing.Size(133, 22);
            this.cmnDeleteItem.Text = "Usuń";
            this.cmnDeleteItem.Click += new System.EventHandler(this.MnDeleteItemClick);
            // 
            // cmnSep
            // 
            this.cmnSep.Name = "cmnSep";
            this.cmnSep.Size = new System.Drawing.Size(130, 6);
            // 
            // cmnViewItem
            // 
            this.cmnViewItem.Image = ((System.Drawing.Image)(resources.GetObject("cmnViewItem.Image")));
            this.cmnViewItem.Name = "cmnViewItem";
            this.cmnViewItem.Size = new System.Drawing.Size(133, 22);
            this.cmnViewItem.Text = "Pokaż...";
            this.cmnViewItem.Click += new System.EventHandler(this.MnViewItemClick);
            // 
            // tcmdAdd
            // 
            this.tcmdAdd.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tcmdAdd.Image = ((System.Drawing.Image)(resources.GetObject("tcmdAdd.Image")));
            this.tcmdAdd.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tcmdAdd.Name = "tcmdAdd";
            this.tcmdAdd.Size = new System.Drawing.Size(23, 22);
            this.tcmdAdd.ToolTipText = "Dodanie nowej pozycji";
            this.tcmdAdd.Click += new System.EventHandler(this.MnAddItemClick);
            // 
            // tcmdChange
            // 
            this.tcmdChange.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tcmdChange.Image = ((System.Drawing.Image)(resources.GetObject("tcmdChange.Image")));
            this.tcmdChange.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tcmdChange.Name = "tcmdChange";
            this.tcmdChange.Size = new System.Drawing.Size(23, 22);
            this.tcmdChange.ToolTipText = "Zmiana wybranej pozycji";
            this.tcmdChange.Click += new System.EventHandler(this.MnChangeItemClick);
            // 
            // tcmdDelete
            // 
            this.tcmdDelete.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tcmdDelete.Image = ((System.Drawing.Image)(resources.GetObject("tcmdDelete.Image")));
            this.tcmdDelete.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tcmdDelete.Name = "tcmdDelete";
            this.tcmdDelete.Size = new System.Drawing.Size(23, 22);
            this.tcmdDelete.ToolTipText = "Usunięcie wybranej pozycji";
            this.tcmdDelete.Click += new System.EventHandler(this.MnDeleteItemClick);
            // 
            // toolStrip1
            // 
            this.toolStrip1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.toolStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.tcmdAdd,
            this.tcmdChange,
            this.tcmdDelete,
            this.toolStripSeparator1,
            this.tcmdPreview});
            this.toolStrip1.Location = new System.Drawing.Point(0, 24);
            this.toolStrip1.Name = "toolStrip1";
            this.toolStrip1.Size = new System.Drawing.Size(519, 25);
            this.toolStrip1.TabIndex = 1;
            this.toolStrip1.Text = "toolStrip1";
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(6, 25);
            // 
            // tcmdPreview
            // 
            this.tcmdPreview.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.tcmdPreview.Image = ((System.Drawing.Image)(resources.GetObject("tcmdPreview.Image")));
            this.tcmdPreview.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.tcmdPreview.Name = "tcmdPreview";
            this.tcmdPreview.Size = new System.Drawing.Size(23, 22);
            this.tcmdPreview.ToolTipText = "Podgląd wybranej pozycji";
            this.tcmdPreview.Click += new System.EventHandler(this.MnViewItemClick);
            // 
            // frmRegulyF
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(519, 266);
            this.Controls.Add(this.lWait);
            this.Controls.Add(this.myResultGrid);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.toolStrip1);
            this.Controls.Add(this.menuStrip1);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menuStrip1;
            this.Name = "frmRegulyF";
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Reguły filtrujące";
            this.Load += new System.EventHandler(this.frmRegulyFLoad);
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.frmRegulyFFormClosed);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmRegulyFKeyDown);
            this.ResizeEnd += new System.EventHandler(this.frmRegulyFResizeEnd);
            this.menuStrip1.ResumeLayout(false);
            this.menuStrip1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.myResultGrid)).EndInit();
            this.myContextMenu.ResumeLayout(false);
            this.toolStrip1.ResumeLayout(false);
            this.toolStrip1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

		}
        #endregion
    }
}
