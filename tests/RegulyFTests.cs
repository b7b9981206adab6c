/*
 * Exercises the rules window over a database seeded with three adr__Ewid rows, two of which carry
 * the GeneratorZD_RegulaF symbol. The grid lists only those two. Deleting a rule takes two
 * confirmations, a single click only selects a row, and Enter or a double click opens the rule in
 * frmRegulyFData. A header click reorders the rows and repaints the grid at once.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GeneratorZD.Tests
{
    public class RegulyFTests
    {
        /// <summary>
        /// The third row has a different symbol and is not a rule. That is why the grid shows two
        /// rows, and why the table still holds two after one delete.
        /// </summary>
        const string Rules = "INSERT INTO adr__Ewid (adr_Id, adr_IdObiektu, adr_TypAdresu, adr_Nazwa, adr_NazwaPelna, adr_Symbol) VALUES"
            + " (-1, -1, -1, 'Zbyt mało', 'A < B', 'GeneratorZD_RegulaF'), (-2, -2, -2, 'Brak w magazynie', 'A = 0', 'GeneratorZD_RegulaF'),"
            + " (-3, -3, -3, 'Inny wpis', '', 'GeneratorZD')";

        [Fact]
        public void ListShowsTheRulesByNameAndDeleteAsksTwiceThenRemovesTheRule()
        {
            using (var connection = Database.Create("Reguly", Rules))
            {
                Ui.Run(() =>
                {
                    var f = new frmRegulyF(connection, new List<ColumnDefinition>());
                    Ui.Show(f);
                    var grid = Ui.Field<Sirius.GridView>(f, "myResultGrid");
                    Assert.Equal(2, grid.Count);
                    Assert.Equal("Brak w magazynie", grid.dataView[0]["adr_Nazwa"]);

                    // Answering No to the first question keeps both rows.
                    Ui.AnswerMessageBox("No");
                    Ui.Call(f, "MnDeleteItemClick", null, null);
                    Assert.Equal(2, grid.Count);

                    // Two Yes answers, one for each confirmation, remove the current first row and
                    // leave Zbyt mało.
                    Ui.AnswerMessageBox("Yes", 2);
                    Ui.Call(f, "MnDeleteItemClick", null, null);
                    Assert.Equal(1, grid.Count);
                    Assert.Equal("Zbyt mało", grid.dataView[0]["adr_Nazwa"]);
                    f.Close();
                });
                // The non-rule row remains beside Zbyt mało, which gives a count of 2.
                Assert.Equal(2L, System.Convert.ToInt64(Database.Scalar(connection, "SELECT COUNT(*) FROM adr__Ewid")));
            }
        }

        [Fact]
        public void ClickSelectsTheRuleOnlyAndEnterOrADoubleClickOpensIt()
        {
            using (var connection = Database.Create("RegulyKlawisze", Rules))
            {
                Ui.Run(() =>
                {
                    var f = new frmRegulyF(connection, new List<ColumnDefinition>());
                    Ui.Show(f);
                    var grid = Ui.Field<Sirius.GridView>(f, "myResultGrid");
                    var opened = new List<string>();
                    // Records the name shown by the next editor and closes it. It is armed again
                    // before each opening.
                    System.Action answer = () => Ui.When<frmRegulyFData>(fd => { opened.Add(Ui.Field<TextBox>(fd, "txtNazwa").Text); fd.Close(); });

                    var second = grid.GetCellBounds(1, 1);
                    // Clicking inside the second row's cell only moves the current row, and no
                    // editing control becomes visible.
                    Ui.Click(grid, second.X + 5, second.Y + 5);
                    Assert.Equal(1, grid.CurrentRowIndex);
                    Assert.DoesNotContain(grid.Controls.Cast<Control>(), c => c.Visible);

                    // Enter opens the current rule, Zbyt mało at row 1, and a second Enter opens
                    // it again.
                    answer();
                    Ui.Key(Keys.Enter);
                    // Once the rule's window closes, the list takes the keys again.
                    answer();
                    Ui.Key(Keys.Enter);
                    answer();
                    var first = grid.GetCellBounds(0, 1);
                    // A double click on the first row opens Brak w magazynie, the third name
                    // recorded.
                    Ui.Click(grid, first.X + 5, first.Y + 5, twice: true);
                    Assert.Equal(new[] { "Zbyt mało", "Zbyt mało", "Brak w magazynie" }, opened);

                    // After Escape the window is no longer visible.
                    Ui.Key(Keys.Escape);
                    Assert.False(f.Visible);
                });
            }
        }

        [Fact]
        public void HeaderClickShowsTheRulesInTheNewOrderAtOnce()
        {
            using (var connection = Database.Create("RegulyKolejnosc", Rules))
            {
                Ui.Run(() =>
                {
                    var f = new frmRegulyF(connection, new List<ColumnDefinition>());
                    Ui.Show(f);
                    var grid = Ui.Field<Sirius.GridView>(f, "myResultGrid");
                    // On the screen, wherever the registry keeps the window.
                    f.Location = System.Drawing.Point.Empty;
                    // The grid is captured as drawn, to be compared after the click and show that
                    // it repainted.
                    var shown = Ui.Screen(grid);

                    var header = grid.GetCellBounds(0, 1);
                    // Five pixels above the first row's cell falls in the column header. The click
                    // swaps the rows, so Zbyt mało comes first.
                    Ui.Click(grid, header.X + 5, header.Y - 5);
                    Assert.Equal("Zbyt mało", grid.dataView[0]["adr_Nazwa"]);
                    Assert.NotEqual(shown, Ui.Screen(grid));
                    f.Close();
                });
            }
        }
    }
}
