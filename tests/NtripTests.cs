/*
 * Drives the NTRIP tab's NTRIPControl through its private click handlers and fields, against one
 * CasterStandInProcess shared by the whole class and, in the serial test, a DeviceStandInProcess.
 * Fill types a profile into the text boxes and Click calls a handler by name. Results are read
 * back from the status label, the RTCM list view, the caster's logged output lines or the saved
 * RTCM file. Each test starts with the NTRIP tab shown; Dispose switches both NTRIP options off,
 * cleans the control up and returns to the earlier tab, so no connection or option outlives a
 * test. The last tests call the parsing and NMEA sentence types directly.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using GenericUILib;
using NtripUI;
using TordeRia;
using Xunit;

namespace PelraNia.Tests
{
    /// <summary>
    /// The NTRIP tab's jobs through NTRIPControl against the caster stand-in, and the rules they
    /// rest on: sourcetable lines, RTCM frames and their CRC, GGA sentences.
    /// </summary>
    public class NtripTests : IClassFixture<CasterStandInProcess>, IDisposable
    {
        /// <summary>
        /// Shared through IClassFixture, so the caster's Output log keeps growing across tests;
        /// tests note Output.Count first and search only the lines after that mark.
        /// </summary>
        private readonly CasterStandInProcess _caster;
        /// <summary>
        /// The tab that was shown before the test, put back by Dispose.
        /// </summary>
        private readonly TabPage _previousTab;

        private static NTRIPControl Control => App.Field<NTRIPControl>("ntripControl1");
        private static NtripOptions Options => (NtripOptions)Control.GetOptions();
        private static T Part<T>(string name) => App.Get<T>(Control, name);
        private static string Status => App.Ui(() => Part<Label>("l_status").Text);
        /// <summary>
        /// Counts as streaming while the control's private caster field is set; Cleanup and a
        /// disconnect are expected to clear it.
        /// </summary>
        private static bool Streaming => App.Get<object>(Control, "caster") != null;

        /// <summary>
        /// Each row of the RTCM list view as its subitem texts; column 2 keeps rising while the
        /// stream runs, so comparisons leave it out.
        /// </summary>
        private static List<string[]> Rows => App.Ui(() => Part<ListView>("lv_rtcm").Items.Cast<ListViewItem>()
            .Select(item => item.SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text).ToArray()).ToList());

        public NtripTests(CasterStandInProcess caster)
        {
            _caster = caster;
            _previousTab = App.ShowTab("ntripTab");
        }

        public void Dispose()
        {
            Options.SetOptions(new[] { 0, 0 });
            App.Ui(() => Control.Cleanup());
            App.ShowTab(_previousTab);
        }

        /// <summary>
        /// Calls a private event handler by name with a null sender and empty arguments, as a
        /// button click would.
        /// </summary>
        private static void Click(string handler) => App.Call(Control, handler, null, EventArgs.Empty);

        /// <summary>
        /// Types a profile for the caster stand-in into the fields.
        /// </summary>
        private void Fill(string name = "", string mount = "STANDIN1", string password = "secret", bool manual = true,
            double latitude = 0, double longitude = 0, GGATimes gga = GGATimes.None)
        {
            // All fields are set in one call on the UI thread; the address is always loopback and
            // the port is the caster process's, so only name, mount point, password, manual
            // position and GGA interval vary. Coordinates use the invariant culture so the text
            // has a decimal point on any machine.
            App.Ui(() =>
            {
                Part<TextBox>("tb_name").Text = name;
                Part<TextBox>("tb_caster").Text = "127.0.0.1";
                Part<TextBox>("tb_port").Text = _caster.Port.ToString();
                Part<TextBox>("tb_user").Text = "rover";
                Part<TextBox>("tb_password").Text = password;
                Part<TextBox>("tb_mountPoint").Text = mount;
                Part<CheckBox>("cb_manual").Checked = manual;
                Part<TextBox>("tb_latitude").Text = latitude.ToString(CultureInfo.InvariantCulture);
                Part<TextBox>("tb_longitude").Text = longitude.ToString(CultureInfo.InvariantCulture);
                Part<ComboBox>("cmb_gga").SelectedIndex = (int)gga;
            });
        }

        [Fact]
        public void ProfilesAreMadeEditedAndCopiedSortedWithoutDuplicatesAndSurviveARestart()
        {
            // A new profile named Zulu is made from the fields, then edited with a manual position
            // and GGATimes.Five and saved.
            Fill(name: "Zulu");
            Click("B_newProfile_Click");
            Fill(name: "Zulu", manual: true, latitude: 1.5, longitude: -2.25, gga: GGATimes.Five);
            Click("B_saveProfile_Click");

            Fill(name: "Alpha");
            // A copy under a new name with the same caster, port, mount point, user and password
            // is refused, and the status names the profile that has them; changing only the mount
            // point lets the copy through.
            Click("B_copyProfile_Click");
            Assert.Equal("Profile \"Zulu\" already has this caster, port, mount point, user and password.", Status);
            Fill(name: "Alpha", mount: "STANDIN0");
            Click("B_copyProfile_Click");
            // The list is sorted by name, so Alpha comes first though it was made second.
            Assert.Equal(new[] { "Alpha", "Zulu" }, App.Ui(() => Part<ListBox>("lb_profiles").Items.Cast<string>().ToArray()));

            // A fresh NTRIPControl loads the profiles as a restart would; it is disposed at once
            // because only its private profiles list is read.
            NTRIPControl restarted = App.Ui(() => new NTRIPControl());
            List<Profile> reloaded = App.Get<List<Profile>>(restarted, "profiles");
            App.Ui(restarted.Dispose);
            Assert.Equal(new[] { "Alpha", "Zulu" }, reloaded.Select(p => p.Name));
            // Zulu is at index 1 because the loaded list is sorted by name as well.
            Profile zulu = reloaded[1];
            Assert.Equal(("127.0.0.1", _caster.Port, "rover", "secret", "STANDIN1"), (zulu.URL, zulu.Port, zulu.Username, zulu.Password, zulu.MountPoint));
            Assert.Equal((true, 1.5, -2.25, (int)GGATimes.Five), (zulu.manualLatLongEnabled, zulu.manualLatitude, zulu.manualLongitude, zulu.sendGGATimeIndex));
            Assert.Equal("STANDIN0", reloaded[0].MountPoint);
        }

        [Fact]
        public void AnIncompleteProfileDoesNotConnectAndSaysWhy()
        {
            // An empty password leaves the profile incomplete: no connection may open and the
            // status must start with the reason.
            Fill(password: "");
            Click("B_connect_Click");
            Assert.False(Streaming);
            Assert.StartsWith("Cannot connect: the profile needs", Status);
        }

        [Fact]
        public void MountPointsComeFromTheSourcetableAndPickingOneSetsTheProfilesMountPoint()
        {
            Fill(mount: "");
            Click("B_getMountPoints_Click");
            DataGridView grid = Part<DataGridView>("dgv_mountPoints");
            // Each grid row is bound to a MountPoint built from one line of the caster's
            // sourcetable.
            Assert.Equal(new[] { "STANDIN0", "STANDIN1" }, App.Ui(() => grid.Rows.Cast<DataGridViewRow>().Select(r => ((MountPoint)r.DataBoundItem).Name).ToArray()));

            // A click on column 0 of row 1 picks the second mount point and copies its name into
            // the mount point field.
            App.Call(Control, "Dgv_mountPoints_CellClick", grid, new DataGridViewCellEventArgs(0, 1));
            Assert.Equal("STANDIN1", App.Ui(() => Part<TextBox>("tb_mountPoint").Text));
        }

        [Fact]
        public void ConnectCountsEachRtcmMessageTypeUntilDisconnectOrCleanup()
        {
            Fill(gga: GGATimes.None);
            int mark = _caster.Output.Count;
            Click("B_connect_Click");
            // Waits until the status shows the connection and all three message types have arrived
            // at least twice each; Status is the failure message.
            Assert.True(App.WaitFor(() => Status.StartsWith("Connected to 127.0.0.1:") && Rows.Count == 3 && Rows.All(r => int.Parse(r[2]) >= 2)), Status);

            List<string[]> rows = Rows;
            Assert.Equal(new[] { "1005", "Station", "25", "ID:2101, X:398060053 cm, Y:-10421 cm, Z:496686666 cm h:0 mm" }, rows[0].Where((s, i) => i != 2));
            Assert.Equal(new[] { "1006", "Station w Antenna", "27", "ID:2101, X:398060053 cm, Y:-10421 cm, Z:496686666 cm h:1500 mm" }, rows[1].Where((s, i) => i != 2));
            Assert.Equal(new[] { "1029", "Info", "68", "Caster stand-in on 127.0.0.1 - reference station 2101" }, rows[2].Where((s, i) => i != 2));
            // With GGATimes.None nothing goes up to the caster, so no line marked "<- " appears
            // after the mark.
            Assert.DoesNotContain(_caster.Output.Skip(mark), line => line.Contains("<- "));

            // A second click on the same button disconnects: the caster logs the socket as closed
            // and the status reads Disconnected.
            Click("B_connect_Click");
            Assert.NotNull(_caster.WaitForOutput(mark, " closed"));
            Assert.Equal("Disconnected", Status);

            mark = _caster.Output.Count;
            // A third connection is waited on until the caster's ICY 200 OK reply, so Cleanup is
            // shown to close a live stream and clear the caster field too.
            Click("B_connect_Click");
            Assert.NotNull(_caster.WaitForOutput(mark, "ICY 200 OK"));
            App.Ui(Control.Cleanup);
            Assert.NotNull(_caster.WaitForOutput(mark, " closed"));
            Assert.False(Streaming);
        }

        [Fact]
        public void AWrongPasswordShowsTheCastersRefusal()
        {
            Fill(password: "wrong");
            Click("B_connect_Click");
            // The caster's HTTP 401 reply line appears word for word in the status, and no
            // connection is kept.
            Assert.True(App.WaitFor(() => Status == "The caster refused: HTTP/1.0 401 Unauthorized" && !Streaming), Status);
        }

        [Fact]
        public void TheManualPositionGoesToTheCasterAsGgaAtTheProfilesInterval()
        {
            // Worked example: 33.8688 degrees is 33 degrees and 0.8688 × 60 = 52.128 minutes,
            // written 3352.1280 with S for the negative sign; 70.6693 gives 70 degrees and 40.158
            // minutes, written 07040.15800 with W.
            Fill(latitude: -33.8688, longitude: -70.6693, gga: GGATimes.One);
            int mark = _caster.Output.Count;
            Click("B_connect_Click");
            string first = _caster.WaitForOutput(mark, "<- $GPGGA");
            Assert.Contains(",3352.1280,S,07040.15800,W,1,", first);
            // The search for the second sentence starts at the line after the first, so the same
            // line is never found twice.
            string second = _caster.WaitForOutput(_caster.Output.IndexOf(first) + 1, "<- $GPGGA");
            // The first 12 characters of each output line are parsed as a time of day, and the gap
            // between the two sentences must fall between 0.5 and 1.5 seconds.
            TimeSpan gap = TimeSpan.Parse(second.Substring(0, 12), CultureInfo.InvariantCulture) - TimeSpan.Parse(first.Substring(0, 12), CultureInfo.InvariantCulture);
            Assert.InRange(gap.TotalSeconds, 0.5, 1.5);
        }

        [Fact]
        public void WithSerialStreamTheRtcmGoesToTheDeviceAndTheDevicesGgaToTheCaster()
        {
            string gga = "$GPGGA,123519,4807.038,N,01131.000,E,1,08,0.9,545.4,M,46.9,M,,*47";
            var manager = App.Field<GardatixSingleConnectionManager>("_connectionManager");
            using (var device = new DeviceStandInProcess(new[] { gga }))
            {
                // Option 0 set to 1 turns the serial stream on; the device is connected through
                // the main window's connection manager before the NTRIP connection opens.
                Options.SetOptions(new[] { 1, 0 });
                try
                {
                    // Waits until the manager offers the device's BtName, puts that name in the
                    // connection drop-down and left-clicks ManageConnection to connect, allowing
                    // up to 20000 for the connection.
                    Assert.True(App.WaitFor(() => manager.ConnectionLists.Any(c => c.SuggestedConnectionNames.Contains(device.BtName))));
                    App.Ui(() => App.Field<ToolStripDropDownButton>("connectionDropdown").Text = device.BtName);
                    App.Call(App.Window, "ManageConnection", App.Window, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                    Assert.True(App.WaitFor(() => manager.IsConnected == true, 20000));

                    // With manual position off, the GGA sent to the caster is the device's own
                    // sentence reformatted: 4807.038 becomes 4807.0380 and the satellite count 08
                    // becomes 8.
                    Fill(manual: false, gga: GGATimes.One);
                    int mark = _caster.Output.Count;
                    Click("B_connect_Click");
                    Assert.NotNull(_caster.WaitForOutput(mark, "<- $GPGGA,123519,4807.0380,N,01131.00020,E,1,8,0.9,"));
                    // The device process reports binary data written to it, which is the RTCM
                    // passed on from the caster.
                    Assert.True(device.WaitForOutput("bytes of binary data"));
                }
                finally
                {
                    // Cleanup and disconnect run even after a failure, and the wait for
                    // IsConnected false keeps the next test from finding the device still
                    // connected.
                    App.Ui(Control.Cleanup);
                    manager.Disconnect();
                    Assert.True(App.WaitFor(() => manager.IsConnected == false));
                }
            }
        }

        [Fact]
        public void WithSaveRtcmTheReceivedBytesAreAppendedToTheFileUnchanged()
        {
            string file = Path.Combine(GeneralLib.SAVE_FILES_PATH, NTRIPControl.RTCM_FILE);
            // Deleted first so the file holds only this run's bytes.
            File.Delete(file);
            Options.SetOptions(new[] { 0, 1 });
            Fill();
            Click("B_connect_Click");
            // Waits for at least 240 bytes, then stops the stream so the file no longer grows
            // while it is read.
            Assert.True(App.WaitFor(() => File.Exists(file) && new FileInfo(file).Length >= 240));
            App.Ui(Control.Cleanup);

            byte[] data = File.ReadAllBytes(file);
            List<RTCM_Message> messages = RTCMParse.ParseRTCM(data, data.Length);
            // The frames appear in the order the caster sends them, and 1005 comes round again
            // after 1029.
            Assert.Equal(new[] { 1005, 1006, 1029, 1005 }, messages.Take(4).Select(m => m.MessageId));
            // The frame lengths add up to the whole file, so every byte belongs to a frame that
            // ParseRTCM accepted with a good CRC.
            Assert.Equal(data.Length, messages.Sum(m => m.Length));
        }

        [Fact]
        public void SourcetableStrLinesBecomeMountPointsAndShortLinesAreRefused()
        {
            // Split on semicolons this line has 19 fields starting with STR; field 1 is the name,
            // 2 the source, 3 the format, 8 the country, 9 the latitude, 15 the authentication
            // code B shown as Basic, and 17 the bit rate.
            var mountPoint = new MountPoint("STR;MP1;Frankfurt;RTCM 3.2;1005(1),1077(1);2;GPS+GLO;Net;DEU;50.11;8.68;1;1;Gen;none;B;N;9600;misc".Split(';'));
            Assert.Equal(("MP1", "Frankfurt", "RTCM 3.2", "DEU", "50.11", "Basic", "9600"),
                (mountPoint.Name, mountPoint.Source, mountPoint.Format, mountPoint.Country, mountPoint.Latitude, mountPoint.Authentication, mountPoint.BitRate));
            // The NMEA field as sent, the solution and fee codes as words.
            Assert.Equal(("1", "Network", "No"), (mountPoint.NMEA, mountPoint.Solution, mountPoint.Fees));
            // Kassel's line has 18 fields and is accepted, with Y in the fee field shown as Yes;
            // the next line has only 17 and is refused with ArgumentException.
            Assert.Equal("Yes", new MountPoint("STR;MP2;Kassel;RTCM 3.2;1005(1);2;GPS;Net;DEU;51.3;9.5;0;0;Gen;none;B;Y;9600".Split(';')).Fees);
            Assert.Throws<ArgumentException>(() => new MountPoint("STR;MP1;Frankfurt;RTCM 3.2;1005(1);2;GPS;Net;DEU;50.11;8.68;1;1;Gen;none;B;N".Split(';')));
        }

        [Fact]
        public void ParseRtcmKeepsWholeFramesWithAGoodCrcAndSkipsTheRest()
        {
            // Two good frames built with Frame: one whose payload carries the text HELLO, expected
            // back as message 1029, and one with a short payload expected back as 1077.
            byte[] text = Frame(new byte[] { 0x40, 0x50, 0, 0, 0, 0, 0, 5, 5 }.Concat(Encoding.ASCII.GetBytes("HELLO")).ToArray());
            byte[] msm = Frame(new byte[] { 0x43, 0x50, 0, 0, 0, 0, 0, 0 });
            // A copy of the good frame with one bit flipped in its payload, so its CRC no longer
            // matches.
            byte[] broken = msm.ToArray();
            broken[6] ^= 0x10;
            // Two loose bytes come before the first frame, then the text frame, the broken frame
            // and the good frame; only the two good frames may come back.
            byte[] buffer = new byte[] { 0x41, 0x0A }.Concat(text).Concat(broken).Concat(msm).ToArray();

            var handed = new List<byte[]>();
            // NewRTCMMessage is a static hook, so it is reset to null in finally to keep it from
            // reaching other tests.
            RTCMParse.NewRTCMMessage = (frame, length) => handed.Add(frame);
            List<RTCM_Message> messages;
            try
            {
                messages = RTCMParse.ParseRTCM(buffer, buffer.Length);
            }
            finally
            {
                RTCMParse.NewRTCMMessage = null;
            }
            Assert.Equal(new[] { 1029, 1077 }, messages.Select(m => m.MessageId));
            Assert.Equal(("HELLO", text.Length), (messages[0].Message, messages[0].Length));
            Assert.Equal(("GPS RTK (High Res)", msm.Length), (messages[1].IdName, messages[1].Length));
            // A subscriber gets each whole frame, its CRC included.
            Assert.Contains(text, handed);
            Assert.Contains(msm, handed);
        }

        [Theory]
        [InlineData(-33.8688, -70.6693, ",3352.1280,S,07040.15800,W,")]
        [InlineData(48.1173, 11.5165, ",4807.0380,N,01130.99000,E,")]
        public void TheGgaForTheCasterCarriesThePositionAndAValidChecksum(double latitude, double longitude, string fields)
        {
            // Worked example for the second case: 0.1173 × 60 = 7.038 minutes gives 4807.0380, and
            // 0.5165 × 60 = 30.99 gives 01130.99000. The sentence must end in CR LF, pass
            // NMEAIsValid and parse back to the same coordinates to 5 decimal places.
            string sentence = new NMEASentenceGGA("") { Latitude = latitude, Longitude = longitude, FixQuality = 1 }.getNMEASentenceGGA();
            Assert.Contains(fields, sentence);
            Assert.EndsWith("\r\n", sentence);
            Assert.True(NMEASentence.NMEAIsValid(sentence));
            var parsed = new NMEASentenceGGA(sentence);
            Assert.Equal(latitude, parsed.Latitude, 5);
            Assert.Equal(longitude, parsed.Longitude, 5);
        }

        [Fact]
        public void TheDevicesGgaGoesOutWithItsOwnTimeHemispheresAndDilutionEachTimeOnAnyPc()
        {
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            string zone = Environment.GetEnvironmentVariable("TZ");
            // A German culture writes decimal commas and TZ moves the local zone; ClearCachedData
            // makes TimeZoneInfo read TZ again. The sentence must still keep the device's time
            // 123519, the S and W hemispheres and a decimal point in the dilution.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            Environment.SetEnvironmentVariable("TZ", "Asia/Kolkata");
            TimeZoneInfo.ClearCachedData();
            try
            {
                var gga = new NMEASentenceGGA("$GPGGA,123519,4807.038,S,01131.000,W,1,08,0.9,545.4,M,46.9,M,,*47");
                string first = gga.getNMEASentenceGGA();
                Assert.StartsWith("$GPGGA,123519,4807.0380,S,01131.00020,W,1,8,0.9,0592.3,M,", first);
                // A second call must give the same text, so building the sentence does not alter
                // the parsed values.
                Assert.Equal(first, gga.getNMEASentenceGGA());
            }
            finally
            {
                // Culture and TZ are restored and the zone cache is cleared again, so later tests
                // see the machine's own settings.
                Thread.CurrentThread.CurrentCulture = culture;
                Environment.SetEnvironmentVariable("TZ", zone);
                TimeZoneInfo.ClearCachedData();
            }
        }

        [Theory]
        [InlineData("$GPGGA,123519,4807.038,N,01131.000,E,1,08,0.9,545.4,M,46.9,M,,*47\r\n", true)]
        [InlineData("12:35:19 $GPGGA,123519,4807.038,N,01131.000,E,1,08,0.9,545.4,M,46.9,M,,*47\r\n", true)]
        [InlineData("$GNGGA,092750.000,5321.6802,N,00630.3372,W,1,8,1.03,61.7,M,55.2,M,,*68\r\n", true)]
        [InlineData("$GPGGA,123519,4807.038,N,01131.000,E,1,08,0.9,545.4,M,46.9,M,,*48\r\n", false)]
        [InlineData("$LLGPS,3,48.1173,11.516667,545.4,4,8,1.0,0.02,90.0,1.4,0.8,1.1,14,25,1,1,0.200\r\n", false)]
        public void OnlyADeviceGgaWithAGoodChecksumIsKeptForTheCaster(string line, bool kept)
        {
            // A fresh control for each line, so lastDeviceGGA starts unset; ManageTags gets the
            // tag, the whole line and its comma fields, as a device line would arrive.
            var control = App.Ui(() => new NTRIPControl());
            control.ManageTags(new TagData(line).IdTag, line, line.Split(','));
            // A kept line is stored from its $ onward, without the time prefix; the *48 line
            // differs from the first only in its checksum and the $LLGPS line is not a GGA, so
            // both leave null.
            Assert.Equal(kept ? line.Substring(line.IndexOf('$')) : null, App.Get<string>(control, "lastDeviceGGA"));
            App.Ui(control.Dispose);
        }

        /// <summary>
        /// An RTCM 3 frame around the payload: 0xD3, the length, the payload and its CRC-24Q.
        /// </summary>
        private static byte[] Frame(byte[] payload)
        {
            // The header is 0xD3 followed by the payload length written high byte first.
            byte[] frame = new byte[] { 0xD3, (byte)(payload.Length >> 8), (byte)payload.Length }.Concat(payload).ToArray();
            // CRC-24Q is worked bit by bit, most significant bit first, over header and payload:
            // each byte enters bits 16 to 23, and when bit 23 is set the shifted value is XORed
            // with 0x1864CFB, whose top bit cancels the bit shifted out, so crc stays within 24
            // bits.
            uint crc = 0;
            foreach (byte b in frame)
            {
                crc ^= (uint)b << 16;
                for (int bit = 0; bit < 8; bit++)
                    crc = (crc & 0x800000) != 0 ? (crc << 1) ^ 0x1864CFB : crc << 1;
            }
            // The three CRC bytes follow the payload, high byte first.
            return frame.Concat(new[] { (byte)(crc >> 16), (byte)(crc >> 8), (byte)crc }).ToArray();
        }
    }
}
