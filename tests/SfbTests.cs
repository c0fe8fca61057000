using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using DeviceUpdateUI;
using GenericUILib;
using SFBUI;
using TalnoLin;
using TordeRia;
using TorvaVo;
using Xunit;

namespace PelraNia.Tests
{
    /// <summary>
    /// The device stand-in serving one folder as file system "fs", the program connected to it over
    /// Bluetooth, developer clearance given behind the access-code check and the SFB tab shown.
    /// </summary>
    public sealed class SfbDevice : IDisposable
    {
        /// <summary>
        /// The random parent folder keeps runs apart. The last segment "fs" is the name the tab is
        /// expected to offer as the file system, and Dispose deletes the parent so nothing is left
        /// behind.
        /// </summary>
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "evrimex-sfb-" + Guid.NewGuid().ToString("N"), "fs");
        public DeviceStandInProcess StandIn { get; }

        /// <summary>
        /// Read through App.Field on every use rather than cached.
        /// </summary>
        private static GardatixSingleConnectionManager Manager => App.Field<GardatixSingleConnectionManager>("_connectionManager");

        public SfbDevice()
        {
            Directory.CreateDirectory(Folder);
            StandIn = new DeviceStandInProcess(new[] { "$VERSION,CRG V2.14.3" }, 500, null, Folder);
            Assert.True(App.WaitFor(() => Manager.ConnectionLists.Any(c => c.SuggestedConnectionNames.Contains(StandIn.BtName)), 30000));
            App.Ui(() => App.Field<ToolStripDropDownButton>("connectionDropdown").Text = StandIn.BtName);
            // The same handler both connects and disconnects. Here it is called while
            // disconnected, and the wait below confirms the link really came up.
            ConnectOrDisconnect();
            Assert.True(App.WaitFor(() => Manager.IsConnected == true, 20000));
            App.Ui(() =>
            {
                // Clearance is given before the SFB tab is selected. Both touch UI state, so they
                // run through App.Ui.
                GeneralLib.GiveTempClearance();
                App.Field<TabControl>("uiTabControl").SelectedTab = App.Field<TabPage>("sfbTab");
            });
            // The Activations tab reads the same file system when it is shown; that read ends first.
            var activations = App.Get<SFBLib>(App.Field<ActivationTab>("activationTab1"), "_sfb");
            Assert.True(App.WaitFor(() => activations.State == SFBState.Waiting, 20000));
        }

        /// <summary>
        /// Simulates a left click on the connection control by invoking the window's private
        /// ManageConnection handler with the window itself as sender.
        /// </summary>
        private static void ConnectOrDisconnect() =>
            App.Call(App.Window, "ManageConnection", App.Window, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

        /// <summary>
        /// Tear-down runs in reverse order of set-up: clearance is withdrawn first, and the link is
        /// dropped only if it is still up, because a second call would reconnect.
        /// </summary>
        public void Dispose()
        {
            App.Ui(() => GeneralLib.ChangeClearance(false));
            if (App.Ui(() => Manager.IsConnected == true))
                ConnectOrDisconnect();
            App.WaitFor(() => Manager.IsConnected == false);
            StandIn.Dispose();
            // Deletes the random parent folder, not just "fs".
            Directory.Delete(Path.GetDirectoryName(Folder), true);
        }
    }

    /// <summary>
    /// The SFB tab's jobs, as a user does them, against the device stand-in's file system.
    /// </summary>
    public class SfbTests : IClassFixture<SfbDevice>, IDisposable
    {
        private readonly SfbDevice _device;
        /// <summary>
        /// xUnit builds a new instance for every test while sharing the one SfbDevice, so the tab
        /// is looked up again for each test.
        /// </summary>
        private readonly SFBControl _tab = App.Field<SFBControl>("sfbControl1");
        /// <summary>
        /// A fresh PC-side folder per test holds the files to send and receives the saved files.
        /// Dispose deletes it.
        /// </summary>
        private readonly string _pc = Path.Combine(Path.GetTempPath(), "evrimex-sfb-pc-" + Guid.NewGuid().ToString("N"));

        /// <summary>
        /// Every test starts from the same device tree. The root holds logs/, readme.txt (13 bytes)
        /// and blob.bin (5000 bytes). logs holds a.log (8 bytes), b.bin (2000 bytes) and empty.txt
        /// (0 bytes), 7021 bytes in all. Whatever an earlier test left in the shared folder is
        /// wiped first.
        /// </summary>
        public SfbTests(SfbDevice device)
        {
            _device = device;
            foreach (string dir in Directory.GetDirectories(device.Folder))
                Directory.Delete(dir, true);
            foreach (string file in Directory.GetFiles(device.Folder))
                File.Delete(file);
            Directory.CreateDirectory(Path.Combine(device.Folder, "logs"));
            File.WriteAllText(Path.Combine(device.Folder, "readme.txt"), "hello device\n");
            // Different seeds give each binary file its own content, so a byte-for-byte comparison
            // catches files that are swapped or misplaced.
            File.WriteAllBytes(Path.Combine(device.Folder, "blob.bin"), Bytes(5000, 1));
            File.WriteAllText(Path.Combine(device.Folder, "logs", "a.log"), "log one\n");
            File.WriteAllBytes(Path.Combine(device.Folder, "logs", "b.bin"), Bytes(2000, 2));
            File.WriteAllBytes(Path.Combine(device.Folder, "logs", "empty.txt"), new byte[0]);
            Directory.CreateDirectory(_pc);
            // The tab is relisted from the top so its grid and storage figures match the new tree
            // before the test acts.
            GetFileInfo();
        }

