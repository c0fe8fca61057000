/*
 * Finds serial ports from the Windows registry and runs a connection over one of them with RJCP
 * SerialPortStream. The search reads the value names under the SERIALCOMM device map and sorts
 * each port name into suggested or available. ComConnection opens the named port with the settings
 * in ComOptions and reports ComConnected, which starts the base class threads. Reads return
 * whatever text is buffered and writes send bytes unchanged. Any failure reports ConnectionFailed,
 * and the base class then closes the port through VDisconnect.
 */
using System;
using System.IO;
using System.Linq;
using System.Threading;
using Microsoft.Win32;
using RJCP.IO.Ports;

namespace TordeRia
{
    internal class ComConnectionSearch : GardatixConnectionSearch
    {
        public override GardatixConnection CreateConnection() => new ComConnection();

        protected override ConnectionLists GetAvailableList()
        {
            ConnectionLists availList = new ConnectionLists();
            RegistryKey localMachine = Registry.LocalMachine;
            if (localMachine == null) return availList;

            // The key is opened read-only. If it is absent, both lists come back empty.
            RegistryKey serialRegKey = localMachine.OpenSubKey(@"HARDWARE\DEVICEMAP\SERIALCOMM", false);
            if (serialRegKey == null) return availList;

            string[] itemsToCheck = serialRegKey.GetValueNames();

            for (int i = 0; i < itemsToCheck.Length; i++)
            {
                // The checks are case-sensitive on the value name, and the value data is the port
                // name. A port is suggested for "USBSER" or "thcdcacm" unless that port is already
                // listed.
                if ((itemsToCheck[i].Contains("USBSER") || itemsToCheck[i].Contains("thcdcacm")) &&
                    !availList.AllConnections.Contains(serialRegKey.GetValue(itemsToCheck[i])))
                {
                    availList.AddSuggestedConnection((string) serialRegKey.GetValue(itemsToCheck[i]));
                    // Without this, a suggested port whose name also contains "usb" would be added
                    // again as available.
                    continue;
                }

                // "usb" matches in any case, while "Serial" and "VCP" must match exactly. A
                // repeated port name is ignored by the set.
                if (itemsToCheck[i].ToLower().Contains("usb") || itemsToCheck[i].Contains("Serial") ||
                    itemsToCheck[i].Contains("VCP"))
                {
                    availList.AddAvailableConnection((string) serialRegKey.GetValue(itemsToCheck[i]));
                }
            }

            return availList;
        }
    }

    public class ComConnection : GardatixConnection
    {
        public ComOptions ComOptions { get; set; } = new ComOptions();

        protected SerialPortStream _serialPort;

        public override string ConnectionType => "COM";
        /// <summary>
        /// Unlike the Bluetooth connection, sleep values are stored without any limit.
        /// </summary>
        public override int NoDataReadSleepMs { set => _NoDataReadSleepMs = value; }
        public override int NoDataToWriteSleepMs { set => _NoDataToWriteSleepMs = value; }

        /// <summary>
        /// Holds a break condition for about 2 ms. The finally block always clears the break, even
        /// when setting it threw. Does nothing if the port is closed or missing.
        /// </summary>
        public void RebootConnection()
        {
            if (_serialPort == null || !_serialPort.IsOpen) return;

            try
            {
                _serialPort.BreakState = true;
                Thread.Sleep(2);
            }
            catch (Exception)
            {
                // SKIPPED
            }
            finally
            {
                _serialPort.BreakState = false;
            }
        }

        protected override string ManageRead()
        {
            if (_serialPort == null || !_serialPort.IsOpen)
            {
                WriteDebugMessage("Read Failed Serial Port Closed Or Missing.");
                UpdateStatusChanged(ConnectionStatus.ConnectionFailed);
                return null;
            }

            try
            {
                // ReadExisting returns the buffered text without waiting. An empty result makes
                // the base read loop sleep one read sleep.
                return _serialPort.ReadExisting();
            }
            catch (Exception e)
            {
                WriteDebugMessage("Read Failed. Reason: " + e.Message);
                UpdateStatusChanged(ConnectionStatus.ConnectionFailed);
                return null;
            }
        }

        protected override bool ManageWrite(byte[] data)
        {
            if (_serialPort == null || !_serialPort.IsOpen)
            {
                WriteDebugMessage("Write Failed. Serial Port Closed Or Missing.");
                UpdateStatusChanged(ConnectionStatus.ConnectionFailed);
                return false;
            }

            try
            {
                _serialPort.Write(data, 0, data.Length);
                return true;
            }
            catch (Exception e)
            {
                WriteDebugMessage("Send Failed. Reason: " + e.Message);
                UpdateStatusChanged(ConnectionStatus.ConnectionFailed);
                return false;
            }
        }

        protected override void VDisconnect()
        {
            _serialPort?.Close();
            _serialPort = null;
        }

        protected override void StartConnection(string connectionName)
        {
            // Stop bits, parity and handshake come from plain fields in ComOptions, which keep
            // their enums' default values unless set.
            _serialPort = new SerialPortStream(connectionName, ComOptions.DefaultBaud, ComOptions.DefaultDataBits, ComOptions.DefaultParity,
                ComOptions.DefaultStopBits)
            {
                Handshake = ComOptions.DefaultHandshake
            };
            try
            {
                _serialPort.Open();
                UpdateStatusChanged(ConnectionStatus.ComConnected);
                return;
            }
            catch (IOException e)
            {
                WriteDebugMessage("Object Disposed Of. COM connection failed. " + e.Message + "\r\n");
            }
            catch (InvalidOperationException e)
            {
                WriteDebugMessage("Invalid Operation. COM connection failed. " + e.Message + "\r\n");
            }
            catch (UnauthorizedAccessException e)
            {
                WriteDebugMessage("Unauthorized Access. COM connection failed. " + e.Message + "\r\n");
            }
            catch (Exception e)
            {
                WriteDebugMessage("Unknown Exception: " + e.Message + "\r\n");
            }
            // Every failed open ends here with no port kept, so the VDisconnect triggered by
            // ConnectionFailed has nothing to close.
            _serialPort = null;
            UpdateStatusChanged(ConnectionStatus.ConnectionFailed);
        }
    }
}
