/*
 * Edits the host's connection settings held in a ConnectionsSettings object. The constructor fills
 * the fields from the object. SetValues copies the fields back before the database list is filled,
 * before a test and before OK, so each action uses what is typed. Only OK calls Write.
 */
using System;
using System.Windows.Forms;

namespace GeneratorZD
{
    /// <summary>
    /// The connection settings: the host's SQL Server and database, and the host operator for its
    /// automation. OK saves them.
    /// </summary>
    public partial class frmPolaczenie : Form
    {
        private readonly ConnectionsSettings _settings;

        public frmPolaczenie(ConnectionsSettings settings)
        {
            InitializeComponent();
            _settings = settings;
            txtSerwer.Text = settings.DataSourceSGT;
            chkWindows.Checked = settings.IntegratedSecuritySGT;
            txtUzytkownik.Text = settings.UserSGT;
            txtHaslo.Text = settings.PasswordSGT;
            cmbBaza.Text = settings.DatabaseSGT;
            txtOperator.Text = settings.LoginSGT;
            txtOperatorHaslo.Text = settings.LoginPasswordGT;
            // The CheckedChanged event fires here only when the checkbox becomes checked. This
            // call also sets the login fields for the unchecked case.
            ChkWindowsCheckedChanged(null, null);
        }

        private void SetValues()
        {
            _settings.DataSourceSGT = txtSerwer.Text.Trim();
            _settings.IntegratedSecuritySGT = chkWindows.Checked;
            _settings.UserSGT = txtUzytkownik.Text.Trim();
            // Passwords are kept as typed, while the other texts are trimmed.
            _settings.PasswordSGT = txtHaslo.Text;
            _settings.DatabaseSGT = cmbBaza.Text.Trim();
            _settings.LoginSGT = txtOperator.Text.Trim();
            _settings.LoginPasswordGT = txtOperatorHaslo.Text;
        }

        private void ChkWindowsCheckedChanged(object sender, EventArgs e)
        {
            txtUzytkownik.Enabled = !chkWindows.Checked;
            txtHaslo.Enabled = !chkWindows.Checked;
        }

        /// <summary>Lists the host's databases on the server once the server and login are given.</summary>
        private void CmbBazaDropDown(object sender, EventArgs e)
        {
            SetValues();
            // Without a server, or with SQL login and no user name, there is nothing to connect
            // with, so the list is left as it is.
            if (_settings.DataSourceSGT.Length == 0 || (!_settings.IntegratedSecuritySGT && _settings.UserSGT.Length == 0))
                return;
            Cursor = Cursors.WaitCursor;
            // The typed database name is saved and restored around the refill, so clearing the
            // items does not lose it.
            string text = cmbBaza.Text;
            cmbBaza.Items.Clear();
            foreach (string database in _settings.GetDatabasesSGT())
                cmbBaza.Items.Add(database);
            cmbBaza.Text = text;
            Cursor = Cursors.Default;
        }

        private void CmdTestClick(object sender, EventArgs e)
        {
            SetValues();
            string message;
            // The checks run in order and each one runs only when the one before has passed. The
            // first failure picks the message.
            if (!_settings.ConnectionTestSGT())
                message = "Nie można połączyć się z serwerem lub bazą danych.";
            else if (!_settings.IsDatabaseSGT())
                message = "Wybrana baza danych nie jest bazą Subiekta GT.";
            else if (!_settings.ConnectionTestSGTSfera())
                message = "Nie można uruchomić Subiekta GT (Sfery) dla podanego operatora.";
            else
                message = "Połączenie działa poprawnie.";
            MessageBox.Show(this, message, Text, MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        private void CmdOKClick(object sender, EventArgs e)
        {
            SetValues();
            _settings.Write();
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
    }
}
