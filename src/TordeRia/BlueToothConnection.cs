/*
 * Lists nearby Bluetooth devices and runs a serial-style link to one of them through the InTheHand
 * Bluetooth library. BluetoothConnectionSearch builds each list from discovered devices and then
 * adds paired ones not yet listed. BlueToothConnection looks up the named device, connects to its
 * serial-port service, and falls back to each service the device reports. Reporting
 * BluetoothConnected makes the base class start its read, write and parse threads. From then on,
 * the write thread sends a watchdog message whenever nothing has been written for a while. The
 * read thread reports a failure when no bytes arrive within the data timeout.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using InTheHand.Net.Bluetooth;
using InTheHand.Net.Sockets;

namespace TordeRia
{
    public class BluetoothConnectionSearch : GardatixConnectionSearch
    {
        /// <summary>
        /// One client is kept for the life of the search, so every poll of the search thread reuses
        /// it for discovery and the paired list.
        /// </summary>
        private readonly BluetoothClient client = new BluetoothClient();

        public override GardatixConnection CreateConnection() => new BlueToothConnection();

        protected override ConnectionLists GetAvailableList()
        {
            ConnectionLists availList = new ConnectionLists();
            var devs = client.DiscoverDevices();

            foreach (var dev in devs)
            {
                // Names starting with "GARDATIX-" are suggested; every other found device is only
                // available.
                if (dev.DeviceName.StartsWith("GARDATIX-")) availList.AddSuggestedConnection(dev.DeviceName);
                else availList.AddAvailableConnection(dev.DeviceName);
            }

            // A paired device that discovery did not return is added only as available, even when
            // its name starts with "GARDATIX-". A name already in either set is skipped.
            var paired = client.PairedDevices;
            foreach (var dev in paired)
            {
                if (!availList.AllConnections.Contains(dev.DeviceName))
                    availList.AddAvailableConnection(dev.DeviceName);
            }

            return availList;
        }
    }

    public class BlueToothConnection : GardatixConnection
    {
        protected BluetoothClient _btClient;
        /// <summary>
        /// Counts the time since the last successful write. It is started in InitWrite, restarted
        /// by ManageWrite, and read by NoDataToSend to decide when a watchdog is due.
        /// </summary>
        protected Stopwatch _btwdSW;
        /// <summary>
        /// Counts the time since bytes were last read. It is started in InitRead and restarted only
        /// when a read returns at least one byte.
        /// </summary>
        protected Stopwatch _timeoutSW;
        protected NetworkStream _btStream;

        /// <summary>
        /// Sent as ASCII bytes by NoDataToSend when the watchdog period has passed without a write.
        /// </summary>
        public string WatchdogMessage { protected get; set; } = "$BTWD\r\n";
        protected int _SendWatchDogSeconds = 4;
        public int SendWatchDogSeconds
        {
            set
            {
                _SendWatchDogSeconds = value;
                // A write sleep as long as the watchdog period is capped at half of it, e.g. 1 s caps
                // 2000 ms to 500 ms, so the loop checks the watchdog at least twice per period.
                if (value * 1000 <= _NoDataToWriteSleepMs)
                {
                    _NoDataToWriteSleepMs = value * 500;
                }
            }
        }

        protected int _DataTimeOutSeconds = 10;
        public int DataTimeOutSeconds
        {
            set
            {
                _DataTimeOutSeconds = value;
                // Likewise a read sleep as long as the data timeout is capped at half of it, e.g. 4 s
                // caps 5000 ms to 2000 ms.
                if (value * 1000 <= _NoDataReadSleepMs)
                {
                    _NoDataReadSleepMs = value * 500;
                }
            }
        }

        /// <summary>
        /// A read sleep at or above the data timeout becomes half of it: with the default 10 s,
        /// 15000 becomes 5000 while 3000 is kept. When a stream exists, the value is also its read
        /// timeout, so a blocking Read waits no longer than one read sleep.
        /// </summary>
        public override int NoDataReadSleepMs
        {
            set
            {
                if (value >= _DataTimeOutSeconds * 1000)
                {
                    _NoDataReadSleepMs = _DataTimeOutSeconds * 500;
                }
                else
                {
                    _NoDataReadSleepMs = value;
                }
                if (_btStream != null) _btStream.ReadTimeout = _NoDataReadSleepMs;
            }
        }

        /// <summary>
        /// A write sleep at or above the watchdog period becomes half of it: with the default 4 s,
        /// 4000 becomes 2000 and 1500 is kept.
        /// </summary>
        public override int NoDataToWriteSleepMs
        {
            set
            {
                if (value >= _SendWatchDogSeconds * 1000)
                {
                    _NoDataToWriteSleepMs = _SendWatchDogSeconds * 500;
                }
                else
                {
                    _NoDataToWriteSleepMs = value;
                }
            }
        }

        public override string ConnectionType => "Bluetooth";

        /// <summary>
        /// Runs on the thread started by Connect. The first device whose name matches exactly
        /// (case-sensitive) is used, with discovered devices checked before paired ones. If none
        /// matches, ConnectionFailed is reported.
        /// </summary>
        protected override void StartConnection(string connectionName)
        {
            _btClient = new BluetoothClient();
            var devs = _btClient.DiscoverDevices().Concat(_btClient.PairedDevices);
            foreach (var dev in devs)
            {
                if (dev.DeviceName != connectionName) continue;

                // The serial-port service is switched on for the device before StartBTConnection
                // connects to it.
                dev.SetServiceState(BluetoothService.SerialPort, true);
                StartBTConnection(dev);
                return;
            }

            WriteDebugMessage("Could not find the Device Info associated with given name.");
            UpdateStatusChanged(ConnectionStatus.ConnectionFailed);
        }

        /// <summary>
        /// Tries the serial-port service first. On any exception it tries every installed service,
        /// and it reports ConnectionFailed with the first error's message only when all of them
        /// fail.
        /// </summary>
        protected void StartBTConnection(BluetoothDeviceInfo devInfo)
        {
            try
            {
                // The client that searched for the device is closed before the one that connects.
                _btClient?.Close();
                _btClient = new BluetoothClient();
                _btClient.Connect(devInfo.DeviceAddress, BluetoothService.SerialPort);
                _btStream = _btClient.GetStream();
                UpdateStatusChanged(ConnectionStatus.BluetoothConnected);
                _btStream.ReadTimeout = _NoDataReadSleepMs;
            }
            catch (Exception e)
            {
                if (BruteForceBTConnection(devInfo)) return;
                WriteDebugMessage("Connection failed to start. Reason: " + e.Message);
                UpdateStatusChanged(ConnectionStatus.ConnectionFailed);
            }
        }

        /// <summary>
        /// Tries the device's installed services in the order they are listed, and keeps the first
        /// one that both connects and gives a stream. Returns false when every attempt throws or
        /// the list is empty.
        /// </summary>
        protected bool BruteForceBTConnection(BluetoothDeviceInfo devInfo)
        {
            foreach (Guid uuid in devInfo.InstalledServices)
            {
                try
                {
                    // The client of the previous failed attempt is closed before the next one.
                    _btClient?.Close();
                    _btClient = new BluetoothClient();
                    _btClient.Connect(devInfo.DeviceAddress, uuid);
                    _btStream = _btClient.GetStream();
                    Console.WriteLine(@"Success on: " + BluetoothService.GetName(uuid));
                    UpdateStatusChanged(ConnectionStatus.BluetoothConnected);
                    _btStream.ReadTimeout = _NoDataReadSleepMs;
                    return true;
                }
                catch (Exception)
                {
                    Console.WriteLine(@"Service Failed: " + BluetoothService.GetName(uuid));
                }
            }

            return false;
        }

        /// <summary>
        /// Called by the base class once the worker threads are flagged to stop. With the client
        /// gone, ManageWrite reports a failure and ManageRead returns null.
        /// </summary>
        protected override void VDisconnect()
        {
            _btClient?.Close();
            _btClient = null;
        }

        /// <summary>
        /// Runs at the start of the write thread, so the first watchdog period is counted from when
        /// that thread starts.
        /// </summary>
        protected override void InitWrite()
        {
            _btwdSW = Stopwatch.StartNew();
            base.InitWrite();
        }

        /// <summary>
        /// The watchdog stopwatch is restarted only after a write succeeds, so any queued data also
        /// delays the next watchdog.
        /// </summary>
        protected override bool ManageWrite(byte[] data)
        {
            if(_btClient == null || !_btClient.Connected || _btStream == null)
            {
                WriteDebugMessage("Write Failed. Bluetooth Connection Missing or not established");
                UpdateStatusChanged(ConnectionStatus.ConnectionFailed);
                return false;
            }
            try
            {
                _btStream.Write(data, 0, data.Length);
                _btwdSW.Restart();
                return true;
            }
            catch (Exception e)
            {
                WriteDebugMessage("Send Failed. Reason: " + e.Message);
                UpdateStatusChanged(ConnectionStatus.ConnectionFailed);
                return false;
            }
        }

        protected override void NoDataToSend()
        {
            // The limit is the watchdog period plus one write sleep. With the default 4 s and a 1
            // ms sleep, a watchdog goes out after about 4.001 s without writes; with a 2000 ms
            // sleep, after 6 s.
            if (_btwdSW.Elapsed.TotalSeconds > _SendWatchDogSeconds + (_NoDataToWriteSleepMs/1000d))
            {
                byte[] watchDog = Encoding.ASCII.GetBytes(WatchdogMessage);
                // The watchdog goes through ManageWrite, so it restarts the stopwatch. Its bytes
                // are counted here because the base write loop counts only data it dequeued.
                if (ManageWrite(watchDog))
                    Interlocked.Add(ref bytesSent, watchDog.Length);
            }
            base.NoDataToSend();
        }

        /// <summary>
        /// Runs at the start of the read thread, so the data timeout is counted from when that
        /// thread starts.
        /// </summary>
        protected override void InitRead()
        {
            _timeoutSW = Stopwatch.StartNew();
            base.InitRead();
        }

        /// <summary>
        /// Checks DataAvailable before reading, so an idle link returns null instead of blocking. A
        /// null result makes the base read loop sleep one read sleep.
        /// </summary>
        protected override string ManageRead()
        {
            // The buffer size is MaxFailedMessageBytes, so one call returns at most that many
            // characters (4096 by default).
            byte[] readBuffer = new byte[MaxFailedMessageBytes];
            // Unlike ManageWrite, a missing stream or a disconnected client returns null here
            // without reporting a failure.
            if (_btClient == null || _btStream == null || !_btClient.Connected) return null;
            try
            {
                if (!_btStream.DataAvailable)
                {
                    // With the default 10 s, a link that has been silent for 10.5 s reports
                    // ConnectionFailed. The base class then closes the client, and later calls
                    // return null at the check above.
                    if (_timeoutSW.Elapsed.TotalSeconds > _DataTimeOutSeconds)
                    {
                        WriteDebugMessage($"Connection timed out. No data received for {_timeoutSW.Elapsed.TotalSeconds} seconds.");
                        UpdateStatusChanged(ConnectionStatus.ConnectionFailed);
                    }
                    return null;
                }
            }
            catch (Exception e)
            {
                WriteDebugMessage("Data Available Failed. Reason: " + e.Message);
                UpdateStatusChanged(ConnectionStatus.ConnectionFailed);
                return null;
            }

            try
            {
                int numBytes = _btStream.Read(readBuffer, 0, readBuffer.Length);
                // A read of zero bytes leaves the timeout stopwatch running.
                if (numBytes <= 0) return null;
                _timeoutSW.Restart();
                // Bytes are decoded as ASCII, so each byte becomes one character and bytes above
                // 127 are replaced by '?'.
                return Encoding.ASCII.GetString(readBuffer, 0, numBytes);
            }
            catch (Exception e)
            {
                WriteDebugMessage("Data Available Failed. Reason: " + e.Message);
                UpdateStatusChanged(ConnectionStatus.ConnectionFailed);
            }

            return null;
        }
    }
}
