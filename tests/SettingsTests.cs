/*
 * Checks the ConnectionsSettings connection test, the check of whether a database is of the host
 * kind, and the list of databases. The database list must include Firma and leave out both Inna
 * and master.
 */
using System.Linq;
using Xunit;

namespace GeneratorZD.Tests
{
    public class SettingsTests
    {
        [Fact]
        public void TestsAndDatabaseListTellHostDatabasesFromOthers()
        {
            Database.Create("Firma").Dispose();
            // Dropping dok__Dokument leaves Inna reachable, but IsDatabaseSGT rejects it.
            Database.Create("Inna", "DROP TABLE dok__Dokument").Dispose();

            var firma = Database.Settings("Firma");
            Assert.True(firma.ConnectionTestSGT());
            Assert.True(firma.IsDatabaseSGT());

            var inna = Database.Settings("Inna");
            Assert.True(inna.ConnectionTestSGT());
            Assert.False(inna.IsDatabaseSGT());

            // A database that does not exist fails the connection test, and so does a wrong
            // password on one that does.
            var brak = Database.Settings("Brak");
            Assert.False(brak.ConnectionTestSGT());
            var zleHaslo = Database.Settings("Firma");
            zleHaslo.PasswordSGT = "zle";
            Assert.False(zleHaslo.ConnectionTestSGT());

            var databases = firma.GetDatabasesSGT();
            Assert.Contains("Firma", databases);
            Assert.DoesNotContain("Inna", databases);
            Assert.DoesNotContain("master", databases);
        }
    }
}
