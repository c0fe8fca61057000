using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using Microsoft.Win32;

namespace PelraNia.Tests
{
    /// <summary>
    /// Runs the device stand-in (stubs/DeviceStandIn) for a test: its own pseudo-terminal folder,
    /// a free loopback port for its Bluetooth link, and its console output kept for the test to read.
    /// </summary>
    public sealed class DeviceStandInProcess : StandInProcess
    {
        public const string SerialCommKey = @"HARDWARE\DEVICEMAP\SERIALCOMM";
        public const string PortValueName = @"\Device\USBSER000";

        public static string Repo { get; } = FindRepo();
        public static string SampleDescription => Path.Combine(Repo, "stubs", "DeviceStandIn", "device.txt");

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

            Start(new ProcessStartInfo("mono", $"\"{Path.Combine(Repo, "stubs", "DeviceStandIn", "bin", "DeviceStandIn.exe")}\" {args}") { RedirectStandardInput = true });
            if (!WaitForOutput("listening on 127.0.0.1", 20000))
                throw new InvalidOperationException("The device stand-in did not start:\n" + string.Join("\n", Output));

            // The program reads the port list from this process's registry, which Mono caches, so the
            // port the stand-in registered is written here too; the Bluetooth stand-in finds the device
            // through BLUETOOTH_DEVICES.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(SerialCommKey))
                key.SetValue(PortValueName, PortPath);
            Environment.SetEnvironmentVariable("BLUETOOTH_DEVICES", $"{BtName}={BtPort}");
        }

        public bool WaitForOutput(string text, int timeoutMs = 10000) => WaitForOutput(line => line.Contains(text), timeoutMs);

        public bool WaitForOutput(Func<string, bool> match, int timeoutMs = 10000) => WaitForLine(0, match, timeoutMs) != null;

        public override void Dispose()
        {
            base.Dispose();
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
