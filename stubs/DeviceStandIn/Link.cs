// Stands in for the GNSS/CAN device: one link of the device stand-in (its serial port or its Bluetooth
// socket). It writes text lines ($TAG,field,... + CRLF) and splits what it receives into lines.
using System;
using System.IO;
using System.Text;

namespace DeviceStandIn
{
    /// <summary>
    /// A link to the program. Replies go back on the link a command came from; script lines go to
    /// every link that is connected.
    /// </summary>
    public class Link
    {
        private readonly object _writeLock = new object();
        private readonly StringBuilder _pending = new StringBuilder();
        private Stream _output;

        public Link(string name)
        {
            Name = name;
        }

        public string Name { get; }

        /// <summary>True while the program holds this link open, so script lines are sent.</summary>
        public bool Connected { get; private set; }

        public Action<Link, string> LineReceived;
        public Action<Link> BreakReceived;

        public void Attach(Stream output)
        {
            lock (_writeLock) _output = output;
        }

        public void SetConnected(bool connected, string how)
        {
            Connected = connected;
            if (!connected) _pending.Clear();
            Console.WriteLine($"[{Name}] {how}");
        }

        /// <summary>Writes a line without printing it (script lines).</summary>
        public void Write(string line)
        {
            var bytes = Encoding.ASCII.GetBytes(line + "\r\n");
            lock (_writeLock)
            {
                if (_output == null) return;
                try
                {
                    _output.Write(bytes, 0, bytes.Length);
                    _output.Flush();
                }
                catch (Exception e) when (e is IOException || e is ObjectDisposedException)
                {
                    // The program went away; the reading side notices and reports it.
                }
            }
        }

        /// <summary>Writes and prints a reply line.</summary>
        public void Reply(string line)
        {
            Console.WriteLine($"[{Name}] >> {line}");
            Write(line);
        }

        /// <summary>
        /// A read chunk holding bytes that are neither text nor NUL is binary data (e.g. RTCM
        /// corrections) and is only counted. Otherwise a NUL is a serial break (the program's port
        /// writes one for a BREAK) and CR or LF ends a line.
        /// </summary>
        public void Receive(byte[] buffer, int count)
        {
            for (int i = 0; i < count; i++)
            {
                byte b = buffer[i];
                if (b > 126 || (b < 32 && b != 0 && b != '\r' && b != '\n' && b != '\t'))
                {
                    Console.WriteLine($"[{Name}] << {count} bytes of binary data");
                    _pending.Clear();
                    return;
                }
            }

            for (int i = 0; i < count; i++)
            {
                char c = (char)buffer[i];
                if (c == '\0')
                {
                    Console.WriteLine($"[{Name}] << BREAK received (reboot)");
                    BreakReceived?.Invoke(this);
                }
                else if (c == '\r' || c == '\n')
                {
                    if (_pending.Length == 0) continue;
                    var line = _pending.ToString();
                    _pending.Clear();
                    Console.WriteLine($"[{Name}] << {line}");
                    LineReceived?.Invoke(this, line);
                }
                else
                {
                    _pending.Append(c);
                }
            }
        }
    }
}