        public void Dispose()
        {
            // A test that ends with a transfer still running gets it cancelled, so the next test
            // finds the tab idle. Only then is the PC folder removed.
            if (!App.WaitFor(() => !_tab.InProcess()))
                Click("CancelTransferBtn_Click");
            Directory.Delete(_pc, true);
        }

        [Fact]
        public void GetFileInfoListsTheFileSystemsAndTheRootOfTheFirst()
        {
            Assert.Equal(new[] { "fs", "Refreshing..." }, App.Ui(() => Get<ComboBox>("sfbDropdown").Items.Cast<object>().Select(i => i.ToString()).ToArray()));
            StorageInfo storage = App.Get<SFBLib>(_tab, "_SFB").sysInfo;
            Assert.Equal(16777216ul, storage.TotalSpace);
            // Used space is the sum of the fixture's file sizes: 5000 + 13 + 8 + 2000 = 7021. The
            // empty file and the logs folder add nothing.
            Assert.Equal(5000ul + 13 + 8 + 2000, storage.UsedSpace);
            // Free space is total less used: 16777216 - 7021 = 16770195.
            Assert.Equal(16777216ul - storage.UsedSpace, storage.FreeSpace);
            // The textboxes must show the same strings StorageInfo formats, so the display is
            // checked without fixing a format in the test.
            Assert.Equal(new[] { storage.GetTotalSpace(), storage.GetUsedSpace(), storage.GetFreeSpace() },
                App.Ui(() => new[] { Get<TextBox>("totalSpacetextbox").Text, Get<TextBox>("usedSpaceTextbox").Text, Get<TextBox>("freeSpacetextbox").Text }));
            // The stand-in says it supports fast transfer, so Quick Save is offered.
            Assert.True(App.WaitFor(() => Get<Button>("quickReceiveBtn").Visible));
        }

        [Fact]
        public void EnterAFolderGoBackPreviewAFileAndSendBackTheEdit()
        {
            // A folder is entered by selecting its row and calling the Next handler, and Back
            // returns to the root. Each listing is checked against disk.
            Select("logs");
            Click("NextBtn_Click");
            WaitListed("logs");
            Click("Backbtn_Click");
            WaitListed("");

            // With 10 preview bytes, only the start of the 13-byte readme is fetched: "hello
            // device\n" becomes "hello devi".
            App.Ui(() => Get<NumericUpDown>("preveiwBytes").Value = 10);
            Select("readme.txt");
            Click("NextBtn_Click");
            SFBPreviewForm preview = null;
            // The preview opens as a form of its own, so it is found among the open forms rather
            // than through the tab.
            Assert.True(App.WaitFor(() => (preview = Application.OpenForms.OfType<SFBPreviewForm>().FirstOrDefault()) != null));
            try
            {
                Assert.Equal("hello devi", preview.FileData);
                // The edit replaces the whole file on the device, including the part the preview
                // never fetched, as the check on readme.txt below shows.
                App.Ui(() => App.Get<RichTextBox>(preview, "previewFileTextbox").Text = "hello edit\nmore");
                App.Call(preview, "SendEditButton_Click", preview, EventArgs.Empty);
                // Sending the edit ends with the root relisted, and that listing already carries
                // the new size of readme.txt.
                WaitListed("");
                Assert.Equal("hello edit\nmore", File.ReadAllText(Path.Combine(_device.Folder, "readme.txt")));
            }
            finally
            {
                // The form is closed and the preview size put back to 1000 even when an assertion
                // fails, so later tests in the same fixture find the tab as before.
                App.Ui(() =>
                {
                    preview.Close();
                    Get<NumericUpDown>("preveiwBytes").Value = 1000;
                });
            }
        }

