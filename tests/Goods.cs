/*
 * Builds a host database of goods for the main-window tests and opens frmMain over it. Open
 * creates the database from Sql and reads the program parameters through that connection. It then
 * resets column order and visibility, lets the caller adjust them and writes them back before
 * showing the window on its own ADODB connection. List, Symbols and Value read rows back from the
 * window's grid.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace GeneratorZD.Tests
{
    /// <summary>A host database with goods, stock, groups, features and documents in and out of the period.</summary>
    static class Goods
    {
        /// <summary>
        /// Gives a timestamp that many days from today's midnight as text, so Day(0) is today at
        /// 00:00:00 and those documents stay dated today whenever the tests run.
        /// </summary>
        static string Day(int days)
        {
            return DateTime.Today.AddDays(days).ToString("yyyy-MM-dd HH:mm:ss");
        }

        /// <summary>
        /// Documents 1, 2, 4, 5 and 6 are dated today, while document 3 is dated January 2000.
        /// Goods 1 to 3 are of kind 1 with a group and a supplier, and USL is of kind 2 with
        /// neither.
        /// </summary>
        public static readonly string[] Sql =
        {
            "INSERT INTO sl_GrupaTw VALUES (1, 'Narzędzia'), (2, 'Farby')",
            "INSERT INTO sl_CechaTw VALUES (1, 'Promocja'), (2, 'Nowość')",
            "INSERT INTO sl_StawkaVAT VALUES (1, '23')",
            "INSERT INTO pw_Pole VALUES (1, -14, 'pwd_Kwota01', 'Cena katalogowa', 4)",
            "INSERT INTO pw_Dane (pwd_Id, pwd_TypObiektu, pwd_IdObiektu, pwd_Kwota01) VALUES (1, -14, 1, 12.5)",
            "INSERT INTO kh__Kontrahent (kh_Id, kh_Symbol) VALUES (1, 'DOST-A'), (2, 'DOST-B'), (3, 'KLIENT')",
            "INSERT INTO tw__Towar (tw_Id, tw_Rodzaj, tw_Symbol, tw_Nazwa, tw_IdGrupa, tw_IdVatSp, tw_IdPodstDostawca) VALUES"
                + " (1, 1, 'MLOT', 'Młotek', 1, 1, 1), (2, 1, 'PILA', 'Piła', 1, 1, 2), (3, 1, 'FARBA', 'Farba biała', 2, 1, 1), (4, 2, 'USL', 'Usługa malowania', NULL, 1, NULL)",
            "INSERT INTO tw_Stan VALUES (1, 1, 5, 10, 1), (2, 1, 20, 5, 0), (3, 1, 0, 3, 0)",
            "INSERT INTO tw_CechaTw VALUES (1, 1, 1), (2, 3, 2)",
            "INSERT INTO dok__Dokument VALUES (1, 1, 0, 'FZ 1/X', '" + Day(0) + "'), (2, 2, 0, 'FS 1/X', '" + Day(0) + "'),"
                + " (3, 2, 0, 'FS 1/2000', '2000-01-10 00:00:00'), (4, 15, 0, 'ZD 1/X', '" + Day(0) + "'), (5, 16, 0, 'ZK 1/X', '" + Day(0) + "'),"
                + " (6, 21, 0, 'PA 1/X', '" + Day(0) + "')",
            "INSERT INTO dok_Pozycja VALUES (1, 1, 1, 10, 100), (2, 2, 1, 3, 60), (3, 2, 3, 1, 20), (4, 3, 1, 7, 140), (5, 4, 1, 2, 0), (6, 5, 2, 4, 0), (7, 6, 2, 2, 30)"
        };

        /// <summary>The main window over a new database of these goods, started as the plug-in is.</summary>
        public static frmMain Open(string name, Action<ProgramParameters> parameters = null)
        {
            using (var connection = Database.Create(name, Sql))
            {
                var p = new ProgramParameters();
                p.Read(connection);
                var order = p.GetDefaultColumns(connection).Select(c => c.Id).ToList();
                foreach (var column in p.DefinicjeKolumn)
                {
                    // The registry keeps the order that other tests left; start from the default one.
                    column.Lp = order.IndexOf(column.Id) + 1;
                }
                foreach (var column in p.DefinicjeKolumn)
                    column.Visible = column.LockVisibility || "bcklmnrsAo".Contains(column.Id);
                parameters?.Invoke(p);
                p.Write(connection);
            }
            // The window gets its own ADODB connection through the OLE DB provider, built from the
            // same connection string, after the setup connection has been disposed.
            var f = new frmMain(new ADODB.Connection { ConnectionString = "Provider=SQLOLEDB.1;" + Database.ConnectionString(name) }, 1);
            Ui.Show(f);
            return f;
        }

        public static DataView List(frmMain f)
        {
            return (DataView)Ui.Field<DataGridView>(f, "dgvLista").DataSource;
        }

        public static string[] Symbols(frmMain f)
        {
            return List(f).Cast<DataRowView>().Select(r => r["w_symbol"].ToString()).ToArray();
        }

        public static decimal Value(frmMain f, string symbol, string column)
        {
            // First throws when no row carries the symbol, so a missing good fails the test at
            // this point.
            return Convert.ToDecimal(List(f).Cast<DataRowView>().First(r => r["w_symbol"].ToString() == symbol)[column]);
        }
    }
}
