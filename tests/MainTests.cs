/*
 * Checks the goods list that the main window shows on opening: the visible headers in display
 * order, the width of the name column, the symbols and the per-row figures. It also checks that
 * the goods kind in the parameters limits which goods are listed. The second test passes
 * Goods.Open a callback that sets that parameter.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GeneratorZD.Tests
{
    public class MainTests
    {
        [Fact]
        public void ListShowsTheGoodsWithTheVisibleColumnsAndTheirFigures()
        {
            Ui.Run(() =>
            {
                var f = Goods.Open("Lista");
                var grid = Ui.Field<DataGridView>(f, "dgvLista");
                // Columns are ordered by DisplayIndex, because the screen order can differ from
                // the collection order.
                var columns = grid.Columns.Cast<DataGridViewColumn>().OrderBy(c => c.DisplayIndex).ToList();
                Assert.Equal(new[] { "Symbol", "Nazwa", "Stan aktualny", "Rezerwacja", "Dostępne", "Ilość zamówiona", "Zamówienia klientów", "Ilość zakupiona", "Ilość sprzedana", "Ilość do zamówienia" },
                    columns.Select(c => c.HeaderText));
                Assert.Equal(150, columns[1].Width);
                Assert.Equal(new[] { "FARBA", "MLOT", "PILA", "USL" }, Goods.Symbols(f));
                Assert.Equal(4m, Goods.Value(f, "MLOT", "w_dostepne"));
                Assert.Equal(2m, Goods.Value(f, "MLOT", "w_zamowione"));
                Assert.Equal(4m, Goods.Value(f, "MLOT", "w_ilosc"));
                Assert.Equal(3m, Goods.Value(f, "FARBA", "w_ilosc"));
                Assert.Equal(0m, Goods.Value(f, "PILA", "w_ilosc"));
                Assert.Equal(10m, Goods.Value(f, "MLOT", "w_kupnoilosc"));
                Assert.Equal(100m, Goods.Value(f, "MLOT", "w_kupnowartosc"));
                Assert.Equal(3m, Goods.Value(f, "MLOT", "w_sprzedazilosc"));
                Assert.Equal(2m, Goods.Value(f, "PILA", "w_sprzedazilosc"));
                Assert.Equal(4m, Goods.Value(f, "PILA", "w_rezerwazk"));
                // Goods.List is indexed in the list's symbol order, so index 2 is PILA and index 1
                // is MLOT.
                Assert.Equal("ZK 1/X", Goods.List(f)[2]["w_zamklient"]);
                Assert.Equal("Narzędzia", Goods.List(f)[1]["w_grupa"]);
                Assert.Equal("DOST-A", Goods.List(f)[1]["w_podstdostawca"]);
                Assert.Equal(12.5m, Goods.Value(f, "MLOT", "pwd_Kwota01"));
                f.Close();
            });
        }

        [Fact]
        public void OnlyGoodsOfTheChosenKindsAreListed()
        {
            Ui.Run(() =>
            {
                // With Usluga as the only kind, USL is the only good of the four that is listed.
                var f = Goods.Open("Rodzaje", p => p.TypTowaru = (int)RodzajTowaru.Usluga);
                Assert.Equal(new[] { "USL" }, Goods.Symbols(f));
                f.Close();
            });
        }
    }
}
