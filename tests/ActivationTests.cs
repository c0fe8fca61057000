using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DeviceUpdateUI;
using GenericUILib;
using TordeRia;
using TorvaVo;
using Xunit;

namespace PelraNia.Tests
{
    /// <summary>
    /// The Activations tab against the device stand-in (its "fs" folder holds activations.txt), and
    /// the rules it rests on: activation lines, the subscription reply and the days left.
    /// </summary>
    public class ActivationTests : IDisposable
    {
        private static readonly string FsFolder = Path.Combine(DeviceStandInProcess.Repo, "stubs", "DeviceStandIn", "fs");

        /// <summary>
        /// The tab under test, taken from the app's activationTab1 field. This one instance is
        /// shared by every test, so state set on it can carry from one test to the next.
        /// </summary>
        private readonly ActivationTab tab = App.Field<ActivationTab>("activationTab1");
        private readonly TabPage shownTab;

        public ActivationTests()
        {
            shownTab = App.ShowTab("activationsTabPage");
        }

        public void Dispose() => App.ShowTab(shownTab);

        private T Control<T>(string name) => App.Get<T>(tab, name);
        private string Text(string name) => App.Ui(() => Control<Control>(name).Text);
        private Color Colour(string name) => App.Ui(() => Control<Control>(name).BackColor);
        /// <summary>
        /// The activation list exactly as displayed, read as strings on the UI thread.
        /// </summary>
        private string[] Activations => App.Ui(() => Control<ListBox>("bridgeActivationsBox").Items.Cast<string>().ToArray());
        private static int Count(DeviceStandInProcess device, string sent) => device.Output.Count(l => l.StartsWith("[COM] << " + sent));

