// Stand-in for the InTheHand.Net.Bluetooth package (BluetoothClient, BluetoothDeviceInfo): no radio; the
// devices are those named in BLUETOOTH_DEVICES ("Name=port[;Name=port...]"), each a TCP port on 127.0.0.1.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using InTheHand.Net.Bluetooth;

namespace InTheHand.Net.Sockets
{
    public class BluetoothClient
    {
        private TcpClient _tcp;

        /// <summary>
        /// Reads BLUETOOTH_DEVICES on every call; an unset or empty variable finds no devices and a
        /// malformed entry is skipped.
        /// </summary>
        public IEnumerable<BluetoothDeviceInfo> DiscoverDevices()
        {
            List<BluetoothDeviceInfo> devices = new List<BluetoothDeviceInfo>();
            string setting = Environment.GetEnvironmentVariable("BLUETOOTH_DEVICES") ?? "";
            foreach (string entry in setting.Split(';'))
            {
                int split = entry.LastIndexOf('=');
                if (split < 1 || !int.TryParse(entry.Substring(split + 1).Trim(), out int port)) continue;
                devices.Add(new BluetoothDeviceInfo(entry.Substring(0, split).Trim(), new BluetoothAddress(port)));
            }

            return devices;
        }

        /// <summary>
        /// Nothing is paired without a radio.
        /// </summary>
        public IEnumerable<BluetoothDeviceInfo> PairedDevices => new BluetoothDeviceInfo[0];

        /// <summary>
        /// Every device offers only the serial port service, so the service only names what is
        /// asked for; a refused connection throws a SocketException.
        /// </summary>
        public void Connect(BluetoothAddress address, Guid service)
        {
            TcpClient tcp = new TcpClient();
            try
            {
                tcp.Connect(IPAddress.Loopback, address.Port);
            }
            catch (Exception)
            {
                tcp.Close();
                throw;
            }

            _tcp = tcp;
        }

        public NetworkStream GetStream()
        {
            if (_tcp == null) throw new InvalidOperationException("Not connected.");
            return _tcp.GetStream();
        }

        public bool Connected => _tcp != null && _tcp.Connected;

        public void Close()
        {
            _tcp?.Close();
            _tcp = null;
        }
    }

    public class BluetoothDeviceInfo
    {
        internal BluetoothDeviceInfo(string deviceName, BluetoothAddress deviceAddress)
        {
            DeviceName = deviceName;
            DeviceAddress = deviceAddress;
        }

        public string DeviceName { get; }

        public BluetoothAddress DeviceAddress { get; }

        public IEnumerable<Guid> InstalledServices => new[] { BluetoothService.SerialPort };

        /// <summary>
        /// The serial port service is always on, so there is nothing to switch.
        /// </summary>
        public void SetServiceState(Guid service, bool state)
        {
        }
    }
}
