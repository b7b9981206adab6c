/*
 * Shows, adds or changes one filter rule kept as a row in adr__Ewid: the name is in adr_Nazwa, the
 * formula in adr_NazwaPelna, and the row is marked with RegulaSymbol. The constructor lists the
 * columns' shortcuts and keeps them for checking the formula. Load reads an existing row and sets
 * the title and read-only state. OK validates the name and formula, then inserts or updates the
 * row and leaves its id in RegulaId.
 */
using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace GeneratorZD
{
    /// <summary>
    /// Editor of one filter rule: its name and its formula over the columns' shortcuts. Id 0 adds a
    /// new rule; readOnly only shows it.
    /// </summary>
    public partial class frmRegulyFData : Form
    {
        /// <summary>
        /// Written to adr_Symbol on insert to mark the row as a rule of this program.
        /// </summary>
        public const string RegulaSymbol = "GeneratorZD_RegulaF";

        private readonly SqlConnection _connection;
        private readonly bool _readOnly;
        private readonly List<string> _shortcuts;

        /// <summary>Id of the shown or saved rule.</summary>
        public int RegulaId { get; private set; }

        public frmRegulyFData(SqlConnection connection, int id, bool readOnly, IList<ColumnDefinition> definicje)
        {
            InitializeComponent();

            _connection = connection;
            _readOnly = readOnly;
            RegulaId = id;

            // Columns without a shortcut are neither listed nor passed to the formula check.
            var columns = definicje.Where(x => !string.IsNullOrEmpty(x.Shortcut)).ToList();
            foreach (var column in columns.OrderBy(x => x.Shortcut))
                lstSkroty.Items.Add(string.Format("{0} - {1}", column.Shortcut, column.Title));
            // Longest first, so that a shortcut held in a longer one (R1 in R14) does not break it.
            _shortcuts = columns.Select(x => x.Shortcut.ToUpper()).OrderByDescending(x => x.Length).ToList();
        }

        private void FrmRegulyFDataLoad(object sender, EventArgs e)
        {
            if (RegulaId != 0)
            {
                using (SqlCommand command = _connection.CreateCommand())
                {
                    command.CommandText = "SELECT adr_Nazwa, adr_NazwaPelna FROM adr__Ewid WHERE adr_Id = @Id";
                    command.Parameters.AddWithValue("@Id", RegulaId);
                    using (SqlDataReader reader = command.ExecuteReader())
                    {
                        // When no row has the id, the fields stay empty.
                        if (reader.Read())
                        {
                            txtNazwa.Text = reader.IsDBNull(0) ? string.Empty : reader.GetString(0);
                            txtFormula.Text = reader.IsDBNull(1) ? string.Empty : reader.GetString(1);
                        }
                    }
                }
            }

            if (_readOnly)
            {
                Text = "Podgląd reguły filtrującej";
                txtNazwa.ReadOnly = true;
                txtFormula.ReadOnly = true;
                cmdOK.Enabled = false;
            }
            else
                Text = RegulaId == 0 ? "Nowa reguła filtrująca" : "Zmiana reguły filtrującej";
        }

        private void CmdOKClick(object sender, EventArgs e)
        {
            if (txtNazwa.Text.Trim().Length == 0)
            {
                MessageBox.Show(this, "Podaj nazwę reguły.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }
            // TestExpr gets the upper-cased shortcuts, longest first.
            if (!DataInterface.TestExpr(txtFormula.Text, _shortcuts))
            {
                MessageBox.Show(this, "Formuła jest niepoprawna.", Text, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            using (SqlCommand command = _connection.CreateCommand())
            {
                if (RegulaId == 0)
                {
                    // The new id is one below the smallest adr_Id, or -1 when that minimum is 0 or
                    // more. For example, a minimum of -3 gives -4, and a minimum of 5 gives -1.
                    command.CommandText = "SELECT CASE WHEN ISNULL(MIN(adr_Id),0) > 0 THEN -1 ELSE MIN(adr_Id)-1 END AS w_id FROM adr__Ewid";
                    int id;
                    int.TryParse(command.ExecuteScalar().ToString(), out id);
                    RegulaId = id;
                    command.CommandText = "INSERT INTO adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Nazwa, adr_NazwaPelna, adr_Symbol)";
                    // The same negative id also fills adr_IdObiektu and adr_TypAdresu.
                    command.CommandText += " VALUES(@Id,@Id,@Id,@Nazwa,@Formula,@Symbol)";
                }
                else
                    command.CommandText = "UPDATE adr__Ewid SET adr_Nazwa = @Nazwa, adr_NazwaPelna = @Formula WHERE adr_Id = @Id";
                // One parameter set serves both statements. The UPDATE leaves adr_Symbol
                // unchanged.
                command.Parameters.AddWithValue("@Id", RegulaId);
                command.Parameters.AddWithValue("@Nazwa", txtNazwa.Text.Trim());
                command.Parameters.AddWithValue("@Formula", txtFormula.Text.Trim());
                command.Parameters.AddWithValue("@Symbol", RegulaSymbol);
                command.ExecuteNonQuery();
            }

            // After OK, RegulaId holds the id of the saved row, which for a new rule is the id
            // found above.
            DialogResult = DialogResult.OK;
            Close();
        }

        private void CmdCancelClick(object sender, EventArgs e)
        {
            DialogResult = DialogResult.Cancel;
            Close();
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
