/*
 * Manages NTRIP caster profiles stored in a tab-separated file, lists a caster's mount points from
 * its sourcetable, and runs at most one stream connection at a time. Connecting starts a
 * background thread that sends the request and reads the RTCM bytes. The thread tallies the
 * messages in rtcmCounts and, depending on the options, forwards the bytes to the device and
 * appends them to a file, while a timer sends GGA sentences back over the same stream. The worker
 * never touches controls; it writes status and rtcmChanged, and the host's periodic
 * ConstantUIUpdate copies them to the screen.
 */
using GenericUILib;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace NtripUI
{
    /// <summary>
    /// The NTRIP tab: caster profiles, the caster's mount points, and an RTCM stream (NTRIP 1.0)
    /// whose messages are counted, passed on to the device and saved as the options say, while
    /// GGA sentences go back to the caster.
    /// </summary>
    public partial class NTRIPControl : UserControl, IToolBoxControl, IHaveOptions
    {
        /// <summary>
        /// Kept in SAVE_FILES_PATH: the profiles, one a line with tab-separated fields, and the
        /// received RTCM data when it is saved.
        /// </summary>
        public const string PROFILES_FILE = "NtripProfiles.txt";
        /// <summary>
        /// Each received block is appended to this file while SaveData is on and the file is never
        /// truncated here, so it grows across connections.
        /// </summary>
        public const string RTCM_FILE = "NtripData.rtcm";

        /// <summary>
        /// Seconds between GGA sentences for each member of GGATimes; 0 sends none.
        /// </summary>
        private static readonly int[] GGASeconds = { 0, 1, 5, 10, 30, 60 };

        public int IsForDeveloper => 0;

        /// <summary>
        /// Handed to the host through GetOptions, and read on the receive thread for
        /// AllowSerialStreaming and SaveData.
        /// </summary>
        private readonly NtripOptions _NtripOptions = new NtripOptions();
        private readonly List<Profile> profiles = new List<Profile>();
        /// <summary>
        /// Shared by the receive thread and the UI thread, so every access is made under
        /// lock(rtcmCounts). rtcmChanged is set and cleared inside the same lock, so an update
        /// cannot be lost between the two threads.
        /// </summary>
        private readonly List<RTCM_Counts> rtcmCounts = new List<RTCM_Counts>();
        private bool rtcmChanged;

        /// <summary>
        /// The stream's connection; null when disconnected. The receive thread only reports on
        /// the connection that is still this one.
        /// </summary>
        private TcpClient caster;
        /// <summary>
        /// Written by the receive thread through Report and read by ConstantUIUpdate. ShowStatus
        /// also writes it, so the next refresh does not bring back an older text.
        /// </summary>
        private string status = "Not connected";
        /// <summary>
        /// The device's last GGA sentence from its start position on, written by ManageTags and
        /// read on the GGA timer's thread.
        /// </summary>
        private string lastDeviceGGA;
        private bool deviceConnected;

        public NTRIPControl()
        {
            InitializeComponent();
            // Item positions match GGASeconds, so a profile's sendGGATimeIndex is also the combo
            // index; for example, index 2 shows "5" and means a sentence every 5 seconds.
            cmb_gga.Items.AddRange(GGASeconds.Select(s => s == 0 ? "None" : s.ToString()).ToArray());
            LoadProfiles();
            // The fields start with the values of a profile that is in neither the list nor the
            // file.
            ShowProfile(new Profile(""));
        }

        public Options GetOptions()
        {
            return _NtripOptions;
        }

        #region Profiles

        private string ProfilesPath => Path.Combine(GeneralLib.SAVE_FILES_PATH, PROFILES_FILE);

        private void LoadProfiles()
        {
            if (!File.Exists(ProfilesPath))
                return;
            // Lines with fewer than ten fields are skipped. The fields come in the order
            // SaveProfiles writes them: name, address, port, user, password, mount point, manual
            // flag, latitude, longitude, GGA index.
            foreach (string[] f in File.ReadAllLines(ProfilesPath).Select(line => line.Split('\t')).Where(f => f.Length >= 10))
            {
                profiles.Add(new Profile(f[0], f[1], int.Parse(f[2]), f[3], f[4], f[5], bool.Parse(f[6]),
                    double.Parse(f[7], CultureInfo.InvariantCulture), double.Parse(f[8], CultureInfo.InvariantCulture))
                { sendGGATimeIndex = int.Parse(f[9]) });
            }
            // After sorting, the list box shows the profiles in list order, so
            // lb_profiles.SelectedIndex can be used directly as an index into profiles.
            profiles.Sort();
            lb_profiles.Items.AddRange(profiles.Select(p => p.Name).ToArray());
        }

        /// <summary>
        /// Sorts the list by name, writes it to the profiles file and selects the given profile.
        /// </summary>
        private void SaveProfiles(Profile selected)
        {
            profiles.Sort();
            Directory.CreateDirectory(GeneralLib.SAVE_FILES_PATH);
            // Numbers are written in the invariant culture so that LoadProfiles reads them back
            // the same way whatever the user's locale.
            File.WriteAllLines(ProfilesPath, profiles.Select(p => string.Join("\t", p.Name, p.URL, p.Port, p.Username, p.Password, p.MountPoint,
                p.manualLatLongEnabled, p.manualLatitude.ToString(CultureInfo.InvariantCulture), p.manualLongitude.ToString(CultureInfo.InvariantCulture), p.sendGGATimeIndex)));
            lb_profiles.Items.Clear();
            lb_profiles.Items.AddRange(profiles.Select(p => p.Name).ToArray());
            // Sorting may move the saved profile, so it is found again by reference. Setting
            // SelectedIndex raises SelectedIndexChanged, which shows that profile in the fields
            // again.
            lb_profiles.SelectedIndex = profiles.FindIndex(p => ReferenceEquals(p, selected));
        }

        /// <summary>
        /// The profile as the fields show it.
        /// </summary>
        private Profile ProfileFromFields()
        {
            // Empty or unreadable text leaves 0, and ShowProfile later shows a port of 0 as an
            // empty field.
            int.TryParse(tb_port.Text, out int port);
            double.TryParse(tb_latitude.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double latitude);
            double.TryParse(tb_longitude.Text, NumberStyles.Float, CultureInfo.InvariantCulture, out double longitude);
            return new Profile(tb_name.Text.Trim(), tb_caster.Text.Trim(), port, tb_user.Text, tb_password.Text, tb_mountPoint.Text.Trim(),
                cb_manual.Checked, latitude, longitude)
            { sendGGATimeIndex = cmb_gga.SelectedIndex };
        }

        private void ShowProfile(Profile profile)
        {
            tb_name.Text = profile.Name;
            tb_caster.Text = profile.URL;
            tb_port.Text = profile.Port > 0 ? profile.Port.ToString() : "";
            tb_user.Text = profile.Username;
            tb_password.Text = profile.Password;
            tb_mountPoint.Text = profile.MountPoint;
            cb_manual.Checked = profile.manualLatLongEnabled;
            tb_latitude.Text = profile.manualLatitude.ToString(CultureInfo.InvariantCulture);
            tb_longitude.Text = profile.manualLongitude.ToString(CultureInfo.InvariantCulture);
            cmb_gga.SelectedIndex = profile.sendGGATimeIndex;
        }

        /// <summary>
        /// Adds a profile unless it has no name or the list already holds one equal to it.
        /// </summary>
        private void AddProfile(Profile profile)
        {
            // Profile.Equals decides what counts as the same profile. The name check comes first,
            // so a missing name is reported even when a duplicate also exists.
            Profile same = profiles.FirstOrDefault(p => p.Equals(profile));
            if (profile.Name == "")
                ShowStatus("Enter a name for the profile.");
            else if (same != null)
                ShowStatus($"Profile \"{same.Name}\" already has this caster, port, mount point, user and password.");
            else
            {
                profiles.Add(profile);
                SaveProfiles(profile);
            }
        }

        private void B_newProfile_Click(object sender, EventArgs e)
        {
            // Only the name is taken from the fields; everything else comes from Profile's
            // one-argument constructor.
            AddProfile(new Profile(tb_name.Text.Trim()));
        }

        /// <summary>
        /// Copies the profile as the fields show it under the name in the name field.
        /// </summary>
        private void B_copyProfile_Click(object sender, EventArgs e)
        {
            AddProfile(new Profile(tb_name.Text.Trim(), ProfileFromFields()));
        }

        private void B_saveProfile_Click(object sender, EventArgs e)
        {
            int index = lb_profiles.SelectedIndex;
            Profile edited = ProfileFromFields();
            // The entry at the selected position is left out of the search, so saving a profile
            // without changes is not reported as a duplicate of itself.
            Profile same = profiles.Where((p, i) => i != index).FirstOrDefault(p => p.Equals(edited));
            if (index < 0)
                ShowStatus("Select the profile to save, or make a new one.");
            else if (edited.Name == "")
                ShowStatus("Enter a name for the profile.");
            else if (same != null)
                ShowStatus($"Profile \"{same.Name}\" already has this caster, port, mount point, user and password.");
            else
            {
                // The entry is replaced with a new object, and SaveProfiles finds this new object
                // by reference after sorting.
                profiles[index] = edited;
                SaveProfiles(edited);
            }
        }

        private void Lb_profiles_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (lb_profiles.SelectedIndex >= 0)
                ShowProfile(profiles[lb_profiles.SelectedIndex]);
        }

        #endregion

        #region Caster

        /// <summary>
        /// Reads the caster's sourcetable and lists its STR lines as mount points, by name.
        /// </summary>
        private void B_getMountPoints_Click(object sender, EventArgs e)
        {
            Profile profile = ProfileFromFields();
            try
            {
                using (TcpClient client = new TcpClient(profile.URL, profile.Port))
                {
                    client.ReceiveTimeout = 5000;
                    // The sourcetable is requested at the root path, without credentials.
                    StreamReader reader = Request(client, profile, "/", false);
                    // The first line is the caster's status line; it is empty if the caster closes
                    // the connection at once.
                    string response = reader.ReadLine() ?? "";
                    List<MountPoint> mountPoints = new List<MountPoint>();
                    string line;
                    // Reading ends at the end marker or when the stream ends. The 5-second
                    // ReceiveTimeout turns a silent caster into an IOException, which the handler
                    // below reports.
                    while ((line = reader.ReadLine()) != null && line != "ENDSOURCETABLE")
                    {
                        if (!line.StartsWith("STR;"))
                            continue;
                        try
                        {
                            // A line that MountPoint rejects with ArgumentException is dropped,
                            // and the rest of the list is still read.
                            mountPoints.Add(new MountPoint(line.Split(';')));
                        }
                        catch (ArgumentException)
                        {
                        }
                    }
                    mountPoints.Sort();
                    dgv_mountPoints.DataSource = mountPoints;
                    // Whatever STR lines arrived are shown even when the status line is not a
                    // success.
                    ShowStatus(response.StartsWith("SOURCETABLE 200") ? $"{mountPoints.Count} mount points; click one to use it." : "The caster answered: " + response);
                }
            }
            catch (Exception ex) when (ex is SocketException || ex is IOException || ex is ArgumentException)
            {
                ShowStatus("Cannot read the caster's mount points: " + ex.Message);
            }
        }

        private void Dgv_mountPoints_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            // Clicks on the column header give RowIndex -1 and are ignored.
            if (e.RowIndex >= 0 && dgv_mountPoints.Rows[e.RowIndex].DataBoundItem is MountPoint mountPoint)
                tb_mountPoint.Text = mountPoint.Name;
        }

        /// <summary>
        /// Sends an NTRIP 1.0 request for the path, with the profile's credentials when asked.
        /// </summary>
        private static StreamReader Request(TcpClient client, Profile profile, string path, bool authorize)
        {
            // Each header line ends in CR LF; the extra CR LF added below ends the header block.
            string request = $"GET {path} HTTP/1.0\r\nUser-Agent: NTRIP EvriMex\r\n";
            if (authorize)
                request += "Authorization: Basic " + Convert.ToBase64String(Encoding.UTF8.GetBytes(profile.Username + ":" + profile.Password)) + "\r\n";
            byte[] bytes = Encoding.ASCII.GetBytes(request + "\r\n");
            client.GetStream().Write(bytes, 0, bytes.Length);
            return new StreamReader(client.GetStream(), Encoding.ASCII);
        }

        private void B_connect_Click(object sender, EventArgs e)
        {
            // While a connection exists, the same button disconnects.
            if (caster != null)
            {
                Disconnect();
                return;
            }
            Profile profile = ProfileFromFields();
            if (!profile.ValidProfile())
            {
                ShowStatus("Cannot connect: the profile needs a caster address, a port, a user, a password and a mount point.");
                return;
            }
            // The counts are cleared before the thread starts, and rtcmChanged makes the next
            // refresh empty the list.
            lock (rtcmCounts)
            {
                rtcmCounts.Clear();
                rtcmChanged = true;
            }
            TcpClient client = new TcpClient();
            // caster is set before the thread starts so that Report's identity check accepts this
            // connection's first messages.
            caster = client;
            ShowStatus($"Connecting to {profile.URL}:{profile.Port}/{profile.MountPoint}...");
            // Connecting, which blocks, happens on this thread. Because the thread is a background
            // thread, it does not keep the process alive.
            new Thread(() => Receive(client, profile)) { IsBackground = true }.Start();
            b_connect.Text = "Disconnect";
        }

        /// <summary>
        /// Runs on its own thread: requests the mount point, then counts, forwards and saves the
        /// RTCM data until the connection ends, sending GGA sentences at the profile's interval.
        /// </summary>
        private void Receive(TcpClient client, Profile profile)
        {
            System.Threading.Timer ggaTimer = null;
            try
            {
                client.Connect(profile.URL, profile.Port);
                NetworkStream stream = client.GetStream();
                Request(client, profile, "/" + profile.MountPoint, true);
                // The header is read byte by byte from the stream itself, not through the reader
                // that Request returns. A StreamReader reads ahead, so it would take away the RTCM
                // bytes that follow the header.
                string response = ReadLine(stream);
                if (!response.StartsWith("ICY 200"))
                {
                    Report(client, "The caster refused: " + response);
                    return;
                }
                Report(client, $"Connected to {profile.URL}:{profile.Port}/{profile.MountPoint}");

                // The index picks the interval; for example, index 3 gives 10 seconds, and the
                // timer fires at once and then every 10000 ms.
                int seconds = GGASeconds[profile.sendGGATimeIndex];
                if (seconds > 0)
                    ggaTimer = new System.Threading.Timer(x => SendGGA(stream, profile), null, 0, seconds * 1000);

                byte[] buffer = new byte[4096];
                int count;
                bool first = true;
                while ((count = stream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    // The caster's header may end in an empty line before the data.
                    int start = 0;
                    // Only the first block is trimmed. A first block starting with CR LF and then
                    // data gives start 2.
                    while (first && start < count && (buffer[start] == '\r' || buffer[start] == '\n'))
                        start++;
                    first = false;
                    if (start < count)
                        ManageRTCM(buffer.Skip(start).Take(count - start).ToArray());
                }
                Report(client, "The caster closed the connection.");
            }
            catch (Exception ex) when (ex is SocketException || ex is IOException || ex is ObjectDisposedException)
            {
                Report(client, "Connection failed: " + ex.Message);
            }
            finally
            {
                ggaTimer?.Dispose();
                client.Close();
                // caster is cleared only if it is still this client, so a newer connection made
                // after a disconnect is left in place.
                Interlocked.CompareExchange(ref caster, null, client);
            }
        }

        /// <summary>
        /// One line of the caster's answer, without its line end.
        /// </summary>
        private static string ReadLine(NetworkStream stream)
        {
            StringBuilder line = new StringBuilder();
            int b;
            // Stops at LF or at the end of the stream (-1) and returns whatever was read.
            while ((b = stream.ReadByte()) >= 0 && b != '\n')
                line.Append((char)b);
            return line.ToString().TrimEnd('\r');
        }

        private void Report(TcpClient client, string text)
        {
            // Messages from a connection that is no longer current are dropped, so they cannot
            // overwrite "Disconnected" or a newer connection's status.
            if (caster == client)
                status = text;
        }

        private void ManageRTCM(byte[] data)
        {
            List<RTCM_Message> messages = RTCMParse.ParseRTCM(data, data.Length);
            lock (rtcmCounts)
            {
                foreach (RTCM_Message message in messages)
                {
                    // RTCM_Counts.Equals decides which entry matches; the instance built here is
                    // only used for the lookup.
                    int index = rtcmCounts.IndexOf(new RTCM_Counts(message));
                    if (index < 0)
                    {
                        rtcmCounts.Add(new RTCM_Counts(message));
                        continue;
                    }
                    rtcmCounts[index].count++;
                    // The latest length and text replace the earlier ones.
                    rtcmCounts[index].Length = message.Length;
                    rtcmCounts[index].Message = message.Message;
                }
                // Set only when something was parsed, so blocks without messages do not rebuild
                // the list.
                rtcmChanged |= messages.Count > 0;
            }

            // A byte array goes to the device as it is.
            if (_NtripOptions.AllowSerialStreaming && deviceConnected)
                GeneralLib.SendData?.Invoke(data);

            if (_NtripOptions.SaveData)
            {
                // FileMode.Append creates the file if it does not exist. The file is closed after
                // every block, so it always holds everything received so far.
                using (FileStream file = new FileStream(Path.Combine(GeneralLib.SAVE_FILES_PATH, RTCM_FILE), FileMode.Append))
                    file.Write(data, 0, data.Length);
            }
        }

        /// <summary>
        /// Sends the manual position or, when manual is off, the device's last GGA; nothing before
        /// the device has sent one.
        /// </summary>
        private void SendGGA(NetworkStream stream, Profile profile)
        {
            NMEASentenceGGA gga;
            // A manual position is sent with fix quality 1 and the current UTC time.
            if (profile.manualLatLongEnabled)
                gga = new NMEASentenceGGA("") { Latitude = profile.manualLatitude, Longitude = profile.manualLongitude, FixQuality = 1, DateTime = DateTime.UtcNow };
            else if (lastDeviceGGA != null)
                gga = new NMEASentenceGGA(lastDeviceGGA);
            else
                return;

            byte[] bytes = Encoding.ASCII.GetBytes(gga.getNMEASentenceGGA());
            try
            {
                // Write errors are ignored here; the receive loop reports a broken connection when
                // its own Read fails.
                stream.Write(bytes, 0, bytes.Length);
            }
            catch (Exception ex) when (ex is IOException || ex is ObjectDisposedException)
            {
            }
        }

        private void Disconnect()
        {
            TcpClient client = caster;
            // caster is cleared before the socket is closed, so the receive thread's failure
            // report is ignored and "Disconnected" stays on screen.
            caster = null;
            client?.Close();
            ShowStatus("Disconnected");
            b_connect.Text = "Connect";
        }

        private void ShowStatus(string text)
        {
            // Both are set so that ConstantUIUpdate does not put back an older text.
            status = text;
            l_status.Text = text;
        }

        #endregion

        public void ManageTags(string id, string data, string[] tags)
        {
            NMEASentence sentence = new NMEASentence(data);
            // A negative startpos means no sentence was found. Text before the sentence start is
            // dropped.
            if (sentence.TypeID == "GGA" && sentence.startpos >= 0)
                lastDeviceGGA = data.Substring(sentence.startpos);
        }

        public void ConnectionUI(bool comConnected, bool btConnected)
        {
            // A serial link or a Bluetooth link each count as a device connection.
            deviceConnected = comConnected || btConnected;
        }

        public void ConstantUIUpdate()
        {
            l_status.Text = status;
            // The button text follows caster, so once the receive thread clears caster at the end
            // of a connection, the button shows Connect again.
            b_connect.Text = caster == null ? "Connect" : "Disconnect";
            lock (rtcmCounts)
            {
                // The list is rebuilt only after the counts have changed.
                if (!rtcmChanged)
                    return;
                rtcmChanged = false;
                lv_rtcm.BeginUpdate();
                lv_rtcm.Items.Clear();
                lv_rtcm.Items.AddRange(rtcmCounts.Select(c => new ListViewItem(new[]
                    { c.MessageId.ToString(), c.rtcmMessage.IdName, c.count.ToString(), c.Length.ToString(), c.Message })).ToArray());
                lv_rtcm.EndUpdate();
            }
        }

        public void Cleanup()
        {
            // Closing the client makes the receive thread's blocking Read fail, which ends that
            // thread.
            Disconnect();
        }
    }
}
