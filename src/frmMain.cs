/*
 * Shows a list of goods with stock, order and sales figures computed by one SQL query over the
 * host's database. The user can narrow the list with a filter dialog and a formula rule, set
 * quantities to order by hand, export the rows, and turn the quantities into orders through the
 * host's automation. Load opens the SqlConnection, from the host's connection string or, when run
 * alone, from saved settings, and reads the parameters that drive the grid's columns, the export
 * menu and the rules' shortcuts. A change of period, document types, filter or parameters calls
 * FillList, which rebuilds the query, reloads _view, puts back the hand-set quantities from
 * _ilosci and reapplies the rule. Only ReadList drops those quantities, and order generation reads
 * the rows still visible in _view.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Globalization;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using Eval3;

namespace GeneratorZD
{
    /// <summary>
    /// The main window: the goods list with its filter, period, document types, filter rule and
    /// quantities to order.
    /// </summary>
    public partial class frmMain : Form
    {
        /// <summary>
        /// Value of dok_Typ that the query sums for w_zamowione and w_wczesniejzamowione.
        /// </summary>
        private const int TypZD = 15;
        /// <summary>
        /// Value of dok_Typ that the query reads for w_zamklient and w_rezerwazk.
        /// </summary>
        private const int TypZK = 16;
        /// <summary>
        /// Default document prefixes, each turned into a type and subtype pair by
        /// DataInterface.GetDocType in BuildQuery; frmTypDok edits this list.
        /// </summary>
        private const string WszystkieTypy = "FZ,FZz,RZ,FZr,KFZ,KFZn,FS,FSd,FSzal,FSz,RS,KFS,KFSn,PA,PAi,PAf,PAk,ZW,ZWn";

        /// <summary>
        /// Set to true by the parameterless constructor; the host's constructor chains to it and
        /// then sets it to false.
        /// </summary>
        private readonly bool _standalone;
        private readonly int _operatorId;
        private string _connectionString;
        /// <summary>
        /// Opened in FrmMainLoad and disposed in FrmMainFormClosed; it stays null or closed when
        /// Load fails, which makes Connected false.
        /// </summary>
        private SqlConnection _connection;
        /// <summary>
        /// Replaced by a fresh instance read from the database after the parameters dialog returns
        /// OK.
        /// </summary>
        private ProgramParameters _parametry = new ProgramParameters();

        /// <summary>
        /// The chosen period, inclusive of both days; BuildQuery turns _dateTo into an exclusive
        /// bound.
        /// </summary>
        private DateTime _dateFrom;
        private DateTime _dateTo;
        private string _prefixes = WszystkieTypy;
        /// <summary>
        /// Created on first use and kept, so the filter's fields keep their values between
        /// openings.
        /// </summary>
        private frmFilter _filter;
        /// <summary>
        /// True only when the last filter dialog closed with OK; FilterCondition ignores _filter
        /// otherwise.
        /// </summary>
        private bool _filterOn;
        // Quantities set by hand, by good's id; kept until the list is read again (F5).
        private readonly Dictionary<int, decimal> _ilosci = new Dictionary<int, decimal>();
        /// <summary>
        /// The loaded table seen through the rule's RowFilter; the status count, export and order
        /// generation all read it.
        /// </summary>
        private DataView _view;

        public frmMain()
        {
            InitializeComponent();
            _standalone = true;
            // Sets the start to the first of the current month; on day 17, AddDays(-16) gives day
            // 1.
            _dateFrom = DateTime.Today.AddDays(-DateTime.Today.Day + 1);
            // Adds a month to the first day and steps back one day, which gives the last day of
            // the current month.
            _dateTo = _dateFrom.AddMonths(1).AddDays(-1);
        }

        /// <summary>
        /// The chained constructor runs first, so the default period is kept and _standalone is
        /// then overwritten.
        /// </summary>
        public frmMain(ADODB.Connection connection, int operatorId) : this()
        {
            _standalone = false;
            _operatorId = operatorId;
            _connectionString = ToSqlConnectionString(connection.ConnectionString);
        }

        /// <summary>
        /// The host's connection string is in OLE DB form; SqlClient takes the keys it knows and
        /// refuses the others (Provider and the like), which are left out.
        /// </summary>
        public static string ToSqlConnectionString(string oleDbConnectionString)
        {
            // DbConnectionStringBuilder splits any key=value list without checking the keys.
            var source = new DbConnectionStringBuilder { ConnectionString = oleDbConnectionString };
            var result = new SqlConnectionStringBuilder();
            foreach (string key in source.Keys)
            {
                try
                {
                    // The SqlConnectionStringBuilder indexer throws ArgumentException for a key it
                    // does not know, so "Provider=X;Data Source=S" yields "Data Source=S".
                    result[key] = source[key];
                }
                catch (ArgumentException)
                {
                }
            }
            return result.ConnectionString;
        }

        private void FrmMainLoad(object sender, EventArgs e)
        {
            try
            {
                if (_standalone)
                {
                    var settings = new ConnectionsSettings();
                    settings.Read();
                    // Because of short-circuiting, the connection is tested only when the settings
                    // file exists; the dialog appears when either check fails, and cancelling it
                    // ends the form.
                    if ((!ConnectionsSettings.FileExists() || !settings.ConnectionTestSGT()) && !EditSettings(settings))
                    {
                        // Posting the Close lets it run after Load has returned.
                        BeginInvoke(new Action(Close));
                        return;
                    }
                    _connectionString = settings.GetConnectionStringSGT();
                }
                _connection = new SqlConnection(_connectionString);
                _connection.Open();
                _parametry.Read(_connection);
            }
            catch (Exception ex)
            {
                DataInterface.WriteToLog(string.Format("Nieudane połączenie z bazą danych - {0}", ex.Message));
                MessageBox.Show(this, "Nie można połączyć się z bazą danych:\n" + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                // The form stays open without a list; the menu actions that check Connected then
                // do nothing.
                return;
            }
            // Rules are loaded before the list is read because ApplyRule, called from FillList,
            // reads cmbRegula's selection.
            LoadRules();
            BuildExportMenu();
            // The grid has AutoGenerateColumns off, so its columns must exist before the DataView
            // is bound; the binding goes by DataPropertyName.
            FormatGrid();
            ReadList();
        }

        /// <summary>The connection settings dialog; false when the user cancels it.</summary>
        private bool EditSettings(ConnectionsSettings settings)
        {
            using (var f = new frmPolaczenie(settings))
                return f.ShowDialog(this) == DialogResult.OK;
        }

        private void FrmMainFormClosed(object sender, FormClosedEventArgs e)
        {
            if (_connection != null)
                _connection.Dispose();
        }

        private void FrmMainEnabledChanged(object sender, EventArgs e)
        {
            // Once a dialog closes, Mono gives the keys back to no control; the active one takes them.
            if (Enabled && ActiveControl != null)
                BeginInvoke(new Action(() => ActiveControl.Focus()));
        }

        /// <summary>
        /// True only after a successful Open; it guards the actions that need the database.
        /// </summary>
        private bool Connected
        {
            get { return _connection != null && _connection.State == ConnectionState.Open; }
        }

        #region Lista

        private void FormatGrid()
        {
            dgvLista.Columns.Clear();
            // Only visible definitions appear, in the order of Lp; hidden ones are still selected
            // by the query and can still be exported.
            foreach (var column in _parametry.DefinicjeKolumn.Where(x => x.Visible).OrderBy(x => x.Lp))
            {
                DataGridViewColumn gridColumn = column.Type == ColumnType.Image ? (DataGridViewColumn)new DataGridViewImageColumn { ImageLayout = DataGridViewImageCellLayout.Zoom } : new DataGridViewTextBoxColumn();
                gridColumn.Name = column.DbName;
                gridColumn.DataPropertyName = column.DbName;
                gridColumn.HeaderText = column.Title;
                gridColumn.Width = column.Width;
                if (column.Type == ColumnType.Decimal || column.Type == ColumnType.Money || column.Type == ColumnType.Int)
                {
                    gridColumn.DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
                    // Int shows no decimals and Money shows two; Decimal shows up to three, so
                    // 1234.5 appears with a group separator and one decimal, and 2 appears with
                    // none.
                    gridColumn.DefaultCellStyle.Format = column.Type == ColumnType.Int ? "N0" : column.Type == ColumnType.Money ? "N2" : "#,##0.###";
                }
                dgvLista.Columns.Add(gridColumn);
            }
        }

        /// <summary>Reads the list again: the quantities set by hand are dropped.</summary>
        private void ReadList()
        {
            // Clearing the stored quantities here is what separates a full reread from the
            // FillList calls made after a change of period, filter or types.
            _ilosci.Clear();
            FillList();
        }

        private void FillList()
        {
            // Without an open connection the list and _view stay as they were, and only the status
            // is refreshed below.
            if (!Connected)
                return;
            Cursor = Cursors.WaitCursor;
            try
            {
                using (SqlCommand command = _connection.CreateCommand())
                {
                    // BuildQuery adds its parameters to this command while it builds the text, so
                    // the command must be fresh on every read.
                    command.CommandText = BuildQuery(command);
                    command.CommandTimeout = 240;
                    var table = new DataTable();
                    using (SqlDataReader reader = command.ExecuteReader())
                        table.Load(reader);
                    foreach (DataColumn column in table.Columns)
                        column.ReadOnly = false;
                    if (table.Columns["w_ilosc"].DataType != typeof(decimal))
                        ToDecimalColumn(table, "w_ilosc");
                    // Holds each row's rule result, which ApplyRule's RowFilter tests.
                    table.Columns.Add("w_regula", typeof(bool));
                    foreach (DataRow row in table.Rows)
                    {
                        decimal ilosc;
                        // Hand-set quantities are matched by tw_Id, so they survive a new query
                        // even when the row order changes.
                        if (_ilosci.TryGetValue(Convert.ToInt32(row["tw_Id"]), out ilosc))
                            row["w_ilosc"] = ilosc;
                    }
                    _view = new DataView(table);
                    // The rule is applied before binding, so the grid shows only the matching rows
                    // from the start.
                    ApplyRule();
                    dgvLista.DataSource = _view;
                }
            }
            catch (Exception ex)
            {
                // On failure the previous _view stays bound, and ShowStatus below still runs.
                DataInterface.WriteToLog(string.Format("Błąd odczytu listy towarów - {0}", ex.Message));
                MessageBox.Show(this, "Błąd odczytu listy towarów:\n" + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
            ShowStatus();
        }

        private static void ToDecimalColumn(DataTable table, string name)
        {
            DataColumn old = table.Columns[name];
            // A second column is needed because the old one still holds the name until it is
            // removed; the suffix avoids a clash.
            var column = new DataColumn(name + "_", typeof(decimal));
            table.Columns.Add(column);
            // Placing the new column at the old column's ordinal pushes the old one right, so
            // after its removal the new column sits where the old one was.
            column.SetOrdinal(old.Ordinal);
            foreach (DataRow row in table.Rows)
                row[column] = row.IsNull(old) ? 0m : Convert.ToDecimal(row[old]);
            table.Columns.Remove(old);
            column.ColumnName = name;
        }

        private void ShowStatus()
        {
            lblOkres.Text = string.Format("Okres: {0:yyyy-MM-dd} - {1:yyyy-MM-dd}", _dateFrom, _dateTo);
            lblFiltr.Text = _filterOn ? "Filtr: włączony" : "Filtr: brak";
            // _view.Count counts only the rows that pass the rule's RowFilter.
            lblIlosc.Text = string.Format("Pozycji: {0}", _view == null ? 0 : _view.Count);
        }

        /// <summary>
        /// The main query: a column for every DbName of the parameters' columns, computed from the
        /// host's tables, for the goods of the chosen kinds, narrowed by the filter.
        /// </summary>
        private string BuildQuery(SqlCommand command)
        {
            var zakup = new List<string>();
            var sprzedaz = new List<string>();
            int n = 0;
            // Each known prefix adds one numbered pair of parameters; unknown prefixes are skipped
            // without using up a number, so "FZ,XX,FS" gives @Typ0 and @Typ1.
            foreach (string prefix in _prefixes.Split(new[] { ',' }, StringSplitOptions.RemoveEmptyEntries))
            {
                int typ, podtyp;
                if (!DataInterface.GetDocType(prefix, out typ, out podtyp))
                    continue;
                (typ == 1 || typ == 3 || typ == 5 ? zakup : sprzedaz).Add(string.Format("(d.dok_Typ = @Typ{0} AND d.dok_Podtyp = @Podtyp{0})", n));
                command.Parameters.AddWithValue("@Typ" + n, typ);
                command.Parameters.AddWithValue("@Podtyp" + n, podtyp);
                n++;
            }
            // An empty list becomes "1 = 0", so those sums come out as 0 instead of an empty OR
            // group breaking the SQL.
            string warZakup = zakup.Count == 0 ? "1 = 0" : "(" + string.Join(" OR ", zakup) + ")";
            string warSprzedaz = sprzedaz.Count == 0 ? "1 = 0" : "(" + string.Join(" OR ", sprzedaz) + ")";
            string pozycje = "SELECT {0} FROM dok_Pozycja p JOIN dok__Dokument d ON d.dok_Id = p.ob_DokHanId WHERE p.ob_TowId = t.tw_Id AND {1}";
            // Builds a correlated subquery over the good's document positions; ISNULL turns the
            // NULL that SUM gives for no positions into 0.
            Func<string, string, string> suma = (wyrazenie, warunek) => "ISNULL((" + string.Format(pozycje, "SUM(" + wyrazenie + ")", warunek) + "), 0)";
            // The upper bound is exclusive, so together with @Do below every time of day on
            // _dateTo is included.
            string okres = " AND d.dok_DataWyst >= @Od AND d.dok_DataWyst < @Do";
            command.Parameters.AddWithValue("@Od", _dateFrom.Date);
            // With _dateTo on day 31, @Do is the next day at midnight, and positions issued on day
            // 31 at any hour are counted.
            command.Parameters.AddWithValue("@Do", _dateTo.Date.AddDays(1));
            command.Parameters.AddWithValue("@Dzis", DateTime.Today);
            command.Parameters.AddWithValue("@Dzis7", DateTime.Today.AddDays(-7));
            command.Parameters.AddWithValue("@Dzis14", DateTime.Today.AddDays(-14));
            command.Parameters.AddWithValue("@TypTowaru", _parametry.TypTowaru);
            command.Parameters.AddWithValue("@TypZD", TypZD);
            command.Parameters.AddWithValue("@TypZK", TypZK);

            var sql = new StringBuilder();
            sql.Append("SELECT t.tw_Id, t.tw_IdGrupa, t.tw_IdPodstDostawca, t.tw_JednMiarySprz, t.tw_JednMiaryZak,");
            // Maps the tw_Rodzaj values 1, 2, 4 and 8 to the letters that the filter's kind
            // condition compares with.
            sql.Append(" CASE t.tw_Rodzaj WHEN 1 THEN 'T' WHEN 2 THEN 'U' WHEN 4 THEN 'O' WHEN 8 THEN 'K' ELSE '' END AS w_rodzaj,");
            sql.Append(" t.tw_Symbol AS w_symbol, t.tw_Nazwa AS w_nazwa, t.tw_Uwagi AS w_uwagi, ISNULL(g.grt_Nazwa, '') AS w_grupa,");
            sql.Append(" t.tw_PKWiU AS w_pkwiu, ISNULL(v.vat_Symbol, '') AS w_stawkavat, t.tw_JednMiary AS w_jm, ISNULL(k.kh_Symbol, '') AS w_podstdostawca,");
            sql.Append(" ISNULL((SELECT SUM(st_StanMin) FROM tw_Stan WHERE st_TowId = t.tw_Id), 0) AS w_stanminimalny,");
            sql.Append(" ISNULL((SELECT SUM(st_Stan) FROM tw_Stan WHERE st_TowId = t.tw_Id), 0) AS w_stanaktualny,");
            sql.Append(" ISNULL((SELECT SUM(st_StanRez) FROM tw_Stan WHERE st_TowId = t.tw_Id), 0) AS w_rezerwa,");
            // Counts every position of type @TypZD whatever its date, unlike w_wczesniejzamowione,
            // which takes only those before the period.
            sql.Append(" " + suma("p.ob_Ilosc", "d.dok_Typ = @TypZD") + " AS w_zamowione,");
            sql.Append(" ISNULL((" + string.Format(pozycje, "STRING_AGG(d.dok_NrPelny, ', ')", "d.dok_Typ = @TypZK") + "), '') AS w_zamklient,");
            sql.Append(" " + suma("p.ob_WartNetto", warZakup + okres) + " AS w_kupnowartosc,");
            sql.Append(" " + suma("p.ob_WartNetto", warSprzedaz + okres) + " AS w_sprzedazwartosc,");
            sql.Append(" " + suma("p.ob_Ilosc", warZakup + okres) + " AS w_kupnoilosc,");
            sql.Append(" " + suma("p.ob_Ilosc", warSprzedaz + okres) + " AS w_sprzedazilosc,");
            sql.Append(" " + suma("p.ob_Ilosc", "d.dok_Typ = @TypZD AND d.dok_DataWyst < @Od") + " AS w_wczesniejzamowione,");
            sql.Append(" " + suma("p.ob_Ilosc", "d.dok_Typ = @TypZK") + " AS w_rezerwazk,");
            for (int i = 1; i <= 8; i++)
                sql.AppendFormat(" t.tw_Pole{0},", i);
            // Definitions whose Id starts with x, y or z come from pw_Dane; doubling ']' keeps the
            // name a valid bracketed identifier.
            foreach (var column in _parametry.DefinicjeKolumn.Where(x => "xyz".IndexOf(x.Id[0]) >= 0))
                sql.AppendFormat(" pw.[{0}],", column.DbName.Replace("]", "]]"));
            // Takes one picture per good, and with DESC a row flagged as main sorts first.
            sql.Append(" (SELECT TOP 1 zd_Zdjecie FROM tw_Zdjecie WHERE zd_IdTowar = t.tw_Id ORDER BY zd_Glowne DESC) AS w_image,");
            sql.Append(" t.tw_DostSymbol AS w_dostsymbol, t.tw_MasaBrutto AS w_masabrutto, t.tw_MasaNetto AS w_masanetto, t.tw_Opis AS w_opis,");
            // The w_Ruch columns count sales from today, 7 days back and 14 days back, whatever
            // period is chosen.
            sql.Append(" " + suma("p.ob_Ilosc", warSprzedaz + " AND d.dok_DataWyst >= @Dzis") + " AS w_Ruch0,");
            sql.Append(" " + suma("p.ob_Ilosc", warSprzedaz + " AND d.dok_DataWyst >= @Dzis7") + " AS w_Ruch7,");
            sql.Append(" " + suma("p.ob_Ilosc", warSprzedaz + " AND d.dok_DataWyst >= @Dzis14") + " AS w_Ruch14");
            sql.Append(" FROM tw__Towar t");
            sql.Append(" LEFT JOIN sl_GrupaTw g ON g.grt_Id = t.tw_IdGrupa");
            sql.Append(" LEFT JOIN sl_StawkaVAT v ON v.vat_Id = t.tw_IdVatSp");
            sql.Append(" LEFT JOIN kh__Kontrahent k ON k.kh_Id = t.tw_IdPodstDostawca");
            sql.Append(" LEFT JOIN pw_Dane pw ON pw.pwd_IdObiektu = t.tw_Id AND pw.pwd_TypObiektu = -14");
            // @TypTowaru is a bit mask over tw_Rodzaj: 0 takes every good, while 3 takes goods of
            // kind 1 or 2.
            sql.Append(" WHERE (@TypTowaru = 0 OR (t.tw_Rodzaj & @TypTowaru) <> 0)");

            // w_ilosc is the minimum stock less available stock and quantity on order, floored at
            // 0: minimum 10, stock 6, reserve 2 and ordered 1 give 10 - 4 - 1 = 5, and ordered 7
            // would give -1, so 0.
            string query = "SELECT q.*, q.w_stanaktualny - q.w_rezerwa AS w_dostepne,"
                + " CASE WHEN q.w_stanminimalny - (q.w_stanaktualny - q.w_rezerwa) - q.w_zamowione > 0"
                + " THEN q.w_stanminimalny - (q.w_stanaktualny - q.w_rezerwa) - q.w_zamowione ELSE 0 END AS w_ilosc"
                + " FROM (" + sql + ") q";
            // The extra wrap lets the filter's WHERE use the computed aliases w_dostepne and
            // w_ilosc, which the inner SELECT cannot reference in its own WHERE.
            return "SELECT * FROM (" + query + ") w WHERE " + FilterCondition(command) + " ORDER BY w.w_symbol";
        }

        /// <summary>The filter's fields that are filled in, as conditions with parameters.</summary>
        private string FilterCondition(SqlCommand command)
        {
            // "1 = 1" keeps the joined condition valid when no field is filled in.
            var conditions = new List<string> { "1 = 1" };
            if (!_filterOn)
                return conditions[0];
            var f = _filter;
            int rodzaj = Convert.ToInt32(((ComboItem)f.cmbRodzaj.SelectedItem).Value);
            if (rodzaj != 0)
            {
                conditions.Add("w.w_rodzaj = @fRodzaj");
                // The kind is compared by the first character of the chosen item's text.
                command.Parameters.AddWithValue("@fRodzaj", f.cmbRodzaj.SelectedItem.ToString().Substring(0, 1));
            }
            var teksty = new[]
            {
                Tuple.Create(f.txtSymbol, "w_symbol"), Tuple.Create(f.txtNazwa, "w_nazwa"), Tuple.Create(f.txtUwagi, "w_uwagi"),
                Tuple.Create(f.txtPKWiU, "w_pkwiu"), Tuple.Create(f.txtStawkaVAT, "w_stawkavat"), Tuple.Create(f.txtJm, "w_jm"),
                Tuple.Create(f.txtZamKlient, "w_zamklient")
            };
            foreach (var tekst in teksty.Where(x => x.Item1.Text.Trim().Length > 0))
            {
                conditions.Add(string.Format("w.{0} LIKE @f{0}", tekst.Item2));
                // Text fields match anywhere in the value, after trimming, so "ab" matches "xaby".
                command.Parameters.AddWithValue("@f" + tekst.Item2, "%" + tekst.Item1.Text.Trim() + "%");
            }
            var liczby = new[]
            {
                Tuple.Create(f.cmbStanMinimalny, f.txtStanMinimalny, "w_stanminimalny"), Tuple.Create(f.cmbStanAktualny, f.txtStanAktualny, "w_stanaktualny"),
                Tuple.Create(f.cmbRezerwa, f.txtRezerwa, "w_rezerwa"), Tuple.Create(f.cmbDostepne, f.txtDostepne, "w_dostepne"),
                Tuple.Create(f.cmbZamowione, f.txtZamowione, "w_zamowione"), Tuple.Create(f.cmbKupnoWartosc, f.txtKupnoWartosc, "w_kupnowartosc"),
                Tuple.Create(f.cmbSprzedazWartosc, f.txtSprzedazWartosc, "w_sprzedazwartosc"), Tuple.Create(f.cmbKupnoIlosc, f.txtKupnoIlosc, "w_kupnoilosc"),
                Tuple.Create(f.cmbSprzedazIlosc, f.txtSprzedazIlosc, "w_sprzedazilosc"), Tuple.Create(f.cmbWczesniejZamowione, f.txtWczesniejZamowione, "w_wczesniejzamowione"),
                Tuple.Create(f.cmbDoZamowienia, f.txtDoZamowienia, "w_ilosc"), Tuple.Create(f.cmbRuch0, f.txtRuch0, "w_Ruch0"),
                Tuple.Create(f.cmbRuch7, f.txtRuch7, "w_Ruch7"), Tuple.Create(f.cmbRuch14, f.txtRuch14, "w_Ruch14")
            };
            foreach (var liczba in liczby)
            {
                decimal value;
                // Blank or unparsable numbers add no condition; parsing follows the current
                // culture after ControlTools.TrimAll.
                if (!decimal.TryParse(ControlTools.TrimAll(liczba.Item2.Text), out value))
                    continue;
                // The comparison operator is taken as the text of the chosen combo item.
                conditions.Add(string.Format("w.{0} {1} @f{0}", liczba.Item3, liczba.Item1.SelectedItem));
                command.Parameters.AddWithValue("@f" + liczba.Item3, value);
            }
            conditions.Add(CheckedCondition(command, f.listGrupa, "fGrupa", "w.tw_IdGrupa IS NULL", "w.tw_IdGrupa IN ({0})"));
            conditions.Add(CheckedCondition(command, f.listCecha, "fCecha",
                "NOT EXISTS (SELECT 1 FROM tw_CechaTw WHERE cht_IdTowar = w.tw_Id)",
                "EXISTS (SELECT 1 FROM tw_CechaTw WHERE cht_IdTowar = w.tw_Id AND cht_IdCecha IN ({0}))"));
            // CheckedCondition gives null when nothing is checked; those entries are dropped
            // before joining.
            return string.Join(" AND ", conditions.Where(x => x != null));
        }

        /// <summary>The checked items of a list: "(brak)" (-1) means none, the others any of them.</summary>
        private static string CheckedCondition(SqlCommand command, CheckedListBox list, string name, string none, string any)
        {
            // Each checked item's Value is turned into an int id.
            var ids = list.CheckedItems.Cast<ComboItem>().Select(x => Convert.ToInt32(x.Value)).ToList();
            if (ids.Count == 0)
                return null;
            var parts = new List<string>();
            // Checking "(brak)" adds the none clause, combined by OR with the others: -1, 5 and 9
            // give "(w.tw_IdGrupa IS NULL OR w.tw_IdGrupa IN (@fGrupa0,@fGrupa1))".
            if (ids.Contains(-1))
                parts.Add(none);
            var names = new List<string>();
            foreach (int id in ids.Where(x => x != -1))
            {
                // Parameter names are numbered by position, so every checked id gets its own
                // parameter.
                names.Add("@" + name + names.Count);
                command.Parameters.AddWithValue(names[names.Count - 1], id);
            }
            if (names.Count > 0)
                parts.Add(string.Format(any, string.Join(",", names)));
            return "(" + string.Join(" OR ", parts) + ")";
        }

        #endregion

        #region Reguły filtrujące

        private void LoadRules()
        {
            // The rule chosen before the reload is remembered by its id so it can be chosen again
            // afterwards.
            object selected = cmbRegula.SelectedItem is ComboItem ? ((ComboItem)cmbRegula.SelectedItem).Value : null;
            cmbRegula.Items.Clear();
            // The first entry has an empty formula, which ApplyRule treats as no rule.
            cmbRegula.Items.Add(new ComboItem("(brak reguły)", 0, string.Empty));
            using (SqlCommand command = _connection.CreateCommand())
            {
                command.CommandText = "SELECT adr_Id, adr_Nazwa, adr_NazwaPelna FROM adr__Ewid WHERE adr_Symbol = @Symbol ORDER BY adr_Nazwa";
                command.Parameters.AddWithValue("@Symbol", frmRegulyFData.RegulaSymbol);
                using (SqlDataReader reader = command.ExecuteReader())
                    while (reader.Read())
                        cmbRegula.Items.Add(new ComboItem(reader.GetString(1), reader.GetInt32(0), reader.GetString(2)));
            }
            // Setting the index raises SelectedIndexChanged, which applies the rule; during Load
            // _view is still null, so ApplyRule returns at once.
            cmbRegula.SelectedIndex = 0;
            // Reselection happens only if that rule still exists after the reload.
            if (selected != null)
                DataInterface.SelectItem(cmbRegula.ComboBox, selected);
        }

        /// <summary>Keeps only the rows for which the chosen rule's formula holds.</summary>
        private void ApplyRule()
        {
            if (_view == null)
                return;
            string formula = cmbRegula.SelectedItem is ComboItem ? (string)((ComboItem)cmbRegula.SelectedItem).ValueEx : string.Empty;
            // No rule clears the RowFilter, so every row shows.
            if (string.IsNullOrEmpty(formula))
            {
                _view.RowFilter = string.Empty;
                return;
            }
            // Longer shortcuts are replaced first, so with "AB" and "ABC" the text "ABC" is not
            // half-replaced by "AB".
            var columns = _parametry.DefinicjeKolumn.Where(x => !string.IsNullOrEmpty(x.Shortcut)).OrderByDescending(x => x.Shortcut.Length).ToList();
            foreach (DataRow row in _view.Table.Rows)
            {
                // The formula is uppercased to match the uppercased shortcuts, and commas become
                // dots for decimal fractions.
                string expression = formula.ToUpper().Trim().Replace(',', '.');
                foreach (var column in columns)
                    expression = expression.Replace(column.Shortcut.ToUpper(), " (" + NumberValue(row, column.DbName).ToString(CultureInfo.InvariantCulture) + ") ");
                bool result = false;
                try
                {
                    // Any failure to parse, evaluate or convert to bool leaves the result false,
                    // so that row is hidden.
                    result = Convert.ToBoolean(new Evaluator(eParserSyntax.cSharp, false).Parse(expression).value);
                }
                catch (Exception)
                {
                }
                row["w_regula"] = result;
            }
            // Filters on the column that the loop above filled.
            _view.RowFilter = "w_regula = true";
        }

        private static decimal NumberValue(DataRow row, string column)
        {
            // A missing column or a NULL counts as 0 in formulas.
            if (!row.Table.Columns.Contains(column) || row.IsNull(column))
                return 0m;
            decimal value;
            object v = row[column];
            if (v is string)
                return decimal.TryParse((string)v, NumberStyles.Number, CultureInfo.InvariantCulture, out value) ? value : 0m;
            return Convert.ToDecimal(v);
        }

        private void CmbRegulaSelectedIndexChanged(object sender, EventArgs e)
        {
            ApplyRule();
            ShowStatus();
        }

        private void MnRegulyFClick(object sender, EventArgs e)
        {
            if (!Connected)
                return;
            // The rules are reloaded whatever the dialog returns, since they may have changed
            // while it was open.
            using (var f = new frmRegulyF(_connection, _parametry.DefinicjeKolumn))
                f.ShowDialog(this);
            LoadRules();
            ApplyRule();
            ShowStatus();
        }

        #endregion

        #region Akcje

        private void MnRefreshClick(object sender, EventArgs e)
        {
            ReadList();
        }

        private void MnFilterClick(object sender, EventArgs e)
        {
            if (!Connected)
                return;
            if (_filter == null)
                _filter = new frmFilter(ReadDictionary("SELECT grt_Id, grt_Nazwa FROM sl_GrupaTw ORDER BY grt_Nazwa"),
                    ReadDictionary("SELECT ctw_Id, ctw_Nazwa FROM sl_CechaTw ORDER BY ctw_Nazwa"));
            // Cancelling turns the filter off; FillList, not ReadList, follows, so hand-set
            // quantities stay.
            _filterOn = _filter.ShowDialog(this) == DialogResult.OK;
            FillList();
        }

        private List<DictionaryItem> ReadDictionary(string sql)
        {
            // Reads the first column as the id and the second as the name.
            return DataInterface.GetDataView(_connection, sql).Cast<DataRowView>()
                .Select(x => new DictionaryItem { Id = Convert.ToInt32(x[0]), Name = x[1].ToString() }).ToList();
        }

        private void MnMiesiacClick(object sender, EventArgs e)
        {
            ChoosePeriod(true);
        }

        private void MnOkresClick(object sender, EventArgs e)
        {
            ChoosePeriod(false);
        }

        private void ChoosePeriod(bool selectMonth)
        {
            using (var f = new frmOkres(selectMonth, _dateFrom, _dateTo))
            {
                // A cancelled dialog leaves both the period and the list untouched.
                if (f.ShowDialog(this) != DialogResult.OK)
                    return;
                _dateFrom = f.DateFrom;
                _dateTo = f.DateTo;
            }
            FillList();
        }

        private void MnTypDokClick(object sender, EventArgs e)
        {
            using (var f = new frmTypDok { Prefixes = _prefixes })
            {
                if (f.ShowDialog(this) != DialogResult.OK)
                    return;
                _prefixes = f.Prefixes;
            }
            FillList();
        }

        private void MnCloseClick(object sender, EventArgs e)
        {
            Close();
        }

        private void DgvListaKeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                // Marking the key handled makes Enter open the quantity dialog for the current
                // row.
                e.Handled = true;
                EditQuantity();
            }
        }

        private void DgvListaCellFormatting(object sender, DataGridViewCellFormattingEventArgs e)
        {
            // A good without a picture shows none.
            if (e.Value is DBNull && dgvLista.Columns[e.ColumnIndex] is DataGridViewImageColumn)
            {
                e.Value = null;
                e.FormattingApplied = true;
            }
        }

        private void DgvListaCellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            // A double-click on the header gives RowIndex -1 and is ignored.
            if (e.RowIndex >= 0)
                EditQuantity();
        }

        /// <summary>Asks for the quantity to order of the current row and keeps it.</summary>
        private void EditQuantity()
        {
            if (dgvLista.CurrentRow == null)
                return;
            var row = ((DataRowView)dgvLista.CurrentRow.DataBoundItem).Row;
            using (var f = new frmIlosc(row["w_nazwa"].ToString(), Convert.ToDouble(row["w_ilosc"])))
            {
                if (f.ShowDialog(this) != DialogResult.OK)
                    return;
                // The value goes into both the row and _ilosci, so it survives any later FillList
                // until a full reread.
                row["w_ilosc"] = (decimal)f.Ilosc;
                _ilosci[Convert.ToInt32(row["tw_Id"])] = (decimal)f.Ilosc;
            }
        }

        #endregion

        #region Parametry i eksport

        private void MnParametryClick(object sender, EventArgs e)
        {
            if (!Connected)
                return;
            using (var f = new frmParametry(_connection, _parametry))
            {
                // Parameters are reread only after OK; on cancel the grid and menus stay as they
                // are.
                if (f.ShowDialog(this) != DialogResult.OK)
                    return;
            }
            // The parameters are read into a new instance, and then the export menu, the grid
            // columns and the list are rebuilt in that order from them.
            _parametry = new ProgramParameters();
            _parametry.Read(_connection);
            BuildExportMenu();
            FormatGrid();
            FillList();
        }

        /// <summary>The export definitions, offered by name.</summary>
        private void BuildExportMenu()
        {
            mnEksport.DropDownItems.Clear();
            foreach (var definition in _parametry.ExportDefinitions)
                mnEksport.DropDownItems.Add(new ToolStripMenuItem(definition.Name, null, MnEksportItemClick) { Tag = definition });
            // The menu is disabled when there are no definitions.
            mnEksport.Enabled = mnEksport.DropDownItems.Count > 0;
        }

        private void MnEksportItemClick(object sender, EventArgs e)
        {
            var definition = (ExportDefinition)((ToolStripItem)sender).Tag;
            bool xlsx = definition.ExportType == ExportTypeEnum.XLSX;
            using (var dialog = new SaveFileDialog { FileName = definition.Name, Filter = xlsx ? "Skoroszyt Excel (*.xlsx)|*.xlsx" : "Plik CSV (*.csv)|*.csv" })
            {
                if (dialog.ShowDialog(this) != DialogResult.OK)
                    return;
                try
                {
                    // Failures while writing are logged and shown, and the dialog is then closed.
                    Export(definition, dialog.FileName);
                }
                catch (Exception ex)
                {
                    DataInterface.WriteToLog(string.Format("Błąd eksportu - {0}", ex.Message));
                    MessageBox.Show(this, "Błąd eksportu:\n" + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
            }
        }

        /// <summary>
        /// Writes the list's rows with the definition's columns in its order (the picture left out),
        /// headed by the columns' titles when VisibleHeaders.
        /// </summary>
        private void Export(ExportDefinition definition, string fileName)
        {
            // Image columns and columns missing from the loaded table are skipped, so a definition
            // can name columns that the query did not return.
            var columns = definition.Columns.Where(x => x.Type != ColumnType.Image && _view.Table.Columns.Contains(x.DbName)).ToList();
            var rows = new List<object[]>();
            if (definition.VisibleHeaders)
                rows.Add(columns.Select(x => (object)x.Title).ToArray());
            // Rows come from _view, so only those passing the rule are exported.
            rows.AddRange(_view.Cast<DataRowView>().Select(row => columns.Select(x => row[x.DbName]).ToArray()));
            Func<object, bool> isNumber = v => v is decimal || v is double || v is float || v is int || v is long || v is short;
            if (definition.ExportType == ExportTypeEnum.XLSX)
            {
                using (var workbook = new ClosedXML.Excel.XLWorkbook())
                {
                    var sheet = workbook.Worksheets.Add("Lista");
                    for (int r = 0; r < rows.Count; r++)
                        for (int c = 0; c < columns.Count; c++)
                        {
                            object v = rows[r][c];
                            if (isNumber(v))
                                sheet.Cell(r + 1, c + 1).Value = Convert.ToDouble(v);
                            else
                                sheet.Cell(r + 1, c + 1).Value = v is DBNull ? string.Empty : v.ToString();
                        }
                    workbook.SaveAs(fileName);
                }
            }
            else
                System.IO.File.WriteAllLines(fileName, rows.Select(row => string.Join(",", row.Select(v => isNumber(v) ? Convert.ToDecimal(v).ToCsv() : (v is DBNull ? string.Empty : v.ToString()).ToCsv()))), Encoding.UTF8);
        }

        #endregion

        #region Zamówienia

        /// <summary>
        /// Makes supplier orders (ZD, one a basic supplier) or one customer order (ZK) from the rows'
        /// quantities, through the host's automation.
        /// </summary>
        private void MnGenerujClick(object sender, EventArgs e)
        {
            // Only visible rows with a positive quantity take part.
            var rows = _view == null ? new List<DataRow>() : _view.Cast<DataRowView>().Select(x => x.Row).Where(x => Convert.ToDecimal(x["w_ilosc"]) > 0).ToList();
            if (rows.Count == 0)
            {
                MessageBox.Show(this, "Żadna pozycja listy nie ma ilości do zamówienia.", Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }
            bool isZK;
            using (var f = new frmWybor())
            {
                if (f.ShowDialog(this) != DialogResult.OK)
                    return;
                isZK = f.IsZK;
            }

            var settings = new ConnectionsSettings();
            settings.Read();
            // The settings are read anew here; when the login is empty the dialog must be
            // confirmed before going on.
            if (string.IsNullOrEmpty(settings.LoginSGT) && !EditSettings(settings))
                return;
            // Starts the host's automation object, which the finally block below ends with
            // Zakoncz.
            InsERT.Subiekt gt = settings.RunSGTSfera();
            if (gt == null)
            {
                MessageBox.Show(this, "Nie udało się uruchomić Subiekta GT (Sfery). Sprawdź ustawienia połączenia.", Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }
            int count = 0;
            var pominiete = new List<string>();
            try
            {
                if (isZK)
                {
                    InsERT.SuDokument dok = gt.SuDokumentyManager.DodajZK();
                    // Contractor, category and flag are set only when the parameters ask for them;
                    // an id of 0 means none.
                    if (_parametry.KontrahentZK)
                        dok.KontrahentId = _parametry.KontrahentId;
                    if (_parametry.IdKategoriiZK != 0)
                        dok.KategoriaId = _parametry.IdKategoriiZK;
                    if (_parametry.IdFlagiZK != 0)
                        dok.FlagaId = _parametry.IdFlagiZK;
                    // Chooses which row column supplies each position's unit of measure.
                    string jm = _parametry.JednMiaryNaZK == JednMiary.Sprzedazy ? "tw_JednMiarySprz" : _parametry.JednMiaryNaZK == JednMiary.Zakupu ? "tw_JednMiaryZak" : "w_jm";
                    SaveDocument(dok, rows, jm);
                    count++;
                }
                else
                {
                    // Rows without a basic supplier cannot get a supplier order; their symbols are
                    // listed in the final message.
                    pominiete.AddRange(rows.Where(x => x.IsNull("tw_IdPodstDostawca")).Select(x => x["w_symbol"].ToString()));
                    // One document per supplier: five rows, with two for supplier 3, two for
                    // supplier 8 and one without a supplier, give two documents and one skipped
                    // row.
                    foreach (var dostawca in rows.Where(x => !x.IsNull("tw_IdPodstDostawca")).GroupBy(x => Convert.ToInt32(x["tw_IdPodstDostawca"])))
                    {
                        InsERT.SuDokument dok = gt.SuDokumentyManager.DodajZD();
                        dok.KontrahentId = dostawca.Key;
                        // A null unit column leaves each position's unit as the automation sets
                        // it.
                        SaveDocument(dok, dostawca, null);
                        count++;
                    }
                }
            }
            catch (Exception ex)
            {
                // An exception stops the remaining documents, and count keeps the number already
                // saved.
                DataInterface.WriteToLog(string.Format("Błąd tworzenia zamówień - {0}", ex.Message));
                MessageBox.Show(this, "Błąd tworzenia zamówień:\n" + ex.Message, Text, MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            finally
            {
                gt.Zakoncz();
            }
            // The summary is shown even after an error, with the count reached before it.
            string message = string.Format("Utworzono dokumentów: {0}.", count);
            if (pominiete.Count > 0)
                message += "\nPominięto towary bez podstawowego dostawcy: " + string.Join(", ", pominiete);
            MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void SaveDocument(InsERT.SuDokument dok, IEnumerable<DataRow> rows, string jm)
        {
            // The price basis is set before any position is added.
            dok.LiczonyOdCenBrutto = _parametry.TypCeny == PriceType.Brutto;
            foreach (var row in rows)
            {
                // Positions are added by the good's id with the row's quantity.
                InsERT.SuPozycja pozycja = dok.Pozycje.Dodaj(Convert.ToInt32(row["tw_Id"]));
                pozycja.IloscJm = Convert.ToDecimal(row["w_ilosc"]);
                if (jm != null)
                    pozycja.Jm = row[jm].ToString();
            }
            // The document is saved and then closed, in that order.
            dok.Zapisz();
            dok.Zamknij();
        }

        #endregion
    }
}
