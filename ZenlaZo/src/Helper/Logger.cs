/*
 * Appends timestamped INFO lines to ZenlaZo.log in the assembly's folder, through one shared
 * instance.
 */
using System;
using System.IO;

namespace ZenlaZo.Helper
{
    /// <summary>
    /// Appends one line per entry to ZenlaZo.log beside the library.
    /// </summary>
    public sealed class Logger
    {
        public static readonly Logger Instance = new Logger();
        private static readonly object _lock = new object();

        private Logger() { }

        public void Information(string method, string action, string text)
        {
            var path = Path.Combine(Path.GetDirectoryName(typeof(Logger).Assembly.Location), "ZenlaZo.log");
            // The static lock makes concurrent callers in this process append one whole line at a
            // time.
            lock (_lock)
            {
                // AppendAllText creates the file when it is absent; timestamps use local time.
                File.AppendAllText(path, string.Format("{0:yyyy-MM-dd HH:mm:ss} INFO {1} {2}: {3}{4}", DateTime.Now, method, action, text, Environment.NewLine));
            }
        }
    }
}
