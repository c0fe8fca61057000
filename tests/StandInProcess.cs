using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace PelraNia.Tests
{
    /// <summary>
    /// A stand-in run as its own process for a test, its console output kept for the test to read;
    /// disposing it ends the process.
    /// </summary>
    public abstract class StandInProcess : IDisposable
    {
        private readonly List<string> _output = new List<string>();
        private Process _process;

        protected bool HasExited => _process.HasExited;

        protected void Start(ProcessStartInfo start)
        {
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            _process = new Process { StartInfo = start };
            _process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (_output) _output.Add(e.Data); };
            _process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (_output) _output.Add(e.Data); };
            _process.Start();
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
        }

        public List<string> Output
        {
            get { lock (_output) return _output.ToList(); }
        }

        /// <summary>
        /// The first line from line number <paramref name="from"/> on that matches, or null when
        /// none comes in time.
        /// </summary>
        protected string WaitForLine(int from, Func<string, bool> match, int timeoutMs)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            do
            {
                string line = Output.Skip(from).FirstOrDefault(match);
                if (line != null)
                    return line;
                Thread.Sleep(50);
            } while (DateTime.Now < end);
            return null;
        }

        public virtual void Dispose()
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
