// Stand-in for the host's SQL Server: a small TDS server that hands the SQL to SQLite.
//   mono SqlServerStub.exe --data DIR --create NAME   creates DIR/NAME.db from schema.sql
//   mono SqlServerStub.exe --data DIR --port PORT     serves DIR/*.db (and master) on 127.0.0.1:PORT
// Logins: SQL authentication with user "sa" and the password given by --password (default "sa").
using System;
using System.IO;
using System.Threading;

namespace SqlServerStub
{
    static class Program
    {
        static int Main(string[] args)
        {
            string data = ".", create = null, password = "sa";
            int port = 0;
            for (int i = 0; i + 1 < args.Length; i += 2)
            {
                switch (args[i])
                {
                    case "--data": data = args[i + 1]; break;
                    case "--port": port = int.Parse(args[i + 1]); break;
                    case "--create": create = args[i + 1]; break;
                    case "--password": password = args[i + 1]; break;
                    default: Console.Error.WriteLine("Nieznany argument: " + args[i]); return 2;
                }
            }
            if (create != null)
            {
                TdsServer.CreateDatabase(data, create);
                Console.WriteLine("Utworzono bazę " + Path.Combine(data, create + ".db"));
                return 0;
            }
            var server = new TdsServer(data, "sa", password);
            server.Start(port);
            Console.WriteLine("Nasłuch na 127.0.0.1," + server.Port);
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
