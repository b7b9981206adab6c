/*
 * Keeps a set of server, database and login settings, stores them in a per-user file, and uses
 * them to reach SQL Server and to start a session through the InsERT `GTClass` object. On save,
 * `GetObjectData` encrypts each property with TripleDES, wraps the result with user-scoped data
 * protection and stores it as Base64; the protected constructor reverses those steps on load.
 * `Read` deserializes through a binder that admits only this type and then copies the loaded
 * values into the current instance, so existing references see them. The connection tests,
 * database checks and database listing all build their connection strings from the current
 * property values, so the properties must be set or loaded first.
 */
using System;
using System.Runtime.Serialization;
using System.IO;
using System.Runtime.Serialization.Formatters.Binary;
using System.Data.SqlClient;
using System.Data;
using InsERT;
using System.Text;
using System.Security.Cryptography;
using System.Windows.Forms;
using GeneratorZD.Helpers;
using System.Collections.Generic;
using System.Threading.Tasks;
using System.Runtime.InteropServices;

namespace GeneratorZD
{
    /// <summary>
    /// Because the class implements ISerializable, the formatter calls `GetObjectData` when writing
    /// and the protected constructor when reading, so the entry names used in both must stay
    /// identical.
    /// </summary>
    [Serializable]
    public class ConnectionsSettings : ISerializable
    {
        public string DataSourceSGT { get; set; }

        public bool IntegratedSecuritySGT { get; set; }

        public string UserSGT { get; set; }

        public string PasswordSGT { get; set; }

        public string DatabaseSGT { get; set; }

        public string LoginSGT { get; set; }

        public string LoginPasswordGT { get; set; }

        /// <summary>
        /// Supplies the TripleDES key material for both `Encrypt` and `Decrypt`; if it changes,
        /// existing files no longer decrypt, and `Read` then only logs the error.
        /// </summary>
        private string _key = "ENCRYPTION_KEY_PLACEHOLDER";
        /// <summary>
        /// Static, so the path is worked out once, when the type is first used.
        /// </summary>
        private static string _fileName = Path.Combine(DataInterface.GetUserDataPath(), "config.tcf");

        public ConnectionsSettings()
        {
        }

        /// <summary>
        /// A missing entry comes back from `TryGetString` as "", and `Decrypt` returns ""
        /// unchanged, so an absent field loads as an empty string or false. A decryption error is
        /// not caught here: it aborts `Deserialize` and lands in the catch in `Read`.
        /// </summary>
        protected ConnectionsSettings(SerializationInfo info, StreamingContext ctxt)
        {
            DataSourceSGT = Decrypt(TryGetString(info, "DataSourceSGT"), true);
            // Only the exact text of `bool.TrueString` gives true; an empty or any other value
            // gives false.
            IntegratedSecuritySGT = Decrypt(TryGetString(info, "IntegratedSecuritySGT"), true) == bool.TrueString;
            UserSGT = Decrypt(TryGetString(info, "UserSGT"), true);
            PasswordSGT = Decrypt(TryGetString(info, "PasswordSGT"), true);
            DatabaseSGT = Decrypt(TryGetString(info, "DatabaseSGT"), true);
            LoginSGT = Decrypt(TryGetString(info, "LoginSGT"), true);
            LoginPasswordGT = Decrypt(TryGetString(info, "LoginPasswordGT"), true);
        }

        /// <summary>
        /// Null properties are written as "", which `Encrypt` returns unchanged, so after a reload
        /// they come back as "" rather than null.
        /// </summary>
        public void GetObjectData(SerializationInfo info, StreamingContext ctxt)
        {
            info.AddValue("DataSourceSGT", Encrypt(DataSourceSGT ?? string.Empty, true));
            info.AddValue("IntegratedSecuritySGT", Encrypt(IntegratedSecuritySGT ? bool.TrueString : bool.FalseString, true));
            info.AddValue("UserSGT", Encrypt(UserSGT ?? string.Empty, true));
            info.AddValue("PasswordSGT", Encrypt(PasswordSGT ?? string.Empty, true));
            info.AddValue("DatabaseSGT", Encrypt(DatabaseSGT ?? string.Empty, true));
            info.AddValue("LoginSGT", Encrypt(LoginSGT ?? string.Empty, true));
            info.AddValue("LoginPasswordGT", Encrypt(LoginPasswordGT ?? string.Empty, true));
        }

