/*
 * Starts the helper servers the tests call and points the tested library at them. StandIn launches
 * a built server project with dotnet on a free loopback port and returns once that port accepts
 * connections. The PhilHealth instance is created lazily once per run, and creating it rewrites
 * ZenlaZo.dll.config so every http address goes to its port. Test parallelization is off for the
 * assembly, because tests share that server and the config file, which some of them rewrite.
 */
using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using System.Threading;
using System.Xml.Linq;
using ZenlaZo.Implementations;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ZenlaZo.Tests
{
    /// <summary>
    /// Starts a stand-in server from stubs/ (built by the solution) on a free loopback port.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        /// <summary>
        /// Set when the type is first used; if no parent folder holds BackEnd.sln, the throw
        /// surfaces as a type initialization failure.
        /// </summary>
        public static readonly string Root = FindRoot();

        /// <summary>The library's own token, which a caller passes through XmlCryptSetting.</summary>
        public static readonly string LibraryToken = (string)typeof(ElectronicClaims)
            .GetField("DEFAULT_TOKEN", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetValue(null);

        /// <summary>
        /// The default Lazy mode is thread-safe, so only one server starts; the config rewrite
        /// comes after the start because it needs the port.
        /// </summary>
        private static readonly Lazy<StandIn> _philHealth = new Lazy<StandIn>(() =>
        {
            var standIn = new StandIn("PhilHealthStandIn");
            PointLibraryAt(standIn.Port);
            return standIn;
        });

        /// <summary>One PhilHealth stand-in for the whole run, with the library's config pointed at it.</summary>
        public static StandIn PhilHealth => _philHealth.Value;

        /// <summary>
        /// Rewrites ZenlaZo.dll.config beside the tested library so that every endpoint and address
        /// setting goes to 127.0.0.1:port, keeping its path.
        /// </summary>
        public static void PointLibraryAt(int port)
        {
            // The library reads its settings from the file beside its assembly with .config
            // appended.
            var path = typeof(ServiceManager).Assembly.Location + ".config";
            var config = XDocument.Load(path);
            foreach (var attribute in config.Descendants("endpoint").Attributes("address")
                .Concat(config.Descendants("add").Attributes("value").Where(a => a.Value.StartsWith("http"))))
                attribute.Value = Regex.Replace(attribute.Value, "^[a-z]+://[^/]+", "http://127.0.0.1:" + port);
            // Saved in place, so the change stays in the output folder after the run.
            config.Save(path);
        }
        private readonly Process _process;
        public int Port { get; }

        public StandIn(string project, params string[] args)
        {
            // Picked before the process starts and passed as its first argument.
            Port = FreePort();
            // Expects the project already built in Debug for net10.0 under stubs.
            var dll = Path.Combine(Root, "stubs", project, "bin", "Debug", "net10.0", project + ".dll");
            var info = new ProcessStartInfo("dotnet", "\"" + dll + "\" " + Port + " " + string.Join(" ", args))
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
            };
            info.EnvironmentVariables["STANDIN_PARENT_PID"] = Process.GetCurrentProcess().Id.ToString();
            _process = Process.Start(info);
            // Empty handlers with asynchronous reads drain both redirected streams, so a full pipe
            // cannot block the child.
            _process.OutputDataReceived += (s, e) => { };
            _process.ErrorDataReceived += (s, e) => { };
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            // Polls every 200 ms for up to 30 seconds until a TCP connect to the port succeeds;
            // the client is closed right away.
            var deadline = DateTime.Now.AddSeconds(30);
            while (DateTime.Now < deadline)
            {
                try { using (new TcpClient("127.0.0.1", Port)) return; }
                catch (SocketException) { Thread.Sleep(200); }
            }
            // On timeout the child is killed before throwing, so no server is left running.
            Dispose();
            throw new InvalidOperationException(project + " did not start");
        }

        public void Dispose()
        {
            // Kill or HasExited can throw InvalidOperationException when there is no process left;
            // ignoring it lets Dispose run more than once.
            try { if (!_process.HasExited) _process.Kill(); } catch (InvalidOperationException) { }
        }

        private static int FreePort()
        {
            // Binding port 0 lets the OS choose a free port, which is read back before the
            // listener stops.
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            var port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string FindRoot()
        {
            // Walks up from the test output folder until it finds a folder that holds BackEnd.sln.
            var dir = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "BackEnd.sln"))) dir = dir.Parent;
            return dir?.FullName ?? throw new InvalidOperationException("BackEnd.sln not found");
        }
    }
}
