/*
 * Edits the program's parameters in one dialog and writes them back only when OK is pressed. The
 * constructor loads every control from the ProgramParameters object. Column edits stay in the list
 * items until OK, and export definitions are edited on copies. StoreExport and ShowExport move one
 * export definition between the fields and its copy, with _export marking the definition the
 * fields show. CmdOKClick saves the open export, copies the controls and lists into the
 * parameters, and calls Write on the connection.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace GeneratorZD
{
    /// <summary>
    /// The program's parameters: kinds of goods, price type, the ZK settings, the columns and the
    /// export definitions. OK saves them with ProgramParameters.Write.
    /// </summary>
    public partial class frmParametry : Form
    {
        private readonly SqlConnection _connection;
        private readonly ProgramParameters _parametry;
        private readonly List<ExportDefinition> _exports;
        /// <summary>
        /// The export definition the export fields show, or null when none is open. StoreExport
        /// writes to it and ShowExport replaces it.
        /// </summary>
        private ExportDefinition _export;

        public frmParametry(SqlConnection connection, ProgramParameters parametry)
        {
            InitializeComponent();
            _connection = connection;
            _parametry = parametry;

            // TypTowaru is a bit set, and each product-kind checkbox shows one flag of it.
            var rodzaj = (RodzajTowaru)parametry.TypTowaru;
            chkTowar.Checked = rodzaj.HasFlag(RodzajTowaru.Towar);
            chkUsluga.Checked = rodzaj.HasFlag(RodzajTowaru.Usluga);
            chkOpakowanie.Checked = rodzaj.HasFlag(RodzajTowaru.Opakowanie);
            chkKomplet.Checked = rodzaj.HasFlag(RodzajTowaru.Komplet);
            cmbTypCeny.Items.Add(new ComboItem("Netto", PriceType.Netto));
            cmbTypCeny.Items.Add(new ComboItem("Brutto", PriceType.Brutto));
            DataInterface.SelectItem(cmbTypCeny, parametry.TypCeny);
            chkKontrahentZK.Checked = parametry.KontrahentZK;
            txtKontrahentId.Text = parametry.KontrahentId.ToString();
            cmbJednMiary.Items.Add(new ComboItem("Podstawowa", JednMiary.Podstawowa));
            cmbJednMiary.Items.Add(new ComboItem("Sprzedaży", JednMiary.Sprzedazy));
            cmbJednMiary.Items.Add(new ComboItem("Zakupu", JednMiary.Zakupu));
            DataInterface.SelectItem(cmbJednMiary, parametry.JednMiaryNaZK);
            txtIdKategorii.Text = parametry.IdKategoriiZK.ToString();
            txtIdFlagi.Text = parametry.IdFlagiZK.ToString();

            cmbTypKolumny.Items.Add(new ComboItem("Tekst", ColumnType.String));
            cmbTypKolumny.Items.Add(new ComboItem("Liczba", ColumnType.Decimal));
            // ValueEx keeps the column's type until OK.
            foreach (var column in parametry.DefinicjeKolumn.OrderBy(x => x.Lp))
                clbKolumny.Items.Add(new ComboItem(column.Title, column, column.Type), column.Visible || column.LockVisibility);

            cmbEksportTyp.Items.Add(new ComboItem("CSV", ExportTypeEnum.CSV));
            cmbEksportTyp.Items.Add(new ComboItem("XLSX", ExportTypeEnum.XLSX));
            // The definitions are copied into new objects with new column lists, so Cancel leaves
            // parametry.ExportDefinitions unchanged. OK hands these copies over in place of the
            // old ones.
            _exports = parametry.ExportDefinitions.Select(x => new ExportDefinition { Id = x.Id, Name = x.Name, ExportType = x.ExportType, VisibleHeaders = x.VisibleHeaders, Columns = x.Columns.ToList() }).ToList();
            foreach (var export in _exports)
                lstEksport.Items.Add(new ComboItem(export.Name, export));
            // No export is open at first, so the export group starts disabled and empty.
            ShowExport(null);
        }

        /// <summary>
        /// Each item in both column lists wraps its ColumnDefinition in Value.
        /// </summary>
        private static ColumnDefinition Column(object item)
        {
            return (ColumnDefinition)((ComboItem)item).Value;
        }

        /// <summary>
        /// Moves the selected item by delta places and keeps its check mark and selection on it.
        /// The move is ignored when nothing is selected or the target falls outside the list. For
        /// example, with 5 items, index 4 and delta +1 gives 5 &gt;= 5, so nothing moves.
        /// </summary>
        private static void MoveItem(CheckedListBox list, int delta)
        {
            int index = list.SelectedIndex;
            if (index < 0 || index + delta < 0 || index + delta >= list.Items.Count)
                return;
            object item = list.Items[index];
            // RemoveAt drops the item's checked state, so it is read first and set again at the
            // new index.
            bool isChecked = list.GetItemChecked(index);
            list.Items.RemoveAt(index);
            list.Items.Insert(index + delta, item);
            list.SetItemChecked(index + delta, isChecked);
            list.SelectedIndex = index + delta;
        }

        private void ClbKolumnyItemCheck(object sender, ItemCheckEventArgs e)
        {
            // A column with locked visibility stays visible.
            if (Column(clbKolumny.Items[e.Index]).LockVisibility)
                e.NewValue = CheckState.Checked;
        }

        private void ClbKolumnySelectedIndexChanged(object sender, EventArgs e)
        {
            var item = clbKolumny.SelectedItem as ComboItem;
            // Only the tw_Pole columns (ids starting with 'v') may be text or number.
            cmbTypKolumny.Enabled = item != null && Column(item).Id[0] == 'v';
            if (cmbTypKolumny.Enabled)
                DataInterface.SelectItem(cmbTypKolumny, item.ValueEx);
        }

        private void CmbTypKolumnySelectedIndexChanged(object sender, EventArgs e)
        {
            var item = clbKolumny.SelectedItem as ComboItem;
            if (item != null && cmbTypKolumny.Enabled && cmbTypKolumny.SelectedItem != null)
                item.ValueEx = ((ComboItem)cmbTypKolumny.SelectedItem).Value;
        }

        private void CmdKolumnaWGoreClick(object sender, EventArgs e)
        {
            MoveItem(clbKolumny, -1);
        }

        private void CmdKolumnaWDolClick(object sender, EventArgs e)
        {
            MoveItem(clbKolumny, 1);
        }

        private void CmdEksportWGoreClick(object sender, EventArgs e)
        {
            MoveItem(clbEksportKolumny, -1);
        }

        private void CmdEksportWDolClick(object sender, EventArgs e)
        {
            MoveItem(clbEksportKolumny, 1);
        }

        /// <summary>Keeps what the fields say in the definition being edited.</summary>
        private void StoreExport()
        {
            // With no open definition there is nothing to store, as after ShowExport(null).
            if (_export == null)
                return;
            _export.Name = txtEksportNazwa.Text.Trim();
            _export.ExportType = (ExportTypeEnum)((ComboItem)cmbEksportTyp.SelectedItem).Value;
            _export.VisibleHeaders = chkEksportNaglowki.Checked;
            // CheckedItems keeps the list's order, so the order set with the up and down buttons
            // becomes the export's column order.
            _export.Columns = clbEksportKolumny.CheckedItems.Cast<object>().Select(Column).ToList();
            var item = lstEksport.Items.Cast<ComboItem>().First(x => x.Value == _export);
            item.Text = _export.Name;
            // Setting the same item back at its index makes the list show the new name.
            lstEksport.Items[lstEksport.Items.IndexOf(item)] = item;
        }

        private void ShowExport(ExportDefinition export)
        {
            _export = export;
            grpEksport.Enabled = export != null;
            txtEksportNazwa.Text = export == null ? string.Empty : export.Name;
            // With no definition, or a type of None, CSV is selected so the combo always has a
            // value.
            DataInterface.SelectItem(cmbEksportTyp, export == null || export.ExportType == ExportTypeEnum.None ? ExportTypeEnum.CSV : export.ExportType);
            chkEksportNaglowki.Checked = export != null && export.VisibleHeaders;
            clbEksportKolumny.Items.Clear();
            if (export == null)
                return;
            // The definition's columns first, in its order, then the others; the picture is not exported.
            var columns = export.Columns.Concat(_parametry.DefinicjeKolumn.OrderBy(x => x.Lp).Where(x => !export.Columns.Contains(x)));
            foreach (var column in columns.Where(x => x.Type != ColumnType.Image))
                clbEksportKolumny.Items.Add(new ComboItem(column.Title, column), export.Columns.Contains(column));
        }

        private void LstEksportSelectedIndexChanged(object sender, EventArgs e)
        {
            var item = lstEksport.SelectedItem as ComboItem;
            // Reselecting the open definition would otherwise store it and rebuild its column list
            // for nothing.
            if (item == null || item.Value == _export)
                return;
            StoreExport();
            ShowExport((ExportDefinition)item.Value);
        }

        private void CmdEksportDodajClick(object sender, EventArgs e)
        {
            // The open definition is stored before the new one is added. Setting _export to null
            // makes the StoreExport in the selection handler, raised by the SelectedIndex change
            // below, do nothing.
            StoreExport();
            // The default name counts the definitions: with 2 already present, the new one is
            // "Eksport 3".
            var export = new ExportDefinition { Name = "Eksport " + (_exports.Count + 1), ExportType = ExportTypeEnum.CSV, VisibleHeaders = true };
            _exports.Add(export);
            _export = null;
            lstEksport.Items.Add(new ComboItem(export.Name, export));
            lstEksport.SelectedIndex = lstEksport.Items.Count - 1;
        }

        private void CmdEksportUsunClick(object sender, EventArgs e)
        {
            if (_export == null)
                return;
            // Only the copy list and the list box change; the parameters stay untouched until OK.
            _exports.Remove(_export);
            lstEksport.Items.Remove(lstEksport.Items.Cast<ComboItem>().First(x => x.Value == _export));
            ShowExport(null);
        }

        private void CmdOKClick(object sender, EventArgs e)
        {
            // The open export is stored first, so edits still in its fields are saved with the
            // rest.
            StoreExport();
            int typTowaru = 0;
            // Each checked kind ORs its flag in. For example, with only Towar and Komplet checked,
            // the value holds just those two flags.
            if (chkTowar.Checked) typTowaru |= (int)RodzajTowaru.Towar;
            if (chkUsluga.Checked) typTowaru |= (int)RodzajTowaru.Usluga;
            if (chkOpakowanie.Checked) typTowaru |= (int)RodzajTowaru.Opakowanie;
            if (chkKomplet.Checked) typTowaru |= (int)RodzajTowaru.Komplet;
            int value;
            _parametry.TypTowaru = typTowaru;
            _parametry.TypCeny = (PriceType)((ComboItem)cmbTypCeny.SelectedItem).Value;
            _parametry.KontrahentZK = chkKontrahentZK.Checked;
            // Text that does not parse as an int is saved as 0, and the same holds for the
            // category and flag ids below.
            _parametry.KontrahentId = int.TryParse(txtKontrahentId.Text, out value) ? value : 0;
            _parametry.JednMiaryNaZK = (JednMiary)((ComboItem)cmbJednMiary.SelectedItem).Value;
            _parametry.IdKategoriiZK = int.TryParse(txtIdKategorii.Text, out value) ? value : 0;
            _parametry.IdFlagiZK = int.TryParse(txtIdFlagi.Text, out value) ? value : 0;
            // The ColumnDefinition objects taken from DefinicjeKolumn are changed in place, and
            // only here.
            for (int i = 0; i < clbKolumny.Items.Count; i++)
            {
                var item = (ComboItem)clbKolumny.Items[i];
                var column = Column(item);
                column.Visible = clbKolumny.GetItemChecked(i);
                // The list position becomes the 1-based order, so the third item gets Lp 3.
                column.Lp = i + 1;
                column.Type = (ColumnType)item.ValueEx;
            }
            _parametry.ExportDefinitions = _exports;
            // Write runs before the dialog closes, so the caller sees DialogResult.OK only after
            // the write has returned.
            _parametry.Write(_connection);
            DialogResult = DialogResult.OK;
            Close();
        }

        private void CmdCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
        }

        private void Long_KeyPress(object sender, KeyPressEventArgs e)
        {
            ControlTools.Long_KeyPress(sender, e);
        }

        private void Long_Leave(object sender, EventArgs e)
        {
            ControlTools.Long_Leave(sender, e);
        }

        private void TextBox_Enter(object sender, EventArgs e)
        {
            ControlTools.TextBox_Enter(sender, e);
        }

        private void TextBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            ControlTools.TextBox_KeyPress(sender, e);
        }
    }
}
