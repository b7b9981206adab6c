// Stand-in for the host's SQL Server: speaks TDS 7.4 to SqlClient and runs the SQL, translated by
// Translator, on SQLite files (one file a database) through Mono.Data.Sqlite.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Mono.Data.Sqlite;

namespace SqlServerStub
{
    /// <summary>
    /// Listens on the loopback address and gives each connection a background thread whose Session
    /// reads one whole message, builds the whole reply in memory and sends it in packets. The login
    /// opens a SQLite file as the database, and batches and RPCs are split into statements by
    /// Translator and run on that file. Unlike SQL Server, it offers no encryption and keeps no
    /// catalog of its own.
    /// </summary>
    public class TdsServer
    {
        private readonly string _folder;
        private readonly string _user;
        private readonly string _password;
        private TcpListener _listener;

        public int Port { get; private set; }

        public TdsServer(string folder, string user, string password)
        {
            _folder = Path.GetFullPath(folder);
            _user = user;
            _password = password;
        }

        /// <summary>Creates (or empties) the database NAME in the folder, from schema.sql.</summary>
        public static void CreateDatabase(string folder, string name)
        {
            Directory.CreateDirectory(folder);
            string file = Path.Combine(folder, name + ".db");
            if (File.Exists(file))
                File.Delete(file);
            string schema = File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "schema.sql"));
            using (var connection = new SqliteConnection("Data Source=" + file))
            {
                connection.Open();
                using (var command = connection.CreateCommand())
                {
                    command.CommandText = "PRAGMA journal_mode=WAL;" + schema;
                    command.ExecuteNonQuery();
                }
            }
        }

        /// <summary>Listens on 127.0.0.1 at the port (0: a free one, then in Port).</summary>
        public void Start(int port)
        {
            _listener = new TcpListener(IPAddress.Loopback, port);
            _listener.Start();
            Port = ((IPEndPoint)_listener.LocalEndpoint).Port;
            new Thread(() =>
            {
                while (true)
                {
                    TcpClient client;
                    try { client = _listener.AcceptTcpClient(); }
                    catch (Exception) { return; }
                    new Thread(() => new Session(this, client).Run()) { IsBackground = true }.Start();
                }
            }) { IsBackground = true }.Start();
        }

        internal bool CheckLogin(string user, string password)
        {
            // Only the one user and password given at start can log in, where SQL Server checks
            // its own logins.
            return user == _user && password == _password;
        }

        internal IEnumerable<string> Databases()
        {
            return new[] { "master" }.Concat(Directory.GetFiles(_folder, "*.db").Select(Path.GetFileNameWithoutExtension).OrderBy(x => x));
        }

        /// <summary>Opens a database by name; null when there is none.</summary>
        internal SqliteConnection Open(string name)
        {
            string source;
            // master, and an empty name, open a fresh in-memory database each time, so nothing
            // written there is kept, where SQL Server's master is a stored database.
            if (string.Equals(name, "master", StringComparison.OrdinalIgnoreCase) || string.IsNullOrEmpty(name))
                source = ":memory:";
            else
            {
                source = Path.Combine(_folder, name + ".db");
                if (!File.Exists(source))
                    return null;
            }
            var connection = new SqliteConnection("Data Source=" + source + ";Default Timeout=30");
            connection.Open();
            return connection;
        }
    }

    /// <summary>An error that goes to the client as an ERROR token.</summary>
    class SqlError : Exception
    {
        public int Number { get; }

        public SqlError(int number, string message) : base(message)
        {
            Number = number;
        }
    }

    class Session
    {
        private const int PacketSize = 4096;

        private readonly TdsServer _server;
        private readonly TcpClient _client;
        private readonly Stream _stream;
        private SqliteConnection _db;
        private string _dbName = "master";
        private long _transaction;

        public Session(TdsServer server, TcpClient client)
        {
            _server = server;
            _client = client;
            _stream = client.GetStream();
        }

        public void Run()
        {
            try
            {
                while (true)
                {
                    byte type;
                    byte[] message = ReadMessage(out type);
                    if (message == null)
                        break;
                    var reply = new TdsWriter();
                    switch (type)
                    {
                        case 0x12: PreLogin(reply); break;
                        case 0x10: if (!Login(message, reply)) { Send(reply); return; } break;
                        case 0x01: Batch(message, reply); break;
                        case 0x03: Rpc(message, reply); break;
                        case 0x0E: TransactionRequest(message, reply); break;
                        case 0x06: reply.Done(0x0020, 0); break;
                        default: throw new InvalidDataException("Nieobsługiwany pakiet TDS " + type);
                    }
                    Send(reply);
                }
            }
            catch (Exception ex)
            {
                if (!(ex is IOException))
                    Console.Error.WriteLine(ex);
            }
            finally
            {
                _db?.Dispose();
                _client.Close();
            }
        }

        private byte[] ReadMessage(out byte type)
        {
            type = 0;
            var message = new MemoryStream();
            var header = new byte[8];
            while (true)
            {
                if (!ReadExactly(header, 8))
                    return null;
                type = header[0];
                int length = (header[2] << 8) | header[3];
                var body = new byte[length - 8];
                if (!ReadExactly(body, body.Length))
                    return null;
                message.Write(body, 0, body.Length);
                if ((header[1] & 0x01) != 0)
                    return message.ToArray();
            }
        }

        private bool ReadExactly(byte[] buffer, int count)
        {
            int read = 0;
            while (read < count)
            {
                int n = _stream.Read(buffer, read, count - read);
                if (n <= 0)
                    return false;
                read += n;
            }
            return true;
        }

        private void Send(TdsWriter reply)
        {
            byte[] data = reply.ToArray();
            int offset = 0;
            byte packetId = 1;
            do
            {
                int size = Math.Min(PacketSize - 8, data.Length - offset);
                bool last = offset + size >= data.Length;
                var header = new byte[] { 0x04, (byte)(last ? 0x01 : 0x00), (byte)((size + 8) >> 8), (byte)(size + 8), 0, 0, packetId++, 0 };
                _stream.Write(header, 0, 8);
                _stream.Write(data, offset, size);
                offset += size;
            } while (offset < data.Length);
            _stream.Flush();
        }

        private void PreLogin(TdsWriter reply)
        {
            // VERSION (offset 11, 6 bytes), ENCRYPTION (offset 17, 1 byte: not supported), terminator.
            reply.Bytes(new byte[] { 0x00, 0x00, 0x0B, 0x00, 0x06, 0x01, 0x00, 0x11, 0x00, 0x01, 0xFF });
            reply.Bytes(new byte[] { 0x09, 0x00, 0x00, 0x00, 0x00, 0x00, 0x02 });
        }

        private bool Login(byte[] message, TdsWriter reply)
        {
            Func<int, string> field = position =>
            {
                int offset = BitConverter.ToUInt16(message, position);
                int length = BitConverter.ToUInt16(message, position + 2);
                return Encoding.Unicode.GetString(message, offset, length * 2);
            };
            string user = field(40);
            int passwordOffset = BitConverter.ToUInt16(message, 44);
            int passwordLength = BitConverter.ToUInt16(message, 46) * 2;
            var password = new byte[passwordLength];
            for (int i = 0; i < passwordLength; i++)
            {
                int b = message[passwordOffset + i] ^ 0xA5;
                password[i] = (byte)(((b & 0x0F) << 4) | (b >> 4));
            }
            string database = field(68);
            if (!_server.CheckLogin(user, Encoding.Unicode.GetString(password)))
            {
                reply.Error(18456, 14, string.Format("Login failed for user '{0}'.", user));
                reply.Done(0x0002, 0);
                return false;
            }
            if (database.Length == 0)
                database = "master";
            _db = _server.Open(database);
            if (_db == null)
            {
                reply.Error(4060, 11, string.Format("Cannot open database \"{0}\" requested by the login. The login failed.", database));
                reply.Done(0x0002, 0);
                return false;
            }
            _dbName = database;
            reply.EnvChange(1, database, "master");
            reply.EnvChangeBytes(7, TdsWriter.Collation, new byte[0]);
            // The packet size is always 4096, whatever the login asked for, where SQL Server takes
            // the size the client requests.
            reply.EnvChange(4, "4096", "4096");
            var ack = new TdsWriter();
            ack.Byte(1);
            ack.Bytes(new byte[] { 0x74, 0x00, 0x00, 0x04 });
            ack.BVarChar("SqlServerStub");
            // Server version 9.0: GetSchema("Databases") then sends its plain query.
            ack.Bytes(new byte[] { 9, 0, 0, 0 });
            reply.Byte(0xAD);
            reply.UShort(ack.Length);
            reply.Bytes(ack.ToArray());
            reply.Done(0, 0);
            return true;
        }

        private static int SkipAllHeaders(byte[] message)
        {
            return BitConverter.ToInt32(message, 0);
        }

        private void Batch(byte[] message, TdsWriter reply)
        {
            int start = SkipAllHeaders(message);
            Execute(Encoding.Unicode.GetString(message, start, message.Length - start), new Dictionary<string, object>(), reply);
        }

        private void Rpc(byte[] message, TdsWriter reply)
        {
            var reader = new TdsReader(message, SkipAllHeaders(message));
            int nameLength = reader.UShort();
            if (nameLength == 0xFFFF)
            {
                int procId = reader.UShort();
                // Only this procedure id is run, and any other id throws and closes the
                // connection. A procedure given by name is not called; its first parameter is run
                // as SQL instead.
                if (procId != 10)
                    throw new InvalidDataException("Nieobsługiwana procedura " + procId);
            }
            else
                reader.Skip(nameLength * 2);
            reader.UShort();
            var values = new List<KeyValuePair<string, object>>();
            while (!reader.End)
            {
                string name = reader.BVarChar();
                reader.Byte();
                values.Add(new KeyValuePair<string, object>(name, reader.TypedValue()));
            }
            string sql = (string)values[0].Value;
            var parameters = values.Skip(2).ToDictionary(x => x.Key, x => x.Value);
            Execute(sql, parameters, reply);
        }

        private void TransactionRequest(byte[] message, TdsWriter reply)
        {
            var reader = new TdsReader(message, SkipAllHeaders(message));
            int request = reader.UShort();
            byte[] descriptor = BitConverter.GetBytes(_transaction);
            switch (request)
            {
                case 5:
                    // SQLite does not nest transactions, so a second begin throws and closes the
                    // connection, where SQL Server nests them.
                    Run("BEGIN");
                    _transaction++;
                    reply.EnvChangeBytes(8, BitConverter.GetBytes(_transaction), new byte[0]);
                    break;
                case 7:
                    Run("COMMIT");
                    reply.EnvChangeBytes(9, new byte[0], descriptor);
                    break;
                case 8:
                    Run("ROLLBACK");
                    reply.EnvChangeBytes(10, new byte[0], descriptor);
                    break;
                default:
                    throw new InvalidDataException("Nieobsługiwane żądanie transakcji " + request);
            }
            reply.Done(0, 0);
        }

        private void Run(string sql)
        {
            using (var command = _db.CreateCommand())
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        /// <summary>Runs the statements of a batch, each reply ending in DONE; an error ends the batch.</summary>
        private void Execute(string sql, Dictionary<string, object> parameters, TdsWriter reply)
        {
            try
            {
                var statements = Translator.Statements(sql);
                for (int i = 0; i < statements.Count; i++)
                    ExecuteStatement(statements[i], parameters, reply, i < statements.Count - 1);
            }
            catch (Exception ex)
            {
                // Errors from SQLite keep SQLite's message and get number 50000, not the number
                // SQL Server would give.
                string text = ex is SqliteException ? ex.Message.Replace("SQLite error", "").Trim() : ex.Message;
                reply.Error(ex is SqlError ? ((SqlError)ex).Number : 50000, 16, text);
                reply.Done(0x0002, 0);
            }
        }

        private void ExecuteStatement(Statement statement, Dictionary<string, object> parameters, TdsWriter reply, bool more)
        {
            if (statement.Use != null)
            {
                var db = _server.Open(statement.Use);
                if (db == null)
                    throw new SqlError(911, string.Format("Database '{0}' does not exist. Make sure that the name is entered correctly.", statement.Use));
                _db.Dispose();
                _db = db;
                reply.EnvChange(1, statement.Use, _dbName);
                _dbName = statement.Use;
                reply.Done(more ? 0x0001 : 0, 0);
                return;
            }
            if (statement.Condition != null)
            {
                bool holds = Convert.ToInt64(Scalar("SELECT EXISTS(" + statement.Condition + ")", parameters)) != 0;
                var chosen = holds ? statement.Then : statement.Else;
                if (chosen != null)
                    ExecuteStatement(chosen, parameters, reply, more);
                else
                    reply.Done(more ? 0x0001 : 0, 0);
                return;
            }
            if (statement.Sql.Contains("sys_databases") || statement.Sql.Contains("master_sysdatabases"))
                FillCatalog();
            using (var command = Command(statement.Sql, parameters))
            using (var reader = command.ExecuteReader())
            {
                if (reader.FieldCount == 0)
                {
                    int count = reader.RecordsAffected;
                    reply.Done((more ? 0x0001 : 0) | 0x0010, Math.Max(count, 0));
                    return;
                }
                var rows = new List<object[]>();
                while (reader.Read())
                {
                    var row = new object[reader.FieldCount];
                    reader.GetValues(row);
                    rows.Add(row);
                }
                var columns = Enumerable.Range(0, reader.FieldCount)
                    .Select(i => ColumnType.For(reader.GetName(i), reader.GetDataTypeName(i), rows.Select(r => r[i]))).ToList();
                reply.ColumnMetadata(columns);
                foreach (var row in rows)
                    reply.Row(columns, row);
                reply.Done((more ? 0x0001 : 0) | 0x0010, rows.Count);
            }
        }

        private object Scalar(string sql, Dictionary<string, object> parameters)
        {
            using (var command = Command(sql, parameters))
                return command.ExecuteScalar();
        }

        private SqliteCommand Command(string sql, Dictionary<string, object> parameters)
        {
            var command = _db.CreateCommand();
            command.CommandText = sql;
            foreach (var parameter in parameters)
            {
                if (!sql.Contains(parameter.Key))
                    continue;
                object value = parameter.Value;
                if (value is DateTime)
                    value = ((DateTime)value).ToString("yyyy-MM-dd HH:mm:ss");
                else if (value is decimal)
                    value = (double)(decimal)value;
                else if (value is bool)
                    value = (bool)value ? 1 : 0;
                command.Parameters.Add(new SqliteParameter(parameter.Key, value ?? DBNull.Value));
            }
            return command;
        }

        /// <summary>The server's catalogue of databases, as the temporary tables the translated SQL reads.</summary>
        private void FillCatalog()
        {
            var sql = new StringBuilder();
            sql.Append("CREATE TEMP TABLE IF NOT EXISTS sys_databases (name NVARCHAR(128), compatibility_level INT);");
            sql.Append("CREATE TEMP TABLE IF NOT EXISTS master_sysdatabases (name NVARCHAR(128), dbid SMALLINT, crdate DATETIME);");
            sql.Append("DELETE FROM temp.sys_databases; DELETE FROM temp.master_sysdatabases;");
            int id = 1;
            foreach (string name in _server.Databases())
            {
                string quoted = "'" + name.Replace("'", "''") + "'";
                // Every database gets the same compatibility level and creation time, not values
                // of its own.
                sql.AppendFormat("INSERT INTO temp.sys_databases VALUES ({0}, 130);", quoted);
                sql.AppendFormat("INSERT INTO temp.master_sysdatabases VALUES ({0}, {1}, '2020-01-01 00:00:00');", quoted, id++);
            }
            Run(sql.ToString());
        }
    }
}
