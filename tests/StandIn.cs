/*
 * Starts a server under mono, reads its port from its first output line, and kills it on disposal.
 */
using System;
using System.Diagnostics;
using System.IO;

namespace Tests
{
    // Runs one of the stand-in servers built beside the tests on a free port of 127.0.0.1.
    public sealed class StandIn : IDisposable
    {
        readonly Process process;
        public readonly int Port;

        public StandIn(string exe, string arguments)
        {
            // The executable is resolved against the test base directory and quoted, and 0
            // precedes the given arguments.
            ProcessStartInfo start = new ProcessStartInfo("mono", "\"" + Path.Combine(AppDomain.CurrentDomain.BaseDirectory, exe) + "\" 0 " + arguments);
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            process = Process.Start(start);
            string line = process.StandardOutput.ReadLine();
            // Waits for the first output line; the text after its last colon is the port, so
            // "host:5123" gives 5123.
            Port = int.Parse(line.Substring(line.LastIndexOf(':') + 1));
        }

        public static string NewFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            Directory.CreateDirectory(folder);
            return folder;
        }

        public void Dispose()
        {
            process.Kill();
        }
    }
}
