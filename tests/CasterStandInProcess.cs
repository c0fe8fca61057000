using System;
using System.Diagnostics;
using System.IO;

namespace PelraNia.Tests
{
    /// <summary>
    /// Runs the caster stand-in (stubs/CasterStandIn) with its caster.conf on a free loopback port,
    /// its console output kept for the test to read.
    /// </summary>
    public sealed class CasterStandInProcess : StandInProcess
    {
        public int Port { get; }

        public CasterStandInProcess()
        {
            Port = DeviceStandInProcess.FreePort();
            string exe = Path.Combine(DeviceStandInProcess.Repo, "stubs", "CasterStandIn", "bin", "Debug", "net48", "CasterStandIn.exe");
            Start(new ProcessStartInfo("mono", $"\"{exe}\" {Port}"));
            if (WaitForOutput(0, "listening on 127.0.0.1") == null)
                throw new InvalidOperationException("The caster stand-in did not start:\n" + string.Join("\n", Output));
        }

        /// <summary>
        /// The first line from line number <paramref name="from"/> on that holds the text, or null
        /// when none comes in time.
        /// </summary>
        public string WaitForOutput(int from, string text, int timeoutMs = 10000) => WaitForLine(from, line => line.Contains(text), timeoutMs);
    }
}
