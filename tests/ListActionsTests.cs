/*
 * Drives the goods list window through its filter, period, document-type, quantity and rules
 * dialogs, and checks which rows and figures the list shows afterwards. Each test opens the window
 * with Goods.Open under its own name and runs inside Ui.Run. A Ui.When handler is registered
 * before the menu handler that shows the dialog is called, so the handler fills in the dialog and
 * closes it when it appears. The expected symbols and quantities come from the data that Goods
 * prepares.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GeneratorZD.Tests
{
    public class ListActionsTests
    {
        /// <summary>
        /// The handler is registered first because the dialog opens inside the menu call. The
        /// handler fills the fields and clicks the named button, which is cmdOK unless another is
        /// given, so passing cmdCancel exercises the cancel path.
        /// </summary>
        static void Filter(frmMain f, Action<frmFilter> fill, string button = "cmdOK")
        {
            Ui.When<frmFilter>(ff => { fill(ff); Ui.Field<Button>(ff, button).PerformClick(); });
            Ui.Call(f, "MnFilterClick", null, null);
        }

        [Fact]
        public void FilterOkNarrowsByTheFilledFieldsAndCancelLeavesNoFilter()
        {
            Ui.Run(() =>
            {
                var f = Goods.Open("Filtr");
                // Index 1 of cmbRodzaj together with the name text "a" leaves two of the four
                // goods.
                Filter(f, ff => { ff.cmbRodzaj.SelectedIndex = 1; ff.txtNazwa.Text = "a"; });
                Assert.Equal(new[] { "FARBA", "PILA" }, Goods.Symbols(f));
                // A stock comparison of >= 1 leaves only PILA.
                Filter(f, ff => { ff.cmbStanAktualny.SelectedItem = ">="; ff.txtStanAktualny.Text = "1"; });
                Assert.Equal(new[] { "PILA" }, Goods.Symbols(f));
                // Cancelling with nothing filled brings back all four goods, so cancel clears the
                // filter rather than keeping the previous one.
                Filter(f, ff => { }, "cmdCancel");
                Assert.Equal(4, Goods.Symbols(f).Length);
                f.Close();
            });
        }

        [Fact]
        public void FilterByGroupsAndFeaturesTakesBrakAsNoneAndCanLeaveNothing()
        {
            Ui.Run(() =>
            {
                var f = Goods.Open("FiltrListy");
                // Checking only the first entry of listGrupa leaves USL alone.
                Filter(f, ff => ff.listGrupa.SetItemChecked(0, true));
                Assert.Equal(new[] { "USL" }, Goods.Symbols(f));
                // The Promocja feature is found by its text instead of by a fixed index.
                Filter(f, ff => { ff.listGrupa.SetItemChecked(0, false); ff.listCecha.SetItemChecked(ff.listCecha.Items.Cast<ComboItem>().ToList().FindIndex(x => x.Text == "Promocja"), true); });
                Assert.Equal(new[] { "MLOT" }, Goods.Symbols(f));
                // A symbol that no good matches gives an empty list, not the unfiltered one.
                Filter(f, ff => ff.txtSymbol.Text = "XYZ");
                Assert.Empty(Goods.Symbols(f));
                f.Close();
            });
        }

        [Fact]
        public void PeriodAndDocumentTypesChooseWhatThePurchaseAndSaleColumnsCount()
        {
            Ui.Run(() =>
            {
                var f = Goods.Open("Okres");
                // With January 2000 chosen, MLOT shows 7 sold and nothing purchased.
                Ui.When<frmOkres>(fo => { Ui.Field<DateTimePicker>(fo, "dtpMiesiac").Value = new DateTime(2000, 1, 15); Ui.Field<Button>(fo, "cmdOK").PerformClick(); });
                Ui.Call(f, "MnMiesiacClick", null, null);
                Assert.Equal(7m, Goods.Value(f, "MLOT", "w_sprzedazilosc"));
                Assert.Equal(0m, Goods.Value(f, "MLOT", "w_kupnoilosc"));

                // Only the end date is set. The range it gives raises MLOT's sold quantity from 7
                // to 10.
                Ui.When<frmOkres>(fo => { Ui.Field<DateTimePicker>(fo, "dtpDateTo").Value = DateTime.Today; Ui.Field<Button>(fo, "cmdOK").PerformClick(); });
                Ui.Call(f, "MnOkresClick", null, null);
                Assert.Equal(10m, Goods.Value(f, "MLOT", "w_sprzedazilosc"));

                // cmdOdznacz clears every type, and then only index 13 is checked. Afterwards
                // MLOT's purchase and sale columns fall to 0 while PILA keeps 2 sold, so both
                // columns count only the chosen types.
                Ui.When<frmTypDok>(ft =>
                {
                    Ui.Field<Button>(ft, "cmdOdznacz").PerformClick();
                    Ui.Field<CheckedListBox>(ft, "myListType").SetItemChecked(13, true);
                    Ui.Field<Button>(ft, "cmdOK").PerformClick();
                });
                Ui.Call(f, "MnTypDokClick", null, null);
                Assert.Equal(0m, Goods.Value(f, "MLOT", "w_sprzedazilosc"));
                Assert.Equal(0m, Goods.Value(f, "MLOT", "w_kupnoilosc"));
                Assert.Equal(2m, Goods.Value(f, "PILA", "w_sprzedazilosc"));
                f.Close();
            });
        }

        [Fact]
        public void QuantityFromEnterStaysThroughFilterUntilTheListIsReadAgain()
        {
            Ui.Run(() =>
            {
                var f = Goods.Open("Ilosc");
                var grid = Ui.Field<DataGridView>(f, "dgvLista");
                // Row 1 is MLOT, because the list order is FARBA, MLOT, PILA, USL.
                grid.CurrentCell = grid.Rows[1].Cells[0];
                Ui.When<frmIlosc>(fi => { Ui.Field<TextBox>(fi, "txtIlosc").Text = "7"; Ui.Field<Button>(fi, "cmdOK").PerformClick(); });
                // Enter on the grid opens frmIlosc, and the answer 7 becomes the row's w_ilosc.
                Ui.Key(Keys.Enter);
                Assert.Equal(7m, Goods.Value(f, "MLOT", "w_ilosc"));

                // The symbol text L keeps MLOT, and its entered 7 survives the filter instead of
                // being recomputed.
                Filter(f, ff => ff.txtSymbol.Text = "L");
                Assert.Equal(7m, Goods.Value(f, "MLOT", "w_ilosc"));

                // After the dialogs the list still takes Enter.
                var symbol = ((System.Data.DataRowView)grid.CurrentRow.DataBoundItem)["w_symbol"].ToString();
                // The symbol checked is the one read from whichever row is current after the
                // filter, since the filter may have moved the selection.
                Ui.When<frmIlosc>(fi => { Ui.Field<TextBox>(fi, "txtIlosc").Text = "2"; Ui.Field<Button>(fi, "cmdOK").PerformClick(); });
                Ui.Key(Keys.Enter);
                Assert.Equal(2m, Goods.Value(f, symbol, "w_ilosc"));

                // Refresh reads the list again, so the entered 7 gives way to the computed 4.
                Ui.Call(f, "MnRefreshClick", null, null);
                Assert.Equal(4m, Goods.Value(f, "MLOT", "w_ilosc"));
                f.Close();
            });
        }

        [Fact]
        public void RuleAddedInTheRulesWindowKeepsOnlyTheRowsForWhichItHolds()
        {
            Ui.Run(() =>
            {
                var f = Goods.Open("Regula");
                Ui.When<frmRegulyFData>(fd =>
                {
                    Ui.Field<TextBox>(fd, "txtNazwa").Text = "Do zamówienia";
                    // In the test data only FARBA satisfies this formula over the shortcuts z and
                    // a.
                    Ui.Field<TextBox>(fd, "txtFormula").Text = "z > 0 && a < 5";
                    Ui.Field<Button>(fd, "cmdOK").PerformClick();
                });
                // Both handlers are registered up front. The editor opens from MnAddItemClick
                // inside frmRegulyF, and frmRegulyF itself opens from MnRegulyFClick.
                Ui.When<frmRegulyF>(fr => { Ui.Call(fr, "MnAddItemClick", null, null); fr.Close(); });
                Ui.Call(f, "MnRegulyFClick", null, null);

                var rules = Ui.Field<ToolStripComboBox>(f, "cmbRegula");
                // There are two entries. Index 0 shows every row, as the count of 4 below
                // confirms, and index 1 is the new rule.
                Assert.Equal(2, rules.Items.Count);
                rules.SelectedIndex = 1;
                Assert.Equal(new[] { "FARBA" }, Goods.Symbols(f));
                rules.SelectedIndex = 0;
                Assert.Equal(4, Goods.Symbols(f).Length);
                f.Close();
            });
        }

        [Fact]
        public void RuleEditorRefusesAnEmptyNameAndABadFormula()
        {
            using (var connection = Database.Create("RegulaZla"))
            {
                Ui.Run(() =>
                {
                    // The editor is built directly over its own database, without the main window.
                    var columns = new ProgramParameters().GetDefaultColumns(connection);
                    var fd = new frmRegulyFData(connection, 0, false, columns);
                    Ui.Show(fd);
                    // The name is still empty, so this first OK is refused with a message box that
                    // is answered OK.
                    Ui.Field<TextBox>(fd, "txtFormula").Text = "A > B";
                    Ui.AnswerMessageBox("OK");
                    Ui.Field<Button>(fd, "cmdOK").PerformClick();
                    Ui.Field<TextBox>(fd, "txtNazwa").Text = "Zła";
                    // Now the name is filled in but the formula has a doubled operator.
                    Ui.Field<TextBox>(fd, "txtFormula").Text = "A > > B";
                    Ui.AnswerMessageBox("OK");
                    Ui.Field<Button>(fd, "cmdOK").PerformClick();
                    // Neither attempt closes the editor with OK, and the count below shows nothing
                    // reached adr__Ewid.
                    Assert.NotEqual(DialogResult.OK, fd.DialogResult);
                    fd.Close();
                });
                Assert.Equal(0L, Convert.ToInt64(Database.Scalar(connection, "SELECT COUNT(*) FROM adr__Ewid")));
            }
        }
    }
}