        /// <summary>
        /// Logs the message and then each setting except the two password values.
        /// </summary>
        private void LogInfo(string message)
        {
            DataInterface.WriteToLog(message ?? "");
            DataInterface.WriteToLog(string.Format("DataSourceSGT: {0}", DataSourceSGT));
            DataInterface.WriteToLog(string.Format("IntegratedSecuritySGT: {0}", IntegratedSecuritySGT));
            DataInterface.WriteToLog(string.Format("UserSGT: {0}", UserSGT));
            DataInterface.WriteToLog(string.Format("DatabaseSGT: {0}", DatabaseSGT));
            DataInterface.WriteToLog(string.Format("LoginSGT: {0}", LoginSGT));
        }

        public static bool FileExists()
        {
            return File.Exists(_fileName);
        }

        /// <summary>
        /// Returns "" when the server or database is missing, or when SQL authentication is chosen
        /// without a user.
        /// </summary>
        public string GetConnectionStringSGT()
        {
            return GetConnectionString(DataSourceSGT, IntegratedSecuritySGT, UserSGT, PasswordSGT, DatabaseSGT);
        }

        /// <summary>
        /// The connection string is built on the calling thread, so the worker tests a snapshot of
        /// the settings. The 5000 ms wait limits the result even though the string itself allows a
        /// 60 s connection timeout.
        /// </summary>
        public bool ConnectionTestSGT()
        {
            var connString = GetConnectionStringSGT();
            return TestWithTimeout(() => ConnectionTest(connString), 5000);
        }

        /// <summary>
        /// Returns true only if the connection opens, the `dok__Dokument` query succeeds and the
        /// compatibility level is 110 or higher. Any exception is swallowed and gives false.
        /// </summary>
        public bool IsDatabaseSGT()
        {
            string connString = GetConnectionStringSGT();
            bool result = false;

            using (SqlConnection conn = new SqlConnection(connString))
            {
                try
                {
                    conn.Open();
                    using (SqlCommand comm = conn.CreateCommand())
                    {
                        // The result is discarded; this query only has to throw when the table is
                        // absent, which sends control to the catch.
                        comm.CommandText = @"SELECT dok_Id FROM dok__Dokument";
                        comm.ExecuteScalar();
                        // Applies the same rewriting as `GetConnectionString`, so the name looked
                        // up matches the catalog the connection opened, e.g. "2023 Firma-A"
                        // becomes "_2023_Firma_A".
                        string databaseName = (char.IsDigit(DatabaseSGT[0]) ? "_" + DatabaseSGT : DatabaseSGT).Replace("-", "_").Replace(" ", "_");
                        comm.CommandText = "SELECT compatibility_level FROM sys.databases WHERE name = @database";
                        comm.Parameters.AddWithValue("@database", databaseName);

                        object compatibility = comm.ExecuteScalar();
                        // No matching row (null), a DBNull value and any level below 110 are all
                        // treated alike: a warning is shown and the result is false.
                        if (compatibility == null || Convert.IsDBNull(compatibility) || Convert.ToInt32(compatibility.ToString()) < 110)
                        {
                            // The message box is modal, so this call blocks until the user
                            // dismisses it.
                            System.Windows.Forms.MessageBox.Show("UWAGA !!! UŻYWASZ BAZY DANYCH W WERSJI NIEOBSŁUGIWANEJ PRZEZ APLIKACJE LUB NIEDOSTOSOWANEJ DO POSIADANEJ WERSJI MSSQL CO GROZI NIEPOPRAWNYM DZIAŁANIEM SUBIEKTA GT I NASZEGO DODATKU." + Environment.NewLine + Environment.NewLine + "Zmień parametr 'Compatybility level' na najnowszy możliwy lub skontaktuj się z Nami pod numerem 555000000 lub mailowo : biuro@serwis.example w celu jego zmiany."
                                , "Kompatybilność bazy danych"
                                , MessageBoxButtons.OK
                                , MessageBoxIcon.Error);
                            result = false;
                        }
                        else
                            result = true;
                    }
                }
                catch
                {

                }
                finally
                {
                    if (conn.State == ConnectionState.Open)
                        conn.Close();
                }
            }
            return result;
        }
        
