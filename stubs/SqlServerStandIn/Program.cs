// Stand-in for SQL Server, for running and testing the console program where no SQL Server runs.
// Usage: dotnet SqlServerStandIn.dll <port> [sqlite-file] [script.sql ...]
// It listens on 127.0.0.1:<port> and speaks TDS to SqlClient; every connection's T-SQL runs on one
// SQLite database (the file, or one in memory when none is given). A database with no tables first
// gets the schema CalraVo.ClaimStatus.Synchronize.Console/MEDICARE.sql, found above this program's
// folder (or MEDICARE.sql in the current folder); then the scripts given run, to load rows.
using System;
using System.Collections.Generic;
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
                Console.Error.WriteLine("usage: SqlServerStandIn <port> [sqlite-file] [script.sql ...]");
                return 2;
            }
            StandIns.ParentProcess.EndWithIt();
            string file = args.Length > 1 ? args[1] : ":memory:";
            var runner = new TSqlRunner(file);
            try
            {
                if (!runner.HasTables())
                {
                    string schema = FindSchema();
                    if (schema == null)
                    {
                        Console.Error.WriteLine("MEDICARE.sql not found");
                        return 2;
                    }
                    runner.CreateSchema(File.ReadAllText(schema));
                }
                for (int i = 2; i < args.Length; i++)
                {
                    runner.Run(File.ReadAllText(args[i]), new Dictionary<string, object>(), new List<StatementResult>());
                }
            }
            catch (SqlServerError e)
            {
                Console.Error.WriteLine("error " + e.Number + ": " + e.Message);
                return 1;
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
                string path = Path.Combine(dir.FullName, "CalraVo.ClaimStatus.Synchronize.Console", "MEDICARE.sql");
                if (File.Exists(path)) return path;
            }
            return File.Exists("MEDICARE.sql") ? Path.GetFullPath("MEDICARE.sql") : null;
        }
    }
}
