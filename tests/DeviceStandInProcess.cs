using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Win32;

namespace PelraNia.Tests
{
    /// <summary>
    /// Runs the device stand-in (stubs/DeviceStandIn) for a test: its own pseudo-terminal folder,
    /// a free loopback port for its Bluetooth link, and its console output kept for the test to read.
    /// </summary>
    public sealed class DeviceStandInProcess : IDisposable
    {
        public const string SerialCommKey = @"HARDWARE\DEVICEMAP\SERIALCOMM";
        public const string PortValueName = @"\Device\USBSER000";

        public static string Repo { get; } = FindRepo();
        public static string SampleDescription => Path.Combine(Repo, "stubs", "DeviceStandIn", "device.txt");

        private readonly Process _process;
        private readonly List<string> _output = new List<string>();

        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "evrimex-device-" + Guid.NewGuid().ToString("N"));
        public string PortPath { get; }
        public int BtPort { get; }
        public string BtName { get; }

        /// <param name="script">Lines the device plays in a loop (none when null).</param>
        /// <param name="fileSystems">Folders served as the device's file systems.</param>
        public DeviceStandInProcess(IEnumerable<string> script = null, int intervalMs = 200, string description = null, params string[] fileSystems)
        {
            Directory.CreateDirectory(Folder);
            description = description ?? SampleDescription;
            BtName = File.ReadAllLines(description).First(l => l.StartsWith("bt_name=")).Substring("bt_name=".Length).Trim();
            BtPort = FreePort();
            PortPath = Path.Combine(Folder, "ttyPROGRAM");

            string args = $"--description \"{description}\" --interval {intervalMs} --pty-dir \"{Folder}\" --bt-port {BtPort}";
            if (script != null)
            {
                string scriptFile = Path.Combine(Folder, "script.txt");
                File.WriteAllLines(scriptFile, script);
                args += $" --script \"{scriptFile}\"";
            }
            foreach (string fs in fileSystems)
                args += $" --fs \"{fs}\"";

            var start = new ProcessStartInfo("mono", $"\"{Path.Combine(Repo, "stubs", "DeviceStandIn", "bin", "DeviceStandIn.exe")}\" {args}")
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                RedirectStandardError = true,
                RedirectStandardInput = true
            };
            _process = new Process { StartInfo = start };
            _process.OutputDataReceived += (s, e) => { if (e.Data != null) lock (_output) _output.Add(e.Data); };
            _process.ErrorDataReceived += (s, e) => { if (e.Data != null) lock (_output) _output.Add(e.Data); };
            _process.Start();
            _process.BeginOutputReadLine();
            _process.BeginErrorReadLine();
            if (!WaitForOutput("listening on 127.0.0.1", 20000))
                throw new InvalidOperationException("The device stand-in did not start:\n" + string.Join("\n", Output));

            // The program reads the port list from this process's registry, which Mono caches, so the
            // port the stand-in registered is written here too; the Bluetooth stand-in finds the device
            // through BLUETOOTH_DEVICES.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SerialCommKey))
                key.SetValue(PortValueName, PortPath);
            Environment.SetEnvironmentVariable("BLUETOOTH_DEVICES", $"{BtName}={BtPort}");
        }

        public List<string> Output
        {
            get { lock (_output) return _output.ToList(); }
        }

        public bool WaitForOutput(string text, int timeoutMs = 10000) => WaitForOutput(line => line.Contains(text), timeoutMs);

        public bool WaitForOutput(Func<string, bool> match, int timeoutMs = 10000)
        {
            DateTime end = DateTime.Now.AddMilliseconds(timeoutMs);
            do
            {
                if (Output.Any(match))
                    return true;
                Thread.Sleep(50);
            } while (DateTime.Now < end);
            return false;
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
            using (RegistryKey key = Registry.LocalMachine.OpenSubKey(SerialCommKey, true))
                key?.DeleteValue(PortValueName, false);
            Environment.SetEnvironmentVariable("BLUETOOTH_DEVICES", null);
            try { Directory.Delete(Folder, true); } catch (IOException) { }
        }

        public static int FreePort()
        {
            var listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            int port = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();
            return port;
        }

        private static string FindRepo()
        {
            string dir = Path.GetDirectoryName(typeof(DeviceStandInProcess).Assembly.Location);
            while (!Directory.Exists(Path.Combine(dir, "stubs")))
                dir = Path.GetDirectoryName(dir);
            return dir;
        }
    }
}
