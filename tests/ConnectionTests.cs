/*
 * Exercises the main window's connection handling end to end, and the connection classes on their
 * own. The UI tests start a DeviceStandInProcess offering a serial port and a Bluetooth name and
 * pick it from the connection drop-down. They then watch the status box, indicator colour, button
 * text and terminal, and the lines the device process logs as received. Every session ends in a
 * disconnect so the next test finds the manager idle, and registry and environment entries added
 * to steer the connection search are removed in finally blocks. The tests at the end use
 * ScriptedConnection, a link fed from a queue, to check line splitting, TagData parsing and how
 * SendData frames outgoing data without the window.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Windows.Forms;
using GenericUILib;
using Microsoft.Win32;
using TerminalUI;
using TordeRia;
using Xunit;

namespace PelraNia.Tests
{
    /// <summary>
    /// The main window's connection jobs against the device stand-in, and the rules they rest on.
    /// </summary>
    public class ConnectionTests
    {
        /// <summary>
        /// The lines the device process is given to send: a version answer and one $LLGPS sentence,
        /// whose exact text the terminal test looks for.
        /// </summary>
        private static readonly string[] Script = { "$VERSION,CRG V2.14.3", "$LLGPS,3,52.0907378,5.1214201,12.3,4,17,1.0,0.02,90.0,1.4,0.8,1.1,14,25,1,1,0.2" };

        /// <summary>
        /// The window's private manager, read again on each use.
        /// </summary>
        private static GardatixSingleConnectionManager Manager => App.Field<GardatixSingleConnectionManager>("_connectionManager");
        private static string Status => App.Ui(() => App.Field<ToolStripTextBox>("connectStatusTextbox").Text);
        private static Color Light => App.Ui(() => App.Field<ToolStripStatusLabel>("stripConnectionIndicator").BackColor);
        private static string ConnectText => App.Ui(() => App.Field<ToolStripButton>("connectBtn").Text);
        private static TerminalControl Terminal => App.Field<TerminalControl>("terminalControl1");
        /// <summary>
        /// The terminal's static buffer holds text not yet moved into the text box, so both are
        /// searched.
        /// </summary>
        private static string TerminalText => App.Ui(() => TerminalControl.terminalBuffer + App.Get<FastColoredTextBoxNS.FastColoredTextBox>(Terminal, "terminalFCTB").Text);

        /// <summary>
        /// The name under the drop-down's submenu (e.g. "Recommended COM"), or null.
        /// </summary>
        private static ToolStripItem MenuItem(string submenu, string name) => App.Ui(() =>
            App.Field<ToolStripDropDownButton>("connectionDropdown").DropDownItems.OfType<ToolStripMenuItem>()
                .Where(menu => menu.Text == submenu).SelectMany(menu => menu.DropDownItems.Cast<ToolStripItem>())
                .FirstOrDefault(item => item.Text == name));

        /// <summary>
        /// Picks a name from the connection drop-down, as a user does, and waits for the status.
        /// </summary>
        private static void Connect(string submenu, string name, string status)
        {
            // Set inside the wait predicate, so the item clicked is the one found when both the
            // search list and the menu held the name.
            ToolStripItem item = null;
            // The menu may still hold an earlier device of the same name, so the search must list it now.
            Assert.True(App.WaitFor(() => Manager.ConnectionLists.Any(c => c.SuggestedConnectionNames.Contains(name)) &&
                                          (item = MenuItem(submenu, name)) != null), $"{name} is not under {submenu}");
            // The click starts the connection, and the status text is the only signal waited on.
            App.Ui(() => item.PerformClick());
            Assert.True(App.WaitFor(() => Status == status), $"status {Status}, not {status}");
        }

        /// <summary>
        /// The connect button's mouse handler, called with a left click; whether it connects or
        /// disconnects depends on the current state.
        /// </summary>
        private static void ClickConnectButton() =>
            App.Call(App.Window, "ManageConnection", App.Window, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

        private static void Disconnect()
        {
            // Clicked only while connected, since on a closed link the same click would start a
            // connection.
            if (Manager.IsConnected == true)
                ClickConnectButton();
            // Waits until the manager reports no link, so the next test starts disconnected.
            Assert.True(App.WaitFor(() => Manager.IsConnected == false));
        }

        private static void ComSession(DeviceStandInProcess device, Action job)
        {
            try
            {
                Connect("Recommended COM", device.PortPath, "Com Connected");
                job();
            }
            finally
            {
                // In finally, so a failed check still leaves the window disconnected for later
                // tests.
                Disconnect();
            }
        }

        [Fact]
        public void DropDownListsTheStandInsPortAndBluetoothName()
        {
            using (var device = new DeviceStandInProcess())
            {
                // Both names appear once the background search has found the device; WaitFor
                // allows for its delay.
                Assert.True(App.WaitFor(() => MenuItem("Recommended COM", device.PortPath) != null));
                Assert.True(App.WaitFor(() => MenuItem("Recommended Bluetooth", device.BtName) != null));
            }
        }

        [Fact]
        public void PickingThePortConnectsOverComAndTheButtonDisconnects()
        {
            using (var device = new DeviceStandInProcess())
            {
                Connect("Recommended COM", device.PortPath, "Com Connected");
                // Green and Disconnect mark a COM link; the other tests show blue for Bluetooth,
                // red for a failure and gray after a user disconnect.
                Assert.Equal(Color.Green, Light);
                Assert.Equal("Disconnect", ConnectText);
                // On connect the program tells the device to enable debug output; the device
                // process logs what it received after <<.
                Assert.True(device.WaitForOutput("[COM] << $DEBUG_ENABLED"));
                // The terminal logs the connection with the current UTC date in MMM dd, yyyy form.
                Assert.True(App.WaitFor(() => TerminalText.Contains($"Com Connected at {DateTime.UtcNow:MMM dd, yyyy}")));

                ClickConnectButton();
                Assert.True(App.WaitFor(() => Status == "User Disconnected"));
                Assert.Equal(Color.Gray, Light);
                Assert.Equal("Connect", ConnectText);
                Assert.True(device.WaitForOutput("[COM] program closed the port"));
            }
        }

        [Fact]
        public void APortThatIsGoneFailsToConnect()
        {
            // A serial entry whose USBSER name makes it a recommended port but whose path leads to
            // nothing.
            const string valueName = @"\Device\USBSER099";
            // A fresh GUID keeps the path from matching any existing file.
            string path = "/tmp/evrimex-gone-" + Guid.NewGuid().ToString("N");
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(DeviceStandInProcess.SerialCommKey))
                key.SetValue(valueName, path);
            try
            {
                // The name is offered, but opening it fails: status Connection Failed, red light,
                // and the button stays on Connect.
                Connect("Recommended COM", path, "Connection Failed");
                Assert.Equal(Color.Red, Light);
                Assert.Equal("Connect", ConnectText);
            }
            finally
            {
                // Removes only this value; false means no error if it is already gone.
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(DeviceStandInProcess.SerialCommKey, true))
                    key.DeleteValue(valueName, false);
            }
        }

        [Fact]
        public void PickingTheBluetoothNameConnectsAndTheWatchdogReachesTheDevice()
        {
            using (var device = new DeviceStandInProcess(Script))
            {
                try
                {
                    // Over Bluetooth the debug request is sent as $BT,DEBUG_ENABLED,1.
                    Connect("Recommended Bluetooth", device.BtName, "Bluetooth Connected");
                    Assert.Equal(Color.Blue, Light);
                    Assert.True(device.WaitForOutput("[BT] << $BT,DEBUG_ENABLED,1"));
                    // The $BTWD watchdog follows on its own period, so the wait is 15 s.
                    Assert.True(device.WaitForOutput("[BT] << $BTWD", 15000));
                }
                finally
                {
                    Disconnect();
                }
                Assert.Equal("User Disconnected", Status);
            }
        }

        [Fact]
        public void AShorterWatchdogPeriodShortensTheWriteSleep()
        {
            using (var device = new DeviceStandInProcess(Script))
            {
                // Counts the watchdog lines the device process has logged so far.
                int Watchdogs() => device.Output.Count(line => line.Contains("[BT] << $BTWD"));
                try
                {
                    Connect("Recommended Bluetooth", device.BtName, "Bluetooth Connected");
                    // The manager's private active link, cast to the Bluetooth class to reach its
                    // timing properties.
                    var link = (BlueToothConnection)App.Get<GardatixConnection>(Manager, "_activeConnection");
                    // 3000 ms is capped at half the 4 s period; a 1 s period then caps it at 500 ms.
                    link.NoDataToWriteSleepMs = 3000;
                    link.SendWatchDogSeconds = 1;
                    Assert.True(App.WaitFor(() => Watchdogs() > 0));
                    int sent = Watchdogs();
                    // With a 1 s period the write sleep is at most 500 ms, so once one watchdog is
                    // seen the next must come within 3 s.
                    Assert.True(App.WaitFor(() => Watchdogs() > sent, 3000), "the next watchdog came late");
                }
                finally
                {
                    Disconnect();
                }
            }
        }

        [Fact]
        public void ConnectingWhileConnectedClosesTheFirstLink()
        {
            using (var device = new DeviceStandInProcess(Script))
            {
                try
                {
                    Connect("Recommended COM", device.PortPath, "Com Connected");
                    // Connecting by name while the COM link is up: the COM port is closed and the
                    // Bluetooth link takes over.
                    App.Ui(() => Manager.Connect(device.BtName));
                    Assert.True(App.WaitFor(() => Status == "Bluetooth Connected"), $"status {Status}");
                    Assert.True(device.WaitForOutput("[COM] program closed the port"));
                }
                finally
                {
                    Disconnect();
                }
                Assert.Equal("User Disconnected", Status);
            }
        }

        [Fact]
        public void DeviceLinesReachTheTabsAndTheTerminal()
        {
            using (var device = new DeviceStandInProcess(Script))
                ComSession(device, () =>
                {
                    // The device's $LLGPS sentence registers its id with the terminal, then its
                    // full text shows; 15 s allows for the sending delay.
                    Assert.True(App.WaitFor(() => Terminal.Ids.ToArray().Any(id => id.IDName == "$LLGPS")));
                    Assert.True(App.WaitFor(() => TerminalText.Contains(Script[1]), 15000));
                });
        }

        [Fact]
        public void RestartDeviceSendsRestartOnlyWhileConnected()
        {
            var restart = App.Field<ToolStripButton>("restartCRGBtn");
            // Restart is disabled with no connection and enabled only during one.
            Assert.False(App.Ui(() => restart.Enabled));
            using (var device = new DeviceStandInProcess())
                ComSession(device, () =>
                {
                    Assert.True(App.Ui(() => restart.Enabled));
                    App.Ui(() => restart.PerformClick());
                    Assert.True(device.WaitForOutput("[COM] << $RESTART"));
                });
        }

        [Fact]
        public void ActiveModeRequestsTheDebugIdsOnEachStatusChange()
        {
            // Turns active mode on; the finally block turns it back off so later tests see it off.
            App.Call(App.Window, "ActiveModeIndicator_Click", App.Window, EventArgs.Empty);
            try
            {
                Assert.True(GeneralLib.ActiveMode);
                Assert.True(App.WaitFor(() => App.Field<ToolStripStatusLabel>("activeModeIndicator").Text == "Active"));
                using (var device = new DeviceStandInProcess())
                    ComSession(device, () =>
                    {
                        // With active mode on, the connection's status change makes the program
                        // send $DEBUGIDREQUEST.
                        Assert.True(device.WaitForOutput("[COM] << $DEBUGIDREQUEST"));
                        // Once the device's debug ids are read, GeneralLib.DebugTags maps dGPS to
                        // bit 12.
                        Assert.True(App.WaitFor(() => GeneralLib.DebugTags["dGPS"] == 1UL << 12));
                    });
            }
            finally
            {
                App.Call(App.Window, "ActiveModeIndicator_Click", App.Window, EventArgs.Empty);
            }
            Assert.False(GeneralLib.ActiveMode);
        }

        [Fact]
        public void AdvancedStatisticsShowsTheLinkAndTogglesOnEachClick()
        {
            var button = App.Field<ToolStripButton>("advancedStatisticsBtn");
            // The statistics form counts as shown only while it exists, is not disposed and is
            // visible.
            Form Shown() => App.Ui(() => App.Field<Form>("_statForm") is Form form && !form.IsDisposed && form.Visible ? form : null);
            string Box(Form form, string name) => App.Ui(() => App.Get<TextBox>(form, name).Text);

            using (var device = new DeviceStandInProcess(Script))
                ComSession(device, () =>
                {
                    App.Ui(() => button.PerformClick());
                    Form stats = Shown();
                    Assert.NotNull(stats);
                    // The form reads the live link: status, type COM, the port path as name, and a
                    // positive lines-per-second count once the script's lines arrive.
                    Assert.True(App.WaitFor(() => Box(stats, "connectionStatusTextbox") == "Connected"));
                    Assert.Equal("COM", Box(stats, "connectionTypeTextbox"));
                    Assert.Equal(device.PortPath, Box(stats, "connectionNameTextbox"));
                    Assert.True(App.WaitFor(() => int.TryParse(Box(stats, "linesReadPerSecondTextbox"), out int lps) && lps > 0));
                    // The status strip counters update as well; the overflow indicator is green,
                    // and the run time shows as digits followed by s.
                    Assert.True(App.WaitFor(() => App.Field<ToolStripStatusLabel>("stripLinesPerSecondDisplay").Text != "Lps: 0"));
                    Assert.StartsWith("Cps: ", App.Ui(() => App.Field<ToolStripStatusLabel>("stripCharsPerSecondDisplay").Text));
                    Assert.StartsWith("Process: ", App.Ui(() => App.Field<ToolStripStatusLabel>("linesToProcessStrip").Text));
                    Assert.Equal(Color.Green, App.Ui(() => App.Field<ToolStripStatusLabel>("stripOverflowIndicator").BackColor));
                    Assert.Matches(@"^\d+s$", App.Ui(() => App.Field<ToolStripStatusLabel>("runTimeStatus").Text));

                    // A second click closes the form.
                    App.Ui(() => button.PerformClick());
                    Assert.Null(Shown());
                    // Closed by its own close box, the next click opens it again.
                    App.Ui(() => button.PerformClick());
                    App.Ui(() => Shown().Close());
                    App.Ui(() => button.PerformClick());
                    Assert.NotNull(Shown());
                    // A last click closes it again, so no statistics form stays open.
                    App.Ui(() => button.PerformClick());
                });
        }

        [Fact]
        public void CommandPaletteRebootReachesThePortAsABreak()
        {
            // The command palette belongs to the terminal tab, so that tab is shown first and the
            // earlier one restored afterwards.
            TabPage before = App.ShowTab("terminalTab");
            try
            {
                var palette = App.Get<ToolStripButton>(Terminal, "commandsPalletBtn");
                var reboot = App.Get<Button>(App.Get<CommandPalette>(Terminal, "_commandsPallet"), "rebootBtn");
                using (var device = new DeviceStandInProcess())
                    ComSession(device, () =>
                    {
                        App.Ui(() => palette.PerformClick());
                        Assert.True(App.Ui(() => reboot.Enabled));
                        App.Ui(() => reboot.PerformClick());
                        // Reboot goes out as a serial break, not as a text line.
                        Assert.True(device.WaitForOutput("[COM] << BREAK received (reboot)"));
                    });
                // After the session ends the reboot button is disabled again.
                Assert.False(App.Ui(() => reboot.Enabled));
            }
            finally
            {
                // Hidden so the palette does not stay on screen for later tests.
                App.Ui(() => App.Get<CommandPalette>(Terminal, "_commandsPallet").Hide());
                App.ShowTab(before);
            }
        }

        [Theory]
        [InlineData("COM", @"\Device\USBSER007", "Recommended COM")]
        [InlineData("COM", @"\Device\thcdcacm3", "Recommended COM")]
        [InlineData("COM", @"\Device\Usb2Ser0", "Other COM")]
        [InlineData("COM", @"\Device\Serial1", "Other COM")]
        [InlineData("COM", @"\Device\VCP0", "Other COM")]
        [InlineData("COM", @"\Device\Modem0", null)]
        [InlineData("Bluetooth", "GARDATIX-0007", "Recommended Bluetooth")]
        [InlineData("Bluetooth", "Headset", "Other Bluetooth")]
        public void ConnectionListsSortPortsAndDevicesByName(string type, string name, string expected)
        {
            // A recommended marker shows that the search has read the new entry too.
            string marker = "/tmp/evrimex-marker-" + Guid.NewGuid().ToString("N"), shown = name;
            // Both values go into the serial registry key the search reads: the marker and, in COM
            // cases, the port under test.
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(DeviceStandInProcess.SerialCommKey))
            {
                key.SetValue(@"\Device\USBSER098", marker);
                // The \Device\ prefix is 8 characters, so the port path is built from the rest of
                // the name.
                if (type == "COM")
                    key.SetValue(name, shown = "/tmp/evrimex-port-" + name.Substring(8));
            }
            // Bluetooth devices come from the BLUETOOTH_DEVICES variable, written as name=value.
            if (type == "Bluetooth")
                Environment.SetEnvironmentVariable("BLUETOOTH_DEVICES", name + "=1");
            try
            {
                // Once the marker shows, the search has run since the entries were added, so the
                // tested name's place is settled.
                Assert.True(App.WaitFor(() => MenuItem("Recommended COM", marker) != null));
                string[] lists = { "Recommended " + type, "Other " + type };
                // Recommended is tried before Other; an expected null means the name is in neither
                // list, as for the Modem port.
                Assert.True(App.WaitFor(() => lists.FirstOrDefault(list => MenuItem(list, shown) != null) == expected));
            }
            finally
            {
                // Clears the variable and both registry values whether or not the case passed.
                Environment.SetEnvironmentVariable("BLUETOOTH_DEVICES", null);
                using (RegistryKey key = Registry.LocalMachine.OpenSubKey(DeviceStandInProcess.SerialCommKey, true))
                {
                    key.DeleteValue(@"\Device\USBSER098", false);
                    key.DeleteValue(name, false);
                }
            }
        }

        [Theory]
        [InlineData("$LLGPS,3,52.1\r\n", "$LLGPS", 3)]
        [InlineData("$RESTART\r\n", "$RESTART", 1)]
        [InlineData("$SN AAK4,2\r\n", "$SN", 2)]
        [InlineData("12:00:01 $VERSION,CRG V2\r\n", "$VERSION", 2)]
        [InlineData("no tag\r\n", "", 1)]
        public void TagDataTakesTheIdFromDollarToCommaOrSpace(string line, string idTag, int tagCount)
        {
            // The id runs from the first $ to the next comma or space. Text before the $, such as
            // a time stamp, is not part of it, and a line with no $ has an empty id. Tags split on
            // commas only, so $SN AAK4,2 gives two. The last tag keeps the line ending, and
            // Message keeps the whole line.
            var data = new TagData(line);
            Assert.Equal(idTag, data.IdTag);
            Assert.Equal(tagCount, data.Tags.Length);
            Assert.Equal(line, data.Message);
            Assert.EndsWith("\r\n", data.Tags.Last());
        }

        /// <summary>
        /// A link whose reads hand out the queued chunks and whose writes are kept.
        /// </summary>
        private class ScriptedConnection : GardatixConnection
        {
            /// <summary>
            /// Chunks are handed out one per read; an empty queue makes a read return null.
            /// </summary>
            public readonly ConcurrentQueue<string> Chunks = new ConcurrentQueue<string>();
            /// <summary>
            /// Every written byte in order; both the link's writes and the test's reads lock it.
            /// </summary>
            public readonly List<byte> Written = new List<byte>();

            public override string ConnectionType => "Scripted";
            public override int NoDataReadSleepMs { set { } }
            public override int NoDataToWriteSleepMs { set { } }
            /// <summary>
            /// Reports ComConnected at once, with no device behind it.
            /// </summary>
            protected override void StartConnection(string connectionName) => UpdateStatusChanged(ConnectionStatus.ComConnected);
            protected override void VDisconnect() { }
            protected override string ManageRead() => Chunks.TryDequeue(out string chunk) ? chunk : null;

            protected override bool ManageWrite(byte[] data)
            {
                lock (Written)
                    Written.AddRange(data);
                // Always reports the write as done.
                return true;
            }
        }

        [Theory]
        [InlineData(new[] { "$A,1\r\n$B,2\n" }, new[] { "$A,1\r\n", "$B,2\n" })]
        [InlineData(new[] { "$A,", "1\r\n" }, new[] { "$A,1\r\n" })]
        [InlineData(new[] { "$A,1\r$B,2\r\n" }, new[] { "$A,1\r\n", "$B,2\r\n" })]
        [InlineData(new[] { "$A,1\r", "\n$B\n" }, new[] { "$A,1\r\n", "$B\n" })]
        [InlineData(new[] { "$ABCDEFGHIJ\r\n" }, new[] { "MessageTooLong $ABCDEFGH", "IJ\r\n" })]
        public void ReadChunksAreSplitIntoLines(string[] chunks, string[] lines)
        {
            // MaxFailedMessageBytes of 8: a line still unended after 8 bytes is reported as failed
            // with those bytes, and reading goes on with the rest.
            var link = new ScriptedConnection { MaxFailedMessageBytes = 8 };
            var seen = new ConcurrentQueue<string>();
            // Both events append to one queue, so lines and failures are checked in arrival order.
            link.MessageParsed += (s, line) => seen.Enqueue(line);
            link.FailedMessageParse += (s, e) => seen.Enqueue(e.FailReason + " " + e.FailedData);
            foreach (string chunk in chunks)
                link.Chunks.Enqueue(chunk);
            link.Connect("scripted");
            try
            {
                Assert.True(App.WaitFor(() => seen.Count >= lines.Length, 3000));
                // A short pause after the count is reached lets any extra, unwanted line show up
                // before the comparison.
                System.Threading.Thread.Sleep(100);
                // Both \r\n and a bare \n end a line, and a line split over reads is joined. A
                // bare \r before more text becomes \r\n, and a \r at a chunk's end joins the \n
                // that starts the next. $ABCDEFGHIJ fails as $ABCDEFGH, and IJ\r\n follows as its
                // own line.
                Assert.Equal(lines, seen.ToArray());
            }
            finally
            {
                link.Disconnect();
            }
        }

        [Theory]
        [InlineData("$SN?", "$SN?\r\n")]
        [InlineData("$SD_DEBUG_REQUEST\r\n$DEBUGIDREQUEST", "$SD_DEBUG_REQUEST\r\n$DEBUGIDREQUEST\r\n")]
        [InlineData("A\r\n\r\nB\n", "A\r\nB\r\n")]
        [InlineData("", "\r\n")]
        [InlineData(new byte[] { 0x24, 0x41 }, "$A")]
        [InlineData(5, "")]
        public void SendDataSendsEachLineWithCrLfAndBytesAsTheyAre(object data, string sent)
        {
            var manager = new GardatixSingleConnectionManager();
            // A separate manager with the connection search switched off, so it picks up no port
            // or device.
            App.Get<ConnectionSearchManager>(manager, "_connectionSearch").SearchForNewConnections = false;
            var link = new ScriptedConnection();
            // The scripted link is set as the manager's active connection through reflection, then
            // connected.
            typeof(GardatixSingleConnectionManager).GetField("_activeConnection", BindingFlags.Instance | BindingFlags.NonPublic).SetValue(manager, link);
            link.Connect("scripted");
            try
            {
                // Strings go out line by line, each ending in \r\n with blank lines dropped,
                // though an empty string still sends \r\n; a byte array goes out as is, and an int
                // sends nothing.
                manager.SendData(data);
                // The end mark shows that everything before it has been written.
                manager.SendData(new[] { (byte)'#' });
                // Waits for the '#' byte, because writes happen on the link's thread.
                Assert.True(App.WaitFor(() => { lock (link.Written) return link.Written.LastOrDefault() == '#'; }, 3000));
                lock (link.Written)
                    Assert.Equal(sent + "#", Encoding.ASCII.GetString(link.Written.ToArray()));
            }
            finally
            {
                link.Disconnect();
                // The manager is closed after its link is disconnected.
                manager.Close();
            }
        }
    }
}
