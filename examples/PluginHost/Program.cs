// Does the host's part for the plug-in: hands it an ADODB connection (OLE DB connection string
// from the command line) and an operator id, prints what it says of itself, and runs it.
using System;
using ZestManLib;

namespace PluginHost
{
    class ComDane : IZestawienieComDane
    {
        public object Connection { get; set; }
        public int PersonelIdentyfikator { get; set; }
    }

    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            var connection = new ADODB.Connection { ConnectionString = args.Length > 0 ? args[0] : string.Empty };
            IZestawienieWlasne plugin = new GeneratorZD.GeneratorZD();
            Console.WriteLine("Nazwa: " + plugin.Nazwa);
            Console.WriteLine("Opis: " + plugin.Opis);
            Console.WriteLine("Programy: " + plugin.Programy);
            plugin.Wykonaj(new ComDane { Connection = connection, PersonelIdentyfikator = args.Length > 1 ? int.Parse(args[1]) : 1 });
        }
    }
}
