// Stand-in for SQL Server, for running and testing the console program where no SQL Server runs.
// Usage: dotnet SqlServerStandIn.dll <port> [sqlite-file] [schema-script]
// It listens on 127.0.0.1:<port> and speaks TDS to SqlClient; each connection's T-SQL runs on one
// SQLite database (the file, or one in memory when none is given). A database with no tables first
// gets the schema script, by default 001_CalraVoClaimStatusSynchronizeCon/MEDICARE.sql found above
// this program's folder (or MEDICARE.sql in the current folder).
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port;
            if (args.Length < 1 || !int.TryParse(args[0], out port))
            {
                Console.Error.WriteLine("usage: SqlServerStandIn <port> [sqlite-file] [schema-script]");
                return 2;
            }
            string file = args.Length > 1 ? args[1] : ":memory:";
            var runner = new TSqlRunner(file);
            if (!runner.HasTables())
            {
                string script = args.Length > 2 ? args[2] : FindSchema();
                if (script == null)
                {
                    Console.Error.WriteLine("MEDICARE.sql not found; give the schema script as the third argument");
                    return 2;
                }
                runner.CreateSchema(File.ReadAllText(script));
                Console.WriteLine("schema " + script);
            }

            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("SQL Server stand-in on 127.0.0.1," + port + " with database " + file);
            while (true)
            {
                var client = listener.AcceptTcpClient();
                new Thread(new TdsSession(client, runner).Run) { IsBackground = true }.Start();
            }
        }

        private static string FindSchema()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            for (; dir != null; dir = dir.Parent)
            {
                string path = Path.Combine(dir.FullName, "001_CalraVoClaimStatusSynchronizeCon", "MEDICARE.sql");
                if (File.Exists(path)) return path;
            }
            return File.Exists("MEDICARE.sql") ? Path.GetFullPath("MEDICARE.sql") : null;
        }
    }
}
