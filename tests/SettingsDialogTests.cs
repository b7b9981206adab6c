/*
 * Covers the settings dialogs. On a first start without a settings file, frmPolaczenie is answered
 * and the saved connection settings are checked. The parameters dialog changes the grid columns,
 * the goods kind and the flag id. Export definitions write CSV and XLSX files of the list rows.
 * UnderTheProgramsKey reproduces an encryption under the key held in ConnectionsSettings, so the
 * test can check that the file does not hold the password in that form.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using ClosedXML.Excel;
using Xunit;

namespace GeneratorZD.Tests
{
    public class SettingsDialogTests
    {
        [Fact]
        public void StartWithoutSettingsAsksForThemTestsThemAndConnectsAfterOk()
        {
            // The connection is disposed at once, because only the database itself is needed.
            Database.Create("Start", Goods.Sql).Dispose();
            // With no settings file, frmMain asks for the connection through frmPolaczenie.
            File.Delete(Path.Combine(TestEnv.DataPath, "config.tcf"));
            Ui.Messages.Clear();
            Ui.Run(() =>
            {
                Ui.When<frmPolaczenie>(fp =>
                {
                    Ui.Field<TextBox>(fp, "txtSerwer").Text = Database.DataSource;
                    Ui.Field<TextBox>(fp, "txtUzytkownik").Text = "sa";
                    // The first test uses a wrong password. Its one message is answered OK and
                    // checked after the run.
                    Ui.Field<TextBox>(fp, "txtHaslo").Text = "zle";
                    Ui.Field<TextBox>(fp, "txtOperator").Text = "Szef";
                    Ui.Field<ComboBox>(fp, "cmbBaza").Text = "Start";
                    Ui.AnswerMessageBox("OK");
                    Ui.Field<Button>(fp, "cmdTest").PerformClick();
                    Ui.Field<TextBox>(fp, "txtHaslo").Text = "sa";
                    // The database list is loaded on drop-down with the corrected password, and it
                    // must include Start.
                    Ui.Call(fp, "CmbBazaDropDown", null, null);
                    Assert.Contains("Start", Ui.Field<ComboBox>(fp, "cmbBaza").Items.Cast<string>());
                    Ui.Field<Button>(fp, "cmdOK").PerformClick();
                });
                // The handler is armed before frmMain exists, because the dialog appears while the
                // main window is created or shown.
                var f = new frmMain();
                Ui.Show(f);
                Assert.Equal(4, Goods.Symbols(f).Length);
                f.Close();
            });
            Assert.Contains("Nie można połączyć", Ui.Messages.Single());
            // A fresh ConnectionsSettings reads back what OK saved.
            var settings = new ConnectionsSettings();
            settings.Read();
            Assert.Equal(Database.DataSource, settings.DataSourceSGT);
            Assert.Equal("sa", settings.PasswordSGT);
            Assert.Equal("Start", settings.DatabaseSGT);
            Assert.Equal("Szef", settings.LoginSGT);
            Assert.True(settings.IsDatabaseSGT());
            // The file, read as ASCII, must not contain the password encrypted under the program's
            // key alone.
            Assert.DoesNotContain(UnderTheProgramsKey("sa"), File.ReadAllText(Path.Combine(TestEnv.DataPath, "config.tcf"), Encoding.ASCII));
        }

        /// <summary>The text as the key that the program carries alone would keep it in the settings file.</summary>
        static string UnderTheProgramsKey(string text)
        {
            // The private _key field of a new ConnectionsSettings is read by reflection.
            var key = (string)typeof(ConnectionsSettings).GetField("_key", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(new ConnectionsSettings());
            using (var md5 = MD5.Create())
            using (var tdes = TripleDES.Create())
            {
                // The MD5 hash of the UTF-8 key gives 16 bytes, a valid TripleDES key. ECB with
                // the default PKCS7 padding encrypts the text, and the result is returned as
                // Base64.
                tdes.Key = md5.ComputeHash(Encoding.UTF8.GetBytes(key));
                tdes.Mode = CipherMode.ECB;
                var bytes = Encoding.UTF8.GetBytes(text);
                return Convert.ToBase64String(tdes.CreateEncryptor().TransformFinalBlock(bytes, 0, bytes.Length));
            }
        }

        static ComboItem Item(CheckedListBox list, string title)
        {
            // First throws if no item has this text.
            return list.Items.Cast<ComboItem>().First(x => x.Text == title);
        }

        [Fact]
        public void ParametersOkChangesWhatReadGivesBackAndTheGridColumns()
        {
            Ui.Run(() =>
            {
                var f = Goods.Open("Parametry2");
                Ui.When<frmParametry>(fp =>
                {
                    var kolumny = Ui.Field<CheckedListBox>(fp, "clbKolumny");
                    kolumny.SetItemChecked(kolumny.Items.IndexOf(Item(kolumny, "Nazwa")), false);
                    kolumny.SetItemChecked(kolumny.Items.IndexOf(Item(kolumny, "Ilość do zamówienia")), false);
                    // Grupa is selected so that the move-up button acts on it. Five moves bring it
                    // to the top, as the first header shows.
                    kolumny.SelectedItem = Item(kolumny, "Grupa");
                    kolumny.SetItemChecked(kolumny.SelectedIndex, true);
                    for (int i = 0; i < 5; i++)
                        Ui.Field<Button>(fp, "cmdKolumnaWGore").PerformClick();
                    // With chkTowar checked, USL is no longer listed.
                    Ui.Field<CheckBox>(fp, "chkTowar").Checked = true;
                    Ui.Field<TextBox>(fp, "txtIdFlagi").Text = "8";
                    Ui.Field<Button>(fp, "cmdOK").PerformClick();
                });
                Ui.Call(f, "MnParametryClick", null, null);
                var headers = Ui.Field<DataGridView>(f, "dgvLista").Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).Select(c => c.HeaderText).ToList();
                Assert.Equal("Grupa", headers[0]);
                Assert.DoesNotContain("Nazwa", headers);
                Assert.Contains("Ilość do zamówienia", headers);
                Assert.DoesNotContain("USL", Goods.Symbols(f));
                // _parametry is read by reflection to confirm that the flag id 8 was parsed from
                // the text box.
                Assert.Equal(8, Ui.Field<ProgramParameters>(f, "_parametry").IdFlagiZK);
                f.Close();
            });
        }

        [Fact]
        public void ExportDefinitionsWriteCsvAndXlsxFilesOfTheListsRows()
        {
            Ui.Run(() =>
            {
                var f = Goods.Open("Eksport");
                Ui.When<frmParametry>(fp =>
                {
                    foreach (var name in new[] { "csv", "xlsx" })
                    {
                        // Each pass adds one definition. csv takes type index 0 with headers, and
                        // xlsx takes index 1 without headers.
                        Ui.Field<Button>(fp, "cmdEksportDodaj").PerformClick();
                        Ui.Field<TextBox>(fp, "txtEksportNazwa").Text = name;
                        Ui.Field<ComboBox>(fp, "cmbEksportTyp").SelectedIndex = name == "csv" ? 0 : 1;
                        Ui.Field<CheckBox>(fp, "chkEksportNaglowki").Checked = name == "csv";
                        var kolumny = Ui.Field<CheckedListBox>(fp, "clbEksportKolumny");
                        kolumny.SelectedItem = Item(kolumny, "Ilość do zamówienia");
                        kolumny.SetItemChecked(kolumny.SelectedIndex, true);
                        // Forty presses put Ilość do zamówienia first, as the first column of both
                        // files shows.
                        for (int i = 0; i < 40; i++)
                            Ui.Field<Button>(fp, "cmdEksportWGore").PerformClick();
                        // Nazwa is checked after the move, so it follows Ilość do zamówienia in
                        // both files.
                        kolumny.SetItemChecked(kolumny.Items.IndexOf(Item(kolumny, "Nazwa")), true);
                    }
                    Ui.Field<Button>(fp, "cmdOK").PerformClick();
                });
                Ui.Call(f, "MnParametryClick", null, null);
                var definitions = Ui.Field<ProgramParameters>(f, "_parametry").ExportDefinitions;
                string csv = Path.Combine(TestEnv.ConfigHome, "lista.csv"), xlsx = Path.Combine(TestEnv.ConfigHome, "lista.xlsx");
                // Export is called directly, with a definition and a target path.
                Ui.Call(f, "Export", definitions.First(x => x.Name == "csv"), csv);
                Ui.Call(f, "Export", definitions.First(x => x.Name == "xlsx"), xlsx);
                Assert.Equal(new[] { "\"Ilość do zamówienia\",\"Nazwa\"", "3,\"Farba biała\"", "4,\"Młotek\"", "0,\"Piła\"", "0,\"Usługa malowania\"" },
                    File.ReadAllLines(csv).Select(x => x.Replace(".0000", "")));
                using (var workbook = new XLWorkbook(xlsx))
                {
                    var sheet = workbook.Worksheet(1);
                    // Without headers the first good is on row 1, so row 5, after the four goods,
                    // is empty.
                    Assert.Equal(3.0, sheet.Cell(1, 1).GetDouble());
                    Assert.Equal("Farba biała", sheet.Cell(1, 2).GetString());
                    Assert.Equal("Usługa malowania", sheet.Cell(4, 2).GetString());
                    Assert.True(sheet.Cell(5, 1).IsEmpty());
                }
                f.Close();
            });
        }
    }
}
