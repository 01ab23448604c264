// STAND-IN support, compiled into both stand-in servers (not into the library): a stand-in that a
// test run started ends with that run.
using System;
using System.Diagnostics;
using System.Threading;

namespace StandIns
{
    public static class ParentProcess
    {
        /// <summary>When STANDIN_PARENT_PID names the process that started this one, ends this one once it is gone.</summary>
        public static void EndWithIt()
        {
            int pid;
            if (!int.TryParse(Environment.GetEnvironmentVariable("STANDIN_PARENT_PID"), out pid)) return;
            new Thread(() =>
            {
                while (true)
                {
                    try { if (Process.GetProcessById(pid).HasExited) break; }
                    catch (ArgumentException) { break; }
                    Thread.Sleep(1000);
                }
                Environment.Exit(0);
            }) { IsBackground = true }.Start();
        }
    }
}
