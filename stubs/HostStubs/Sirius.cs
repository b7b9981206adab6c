// Stand-in for the Sirius grid control (a DataGrid with sorting, row height and column widths
// kept in the registry); only the members that the program uses.
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Sirius
{
    public class GridView : DataGrid
    {
        private int _rowHeight;

        /// <summary>The view behind the grid; setting DataSource sets it.</summary>
        public DataView dataView;

        /// <summary>1-based over the columns that have a header text; 0 for none.</summary>
        public int SortedColumn { get; set; }

        public bool SortAscent { get; set; } = true;

        public int RowLines { get; set; } = 1;

        /// <summary>Registry key (under HKCU) that keeps the columns' widths by header text.</summary>
        public string RegisterPrefsPath { get; set; }

        public event EventHandler SortChanged;

        public new object DataSource
        {
            get { return base.DataSource; }
            set
            {
                dataView = value as DataView;
                base.DataSource = value;
            }
        }

        public int Count
        {
            get { return dataView == null ? 0 : dataView.Count; }
        }

        public int RowHeight
        {
            get { return _rowHeight; }
            set
            {
                _rowHeight = value;
                foreach (DataGridTableStyle style in TableStyles)
                    style.PreferredRowHeight = value;
            }
        }

        public GridView()
        {
            TableStyles.CollectionChanged += (s, e) => { if (_rowHeight > 0) RowHeight = _rowHeight; };
        }

        public void MakeSort()
        {
            if (dataView == null || TableStyles.Count == 0)
                return;
            int n = 0;
            foreach (DataGridColumnStyle style in TableStyles[0].GridColumnStyles)
            {
                if (style.HeaderText.Length != 0 && ++n == SortedColumn)
                {
                    dataView.Sort = style.MappingName + (SortAscent ? " ASC" : " DESC");
                    // Mono's DataGrid shows the new order only when it is painted again.
                    Invalidate();
                    return;
                }
            }
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            HitTestInfo hit = HitTest(e.X, e.Y);
            if (e.Button == MouseButtons.Left && hit.Type == HitTestType.ColumnHeader && TableStyles.Count > 0)
            {
                DataGridColumnStyle clicked = TableStyles[0].GridColumnStyles[hit.Column];
                if (clicked.HeaderText.Length != 0)
                {
                    int n = 0;
                    foreach (DataGridColumnStyle style in TableStyles[0].GridColumnStyles)
                    {
                        if (style.HeaderText.Length != 0)
                            n++;
                        if (style == clicked)
                            break;
                    }
                    SortAscent = n == SortedColumn ? !SortAscent : true;
                    SortedColumn = n;
                    MakeSort();
                    SortChanged?.Invoke(this, EventArgs.Empty);
                    return;
                }
            }
            base.OnMouseDown(e);
        }

        protected override bool ProcessDialogKey(Keys keyData)
        {
            // Mono's DataGrid keeps Enter and Escape for itself; here they go on to the key handlers.
            return keyData != Keys.Enter && keyData != Keys.Escape && base.ProcessDialogKey(keyData);
        }

        protected override void OnEnabledChanged(EventArgs e)
        {
            base.OnEnabledChanged(e);
            // Once a dialog closes, Mono gives the keys back to no control; the grid that had them takes them.
            if (Enabled && FindForm()?.ActiveControl == this)
                BeginInvoke(new Action(() => Focus()));
        }

        protected override void OnEnter(EventArgs e)
        {
            // Mono's DataGrid starts editing the current cell on enter, which fails with no rows.
            if (Count > 0)
                base.OnEnter(e);
        }

        protected override void OnHandleDestroyed(EventArgs e)
        {
            if (!string.IsNullOrEmpty(RegisterPrefsPath) && TableStyles.Count > 0)
            {
                using (RegistryKey key = Registry.CurrentUser.CreateSubKey(RegisterPrefsPath))
                {
                    foreach (DataGridColumnStyle style in TableStyles[0].GridColumnStyles)
                        if (style.HeaderText.Length != 0)
                            key.SetValue(style.HeaderText, style.Width);
                }
            }
            base.OnHandleDestroyed(e);
        }
    }

    /// <summary>A column of the table at ListNumber; in a read-only grid it opens no edit box.</summary>
    public abstract class GridColumn : DataGridTextBoxColumn
    {
        public int ListNumber { get; set; }

        protected override void Edit(CurrencyManager source, int rowNum, Rectangle bounds, bool readOnly, string displayText, bool cellIsVisible)
        {
            // A read-only grid selects the row only; no edit box takes its keys and clicks.
            if (!readOnly)
                base.Edit(source, rowNum, bounds, readOnly, displayText, cellIsVisible);
        }
    }

    /// <summary>Shows the text of the table column at ListNumber.</summary>
    public class TextColumn : GridColumn
    {
        public TextColumn(GridView grid, Font font)
        {
        }

        protected override object GetColumnValueAtRow(CurrencyManager source, int rowNum)
        {
            // The grid asks for its empty new row too.
            return rowNum < source.Count ? ((DataRowView)source.List[rowNum])[ListNumber] : string.Empty;
        }
    }

    /// <summary>Marks the current row with an arrow.</summary>
    public class ArrowColumn : GridColumn
    {
        private readonly GridView _grid;

        public ArrowColumn(GridView grid)
        {
            _grid = grid;
        }

        protected override object GetColumnValueAtRow(CurrencyManager source, int rowNum)
        {
            return rowNum == _grid.CurrentRowIndex ? "►" : string.Empty;
        }
    }
}
