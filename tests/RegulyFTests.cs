using System.Collections.Generic;
using System.Windows.Forms;
using Xunit;

namespace GeneratorZD.Tests
{
    public class RegulyFTests
    {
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

                    Ui.AnswerMessageBox("No");
                    Ui.Call(f, "MnDeleteItemClick", null, null);
                    Assert.Equal(2, grid.Count);

                    Ui.AnswerMessageBox("Yes", 2);
                    Ui.Call(f, "MnDeleteItemClick", null, null);
                    Assert.Equal(1, grid.Count);
                    Assert.Equal("Zbyt mało", grid.dataView[0]["adr_Nazwa"]);
                    f.Close();
                });
                Assert.Equal(2L, System.Convert.ToInt64(Database.Scalar(connection, "SELECT COUNT(*) FROM adr__Ewid")));
            }
        }
    }
}
