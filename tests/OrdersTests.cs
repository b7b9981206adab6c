/*
 * Tests order generation from the main window. Generate runs the generate action with frmWybor
 * answered as ZD or ZK, and it returns the lines written to the console during the run, one per
 * created document. The tests first set per-row quantities in the list, then compare those lines
 * and the final message.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace GeneratorZD.Tests
{
    public class OrdersTests
    {
        /// <summary>Runs the main window's action with frmWybor answered; gives what the automation saved.</summary>
        static string[] Generate(frmMain f, bool zk)
        {
            // The connection settings of the test database are written before generating.
            Database.Settings("Zamowienia").Write();
            var output = new StringWriter();
            TextWriter console = Console.Out;
            // Console output is captured and restored in finally, so a failing run does not leave
            // later tests writing into this buffer.
            Console.SetOut(output);
            try
            {
                Ui.When<frmWybor>(fw => Ui.Field<Button>(fw, zk ? "cmdZK" : "cmdZD").PerformClick());
                Ui.AnswerMessageBox("OK");
                Ui.Call(f, "MnGenerujClick", null, null);
            }
            finally
            {
                Console.SetOut(console);
            }
            // Splitting is on '\n' only, so Trim removes any trailing carriage return, and empty
            // entries are dropped.
            return output.ToString().Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries).Select(x => x.Trim()).ToArray();
        }

        [Fact]
        public void ZdMakesOneOrderForEachBasicSupplierAndLeavesOutGoodsWithout()
        {
            Ui.Run(() =>
            {
                var f = Goods.Open("Zamowienia");
                // Rows 2 and 3 are PILA and USL. PILA's 5 goes onto the second supplier's
                // document. USL appears only in the final message and on no document.
                Goods.List(f)[2]["w_ilosc"] = 5m;
                Goods.List(f)[3]["w_ilosc"] = 1m;
                Ui.Messages.Clear();
                Assert.Equal(new[]
                {
                    "ZD kontrahent=1 kategoria= flaga= brutto=True pozycje=3 x 3; 1 x 4",
                    "ZD kontrahent=2 kategoria= flaga= brutto=True pozycje=2 x 5"
                }, Generate(f, false));
                // The summary reports two documents and names USL, the good that was left out.
                Assert.Contains("Utworzono dokumentów: 2.", Ui.Messages.Last());
                Assert.Contains("USL", Ui.Messages.Last());
                f.Close();
            });
        }

        [Fact]
        public void ZkTakesTheParametersSettings()
        {
            Ui.Run(() =>
            {
                var f = Goods.Open("Zamowienia", p =>
                {
                    // With KontrahentZK and KontrahentId 3, one ZK for contractor 3 holds both
                    // positions. IdFlagiZK 0 shows as an empty flag, and Netto shows as
                    // brutto=False.
                    p.KontrahentZK = true;
                    p.KontrahentId = 3;
                    p.IdKategoriiZK = 5;
                    p.IdFlagiZK = 0;
                    p.TypCeny = PriceType.Netto;
                    // Podstawowa adds the unit szt. after each quantity.
                    p.JednMiaryNaZK = JednMiary.Podstawowa;
                });
                Assert.Equal(new[] { "ZK kontrahent=3 kategoria=5 flaga= brutto=False pozycje=3 x 3 szt.; 1 x 4 szt." }, Generate(f, true));
                f.Close();
            });
        }

        [Fact]
        public void NoRowWithAQuantityMakesNoDocument()
        {
            Ui.Run(() =>
            {
                var f = Goods.Open("Zamowienia");
                // With every quantity zeroed, nothing is generated and exactly one message reports
                // why.
                foreach (System.Data.DataRowView row in Goods.List(f))
                    row["w_ilosc"] = 0m;
                Ui.Messages.Clear();
                Assert.Empty(Generate(f, false));
                Assert.Contains("nie ma ilości", Ui.Messages.Single());
                f.Close();
            });
        }
    }
}