        /// <summary>
        /// Connects over COM with an empty activation list (so the tab lists the folder on connect),
        /// runs the job and disconnects.
        /// </summary>
        private void Session(DeviceStandInProcess device, Action job)
        {
            var manager = App.Field<GardatixSingleConnectionManager>("_connectionManager");
            // Waits up to 15000 ms for the file-transfer control to reach Waiting, so that no
            // earlier transfer is still running when the connection starts.
            Assert.True(App.WaitFor(() => Control<SFBLib>("_sfb").State == SFBState.Waiting, 15000));
            App.Ui(() => Control<ListBox>("bridgeActivationsBox").Items.Clear());
            try
            {
                ToolStripItem item = null;
                Assert.True(App.WaitFor(() => (item = App.Field<ToolStripDropDownButton>("connectionDropdown").DropDownItems
                    .OfType<ToolStripMenuItem>().SelectMany(m => m.DropDownItems.Cast<ToolStripItem>())
                    .FirstOrDefault(i => i.Text == device.PortPath)) != null));
                App.Ui(() => item.PerformClick());
                Assert.True(App.WaitFor(() => manager.IsConnected == true));
                Assert.True(device.WaitForOutput("[COM] >> $SN,"), string.Join("\n", device.Output));
                job();
            }
            finally
            {
                // Disconnects by calling the window's connection handler with a left click, but
                // only while connected, so the click never starts a new connection. This sits in
                // finally so the next test always starts disconnected.
                if (manager.IsConnected == true)
                    App.Call(App.Window, "ManageConnection", App.Window, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(App.WaitFor(() => manager.IsConnected == false));
            }
        }

        /// <summary>The sample description with a subscription that ends the given days from now.</summary>
        private static string Description(int days)
        {
            // A unique temporary path, so that parallel or repeated runs never share a description
            // file. The caller deletes it.
            string file = Path.Combine(Path.GetTempPath(), "evrimex-activation-" + Guid.NewGuid().ToString("N") + ".txt");
            // Copies the sample description line for line, replacing only the terrastar_expiry
            // line. For example, 100 days from the 1st of a month gives an expiry about three
            // months later, written as yyyy-MM-dd.
            File.WriteAllLines(file, File.ReadAllLines(DeviceStandInProcess.SampleDescription)
                .Select(l => l.StartsWith("terrastar_expiry=") ? "terrastar_expiry=" + DateTime.Now.AddDays(days).ToString("yyyy-MM-dd") : l));
            return file;
        }

        /// <summary>
        /// Hands one reply line to the tab's ManageTags. It passes the first comma field as the
        /// tag, the whole line, and all the comma fields.
        /// </summary>
        private void Feed(string line) => App.Call(tab, "ManageTags", line.Split(',')[0], line, line.Split(','));

        [Fact]
        public void ConnectListsTheDeviceActivationsAndRefreshPullsTheFileOncePerListing()
        {
            // Lists the folder's activations in display order. The pair 7,4 has no known name, so
            // it is shown as "Unknown Activations 7,4".
            string[] expected = { "AGCO", "CNH", "NOVATEL", "Vision_Monitor", "Unknown Activations 7,4" };
            using (var device = new DeviceStandInProcess(fileSystems: FsFolder))
                Session(device, () =>
                {
                    Assert.True(device.WaitForOutput("[COM] << $GPS_VERSION?"));
                    Assert.True(device.WaitForOutput("[COM] << $SN?"));
                    Assert.True(App.WaitFor(() => Activations.SequenceEqual(expected)), string.Join("|", Activations));
                    Assert.True(App.WaitFor(() => Text("serialNumberTextbox") == "AAK4Q2MB7XBU5MTE"));

                    // Clears the list and refreshes, so the second listing has to come from a
                    // fresh file request rather than from the old items.
                    App.Ui(() => Control<ListBox>("bridgeActivationsBox").Items.Clear());
                    App.Ui(() => Control<Button>("refreshBridgeActivationsBtn").PerformClick());
                    Assert.True(App.WaitFor(() => Activations.SequenceEqual(expected)));
                    // Waits two seconds so that any extra requests reach the log before the counts
                    // are taken.
                    System.Threading.Thread.Sleep(2000);
                    // One listing on connect plus one on refresh gives exactly two GFS and two SFS
                    // requests. A third would mean a listing pulled the file twice.
                    Assert.Equal(2, Count(device, "$SFB,fs,GFS,.."));
                    Assert.Equal(2, Count(device, "$SFB,fs,SFS,../activations.txt"));
                });
        }

        [Fact]
        public void TypedCodesReachTheDevice()
        {
            using (var device = new DeviceStandInProcess())
                Session(device, () =>
                {
                    // The same code is sent twice, once by the button and once by Enter in the
                    // textbox. That is why two $ACTIVATION_CODE lines are expected below.
                    App.Ui(() => Control<TextBox>("activationTextbox").Text = "ABCD-1234,XY");
                    App.Ui(() => Control<Button>("sendBridgeActivationBtn").PerformClick());
                    App.Call(tab, "activationTextbox_KeyUp", tab, new KeyEventArgs(Keys.Enter));
                    // The OEM pane has to be expanded before its textbox and button are used.
                    Assert.True(App.WaitFor(() => !Control<SplitContainer>("bridgeActivationsSplitter").Panel2Collapsed));
                    App.Ui(() => Control<TextBox>("oemActivationCodeTextbox").Text = "T1,T2,T3");
                    App.Ui(() => Control<Button>("sendOEMActivationBtn").PerformClick());

                    // The comma-separated codes typed in must reach the device separated by
                    // spaces.
                    Assert.True(App.WaitFor(() => Count(device, "$TERRA_AUTH_CODES,T1 T2 T3") == 1), string.Join("\n", device.Output));
                    Assert.Equal(2, Count(device, "$ACTIVATION_CODE,ABCD-1234,XY"));
                });
        }

        [Fact]
        public void AnOem719ReceiverShowsItsSubscriptionAndRefreshAsksAgain()
        {
            string description = Description(100);
            using (var device = new DeviceStandInProcess(description: description))
                Session(device, () =>
                {
                    Assert.True(App.WaitFor(() => !Control<SplitContainer>("bridgeActivationsSplitter").Panel2Collapsed));
                    Assert.True(App.WaitFor(() => Text("expiryDateTextbox") == DateTime.Now.AddDays(100).ToString("MMM dd, yyyy")));
                    Assert.Equal("DMGW25050070H", Text("oemSerialNumberTextbox"));
                    Assert.Equal("Land Use Only", Text("regionLockTextbox"));
                    // An expiry 100 days away shows as "3 month(s)". The last theory shows 45 days
                    // as "1 month(s)" and 400 days as "1 year(s)".
                    Assert.Equal("3 month(s)", Text("timeLeftTextbox"));
                    // In order: RTK unlock, TerraStar C-Pro, RTK assist.
                    Assert.Equal(new[] { Color.Green, Color.Green, Color.Gray },
                        new[] { Colour("rtkUnlockIndicator"), Colour("terrastarCProIndicator"), Colour("rtkAssistIndicator") });

                    App.Ui(() => Control<Button>("refreshTerraStarBtn").PerformClick());
                    // Each query was already sent once on connect, so a refresh that asks again
                    // brings both counts to two.
                    Assert.True(App.WaitFor(() => Count(device, "$GET_TERRASTAR_SUB") == 2 && Count(device, "$OEM_SN?") == 2));
                });
            File.Delete(description);
        }

        [Fact]
        public void ClickingTheSerialNumbersCopiesThem()
        {
            using (var device = new DeviceStandInProcess())
                Session(device, () =>
                {
                    Assert.True(App.WaitFor(() => Text("oemSerialNumberTextbox") == "DMGW25050070H"));
                    App.Call(tab, "OemSerialNumberTextbox_MouseClick", tab, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    // The second click below must overwrite the clipboard, so each assertion
                    // checks the text copied by its own click.
                    Assert.Equal("DMGW25050070H", App.Ui(() => Clipboard.GetText()));
                    App.Call(tab, "SerialNumberTextbox_MouseClick", tab, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    Assert.Equal("AAK4Q2MB7XBU5MTE", App.Ui(() => Clipboard.GetText()));
                });
        }

        [Theory]
        [InlineData("x,0,1", "AGCO")]
        [InlineData("x,0,99", "NOVATEL")]
        [InlineData("x,0,42", "42")]
        [InlineData("x,1,2", "Vision_Monitor")]
        [InlineData("x,7,4", "Unknown Activations 7,4")]
        [InlineData("x,0", null)]
        [InlineData("x,0,1,2", null)]
        [InlineData("x,a,1", null)]
        public void ActivationLinesNameBrandsAndMonitorsAndDropMalformedOnes(string line, string shown)
        {
            // A well-formed line has exactly three fields, and the last two must be numbers. Brand
            // pairs 0,1 and 0,99 are named, an unknown brand number such as 42 is shown as itself,
            // and 1,2 names a monitor. A line with two or four fields, or a non-numeric field,
            // gives null and is dropped.
            Assert.Equal(shown, (string)App.Call(tab, "ValidateActivationLine", line));
        }

        [Theory]
        [InlineData("$TERRASTAR_SUB,1,0,1,2027-03-31,EU\r\n", true, false, true, "2027-03-31", "EU")]
        [InlineData("$TERRASTAR_SUB,yes,1 ,1,soon,EU\r\n", false, false, true, null, "EU")]
        [InlineData("$TERRASTAR_SUB,1,1,1,2027-03-31\r\n", false, false, false, null, "")]
        public void SubscriptionFlagsAreExactOnesAndOnlySixFieldRepliesCount(string line, bool unlock, bool cpro, bool assist, string expiry, string region)
        {
            // Called first so each row starts from the state the refresh leaves. The five-field
            // row expects exactly that state: all flags false, MinValue and an empty region.
            App.Call(tab, "RefreshTerraStarActivations");
            Feed(line);
            // A flag is set only by an exact "1", so "yes" and "1 " (with a trailing space) both
            // leave it false. An expiry that does not parse leaves MinValue.
            Assert.Equal(new[] { unlock, cpro, assist },
                new[] { Control<bool>("_rtkUnlock"), Control<bool>("_terraStarActivation"), Control<bool>("_rtkAssist") });
            Assert.Equal(expiry == null ? DateTime.MinValue : DateTime.Parse(expiry), Control<DateTime>("expiryDate"));
            Assert.Equal(region, Control<string>("_regionLock"));
        }

        [Theory]
        [InlineData(400, "1", "1 year(s)", "Green")]
        [InlineData(45, "1", "1 month(s)", "Green")]
        [InlineData(10, "1", "10 days(s)", "Green")]
        [InlineData(10, "0", "10 days(s)", "Gray")]
        [InlineData(-3, "1", "Expired", "Red")]
        [InlineData(null, "1", null, "Yellow")]
        public void DaysLeftSetTheTimeLeftAndTheIndicator(int? days, string cpro, string timeLeft, string colour)
        {
            var sent = new List<object>();
            Action<object> sendData = GeneralLib.SendData;
            // Captures outgoing data instead of sending it. The finally block puts the original
            // delegate back even if an assertion fails.
            GeneralLib.SendData = sent.Add;
            try
            {
                // A UM980 version reply keeps the OEM pane collapsed.
                Feed("$GPS_VERSION,OM7MR0810RN0000,UM980\r\n");
                App.Call(tab, "ConstantUIUpdate");
                Assert.True(App.Ui(() => Control<SplitContainer>("bridgeActivationsSplitter").Panel2Collapsed));
                Feed("$GPS_VERSION,OM7MR0810RN0000,OEM719\r\n");
                // An OEM719 version reply sends one packet holding both queries, joined by CRLF.
                Assert.Equal("$OEM_SN?\r\n$GET_TERRASTAR_SUB", sent.Single());

                // Cleared so that the null-days row, which expects no text, can't pass on text
                // left by an earlier row.
                App.Ui(() => Control<Label>("timeLeftTextbox").Text = "");
                // The null-days row sends "unknown", which does not parse as a date. That gives
                // empty time-left text and a yellow indicator.
                string expiry = days == null ? "unknown" : DateTime.Now.AddDays(days.Value).ToString("s");
                Feed($"$TERRASTAR_SUB,1,{cpro},0,{expiry},EU\r\n");
                App.Call(tab, "ConstantUIUpdate");
                Assert.False(App.Ui(() => Control<SplitContainer>("bridgeActivationsSplitter").Panel2Collapsed));
                Assert.Equal(timeLeft ?? "", Text("timeLeftTextbox"));
                // A C-Pro flag of "0" turns the indicator gray even with 10 days left. An expiry 3
                // days in the past shows "Expired" in red.
                Assert.Equal(Color.FromName(colour), Colour("terrastarCProIndicator"));
            }
            finally
            {
                GeneralLib.SendData = sendData;
            }
        }
    }
}
