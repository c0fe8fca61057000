// Stands in for the GNSS/CAN device that the desktop program talks to in text lines. The device
// stand-in gives the program a serial port (a pseudo-terminal made by socat, registered under
// HKLM\HARDWARE\DEVICEMAP\SERIALCOMM) and a "Bluetooth" link (a loopback TCP port), plays a script
// of device lines at a set interval and answers commands from a device-description file.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Microsoft.Win32;

namespace DeviceStandIn
{
    public static class Program
    {
        private const string SerialCommKey = @"HARDWARE\DEVICEMAP\SERIALCOMM";
        private const string PortValueName = @"\Device\USBSER000";
        private const int RestartPauseMs = 2000;

        private static readonly Link Com = new Link("COM");
        private static readonly Link Bluetooth = new Link("BT");
        private static Process _socat;
        private static DateTime _quietUntil = DateTime.MinValue;

        /// <summary>File-system folders (--fs), for the SFB file protocol.</summary>
        public static readonly List<string> FileSystems = new List<string>();

        public static int Main(string[] args)
        {
            string description = null, script = null, ptyDir = Path.Combine(Path.GetTempPath(), "devicestandin");
            int interval = 200, btPort = 5601;
            try
            {
                if (args.Length % 2 != 0) throw new ArgumentException("each option takes one value");
                for (int i = 0; i < args.Length; i += 2)
                {
                    string value = args[i + 1];
                    switch (args[i])
                    {
                        case "--description": description = value; break;
                        case "--script": script = value; break;
                        case "--interval": interval = int.Parse(value); break;
                        case "--pty-dir": ptyDir = value; break;
                        case "--bt-port": btPort = int.Parse(value); break;
                        case "--fs": FileSystems.Add(Path.GetFullPath(value)); break;
                        default: throw new ArgumentException("unknown option " + args[i]);
                    }
                }
                if (description == null) throw new ArgumentException("--description is required");
            }
            catch (Exception e) when (e is ArgumentException || e is FormatException)
            {
                Console.Error.WriteLine(e.Message);
                Console.Error.WriteLine("usage: DeviceStandIn.exe --description <file> [--script <file>] [--interval <ms>] " +
                                        "[--pty-dir <dir>] [--bt-port <port>] [--fs <folder>]...");
                return 2;
            }

            var device = new Device(description);
            new Sfb(device, FileSystems);
            device.Restarted += () => _quietUntil = DateTime.Now.AddMilliseconds(RestartPauseMs);
            foreach (var link in new[] { Com, Bluetooth })
            {
                link.LineReceived = device.Handle;
                link.BreakReceived = l => device.Restart();
            }

            // Script lines are played in order, one each interval; blank and '#' lines are skipped.
            var lines = script == null
                ? new List<string>()
                : File.ReadAllLines(script).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")).ToList();

            Directory.CreateDirectory(ptyDir);
            string portPath = Path.Combine(Path.GetFullPath(ptyDir), "ttyPROGRAM");
            RegisterPort(portPath);
            Console.CancelKeyPress += (s, e) => Stop();

            new Thread(() => ServeCom(portPath)) { IsBackground = true }.Start();
            new Thread(() => ServeBluetooth(btPort, device.Get("bt_name"))) { IsBackground = true }.Start();
            Console.WriteLine($"Device stand-in: serial {device.Get("serial")}, script {lines.Count} lines every {interval} ms" +
                              (FileSystems.Count > 0 ? ", file systems " + string.Join(", ", FileSystems) : ""));

            for (int next = 0; ; Thread.Sleep(interval))
            {
                if (lines.Count == 0 || DateTime.Now < _quietUntil) continue;

                var line = lines[next];
                next = (next + 1) % lines.Count;
                foreach (var link in new[] { Com, Bluetooth })
                    if (link.Connected) link.Write(line);
            }
        }

        /// <summary>
        /// The program lists serial ports from this key; a value name with "USBSER" is recommended.
        /// Under Mono the key lives in files under MONO_REGISTRY_PATH.
        /// </summary>
        private static void RegisterPort(string portPath)
        {
            using (var key = Registry.LocalMachine.CreateSubKey(SerialCommKey))
            {
                key.SetValue(PortValueName, portPath);
                key.Flush();
            }
            Console.WriteLine($"[COM] registered HKLM\\{SerialCommKey}: {PortValueName} = {portPath}");
        }

        private static void Stop()
        {
            Console.WriteLine("Device stand-in stops");
            try
            {
                using (var key = Registry.LocalMachine.OpenSubKey(SerialCommKey, true))
                {
                    key?.DeleteValue(PortValueName, false);
                    key?.Flush();
                }
                _socat?.Kill();
            }
            catch (Exception e)
            {
                Console.Error.WriteLine("Stopping: " + e.Message);
            }
        }

        /// <summary>
        /// socat makes a pseudo-terminal whose slave is the program's port and whose master side is
        /// socat's stdin/stdout here. With wait-slave it starts copying only when the program opens
        /// the port, and it ends when the program closes it; then a new one waits for the next open.
        /// setpriv ends socat when this thread's process goes away.
        /// </summary>
        private static void ServeCom(string portPath)
        {
            while (true)
            {
                var start = new ProcessStartInfo("setpriv",
                    $"--pdeathsig TERM -- socat -d -d -t 0.1 pty,raw,echo=0,wait-slave,pty-interval=0.1,link={portPath} STDIO")
                {
                    UseShellExecute = false,
                    RedirectStandardInput = true,
                    RedirectStandardOutput = true,
                    RedirectStandardError = true
                };
                var socat = new Process { StartInfo = start };
                socat.ErrorDataReceived += (s, e) =>
                {
                    if (e.Data == null) return;
                    if (e.Data.Contains("starting data transfer loop")) Com.SetConnected(true, "program opened " + portPath);
                    else if (e.Data.Contains(" E ")) Console.WriteLine("[COM] " + e.Data);
                };
                try
                {
                    socat.Start();
                }
                catch (Exception e)
                {
                    Console.WriteLine("[COM] cannot start socat: " + e.Message);
                    return;
                }
                _socat = socat;
                socat.BeginErrorReadLine();
                Com.Attach(socat.StandardInput.BaseStream);

                var output = socat.StandardOutput.BaseStream;
                var buffer = new byte[4096];
                int count;
                while ((count = output.Read(buffer, 0, buffer.Length)) > 0)
                    Com.Receive(buffer, count);

                socat.WaitForExit();
                socat.Close();
                Com.Attach(null);
                if (Com.Connected) Com.SetConnected(false, "program closed the port");
                else Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// The program's Bluetooth finds the device by name (BLUETOOTH_DEVICES=Name=port) and
        /// connects over TCP. One client is served at a time.
        /// </summary>
        private static void ServeBluetooth(int port, string name)
        {
            var listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine($"[BT] {name} listening on 127.0.0.1:{port} (BLUETOOTH_DEVICES={name}={port})");
            var buffer = new byte[4096];
            while (true)
            {
                using (var client = listener.AcceptTcpClient())
                {
                    var stream = client.GetStream();
                    Bluetooth.Attach(stream);
                    Bluetooth.SetConnected(true, "program connected from " + client.Client.RemoteEndPoint);
                    try
                    {
                        int count;
                        while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                            Bluetooth.Receive(buffer, count);
                    }
                    catch (IOException)
                    {
                        // The connection was reset.
                    }
                    Bluetooth.Attach(null);
                    Bluetooth.SetConnected(false, "program disconnected");
                }
            }
        }
    }
}
