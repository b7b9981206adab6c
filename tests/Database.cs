using System;
using System.Data.SqlClient;
using System.IO;
using SqlServerStub;

namespace GeneratorZD.Tests
{
    /// <summary>The SQL Server stand-in, started on a free port over a folder of its own.</summary>
    static class Database
    {
        public static readonly string Folder = Path.Combine(TestEnv.ConfigHome, "db");
        static readonly TdsServer Server;

        static Database()
        {
            Directory.CreateDirectory(Folder);
            Server = new TdsServer(Folder, "sa", "sa");
            Server.Start(0);
        }

        public static string DataSource
        {
            get { return "127.0.0.1," + Server.Port; }
        }

        /// <summary>Creates the database anew from the host's schema and opens a connection to it.</summary>
        public static SqlConnection Create(string name, params string[] sql)
        {
            TdsServer.CreateDatabase(Folder, name);
            var connection = new SqlConnection(ConnectionString(name));
            connection.Open();
            foreach (string statement in sql)
                Execute(connection, statement);
            return connection;
        }

        public static string ConnectionString(string name)
        {
            return string.Format("Data Source={0};Initial Catalog={1};User Id=sa;Password=sa;Pooling=false", DataSource, name);
        }

        public static void Execute(SqlConnection connection, string sql)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                command.ExecuteNonQuery();
            }
        }

        public static object Scalar(SqlConnection connection, string sql)
        {
            using (var command = connection.CreateCommand())
            {
                command.CommandText = sql;
                return command.ExecuteScalar();
            }
        }

        /// <summary>Settings that point the program at the stand-in, saved where Read finds them.</summary>
        public static ConnectionsSettings Settings(string name)
        {
            var settings = new ConnectionsSettings { DataSourceSGT = DataSource, UserSGT = "sa", PasswordSGT = "sa", DatabaseSGT = name, LoginSGT = "Szef" };
            return settings;
        }
    }
}
