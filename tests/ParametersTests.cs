/*
 * Checks that ProgramParameters.Read builds column definitions from the database's parameter names
 * and custom field definitions. It also checks that every setting stored with Write comes back
 * from a fresh Read. The round trip repeats once for each of the three units, so every
 * JednMiaryNaZK value is stored and read back.
 */
using System.Linq;
using Xunit;

namespace GeneratorZD.Tests
{
    public class ParametersTests
    {
        [Fact]
        public void WriteThenReadGivesBackEverySetting()
        {
            // The UPDATE names parameters 2 and 5, and the INSERT defines a number field and a
            // text field. Read turns these into the columns v2, v5, x01 and z01.
            using (var connection = Database.Create("Parametry", "UPDATE tw_Parametr SET twp_Nazwa2 = 'Kolor', twp_Nazwa5 = 'Waga'",
                "INSERT INTO pw_Pole (pwp_Id, pwp_TypObiektu, pwp_Pole, pwp_Nazwa, pwp_Typ) VALUES (1, -14, 'pwd_Liczba01', 'Paczka', 2), (2, -14, 'pwd_Tekst01', 'Producent', 3)"))
            {
                var p = new ProgramParameters();
                p.Read(connection);
                Assert.Contains(p.DefinicjeKolumn, c => c.Id == "v2" && c.Title == "Kolor");
                // pwd_Liczba01, with pwp_Typ 2, becomes an Int column with the shortcut PL1.
                Assert.Contains(p.DefinicjeKolumn, c => c.Id == "x01" && c.Type == ColumnType.Int && c.Shortcut == "PL1");
                Assert.Contains(p.DefinicjeKolumn, c => c.Id == "z01" && c.DbName == "pwd_Tekst01");

                foreach (var unit in new[] { JednMiary.Podstawowa, JednMiary.Sprzedazy, JednMiary.Zakupu })
                {
                    p.TypCeny = PriceType.Netto;
                    p.KontrahentId = 12;
                    p.KontrahentZK = true;
                    p.JednMiaryNaZK = unit;
                    // Towar | Komplet is read back below as 9, the combined flag value.
                    p.TypTowaru = (int)(RodzajTowaru.Towar | RodzajTowaru.Komplet);
                    p.IdKategoriiZK = 4;
                    p.IdFlagiZK = 7;
                    p.DefinicjeKolumn.First(c => c.Id == "c").Visible = true;
                    // Column "c" first, the others after it.
                    int lp = 2;
                    foreach (var column in p.DefinicjeKolumn)
                        column.Lp = column.Id == "c" ? 1 : lp++;
                    p.DefinicjeKolumn.First(c => c.Id == "v5").Type = ColumnType.String;
                    p.ExportDefinitions.Clear();
                    // The export holds the column objects chosen by the ids c and b, and they must
                    // come back in that order.
                    p.ExportDefinitions.Add(new ExportDefinition { Name = "Cennik", ExportType = ExportTypeEnum.XLSX, VisibleHeaders = true, Columns = new[] { "c", "b" }.Select(id => p.DefinicjeKolumn.First(c => c.Id == id)).ToList() });
                    p.Write(connection);

                    // A new instance is used, so nothing read can come from the one that wrote.
                    var r = new ProgramParameters();
                    r.Read(connection);
                    Assert.Equal(PriceType.Netto, r.TypCeny);
                    Assert.Equal(12, r.KontrahentId);
                    Assert.True(r.KontrahentZK);
                    Assert.Equal(unit, r.JednMiaryNaZK);
                    Assert.Equal(9, r.TypTowaru);
                    Assert.Equal(4, r.IdKategoriiZK);
                    Assert.Equal(7, r.IdFlagiZK);
                    Assert.True(r.DefinicjeKolumn.First(c => c.Id == "c").Visible);
                    Assert.Equal("c", r.DefinicjeKolumn[0].Id);
                    Assert.Equal(ColumnType.String, r.DefinicjeKolumn.First(c => c.Id == "v5").Type);
                    var export = Assert.Single(r.ExportDefinitions);
                    Assert.Equal("Cennik", export.Name);
                    Assert.Equal(ExportTypeEnum.XLSX, export.ExportType);
                    Assert.True(export.VisibleHeaders);
                    Assert.Equal(new[] { "c", "b" }, export.Columns.Select(c => c.Id));
                }
            }
        }
    }
}