        [Fact]
        public void DroppedFilesAreSentToTheCurrentFolderAfterAskingAboutANameOnTheDevice()
        {
            // a.log shares its name with a file already in logs, which is what raises the
            // question. The other two names are new.
            var pcFiles = new[] { Pc("new.txt", Encoding.ASCII.GetBytes("new file\n")), Pc("big.bin", Bytes(1000, 3)), Pc("a.log", Bytes(400, 4)) };
            Select("logs");
            Click("NextBtn_Click");
            WaitListed("logs");

            // The answering task is started before the drop so that it can click Yes in the
            // question the drop raises. Waiting on it afterwards makes sure the question was seen
            // and answered.
            Task answer = Answer("Yes");
            App.Call(_tab, "PcFilesListbox_DragDrop", _tab, new DragEventArgs(new DataObject(DataFormats.FileDrop, pcFiles), 0, 0, 0, DragDropEffects.Copy, DragDropEffects.Copy));
            answer.Wait();
            // The drop only adds the files to the pending list. Send Files uploads them into the
            // folder currently listed.
            Click("SendFilesBtn_Click");

            WaitListed("logs");
            // Each PC file is compared with the device copy in logs. a.log must now hold the
            // dropped 400 bytes, not the old 8.
            foreach (string file in pcFiles)
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(_device.Folder, "logs", Path.GetFileName(file))));
            // Both the listbox and the private pcFiles list are emptied, so no dropped file is
            // still pending for a later test.
            App.Ui(() =>
            {
                Get<ListBox>("pcFilesListbox").Items.Clear();
                Get<List<string>>("pcFiles").Clear();
            });
        }

        [Fact]
        public void SelectAndSendSendsEveryFileChosenInTheDialog()
        {
            var pcFiles = new[] { Pc("one.txt", Bytes(10, 5)), Pc("two.bin", Bytes(700, 6)) };
            // Pointing the dialog at the PC folder lets the typed names resolve there without full
            // paths.
            App.Ui(() => Get<OpenFileDialog>("fileBrowser").InitialDirectory = _pc);

            // Two names, each quoted and separated by a space in the dialog's file name box,
            // select both files at once, and Open confirms.
            Task answer = Answer("Open", "\"one.txt\" \"two.bin\"");
            Click("SelectAndSendFilesbtn_Click");
            answer.Wait();

            // Files chosen this way reach the device without a separate Send click, in the current
            // root folder.
            WaitListed("");
            foreach (string file in pcFiles)
                Assert.Equal(File.ReadAllBytes(file), File.ReadAllBytes(Path.Combine(_device.Folder, Path.GetFileName(file))));
            App.Ui(() =>
            {
                Get<ListBox>("pcFilesListbox").Items.Clear();
                Get<List<string>>("pcFiles").Clear();
            });
        }

        /// <summary>
        /// Case 1 is a plain save that keeps structure and yields logs/ paths. Case 2 is a quick
        /// save that flattens folders and yields bare names. Expected arrays are in ordinal order,
        /// so "b.bin" comes before "blob.bin", because '.' sorts before 'l'.
        /// </summary>
        [Theory]
        [InlineData(false, true, new[] { "blob.bin", "logs/a.log", "logs/b.bin", "logs/empty.txt" })]
        [InlineData(true, false, new[] { "a.log", "b.bin", "blob.bin", "empty.txt" })]
        public void SaveToPcWritesTheSelectedFilesAndFoldersByteForByte(bool quick, bool keepStructure, string[] saved)
        {
            App.Ui(() => Get<CheckBox>("maintainFolderStructureCheckbox").Checked = keepStructure);
            // Selecting a file and a folder together checks that the folder is saved with all its
            // files, the empty one included.
            Select("blob.bin", "logs");
            Receive(quick);

            // The whole save is allowed 20 seconds to finish before the PC folder is read.
            Assert.True(App.WaitFor(() => !_tab.InProcess(), 20000));
            // Paths are made relative by cutting off the PC folder's length plus one separator.
            Assert.Equal(saved, Directory.GetFiles(_pc, "*", SearchOption.AllDirectories).Select(f => f.Substring(_pc.Length + 1)).OrderBy(f => f, StringComparer.Ordinal));
            foreach (string file in saved)
                Assert.Equal(File.ReadAllBytes(Path.Combine(_device.Folder, keepStructure || file == "blob.bin" ? file : "logs/" + file)), File.ReadAllBytes(Path.Combine(_pc, file)));
            // The checkbox is set back to checked for the tests that follow.
            App.Ui(() => Get<CheckBox>("maintainFolderStructureCheckbox").Checked = true);
        }

        [Fact]
        public void RenameAndDeleteChangeTheDeviceFolderAndTheListing()
        {
            // Rename acts on the selected row, using the name typed in the rename box.
            Select("readme.txt");
            App.Ui(() => Get<TextBox>("renameTextbox").Text = "notes.txt");
            Click("RenameFileBtn_Click");
            WaitListed("");
            Assert.True(File.Exists(Path.Combine(_device.Folder, "notes.txt")));

            // A single file is deleted without a question, so no answering task is started.
            Select("blob.bin");
            Click("DelFileBtn_Click");
            WaitListed("");

            // More than one item, or a folder, asks first.
            Select("logs", "notes.txt");
            Task answer = Answer("Yes");
            Click("DelFileBtn_Click");
            answer.Wait();
            WaitListed("");
            // After both deletes the device root is empty, logs and its files included, and no
            // error was shown.
            Assert.Empty(Directory.GetFileSystemEntries(_device.Folder));
            Assert.Equal("", App.Ui(() => Get<TextBox>("errorMsgTextbox").Text));
        }

        [Fact]
        public void CancelTransferStopsARunningReceiveAndFreesTheTab()
        {
            // A 1,000,000-byte file gives a transfer long enough to cancel partway through.
            byte[] big = Bytes(1000000, 7);
            File.WriteAllBytes(Path.Combine(_device.Folder, "big.bin"), big);
            // The new file was written outside the tab, so the tab must relist before the file can
            // be selected.
            GetFileInfo();
            Select("big.bin");
            Receive(false);
            // The cancel is clicked only once the tab is busy and its status begins with "Got 2",
            // so the receive is under way when the cancel comes.
            Assert.True(App.WaitFor(() => _tab.InProcess() && Get<TextBox>("statusTextbox").Text.StartsWith("Got 2")));

            Click("CancelTransferBtn_Click");
            Assert.True(_device.StandIn.WaitForOutput("transfer cancelled"));
            Assert.False(App.Ui(() => _tab.InProcess()));
            // What arrived before the cancel is kept.
            byte[] partial = File.ReadAllBytes(Path.Combine(_pc, "big.bin"));
            // The partial file must be a true prefix: at least one byte, short of the full size,
            // and equal to the start of the original.
            Assert.InRange(partial.Length, 1, big.Length - 1);
            Assert.Equal(big.Take(partial.Length), partial);
            // Leaves the tab listing the root again before tear-down.
            GetFileInfo();
        }

        /// <summary>
        /// Get File Info from the start ("na": no file system chosen): the first file system is
        /// picked and its root listed with its storage figures.
        /// </summary>
        private void GetFileInfo()
        {
            // A refresh is issued only once any earlier job has finished.
            Assert.True(App.WaitFor(() => !_tab.InProcess()));
            App.Get<SFBLib>(_tab, "_SFB").selectedFSName = "na";
            Click("RefreshBtn_Click");
            WaitListed("");
            // Expected used space is recomputed from the folder, because a test may have added
            // files. The wait also requires the used-space textbox to show the new figure, which
            // is checked separately from sysInfo.
            ulong used = (ulong)new DirectoryInfo(_device.Folder).GetFiles("*", SearchOption.AllDirectories).Sum(f => f.Length);
            Assert.True(App.WaitFor(() => !_tab.InProcess() && App.Get<SFBLib>(_tab, "_SFB").sysInfo.UsedSpace == used &&
                                          Get<TextBox>("usedSpaceTextbox").Text == App.Get<SFBLib>(_tab, "_SFB").sysInfo.GetUsedSpace()));
        }

        /// <summary>
        /// Waits until the tab lists what the device folder holds and stays idle for a few polls
        /// (the storage request that follows a listing has been answered too).
        /// </summary>
        private void WaitListed(string folder)
        {
            // A folder of "" gives the device root itself.
            string path = Path.Combine(_device.Folder, folder);
            List<string> expected = null, shown = null;
            int idle = 0;
            // Fails after 15 seconds with a message showing the last grid and disk lists. Each
            // list falls back to the other when it was never set.
            Assert.True(App.WaitFor(() =>
            {
                try
                {
                    // Expected entries take the grid's form: folders as "name 0 DIRECTORY" and
                    // files as "name size FILE", so readme.txt gives "readme.txt 13 FILE". Both
                    // sides are sorted, so row order does not matter.
                    expected = Directory.GetDirectories(path).Select(d => Path.GetFileName(d) + " 0 DIRECTORY")
                        .Concat(Directory.GetFiles(path).Select(f => Path.GetFileName(f) + " " + new FileInfo(f).Length + " FILE"))
                        .OrderBy(s => s).ToList();
                }
                catch (IOException)
                {
                    return false; // the stand-in is changing the folder
                }
                shown = Listed();
                // Four consecutive idle, matching polls are needed. Any busy or mismatched poll
                // resets the count, so a listing that is briefly right in the middle of a refresh
                // is not accepted.
                idle = !_tab.InProcess() && shown.SequenceEqual(expected) ? idle + 1 : 0;
                return idle > 3;
            }, 15000), $"listed [{string.Join(", ", shown ?? expected)}], device [{string.Join(", ", expected ?? shown)}]");
        }

        /// <summary>
        /// Each row's bound SFBFileInfo is rendered with FileBytes() and FileType, the same form
        /// WaitListed builds from disk.
        /// </summary>
        private List<string> Listed() => Get<DataGridView>("fileStructureGrid").Rows.Cast<DataGridViewRow>()
            .Select(r => (SFBFileInfo)r.DataBoundItem).Select(f => $"{f.FileName} {f.FileBytes()} {f.FileType}").OrderBy(s => s).ToList();

        /// <summary>
        /// The selection is replaced, not added to. Names without a matching row are skipped
        /// silently.
        /// </summary>
        private void Select(params string[] names) => App.Ui(() =>
        {
            var grid = Get<DataGridView>("fileStructureGrid");
            grid.ClearSelection();
            foreach (DataGridViewRow row in grid.Rows)
                row.Selected = names.Contains(((SFBFileInfo)row.DataBoundItem).FileName);
        });

        /// <summary>
        /// Save Files to PC or Quick Save to PC into the test's PC folder: the folder dialog is
        /// cancelled and the tab given the folder as the dialog's OK would.
        /// </summary>
        private void Receive(bool quick)
        {
            // The folder dialog is answered with Cancel. The shared handler tells a plain save
            // from a quick one by its sender, so the matching button is passed.
            Task answer = Answer("Cancel");
            App.Call(_tab, "RecieveFilesBtn_Click", Get<Button>(quick ? "quickReceiveBtn" : "recieveFilesBtn"), EventArgs.Empty);
            answer.Wait();
            App.Ui(() =>
            {
                Set("saveFileDirectory", _pc);
                Set("fileRecieveInProgress", true);
            });
            // Starts the receive with the two fields just set.
            App.Call(_tab, "ManageReceive");
        }

        /// <summary>
        /// Invokes a private event handler with the tab as sender and empty event args.
        /// </summary>
        private void Click(string handler) => App.Call(_tab, handler, _tab, EventArgs.Empty);

        private T Get<T>(string name) => App.Get<T>(_tab, name);

        /// <summary>
        /// Writes a private instance field by reflection. A wrong name makes GetField return null,
        /// and SetValue then throws.
        /// </summary>
        private void Set(string name, object value) =>
            _tab.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(_tab, value);

        /// <summary>
        /// Returns the full path, which is the form both the drop data and the comparisons need.
        /// </summary>
        private string Pc(string name, byte[] content)
        {
            string path = Path.Combine(_pc, name);
            File.WriteAllBytes(path, content);
            return path;
        }

        /// <summary>
        /// A seeded Random fills the buffer, so the same count and seed give the same bytes within
        /// a run.
        /// </summary>
        private static byte[] Bytes(int count, int seed)
        {
            var bytes = new byte[count];
            new Random(seed).NextBytes(bytes);
            return bytes;
        }

        /// <summary>
        /// Clicks a button of the next modal window the program opens (a question or a file dialog),
        /// first typing the text into its editable box when one is given.
        /// </summary>
        private static Task Answer(string button, string typed = null) => Task.Run(() =>
        {
            // Runs on the thread pool so it can wait while the UI thread sits inside the modal
            // dialog. The first modal form found is the one answered.
            Form window = null;
            Assert.True(App.WaitFor(() => (window = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Modal)) != null));
            App.Ui(() =>
            {
                if (typed != null)
                    All(window).OfType<ComboBox>().First(c => c.DropDownStyle == ComboBoxStyle.DropDown).Text = typed;
                // '&' marks a mnemonic in button text, so it is stripped before matching: "&Yes"
                // matches "Yes".
                All(window).OfType<Button>().First(b => b.Text.Replace("&", "") == button).PerformClick();
            });
            // A closed message box left to Mono's finalizer can lay out the main window off the UI thread.
            Assert.True(App.WaitFor(() => !Application.OpenForms.Cast<Form>().Contains(window)));
            App.Ui(() => window.Dispose());
        });

        /// <summary>
        /// Lists every descendant control depth-first, each one before its own children.
        /// </summary>
        private static IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));
    }

    /// <summary>
    /// The rules the SFB jobs rest on, in SFBLib, with the test answering as the device. Device
    /// lines arrive as the link hands them on: split at commas, the last field ending in CRLF.
    /// </summary>
    public class SfbLibTests : IDisposable
    {
        /// <summary>
        /// The static send hook is saved so that Dispose can put it back, because every SFBLib
        /// shares it.
        /// </summary>
        private readonly Action<object> _send = SFBLib.SendCommand;
        private readonly List<string> _sent = new List<string>();
        private readonly List<string> _events = new List<string>();
        /// <summary>
        /// The second argument "t" is the field every device line in these tests carries after
        /// "$SFB".
        /// </summary>
        private readonly SFBLib _sfb = new SFBLib("TEST", "t");
        private readonly string _folder = Path.Combine(Path.GetTempPath(), "evrimex-sfblib-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// A listing entry for f.bin in /d, 700 bytes long like _data, so its full device name is
        /// /d/f.bin.
        /// </summary>
        private readonly SFBFileInfo _file = new SFBFileInfo("/d", new[] { "$SFB", "t", "FINFO", "f.bin", "700", "5" });
        private readonly byte[] _data = new byte[700];

        public SfbLibTests()
        {
            new Random(8).NextBytes(_data);
            Directory.CreateDirectory(_folder);
            // Lines the library sends are recorded instead of going out, and the tests read them
            // from _sent.
            SFBLib.SendCommand = line => _sent.Add((string)line);
            // Events are recorded as "done" or "failed", then the state, then the reason, which is
            // the form the assertions compare.
            _sfb.ProcessDone += (s, e) => _events.Add($"done {e.SFBEventState} {e.Reason}");
            _sfb.ProcessFailed += (s, e) => _events.Add($"failed {e.SFBEventState} {e.Reason}");
        }

        public void Dispose()
        {
            SFBLib.SendCommand = _send;
            Directory.Delete(_folder, true);
        }

        /// <summary>
        /// 0 bytes still makes one packet, and 336 bytes fit in one. 337 bytes need two packets,
        /// and 1000 need three (336 + 336 + 328).
        /// </summary>
        [Theory]
        [InlineData(0, 1)]
        [InlineData(336, 1)]
        [InlineData(337, 2)]
        [InlineData(1000, 3)]
        public void AnUploadGoesInBase64PacketsOf336BytesWithTheirChecksums(int size, int packets)
        {
            // Sizes above 700 are made by repeating _data.
            byte[] file = _data.Concat(_data).Take(size).ToArray();
            // A device that answers the storage request at once: the packets are ready by then.
            SFBLib.SendCommand = line =>
            {
                _sent.Add((string)line);
                if (((string)line).EndsWith(",GSI")) Device("$SFB,t,SINFO,100000,0,100000,64");
            };
            // The send starts as soon as the storage figures arrive, from the done event of the
            // storage request.
            _sfb.ProcessDone += (s, e) => { if (e.SFBEventState == SFBState.GetStorageInfo) _sfb.StartFileSend(); };

            Assert.True(_sfb.UploadFile("d/f.bin", file.ToList()));
            // The device path gets a leading slash: "d/f.bin" is requested as "/d/f.bin".
            Assert.Equal("$SFB,t,SFR,/d/f.bin", _sent.Last());
            var received = new List<byte>();
            for (int n = 0; n < packets; n++)
            {
                // FACK,n acknowledges packet n and draws packet n+1, so FACK,0 asks for the first.
                // In a packet, fields 2 to 4 are PKT, its number counted from 1, and the total.
                // Field 5 is the Base64 data, and field 6 is the byte sum modulo 256.
                Device("$SFB,t,FACK," + n);
                string[] packet = _sent.Last().Split(',');
                Assert.Equal(new[] { "PKT", (n + 1).ToString(), packets.ToString() }, packet.Skip(2).Take(3));
                byte[] bytes = Convert.FromBase64String(packet[5]);
                Assert.Equal(bytes.Sum(b => b) % 256, int.Parse(packet[6]));
                received.AddRange(bytes);
            }
            Device("$SFB,t,DONE");

            Assert.Equal(file, received);
            Assert.Equal("done SendFilesTo File Transfer Successful!", _events.Last());
            // Free space drops by the file size after success; for 337 bytes, 100000 - 337 =
            // 99663.
            Assert.Equal(100000ul - (ulong)size, _sfb.sysInfo.FreeSpace);
        }

        [Theory]
        [InlineData("SINFO,100000,0,500,64", null)]
        [InlineData("SINFO,100000,0,100000,64", "DONE")]
        [InlineData("SINFO,100000,0,100000,64", "ERR,File Transfer Failed")]
        public void AnUploadStopsWhenItDoesNotFitOrTheDeviceEndsItEarly(string storage, string reply)
        {
            _sfb.UploadFile("f.bin", _data.ToList());
            Device("$SFB,t," + storage);
            Tuple<bool, string> started = _sfb.StartFileSend();
            if (reply == null)
            {
                Assert.False(started.Item1);
                Assert.StartsWith("No Space Left for Files.", started.Item2);
                Assert.Equal("$SFB,t,GSI", _sent.Last());
                return;
            }
            Device("$SFB,t,FACK,0");
            Device("$SFB,t,BPKT,1,Bad checksum");
            // BPKT,1 makes the library resend packet 1 unchanged, so the last two lines sent are
            // equal.
            Assert.Equal(_sent[_sent.Count - 2], _sent.Last());
            Device("$SFB,t," + reply);
            Assert.Equal(reply == "DONE" ? "failed SendFilesTo Transfer Failed, File Finished too early!" : "failed SendFilesTo Device Reported Error", _events.Last());
            Assert.Equal(SFBState.Waiting, _sfb.State);
        }

        [Theory]
        [InlineData("/", "/")]
        [InlineData("", "/")]
        [InlineData("/logs", "/logs/")]
        public void AListingJoinsEachNameToTheFolderAsked(string folder, string prefix)
        {
            _sfb.SendFileStructureRequest(folder);
            Assert.Equal("$SFB,t,GFS," + folder, _sent.Last());
            Device("$SFB,t,FINFO,a.txt,1500,5");
            Device("$SFB,t,FINFO,sub,0,3");
            Device("$SFB,t,DONE");
            Device("$SFB,t,FINFO,late.txt,1,5");

            Assert.Equal(new[] { prefix + "a.txt 1500 FILE", prefix + "sub 0 DIRECTORY" },
                _sfb.RetrievedFiles.Select(f => $"{f.GetFullFileName()} {f.FileBytes()} {f.FileType}"));
            Assert.Equal("done GetFileStructure 2 files found!", _events.Single());
        }

        [Theory]
        [InlineData("SINFO,1000,400,600,64", 1000, 400, 600)]
        [InlineData("SINFO,1000,x,600,64", 0, 0, 0)]
        [InlineData("SINFO,1000,400", 0, 0, 0)]
        public void StorageFiguresAreReadFromSinfo(string reply, int total, int used, int free)
        {
            _sfb.SendStorageInfoRequest();
            Device("$SFB,t," + reply);
            Assert.Equal(new[] { (ulong)total, (ulong)used, (ulong)free }, new[] { _sfb.sysInfo.TotalSpace, _sfb.sysInfo.UsedSpace, _sfb.sysInfo.FreeSpace });
            Assert.Equal("done GetStorageInfo Storage Info Acquired!", _events.Single());
        }

        [Theory]
        [InlineData("DEL", "DONE", "done DeleteFile File Deleted Successfully")]
        [InlineData("DEL", "DIRDEL,START|DIRDEL,DEL,/d/x|DIRDEL,DONE", "done DeleteDirectory Directory Deletion Complete!")]
        [InlineData("DEL", "DIRDEL,START|DIRDEL,ERR,locked", "failed DeleteDirectory Directory Deletion Failed! Reason: locked")]
        [InlineData("DEL", "ERR,busy", "failed DeleteFile Deletion Failed! Reason busy")]
        [InlineData("NAME", "DONE", "done Rename File Renamed Successfully")]
        [InlineData("NAME", "ERR,exists", "failed Rename Could not rename file!")]
        [InlineData("RIF", "DONE", "done RemoveInvalidFiles Finished Removing Invalid Files!")]
        [InlineData("GFS", "ERR,no folder", "failed GetFileStructure Cannot get file structure, cannot open directory.")]
        public void EachRequestEndsInItsEventOnTheDevicesReply(string request, string replies, string end)
        {
            switch (request)
            {
                case "DEL": _sfb.SendDeleteFileRequest("/d"); break;
                case "NAME": _sfb.SendRenameFileRequest("/a", "/b"); break;
                case "RIF": _sfb.SendRemoveInvalidFilesRequest(); break;
                case "GFS": _sfb.SendFileStructureRequest("/d"); break;
            }
            Assert.StartsWith("$SFB,t," + request, _sent.Last());
            foreach (string reply in replies.Split('|'))
                Device("$SFB,t," + reply);
            // TrimEnd drops the CRLF that comes with a reason taken from the last field.
            Assert.Equal(end, _events.Single().TrimEnd());
            Assert.Equal(SFBState.Waiting, _sfb.State);
        }

        [Fact]
        public void AReceiveAcknowledgesGoodPacketsAsksAgainForBadOnesAndWritesTheFile()
        {
            // The save path's sub folder does not exist yet, so the receive must create it.
            string save = Path.Combine(_folder, "sub", "f.bin");
            _sfb.StartFileReceive(_file, save, 0);
            // SFS asks for the file with the number of bytes wanted. Passing 0 asks for the full
            // 700.
            Assert.Equal("$SFB,t,SFS,/d/f.bin,700", _sent.Last());

            // With the checksum off by one, BPKT,1 asks for the packet again. The correct packet
            // gets FACK,1. A repeat of it gets FACK,1 once more without being written twice, as
            // the final file comparison shows.
            Device(Packet("PKT", 1, 3, 1));
            Assert.Equal("$SFB,t,BPKT,1", _sent.Last());
            Device(Packet("PKT", 1, 3));
            Assert.Equal("$SFB,t,FACK,1", _sent.Last());
            _sent.Clear();
            Device(Packet("PKT", 1, 3));
            Assert.Equal("$SFB,t,FACK,1", _sent.Single());
            // Packets 2 and 3 complete the file: 336 + 336 + 28 = 700 bytes.
            Device(Packet("PKT", 2, 3));
            Device(Packet("PKT", 3, 3));
            Assert.Equal("$SFB,t,FACK,3", _sent.Last());
            Device("$SFB,t,DONE");

            Assert.Equal(_data, File.ReadAllBytes(save));
            Assert.Equal("done PullFilesFrom ", _events.Single());
        }

        [Fact]
        public void APreviewAsksForItsFirstBytesAndHandsOnTheText()
        {
            string text = null;
            // A callback in place of a path makes this a preview. 10 bytes are asked for, and the
            // text is passed on after DONE.
            _sfb.StartFileReceive(_file, t => text = t, 10);
            Assert.Equal("$SFB,t,SFS,/d/f.bin,10", _sent.Last());
            byte[] hello = Encoding.ASCII.GetBytes("hello, you");
            Device($"$SFB,t,PKT,1,1,{Convert.ToBase64String(hello)},{hello.Sum(b => b) % 256}");
            Device("$SFB,t,DONE");
            Assert.Equal("hello, you", text);
        }

        [Fact]
        public void AQuickReceiveAsksForTheMissingPacketsAndWritesThemInOrder()
        {
            string save = Path.Combine(_folder, "f.bin");
            // SFFS starts the quick form, in which SPKT packets may arrive in any order.
            _sfb.StartFastFileReceive(_file, save, 0);
            Assert.Equal("$SFB,t,SFFS,/d/f.bin,700", _sent.Last());

            Device(Packet("SPKT", 3, 3));
            Device(Packet("SPKT", 1, 3));
            // LDONE with packet 2 missing draws RSD,2. Once all packets are in, LDONE draws
            // FFSDONE, and the device's DONE ends the transfer.
            Device("$SFB,t,LDONE");
            Assert.Equal("$SFB,t,RSD,2", _sent.Last());
            Device(Packet("SPKT", 2, 3));
            Device("$SFB,t,LDONE");
            Assert.Equal("$SFB,t,FFSDONE", _sent.Last());
            Device("$SFB,t,DONE");

            // The packets are written in order even though they arrived as 3, 1, 2.
            Assert.Equal(_data, File.ReadAllBytes(save));
            Assert.Equal("done FastFilePull Finished Fast File Transfer", _events.Single());
        }

        [Theory]
        [InlineData("plain")]
        [InlineData("preview")]
        [InlineData("quick")]
        public void CancelSendsCclEndsQuietlyAndKeepsOnlyAPlainReceivesBytes(string how)
        {
            string save = Path.Combine(_folder, "f.bin");
            if (how == "preview") _sfb.StartFileReceive(_file, t => { }, 0);
            else if (how == "quick") _sfb.StartFastFileReceive(_file, save, 0);
            else _sfb.StartFileReceive(_file, save, 0);
            Device(Packet(how == "quick" ? "SPKT" : "PKT", 1, 3));

            _sfb.CancelProcess();

            Assert.Equal("$SFB,t,CCL", _sent.Last());
            Assert.Equal(SFBState.Waiting, _sfb.State);
            Assert.Empty(_events);
            Assert.Equal(how == "plain", File.Exists(save));
            if (how == "plain")
                Assert.Equal(_data.Take(336), File.ReadAllBytes(save));
        }

        [Fact]
        public void AQuickReceiveTheDeviceEndsWithAnErrorFailsOnce()
        {
            // An ERR in a quick receive raises exactly one failed event.
            _sfb.StartFastFileReceive(_file, Path.Combine(_folder, "f.bin"), 0);
            Device(Packet("SPKT", 1, 3));
            Device("$SFB,t,ERR,read failed");
            Assert.Equal("failed FastFilePull Finished Fast File Transfer", _events.Single());
        }

        [Fact]
        public void ASecondQuickReceiveThatGetsNoPacketWritesNoneOfTheFirstFile()
        {
            _sfb.StartFastFileReceive(_file, Path.Combine(_folder, "a.bin"), 0);
            for (int n = 1; n <= 3; n++)
                Device(Packet("SPKT", n, 3));
            Device("$SFB,t,LDONE");
            Device("$SFB,t,DONE");
            string save = Path.Combine(_folder, "b.bin");
            _sfb.StartFastFileReceive(_file, save, 0);
            Device("$SFB,t,ERR,no file");

            Assert.Empty(File.ReadAllBytes(save));
            Assert.Equal("failed FastFilePull Finished Fast File Transfer", _events.Last());
        }

        [Fact]
        public void APacketWithGarbledDataIsAskedForAgain()
        {
            _sfb.StartFileReceive(_file, Path.Combine(_folder, "f.bin"), 0);
            string[] packet = Packet("PKT", 1, 3).Split(',');
            // '#' is not a Base64 character, so the data cannot be decoded, and the packet is
            // asked for again just like one with a bad checksum.
            packet[5] = "#" + packet[5].Substring(1);
            Device(string.Join(",", packet));
            Assert.Equal("$SFB,t,BPKT,1", _sent.Last());
            Device(Packet("PKT", 1, 3));
            Assert.Equal("$SFB,t,FACK,1", _sent.Last());
            // Ends the receive before tear-down.
            _sfb.CancelProcess();
        }

        [Theory]
        [InlineData("$SFB,?", "$SFB,?,t")]
        [InlineData("$SFB,t,GFS,/d", "$SFB,t,DONE")]
        [InlineData("$SFB,t,GSI", "$SFB,t,SINFO,1000,400,600,64")]
        public void ARequestTheDeviceDoesNotAnswerIsSentAgain(string request, string reply)
        {
            if (request == "$SFB,?") _sfb.SendDeviceInfoRequest();
            else if (request.Contains("GFS")) _sfb.SendFileStructureRequest("/d");
            else _sfb.SendStorageInfoRequest();
            Assert.True(SpinWait.SpinUntil(() => _sent.Count(l => l == request) > 1, 4000));
            Device(reply);
            Assert.StartsWith("done ", _events.Single());
        }

        [Fact]
        public void AnUploadPacketTheDeviceDoesNotAcknowledgeIsSentAgain()
        {
            // 500 bytes make two packets, of 336 and 164 bytes. Each one must be repeated within 4
            // seconds while unacknowledged.
            _sfb.UploadFile("f.bin", _data.Take(500).ToList());
            Device("$SFB,t,SINFO,100000,0,100000,64");
            _sfb.StartFileSend();
            for (int n = 0; n < 2; n++)
            {
                Device("$SFB,t,FACK," + n);
                string packet = _sent.Last();
                Assert.StartsWith($"$SFB,t,PKT,{n + 1},2,", packet);
                Assert.True(SpinWait.SpinUntil(() => _sent.Count(l => l == packet) > 1, 4000));
            }
            Device("$SFB,t,DONE");
            Assert.Equal("done SendFilesTo File Transfer Successful!", _events.Last());
        }

        [Fact]
        public void APullWhosePacketsComeSecondsApartIsNotTimedOut()
        {
            string save = Path.Combine(_folder, "f.bin");
            _sfb.StartFileReceive(_file, save, 0);
            for (int n = 1; n <= 3; n++)
            {
                Thread.Sleep(n == 1 ? 0 : 8000);
                Device(Packet("PKT", n, 3));
            }
            Device("$SFB,t,DONE");
            Assert.Equal("done PullFilesFrom ", _events.Single());
            Assert.Equal(_data, File.ReadAllBytes(save));
        }

        [Fact]
        public void ARequestTheDeviceNeverAnswersFailsAfterTenSilentSeconds()
        {
            // No event after 9 seconds and a failure within the next 5, so the timeout falls
            // between 9 and 14 seconds of silence.
            _sfb.SendStorageInfoRequest();
            Thread.Sleep(9000);
            Assert.Empty(_events);
            Assert.True(SpinWait.SpinUntil(() => _events.Count > 0, 5000));
            Assert.Equal("failed GetStorageInfo Device did not respond, Storage Info failed!", _events.Single());
            Assert.Equal(SFBState.Waiting, _sfb.State);
        }

        /// <summary>
        /// Parses on the calling thread, so the effects of a line can be checked as soon as Device
        /// returns.
        /// </summary>
        private void Device(string line) => _sfb.ParseCommand((line + "\r\n").Split(','));

        /// <summary>Packet n of _data in 336-byte packets; a checksum off by some amount when asked.</summary>
        private string Packet(string tag, int n, int total, int checksumOff = 0)
        {
            // Packet n covers the bytes from (n-1)*336 onward. For _data, packet 3 is the last 28
            // bytes.
            byte[] bytes = _data.Skip((n - 1) * 336).Take(336).ToArray();
            return $"$SFB,t,{tag},{n},{total},{Convert.ToBase64String(bytes)},{(bytes.Sum(b => b) + checksumOff) % 256}";
        }
    }
}
