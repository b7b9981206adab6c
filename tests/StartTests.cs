/*
 * Checks the GeneratorZD plugin through IZestawienieWlasne. The first test checks its name,
 * description and program count. It then runs Wykonaj on the UI thread against a host connection
 * that cannot be reached, and expects the main window to appear and a connection failure to be
 * logged. The second test fills the shared log to one megabyte and checks that the next write
 * archives it into a single zip and restarts the log.
 */
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZestManLib;

namespace GeneratorZD.Tests
{
    public class StartTests
    {
        class ComDane : IZestawienieComDane
        {
            public object Connection { get; set; }
            public int PersonelIdentyfikator { get; set; }
        }

        [Fact]
        public void PluginDescribesItselfAndShowsTheMainWindowOverTheHostConnection()
        {
            string log = Path.Combine(TestEnv.DataPath, "GeneratorZD.log");
            File.Delete(log);
            IZestawienieWlasne plugin = new GeneratorZD();
            Assert.Equal("GeneratorZD", plugin.Nazwa);
            Assert.Contains("SFERA", plugin.Opis);
            Assert.Equal(1, plugin.Programy);

            bool shown = false;
            Ui.Run(() =>
            {
                // These handlers are registered before Wykonaj is called because they act on timer
                // ticks while its modal dialogs and window run on this same thread.
                Ui.AnswerMessageBox("OK");
                Ui.When<frmMain>(f => { shown = true; f.Close(); });
                plugin.Wykonaj(new ComDane
                {
                    // OLE DB form, as the host gives it; nothing listens on port 1.
                    Connection = new ADODB.Connection { ConnectionString = "Provider=SQLOLEDB.1;Persist Security Info=False;User ID=sa;Password=x;Initial Catalog=Firma;Data Source=127.0.0.1,1;Connect Timeout=5" },
                    PersonelIdentyfikator = 3
                });
            });

            Assert.True(shown);
            string text = File.ReadAllText(log);
            Assert.Contains("Nieudane połączenie z bazą danych", text);
            Assert.DoesNotContain("eyword", text);
        }

        [Fact]
        public void LogIsArchivedPastOneMegabyte()
        {
            string log = Path.Combine(TestEnv.DataPath, "GeneratorZD.log");
            foreach (var zip in Directory.GetFiles(TestEnv.DataPath, "GeneratorZD_*.zip"))
                File.Delete(zip);
            File.WriteAllText(log, new string('x', 1048576));
            DataInterface.WriteToLog("po archiwizacji");
            Assert.Single(Directory.GetFiles(TestEnv.DataPath, "GeneratorZD_*.zip"));
            Assert.EndsWith("po archiwizacji", File.ReadAllText(log).Trim());
            // A size under 100 bytes shows the megabyte of filler was moved out, leaving only the
            // new line.
            Assert.True(new FileInfo(log).Length < 100);
        }
    }
}