        /// <summary>
        /// Checks that the required fields are present before anything is started, then ends the
        /// started session at once with `Zakoncz`. True means only that `RunSGTSfera` returned an
        /// object.
        /// </summary>
        public bool ConnectionTestSGTSfera()
        {
            if (string.IsNullOrEmpty(DataSourceSGT)
                || string.IsNullOrEmpty(DatabaseSGT)
                || string.IsNullOrEmpty(LoginSGT)
                || (!IntegratedSecuritySGT && string.IsNullOrEmpty(UserSGT)))
                return false;

            var gt = RunSGTSfera();
            if (gt == null)
                return false;

            gt.Zakoncz();
            return true;
        }

        /// <summary>
        /// Copies the settings onto a new `GTClass` and calls `Uruchom`. Any exception, including a
        /// failed cast to `Subiekt`, is logged, and null is returned.
        /// </summary>
        public Subiekt RunSGTSfera()
        {
            var gt = new GTClass();
            var dodatki = new DodatkiClass();
            if (gt == null)
                return null;
            gt.Serwer = DataSourceSGT;
            if (IntegratedSecuritySGT)
                gt.Autentykacja = AutentykacjaEnum.gtaAutentykacjaWindows;
            else
            {
                gt.Autentykacja = AutentykacjaEnum.gtaAutentykacjaMieszana;
                gt.Uzytkownik = UserSGT;
                // The two passwords are passed through `DodatkiClass.Szyfruj` before they are
                // assigned, rather than being assigned as stored.
                gt.UzytkownikHaslo = dodatki.Szyfruj(PasswordSGT);
            }
            gt.Baza = DatabaseSGT;
            gt.Produkt = ProduktEnum.gtaProduktSubiekt;
            gt.Operator = LoginSGT;
            gt.OperatorHaslo = dodatki.Szyfruj(LoginPasswordGT);

            int appID = 0;

            int language = 6;

            Subiekt result = null;

            try
            {
                result = (Subiekt)(gt.Uruchom(appID, language));
            }
            catch (COMException ex)
            {
                // COM errors are worded by `SferaHelper.GetMessage`; all other exceptions use
                // their Message text.
                DataInterface.WriteToLog($"Nieudana próba uruchomienia Subiekta - {SferaHelper.GetMessage(ex)}");
            }
            catch (Exception ex)
            {
                DataInterface.WriteToLog($"Nieudane uruchomienie Subiekta - {ex.Message}");
            }

            return result;
        }

