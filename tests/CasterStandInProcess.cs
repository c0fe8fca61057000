using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Threading;

namespace PelraNia.Tests
{
    /// <summary>
    /// Runs the caster stand-in (stubs/CasterStandIn) with its caster.conf on a free loopback port,
    /// its console output kept for the test to read.
    /// </summary>
    public sealed class CasterStandInProcess : IDisposable
    {
        private readonly Process _process;
        private readonly List<string> _output = new List<string>();

        public int Port { get; }

        public CasterStandInProcess()
        {
            Port = DeviceStandInProcess.FreePort();
            string exe = Path.Combine(DeviceStandInProcess.Repo, "stubs", "CasterStandIn", "bin", "Debug", "net48", "CasterStandIn.exe");
            _process = new Process
            {
                StartInfo = new ProcessStartInfo("mono", $"\"{exe}\" {Port}") { UseShellExecute = false, RedirectStandardOutput = true, RedirectStandardError = true }
            };
            _process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (_output) _output.Add(e.Data); };
            _process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (_output) _output.Add(e.Data); };
            _process.Start();
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            if (WaitForOutput(0, "listening on 127.0.0.1") == null)
                throw new InvalidOperationException("The caster stand-in did not start:\n" + string.Join("\n", Output));
        }

        public List<string> Output
        {
            get { lock (_output) return _output.ToList(); }
        }

        /// <summary>
        /// The first line from line number <paramref name="from"/> on that holds the text, or null
        /// when none comes in time.
        /// </summary>
        public string WaitForOutput(int from, string text, int timeoutMs = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            do
            {
                string line = Output.Skip(from).FirstOrDefault(l => l.Contains(text));
                if (line != null)
                    return line;
                Thread.Sleep(50);
            } while (DateTime.Now < end);
            return null;
        }

        public void Dispose()
        {
            try
            {
                if (!_process.HasExited)
                    _process.Kill();
                _process.WaitForExit(5000);
            }
            catch (InvalidOperationException)
            {
            }
        }
    }
}
