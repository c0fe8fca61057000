// Stand-in for the InTheHand.Net.Bluetooth package (BluetoothService, BluetoothAddress): the serial port
// service id, and a device address that is a TCP port on 127.0.0.1.
using System;

namespace InTheHand.Net.Bluetooth
{
    public static class BluetoothService
    {
        /// <summary>
        /// The Bluetooth Serial Port Profile UUID.
        /// </summary>
        public static readonly Guid SerialPort = new Guid("00001101-0000-1000-8000-00805F9B34FB");

        public static string GetName(Guid service) => service == SerialPort ? "SerialPort" : service.ToString();
    }
}

namespace InTheHand.Net
{
    public class BluetoothAddress
    {
        internal BluetoothAddress(int port)
        {
            Port = port;
        }

        internal int Port { get; }
    }
}
