// Stand-in for an NTRIP caster (NTRIP 1.0 over TCP on 127.0.0.1), for trying the NTRIP tab
// without a real caster. It serves a sourcetable from caster.conf, checks Basic authentication on
// a mount point request and streams RTCM 3 frames (1005, 1006, 1029) that it builds itself, and
// prints the GGA lines the client sends back.
// Usage: mono CasterStandIn.exe [port] [config file]   (defaults: port from the file, caster.conf
// beside the exe).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace CasterStandIn
{
    class Program
    {
        static int port = 2101;
        static string user = "";
        static string password = "";
        static int stationId;
        static double latitude, longitude, height;
        static double? antennaHeight;
        static string text = "";
        static readonly List<string> sourceTable = new List<string>();

        static int Main(string[] args)
        {
            string configPath = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "caster.conf");
            LoadConfig(configPath);
            if (args.Length > 0)
            {
                port = int.Parse(args[0], CultureInfo.InvariantCulture);
            }

            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Log("caster stand-in listening on 127.0.0.1:" + port + ", " + sourceTable.Count + " mount points from " + configPath);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                new Thread(() => Serve(client)) { IsBackground = true }.Start();
            }
        }

        static void LoadConfig(string path)
        {
            foreach (string raw in File.ReadAllLines(path))
            {
                string line = raw.Trim();
                // Only STR lines from the file go into the sourcetable, so it never holds the CAS
                // or NET records that an NTRIP 1.0 caster's sourcetable can also list.
                if (line.StartsWith("STR;"))
                {
                    sourceTable.Add(line);
                    continue;
                }
                int eq = line.IndexOf('=');
                if (line.StartsWith("#") || eq < 0)
                {
                    continue;
                }
                string key = line.Substring(0, eq).Trim().ToLowerInvariant();
                string value = line.Substring(eq + 1).Trim();
                switch (key)
                {
                    case "port":
                        port = int.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "user":
                        user = value;
                        break;
                    case "password":
                        password = value;
                        break;
                    case "station":
                        stationId = int.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "position":
                        double[] p = value.Split(',').Select(v => double.Parse(v, CultureInfo.InvariantCulture)).ToArray();
                        latitude = p[0];
                        longitude = p[1];
                        height = p[2];
                        break;
                    case "antennaheight":
                        antennaHeight = double.Parse(value, CultureInfo.InvariantCulture);
                        break;
                    case "text":
                        text = value;
                        break;
                }
            }
            // 1029 carries at most 127 characters and 255 UTF-8 bytes.
            while (text.Length > 127 || Encoding.UTF8.GetByteCount(text) > 255)
            {
                text = text.Substring(0, text.Length - 1);
            }
        }

        static void Serve(TcpClient client)
        {
            string who = client.Client.RemoteEndPoint.ToString();
            Log(who + " connected");
            try
            {
                using (client)
                {
                    client.NoDelay = true;
                    NetworkStream stream = client.GetStream();
                    StreamReader reader = new StreamReader(stream, Encoding.ASCII);
                    string request = reader.ReadLine() ?? "";
                    Log(who + " " + request);
                    string authorization = null;
                    string header;
                    while (!string.IsNullOrEmpty(header = reader.ReadLine()))
                    {
                        if (header.StartsWith("Authorization:", StringComparison.OrdinalIgnoreCase))
                        {
                            authorization = header.Substring(14).Trim();
                        }
                    }

                    string[] parts = request.Split(' ');
                    string mount = parts.Length > 1 && parts[0] == "GET" ? parts[1].TrimStart('/') : "";
                    if (!sourceTable.Any(s => s.Split(';')[1] == mount))
                    {
                        // The root request, and an unknown mount point, get the sourcetable.
                        string body = string.Concat(sourceTable.Select(s => s + "\r\n")) + "ENDSOURCETABLE\r\n";
                        Send(stream, "SOURCETABLE 200 OK\r\nServer: NTRIP CasterStandIn\r\nContent-Type: text/plain\r\nContent-Length: "
                            + Encoding.ASCII.GetByteCount(body) + "\r\n\r\n" + body);
                        Log(who + " sourcetable sent (" + sourceTable.Count + " mount points" + (mount == "" ? "" : ", unknown mount '" + mount + "'") + ")");
                        return;
                    }
                    if (!Authorized(authorization))
                    {
                        Send(stream, "HTTP/1.0 401 Unauthorized\r\nServer: NTRIP CasterStandIn\r\nWWW-Authenticate: Basic realm=\"/" + mount + "\"\r\n"
                            + "Content-Type: text/plain\r\nConnection: close\r\n\r\n401 Unauthorized\r\n");
                        Log(who + " 401 Unauthorized for /" + mount + (authorization == null ? " (no credentials)" : " (wrong credentials)"));
                        return;
                    }
                    Send(stream, "ICY 200 OK\r\n\r\n");
                    Log(who + " ICY 200 OK, streaming /" + mount);
                    StreamFrames(who, stream, reader);
                }
            }
            catch (Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException)
            {
                Log(who + " " + ex.Message);
            }
            Log(who + " closed");
        }

        static bool Authorized(string authorization)
        {
            if (authorization == null || !authorization.StartsWith("Basic ", StringComparison.OrdinalIgnoreCase))
            {
                return false;
            }
            try
            {
                string pair = Encoding.UTF8.GetString(Convert.FromBase64String(authorization.Substring(6).Trim()));
                return pair == user + ":" + password;
            }
            catch (FormatException)
            {
                return false;
            }
        }

        /// <summary>
        /// Sends 1005, 1006 (when an antenna height is set) and 1029 every second, one frame per
        /// write, while a second thread prints each line the client sends.
        /// </summary>
        static void StreamFrames(string who, NetworkStream stream, StreamReader reader)
        {
            bool open = true;
            new Thread(() =>
            {
                try
                {
                    string line;
                    // Lines from the client, GGA included, are only logged and never change what
                    // is streamed, unlike a network caster that can use the client's GGA position
                    // to choose or build its stream.
                    while ((line = reader.ReadLine()) != null)
                    {
                        if (line.Trim().Length > 0)
                        {
                            Log(who + " <- " + line.Trim());
                        }
                    }
                }
                catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
                {
                }
                open = false;
            }) { IsBackground = true }.Start();

            Ecef(latitude, longitude, height, out double x, out double y, out double z);
            while (open)
            {
                // Only station position (1005, and 1006 when set) and text (1029) frames go out,
                // the same ones every second, with no observation messages such as those a base
                // station's RTK stream carries.
                List<byte[]> frames = new List<byte[]> { RtcmFrames.StationArp(stationId, x, y, z, null) };
                if (antennaHeight.HasValue)
                {
                    frames.Add(RtcmFrames.StationArp(stationId, x, y, z, antennaHeight));
                }
                frames.Add(RtcmFrames.Text(stationId, DateTime.UtcNow, text));
                foreach (byte[] frame in frames)
                {
                    stream.Write(frame, 0, frame.Length);
                }
                Thread.Sleep(1000);
            }
        }

        /// <summary>
        /// WGS84 latitude/longitude (degrees) and ellipsoidal height (m) to ECEF (m).
        /// </summary>
        static void Ecef(double lat, double lon, double h, out double x, out double y, out double z)
        {
            const double a = 6378137.0;
            const double f = 1 / 298.257223563;
            double e2 = f * (2 - f);
            double phi = lat * Math.PI / 180, lambda = lon * Math.PI / 180;
            double n = a / Math.Sqrt(1 - e2 * Math.Sin(phi) * Math.Sin(phi));
            x = (n + h) * Math.Cos(phi) * Math.Cos(lambda);
            y = (n + h) * Math.Cos(phi) * Math.Sin(lambda);
            z = (n * (1 - e2) + h) * Math.Sin(phi);
        }

        static void Send(NetworkStream stream, string s)
        {
            byte[] bytes = Encoding.ASCII.GetBytes(s);
            stream.Write(bytes, 0, bytes.Length);
        }

        static void Log(string message)
        {
            Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff", CultureInfo.InvariantCulture) + "  " + message);
        }
    }
}
