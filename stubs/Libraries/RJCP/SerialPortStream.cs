// Stand-in for the RJCP.IO.Ports package (SerialPortStream): opens the port's device path on Linux (a
// serial device or a pseudo-terminal) as a byte stream; a line break is sent as one NUL byte.
using System;
using System.Diagnostics;
using System.IO;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;

namespace RJCP.IO.Ports
{
    public enum StopBits
    {
        One,
        One5,
        Two
    }

    public enum Parity
    {
        None,
        Odd,
        Even,
        Mark,
        Space
    }

    public enum Handshake
    {
        None = 0,
        XOn = 1,
        Rts = 2,
        Dtr = 4
    }

    public class SerialPortStream
    {
        private const int O_RDWR = 2, O_NOCTTY = 0x100, ENOENT = 2, EINTR = 4, EACCES = 13;
        private const short POLLIN = 1;

        [StructLayout(LayoutKind.Sequential)]
        private struct PollFd
        {
            public int fd;
            public short events;
            public short revents;
        }

        [DllImport("libc", SetLastError = true)]
        private static extern int open(string path, int flags);

        [DllImport("libc", SetLastError = true)]
        private static extern int close(int fd);

        [DllImport("libc", SetLastError = true)]
        private static extern int poll([In, Out] PollFd[] fds, UIntPtr nfds, int timeout);

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr read(int fd, [Out] byte[] buffer, UIntPtr count);

        [DllImport("libc", SetLastError = true)]
        private static extern IntPtr write(int fd, IntPtr buffer, UIntPtr count);

        private readonly string _port;
        private readonly int _baud;
        private readonly StringBuilder _received = new StringBuilder();
        private int _fd = -1;
        private volatile bool _open;
        private Thread _reader;

        public SerialPortStream(string port, int baud, int dataBits, Parity parity, StopBits stopBits)
        {
            _port = port;
            _baud = baud;
        }

        public Handshake Handshake { get; set; }

        /// <summary>
        /// Becomes false on Close and when the line ends or fails, e.g. the other end of a
        /// pseudo-terminal goes away.
        /// </summary>
        public bool IsOpen => _open;

        /// <summary>
        /// A pseudo-terminal cannot hold a break, so starting one sends what a receiver reads for a
        /// break: one NUL byte. Ending it sends nothing.
        /// </summary>
        public bool BreakState
        {
            set
            {
                if (value) Write(new byte[1], 0, 1);
            }
        }

        public void Open()
        {
            if (_open) throw new InvalidOperationException("Port " + _port + " is already open.");

            int fd = open(_port, O_RDWR | O_NOCTTY);
            if (fd < 0)
            {
                int errno = Marshal.GetLastWin32Error();
                if (errno == ENOENT) throw new FileNotFoundException("Port " + _port + " does not exist.", _port);
                if (errno == EACCES) throw new UnauthorizedAccessException("Access to port " + _port + " is denied.");
                throw new IOException("Port " + _port + " could not be opened (errno " + errno + ").");
            }

            // Raw bytes at the asked rate; a pseudo-terminal may refuse some settings, which is no
            // reason to fail.
            try
            {
                using (Process stty = Process.Start(new ProcessStartInfo("stty", "-F \"" + _port + "\" raw -echo " + _baud)
                {
                    UseShellExecute = false,
                    RedirectStandardError = true
                }))
                {
                    stty.StandardError.ReadToEnd();
                    stty.WaitForExit();
                }
            }
            catch (Exception)
            {
                // stty missing: the line keeps its settings.
            }

            _fd = fd;
            _open = true;
            _reader = new Thread(ReadLoop) { IsBackground = true, Name = "SerialPortStream " + _port };
            _reader.Start();
        }

        private void ReadLoop()
        {
            byte[] buffer = new byte[4096];
            PollFd[] fds = new PollFd[1];
            while (_open)
            {
                fds[0] = new PollFd { fd = _fd, events = POLLIN };
                int ready = poll(fds, (UIntPtr) 1, 100);
                if (ready < 0 && Marshal.GetLastWin32Error() == EINTR) continue;
                if (ready == 0) continue;
                // A hang-up or error with nothing left to read ends the line.
                if (ready < 0 || (fds[0].revents & POLLIN) == 0) break;

                long count = (long) read(_fd, buffer, (UIntPtr) buffer.Length);
                if (count < 0 && Marshal.GetLastWin32Error() == EINTR) continue;
                if (count <= 0) break;
                lock (_received)
                {
                    _received.Append(Encoding.ASCII.GetString(buffer, 0, (int) count));
                }
            }

            _open = false;
        }

        /// <summary>
        /// Returns at once with what has arrived since the last call, possibly "".
        /// </summary>
        public string ReadExisting()
        {
            lock (_received)
            {
                string data = _received.ToString();
                _received.Clear();
                return data;
            }
        }

        public void Write(byte[] buffer, int offset, int count)
        {
            if (!_open) throw new InvalidOperationException("Port " + _port + " is not open.");

            GCHandle pin = GCHandle.Alloc(buffer, GCHandleType.Pinned);
            try
            {
                while (count > 0)
                {
                    long written = (long) write(_fd, Marshal.UnsafeAddrOfPinnedArrayElement(buffer, offset), (UIntPtr) count);
                    if (written < 0)
                    {
                        int errno = Marshal.GetLastWin32Error();
                        if (errno == EINTR) continue;
                        throw new IOException("Write to port " + _port + " failed (errno " + errno + ").");
                    }

                    offset += (int) written;
                    count -= (int) written;
                }
            }
            finally
            {
                pin.Free();
            }
        }

        public void Close()
        {
            _open = false;
            _reader?.Join();
            _reader = null;
            if (_fd >= 0) close(_fd);
            _fd = -1;
        }
    }
}