        /// <summary>
        /// Connects to master with the same credentials, reads the server's database list, and
        /// keeps each database where a `dok__Dokument` query succeeds. If the connection fails, an
        /// empty list comes back.
        /// </summary>
        public List<string> GetDatabasesSGT()
        {
            List<string> result = new List<string>();

            using (SqlConnection conn = new SqlConnection(GetConnectionString(DataSourceSGT, IntegratedSecuritySGT, UserSGT, PasswordSGT, "master")))
            {
                try
                {
                    conn.Open();
                    DataTable dtDatabases = conn.GetSchema("Databases");
                    foreach (DataRow databaseName in dtDatabases.Rows)
                    {
                        var dbName = databaseName["database_name"].ToString();
                        // Doubles any "]" so that a name like "a]b" becomes "[a]]b]". Each command
                        // carries its own USE statement, so whichever database the previous
                        // command switched to does not matter.
                        string command = $"USE [{dbName.Replace("]", "]]")}]; " +
                            "SELECT TOP 1 dok_Id FROM dok__Dokument";
                        using (SqlCommand comm = conn.CreateCommand())
                        {
                            try
                            {
                                comm.CommandText = command;
                                // The rows are not read; an exception here means the table is
                                // absent or cannot be read, and the database is simply skipped.
                                comm.ExecuteNonQuery();
                                // Names are added exactly as the server reports them, without the
                                // rewriting that `GetConnectionString` applies.
                                result.Add(dbName);
                            }
                            catch (Exception ex)
                            {

                            }
                        }
                    }
                }
                catch (Exception ex)
                {

                }
                finally
                {
                    if (conn.State == ConnectionState.Open)
                        conn.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Leaves the current values untouched when the file is absent or loading fails. Errors
        /// inside the try are logged with the file name, while an error from `File.Open` itself
        /// propagates to the caller.
        /// </summary>
        public void Read()
        {
            if (!FileExists())
                return;
            using (Stream stream = File.Open(_fileName, FileMode.Open, FileAccess.Read))
            {
                try
                {
                    var bformatter = new BinaryFormatter();
                    // Any type name other than `ConnectionsSettings` that the formatter asks the
                    // binder to resolve raises a SerializationException, which is logged below.
                    bformatter.Binder = new SettingsBinder();
                    var cs = (ConnectionsSettings)bformatter.Deserialize(stream);

                    // `Deserialize` produced a separate instance, so its values are copied into
                    // this one.
                    SetValues(cs);
                }
                catch (Exception ex)
                {
                    DataInterface.WriteToLog(string.Format("[Odczyt] Przy otwarciu pliku '{0}' wystąpił błąd: {1}.", _fileName, ex.Message));
                }
            }
        }

        /// <summary>
        /// Serialization errors are logged, while an error from `File.Open` itself propagates to
        /// the caller.
        /// </summary>
        public void Write()
        {
            using (Stream stream = File.Open(_fileName, FileMode.OpenOrCreate, FileAccess.Write))
            {
                try
                {
                    var bformatter = new BinaryFormatter();

                    bformatter.Serialize(stream, this);
                }
                catch (Exception ex)
                {
                    DataInterface.WriteToLog(string.Format("[Zapis] Przy otwarciu pliku '{0}' wystąpił błąd: {1}.", _fileName, ex.Message));
                }
            }
        }

        /// <summary>
        /// When the timeout passes first, false is returned and the task is left running. If the
        /// action throws, `Wait` rethrows the exception wrapped in an AggregateException.
        /// </summary>
        private bool TestWithTimeout(Func<bool> action, int timeout)
        {
            Task<bool> t = Task<bool>.Factory.StartNew(action);
            // Wait for the task to finish. You can specify a timeout.
            if (!t.Wait(timeout))
                return false;
            return t.Result;
        }

        /// <summary>
        /// Rewrites the catalog name: a leading digit gets a "_" prefix, and hyphens and spaces
        /// become "_", e.g. "1 Firma" becomes "_1_Firma". For SQL authentication the builder sets
        /// the user and password, so values containing ";" or "=" are quoted correctly.
        /// </summary>
        private string GetConnectionString(string dataSource, bool integratedSecurity, string user, string password, string database)
        {
            if (string.IsNullOrEmpty(dataSource)
                || string.IsNullOrEmpty(database))
                return string.Empty;

            var databaseName = (char.IsDigit(database[0]) ? "_" + database : database).Replace("-", "_").Replace(" ", "_");
            if (integratedSecurity)
                return string.Format("Data Source={0};Initial Catalog={1};Integrated Security=SSPI;Connection Timeout=60;", dataSource, databaseName);
            else if (!string.IsNullOrEmpty(user))
                return new SqlConnectionStringBuilder(string.Format("Data Source={0};Initial Catalog={1};Connection Timeout=60;", dataSource, databaseName)) { UserID = user, Password = password }.ConnectionString;
            else
                return string.Empty;
        }

        /// <summary>
        /// True only if `Open` succeeds; any exception gives false.
        /// </summary>
        private bool ConnectionTest(string connectionString)
        {
            var result = false;
            using (SqlConnection conn = new SqlConnection(connectionString))
            {
                try
                {
                    conn.Open();
                    result = true;
                }
                catch (Exception ex)
                {

                }
                finally
                {
                    if (conn.State == ConnectionState.Open)
                        conn.Close();
                }
            }
            return result;
        }

        /// <summary>
        /// Empty input is returned as is; callers pass "" in place of null. With hashing on, the
        /// key is the 16-byte MD5 of `_key`; with hashing off, the raw UTF-8 bytes of `_key` must
        /// already be a valid TripleDES key length.
        /// </summary>
        private string Encrypt(string toEncrypt, bool useHashing)
        {
            if (toEncrypt.Length == 0)
                return toEncrypt;
            byte[] keyArray;
            byte[] toEncryptArray = Encoding.UTF8.GetBytes(toEncrypt);

            if (useHashing)
            {
                using (MD5 md5 = new MD5CryptoServiceProvider())
                {
                    keyArray = md5.ComputeHash(Encoding.UTF8.GetBytes(_key));
                    md5.Clear();
                }
            }
            else
                keyArray = Encoding.UTF8.GetBytes(_key);

            using (TripleDES tdes = new TripleDESCryptoServiceProvider())
            {
                tdes.Key = keyArray;
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;

                // ECB with PKCS7 pads to the next multiple of 8 bytes, e.g. 5 bytes become 8 and 8
                // bytes become 16.
                byte[] resultArray = tdes.CreateEncryptor().TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                tdes.Clear();
                // The key above is in the program; only the user's own data protection keeps the values secret.
                resultArray = ProtectedData.Protect(resultArray, null, DataProtectionScope.CurrentUser);

                // Base64 lets the bytes be stored as a string entry in SerializationInfo.
                return Convert.ToBase64String(resultArray, 0, resultArray.Length);
            }
        }

        /// <summary>
        /// Reverses `Encrypt` step by step: Base64, then unprotect, then TripleDES. Malformed
        /// Base64 raises FormatException, and a wrong key or damaged data can raise
        /// CryptographicException at `TransformFinalBlock`.
        /// </summary>
        private string Decrypt(string cipherString, bool useHashing)
        {
            if (cipherString.Length == 0)
                return cipherString;
            byte[] keyArray;
            byte[] toEncryptArray = Convert.FromBase64String(cipherString);
            try
            {
                toEncryptArray = ProtectedData.Unprotect(toEncryptArray, null, DataProtectionScope.CurrentUser);
            }
            catch (CryptographicException)
            {
                // A file written before the values were protected for the user holds them as they are.
            }

            // The key must be derived exactly as in `Encrypt`, or the padding check fails.
            if (useHashing)
            {
                using (MD5 md5 = new MD5CryptoServiceProvider())
                {
                    keyArray = md5.ComputeHash(Encoding.UTF8.GetBytes(_key));
                    md5.Clear();
                }
            }
            else
                keyArray = Encoding.UTF8.GetBytes(_key);

            using (TripleDES tdes = new TripleDESCryptoServiceProvider())
            {
                tdes.Key = keyArray;
                tdes.Mode = CipherMode.ECB;
                tdes.Padding = PaddingMode.PKCS7;
                byte[] resultArray = tdes.CreateDecryptor().TransformFinalBlock(toEncryptArray, 0, toEncryptArray.Length);
                tdes.Clear();

                return Encoding.UTF8.GetString(resultArray);
            }
        }

        /// <summary>
        /// Copies all seven properties.
        /// </summary>
        private void SetValues(ConnectionsSettings cs)
        {
            this.DataSourceSGT = cs.DataSourceSGT;
            this.IntegratedSecuritySGT = cs.IntegratedSecuritySGT;
            this.UserSGT = cs.UserSGT;
            this.PasswordSGT = cs.PasswordSGT;
            this.DatabaseSGT = cs.DatabaseSGT;

            this.LoginSGT = cs.LoginSGT;
            this.LoginPasswordGT = cs.LoginPasswordGT;
        }

        /// <summary>
        /// `GetString` throws when the entry is missing, and any exception here yields "", so a
        /// file lacking a field still loads.
        /// </summary>
        private string TryGetString(SerializationInfo info, string token)
        {
            var value = string.Empty;
            try
            {
                value = info.GetString(token);
            }
            catch (Exception ex)
            {

            }
            return value;
        }

        /// <summary>
        /// Used only by `Read`; `Write` serializes with default type binding.
        /// </summary>
        private sealed class SettingsBinder : SerializationBinder
        {
            public override Type BindToType(string assemblyName, string typeName)
            {
                // Only the full type name is compared; the assembly name is not checked.
                if (typeName == typeof(ConnectionsSettings).FullName)
                    return typeof(ConnectionsSettings);
                throw new SerializationException(string.Format("Niedozwolony typ w pliku ustawień: {0}", typeName));
            }
        }
    }
}
