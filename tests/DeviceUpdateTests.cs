/*
 * Exercises the Device Update tab end to end: a DeviceStandInProcess answers as the device over
 * its port, UpdateServer runs a shell script on a free loopback port to serve downloads, and modal
 * boxes are answered from the test thread by caption and button text. Each test gets its own
 * temporary folder and has the tab shown by the constructor; Dispose restores the static server
 * URL, clears the selected update, reshows the earlier tab and deletes the folder. Helpers chain
 * together: Session connects and disconnects around a job, GetDeviceInformation waits for the
 * device's replies, OpenSelection and DownloadLatest drive the selection form, and Start with
 * Answer drives handlers that block on a dialog. Theories then check the rules beneath the tab:
 * file keys, file kinds, module versions, serial numbers, version maps and zip contents.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using DeviceInfo;
using DeviceInformationLib;
using DeviceUpdateUI;
using GenericUILib;
using TorvaVo;
using Xunit;
using FileType = DeviceInfo.GardatixUpdateFile.GardatixFileType;

namespace PelraNia.Tests
{
    /// <summary>
    /// The Device Update tab against the device stand-in and the update server stand-in, its dialogs
    /// answered as a user answers them, and the catalogue and file rules it rests on.
    /// </summary>
    public class DeviceUpdateTests : IDisposable
    {
        /// <summary>
        /// The serial the device process reports; it is checked after Get Device Information and
        /// reused as a SerialNumber case.
        /// </summary>
        private const string Serial = "AAK4Q2MB7XBU5MTE";
        /// <summary>
        /// Names of every file in the served update; all except notes.txt are recommended, ticked
        /// and sent to the device.
        /// </summary>
        private static readonly string[] UpdateFiles = { "C1.afw", "ISOBUS.iop", "NV0820.gps", "gardatix_fw.bin", "helper_shell.bin", "ins160.bin", "notes.txt" };

        /// <summary>
        /// xUnit makes a new instance for every test, so this field initialiser reads the window's
        /// control afresh each time, before the constructor runs.
        /// </summary>
        private readonly DeviceUpdateControl control = App.Field<DeviceUpdateControl>("machineInfoControl1");
        private readonly TabPage shownTab;
        private readonly string serverUrl = Product.SERVER_URL;
        /// <summary>
        /// A unique folder per test, named with a hyphen-free GUID, holding zips, the server's copy
        /// and the device's file system; Dispose deletes it.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "evrimex-update-" + Guid.NewGuid().ToString("N"));

        public DeviceUpdateTests()
        {
            Directory.CreateDirectory(folder);
            // The value ShowTab returns is kept and handed back to ShowTab in Dispose.
            shownTab = App.ShowTab("machineInformationTab");
        }

        public void Dispose()
        {
            // SERVER_URL is static and changed by several tests and by UpdateServer, so it is
            // restored before anything else.
            Product.SERVER_URL = serverUrl;
            App.Ui(() => control._SelectedUpdate = null);
            App.ShowTab(shownTab);
            // An IOException while deleting, such as a file still held open, is swallowed so that
            // cleanup alone does not fail the test.
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }

        [Fact]
        public void GetDeviceInformationShowsWhatTheDeviceReplies()
        {
            using (var device = new DeviceStandInProcess())
                Session(device, () =>
                {
                    GetDeviceInformation();
                    // Twelve label texts, paired by position with the label names below.
                    string[] expected = { "GARDATIX-4F2A", "CRG-0", "Release Mode", "Unknown", Serial, "2.14.3", "(OEM719) 8.1", "(OpenIMU) 1.5", "V1.3", "4", "Enabled", "89314404000123456789" };
                    Func<string[]> shown = () => new[] { "btNameLabel", "productTypeLabel", "deviceModeLabel", "machineTypeLabel", "serialNumberLabel", "currentVersionLabel",
                                                         "gpsVersionLabel", "imuVersionLabel", "helperVersionLabel", "uidLabel", "RDPEnabledLabel", "simIdLabel" }.Select(Text).ToArray();
                    // The labels fill in as replies arrive, so this wait may time out; the
                    // assertion after it then shows which label differs.
                    App.WaitFor(() => shown().SequenceEqual(expected));
                    Assert.Equal(expected, shown());
                    // Only the start of the text is checked, because the label carries more after
                    // it.
                    Assert.StartsWith("June 06, 2024", Text("dobLabel"));
                });
        }

        [Fact]
        public void SelectUpdateOffersTheServersVersionsAndDownloadListsTheFilesWithTheRecommendedTicked()
        {
            using (new UpdateServer(folder))
            using (var device = new DeviceStandInProcess())
                Session(device, () =>
                {
                    GetDeviceInformation();
                    // The product box is preselected from the device that was read, CRG-0 for this
                    // serial.
                    DeviceSelectionForm form = OpenSelection();
                    Assert.Equal("CRG-0", App.Ui(() => App.Get<ComboBox>(form, "productTypeDropdown").Text));
                    App.Ui(() => App.Get<ComboBox>(form, "variantDropdown").SelectedItem = "GENERIC");
                    ComboBox versions = App.Get<ComboBox>(form, "versionDropdown");
                    // The server offers three versions for GENERIC, listed oldest first.
                    Assert.Equal(new[] { "2.13.0", "2.14.3", "2.15.0" }, App.Ui(() => versions.Items.Cast<object>().Select(v => v.ToString()).ToArray()));
                    Assert.StartsWith("Latest Version Found!", Instruction(form));
                    // Picking the oldest of the three turns the instruction into a downgrade
                    // warning; index 2 then selects the newest before downloading.
                    App.Ui(() => versions.SelectedIndex = 0);
                    Assert.StartsWith("Downgrade Selected!", Instruction(form));
                    App.Ui(() => versions.SelectedIndex = 2);
                    App.Call(form, "DownloadBtn_Click", null, EventArgs.Empty);
                    // Download closes the selection form, and the status box is read only once it
                    // has closed.
                    Assert.True(App.WaitFor(() => !Application.OpenForms.Cast<Form>().Contains(form)));

                    Assert.True(App.WaitFor(() => Text("checkForUpdatesTextbox") == "Update Downloaded!", 20000));
                    // Every update file is listed, and notes.txt alone is left unticked.
                    Assert.Equal(UpdateFiles.Length, Ticks.Count);
                    Assert.Equal(new[] { "notes.txt" }, Ticks.Where(t => !t.Value).Select(t => t.Key));
                    // Downloading also saves the product type's version map, CRG_fw.map, in the
                    // save folder.
                    Assert.True(File.Exists(Path.Combine(App.SaveFolder, "CRG_fw.map")));
                });
        }

        [Fact]
        public void WithTheServerStoppedTheUserIsToldAndCanStillPickAZip()
        {
            // Points the program at a free port where nothing listens, so every server request
            // fails.
            Product.SERVER_URL = $"http://127.0.0.1:{DeviceStandInProcess.FreePort()}/";
            // The saved BRIDGE_fw.map is deleted first; with it gone and the server unreachable,
            // choosing product 16 ends in the "Cannot Find Update" box.
            File.Delete(Path.Combine(App.SaveFolder, "BRIDGE_fw.map"));
            // A new, empty Device becomes the connected one, so the form starts with no device
            // read.
            DeviceInfo.DeviceInfo._ConnectedDevice = new Device();
            DeviceSelectionForm form = OpenSelection();
            // Queued because the selection change opens a modal message box, which Answer then
            // dismisses.
            App.Window.BeginInvoke((Action)(() => App.Get<ComboBox>(form, "productTypeDropdown").SelectedItem = Product.GrabProduct(16)));
            Answer("Cannot Find Update", "OK");
            Assert.True(App.WaitFor(() => Instruction(form) == "Please check your Internet connection and try again."));
            // The folder button stays enabled, so a zip can still be picked from disk.
            Assert.True(App.Ui(() => App.Get<Button>(form, "folderBtn").Enabled));
            App.Call(form, "CancelBtn_Click", null, EventArgs.Empty);
            // The dialog opened forms of its own: left to the finalizer, disposing it ends the program.
            Assert.True(App.WaitFor(() => App.Ui(() => form.IsDisposed)));
        }

        [Fact]
        public void StartUploadSendsTheTickedFilesToTheDevicesFileSystemAndOffersARestart()
        {
            // The device process writes the files it receives into this folder, which the test
            // lists afterwards.
            string fs = Directory.CreateDirectory(Path.Combine(folder, "fs")).FullName;
            using (new UpdateServer(folder))
            using (var device = new DeviceStandInProcess(null, 200, null, fs))
                Session(device, () =>
                {
                    GetDeviceInformation();
                    DownloadLatest();
                    // StartUpload asks for confirmation in a "Warning!" box and reports the end in
                    // a "File Transfer Complete" box; Yes on that second box asks the device to
                    // restart, seen as "<< $RESTART" in its output.
                    Start(control, "StartUpload");
                    Answer("Warning!", "Yes");
                    Answer("File Transfer Complete", "Yes");
                    Assert.True(device.WaitForOutput("<< $RESTART"));
                    // The device's folder should end up with every update file except notes.txt,
                    // byte for byte the same as the unzipped copies.
                    Assert.Equal(UpdateFiles.Where(f => f != "notes.txt").OrderBy(f => f), Directory.GetFiles(fs).Select(Path.GetFileName).OrderBy(f => f));
                    foreach (string sent in Directory.GetFiles(fs))
                        Assert.Equal(File.ReadAllBytes(Path.Combine(Unzipped, Path.GetFileName(sent))), File.ReadAllBytes(sent));
                });
        }

        [Fact]
        public void PauseCancelsTheFileUnpauseSendsItAgainAndCancelEmptiesTheQueue()
        {
            string fs = Directory.CreateDirectory(Path.Combine(folder, "fs")).FullName;
            // One large main file, so that the transfer lasts while the buttons are pressed.
            string zip = Zip("CRG_0_LARGE.zip", "C1.afw", 1000000);
            using (var device = new DeviceStandInProcess(null, 200, null, fs))
                Session(device, () =>
                {
                    StartUploadOf(zip);
                    // Waits until CompletionPercent passes 0.01, so that Pause lands during the
                    // transfer.
                    Assert.True(App.WaitFor(() => DeviceUpdateControl.updateSFB.CompletionPercent > 0.01));

                    // Pause opens a warning box, hence Start; it cancels the file on the device,
                    // and the button then reads Unpause.
                    Start(control, "PauseContinueDownloadBtn_Click");
                    Answer("Warning!", "OK");
                    Assert.True(device.WaitForOutput("transfer cancelled"));
                    Assert.True(App.WaitFor(() => Text("pauseContinueDownloadBtn") == "Unpause"));

                    // Unpause opens no box, so it is called directly; the device should then see a
                    // second SFR line for /C1.afw.
                    App.Call(control, "PauseContinueDownloadBtn_Click", null, EventArgs.Empty);
                    Assert.True(device.WaitForOutput(_ => device.Output.Count(l => l.Contains("SFR,/C1.afw")) == 2));
                    Assert.True(App.WaitFor(() => Text("pauseContinueDownloadBtn") == "Pause"));

                    // Cancel unloads the file and the device reports a second cancel, leaving no
                    // file in its folder.
                    App.Call(control, "CancelFileTransferBtn_Click", null, EventArgs.Empty);
                    Assert.Equal("Transfer cancelled by user!", Text("uploadProgressLabel"));
                    Assert.False(DeviceUpdateControl.updateSFB.FileLoaded);
                    Assert.True(device.WaitForOutput(_ => device.Output.Count(l => l.Contains("transfer cancelled")) == 2));
                    Assert.Empty(Directory.GetFiles(fs));
                });
        }

        [Fact]
        public void AFailedFileIsSentAgainUpToFiveTimesInEachUpload()
        {
            string fs = Directory.CreateDirectory(Path.Combine(folder, "fs")).FullName;
            // A folder of the file's name makes the device refuse the file.
            string refused = Directory.CreateDirectory(Path.Combine(fs, "C1.afw")).FullName;
            string zip = Zip("CRG_0_REFUSED.zip", "C1.afw", 100);
            using (var device = new DeviceStandInProcess(null, 200, null, fs))
                Session(device, () =>
                {
                    // Each failure opens an error box: six are answered, the first try plus five
                    // retries, matching six SFR lines for the file.
                    StartUploadOf(zip);
                    for (int i = 0; i < 6; i++)
                        Answer("Device Reported Error", "OK");
                    Assert.Equal(6, device.Output.Count(l => l.Contains("SFR,/C1.afw")));

                    // A later upload is retried again, and the retry succeeds once the device takes the file.
                    Start(control, "StartUpload");
                    Answer("Warning!", "Yes");
                    // The box is only waited for, so the blocking folder can be removed while the
                    // retry waits; answering it then lets the next try succeed.
                    WaitForForm<Form>(f => f.Text == "Device Reported Error");
                    Directory.Delete(refused);
                    Answer("Device Reported Error", "OK");
                    // No declines the restart offered at the end.
                    Answer("File Transfer Complete", "No");
                    Assert.True(File.Exists(Path.Combine(fs, "C1.afw")));
                });
        }

        [Fact]
        public void SaveUpdateToDriveCopiesTheUpdateUnderUpdateFileServer()
        {
            // The folder dialog's tree opens folders under the user's home.
            string drive = Directory.CreateDirectory(Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.Personal), Path.GetFileName(folder))).FullName;
            File.WriteAllText(Path.Combine(drive, "keep.txt"), "kept");
            // Where the files should land: Update/FileServer/MCMC0841 under the chosen folder.
            string saved = Path.Combine(drive, "Update", "FileServer", "MCMC0841");
            // An update folder nested in the files' folder, as an earlier save can leave, is removed.
            Directory.CreateDirectory(Path.Combine(saved, "Update"));
            // A blank Device is set as the connected one, since no device is connected in this
            // test.
            DeviceInfo.DeviceInfo._ConnectedDevice = new Device();
            try
            {
                // The server is needed only for the download and is stopped before saving.
                using (new UpdateServer(folder))
                    DownloadLatest();
                Start(control, "SaveFilesBtn_Click");
                // The save handler opens a folder dialog, answered by choosing the drive folder.
                ChooseFolder(drive);
                // Done once the nested Update folder is gone and the files' folder holds exactly
                // the update's files.
                Assert.True(App.WaitFor(() => !Directory.Exists(Path.Combine(saved, "Update")) && Directory.Exists(saved) && Directory.GetFiles(saved).Length == UpdateFiles.Length));
                foreach (string name in UpdateFiles)
                    Assert.Equal(File.ReadAllBytes(Path.Combine(Unzipped, name)), File.ReadAllBytes(Path.Combine(saved, name)));
                // Other files in the chosen folder must survive the save.
                Assert.True(File.Exists(Path.Combine(drive, "keep.txt")));
            }
            finally
            {
                Directory.Delete(drive, true);
            }
        }

        [Fact]
        public void CopyToTheMbedDriveMovesItsOldFirmwareToRecoveryAndCopiesTheUpdate()
        {
            // A folder stands for the removable drive labelled MBED, which these machines lack.
            string drive = Directory.CreateDirectory(Path.Combine(folder, "MBED")).FullName;
            File.WriteAllText(Path.Combine(drive, "OLD_JDv1.bin"), "old");
            // An empty product folder puts the firmware at the zip's root.
            string zip = Zip("LPC_JDv2.zip", "LPC_JDv2.bin", 100, "");
            // Old firmware is moved here inside the save folder, with a TimeStamp.txt beside it;
            // the finally block deletes the folder.
            string recovery = Path.Combine(App.SaveFolder, "RECOVERY", "LPC1768");
            try
            {
                // Product 496 with machine type "Unknown"; UnzipUpdate must succeed before
                // TransferFiles copies to the drive folder.
                App.Ui(() => control._SelectedUpdate = new UpdateInfo(Product.GrabProduct(496), "Unknown", zip));
                Assert.True((bool)App.Call(control, "UnzipUpdate"));
                App.Call(control, "TransferFiles", drive);
                Assert.Equal("Files Transfered Successfully", Text("startUploadTextbox"));
                Assert.Equal(File.ReadAllBytes(Path.Combine(folder, "LPC_JDv2.zip.files", "LPC_JDv2.bin")), File.ReadAllBytes(Path.Combine(drive, "LPC_JDv2.bin")));
                // The drive keeps only the new firmware, because the old file has moved to the
                // recovery folder.
                Assert.Equal(new[] { "LPC_JDv2.bin" }, Directory.GetFiles(drive).Select(Path.GetFileName));
                Assert.Equal("old", File.ReadAllText(Path.Combine(recovery, "OLD_JDv1.bin")));
                Assert.True(File.Exists(Path.Combine(recovery, "TimeStamp.txt")));
            }
            finally
            {
                Directory.Delete(recovery, true);
            }
        }

        [Fact]
        public void AddProductWritesTheNewProductAndTypeToTheMapsAndTheSelectionFormOffersIt()
        {
            // Points at a free port where nothing listens, for the selection form opened later.
            Product.SERVER_URL = $"http://127.0.0.1:{DeviceStandInProcess.FreePort()}/";
            // Clearance 2, through ChangeClearance(true), for the Add Product steps below.
            App.Ui(() => GeneralLib.ChangeClearance(true));
            try
            {
                // Product 300 is added together with a new type, TRACTOR, typed into the type name
                // box.
                Assert.Equal("Product Successfully Added.", AddProduct(manager =>
                {
                    App.Get<TextBox>(manager, "productTypeNameTextbox").Text = "TRACTOR";
                    App.Get<ComboBox>(manager, "version1Dropdown").SelectedIndex = 1;
                    App.Get<ComboBox>(manager, "internalZipDropdown").SelectedIndex = 1;
                }, 300, "TEST-T", "TT", "TT-MAIN", "T1"));
                // The type is written as row 3 of PTYPE.map, and product 300, with its folder and
                // firmware key T1.afw, to PRODUCT.map.
                Assert.Contains("3,TRACTOR,\"%s\"", File.ReadAllLines(Path.Combine(App.SaveFolder, "PTYPE.map")));
                Assert.Contains(@"3,300,TEST-T,TT,TT-MAIN,\FileServer\MCMC0841,True,T1.afw", File.ReadAllLines(Path.Combine(App.SaveFolder, "PRODUCT.map")));

                DeviceSelectionForm form = OpenSelection();
                App.Ui(() => App.Get<ComboBox>(form, "productTypeDropdown").SelectedItem = Product.GrabProduct(300));
                ComboBox variants = App.Get<ComboBox>(form, "variantDropdown");
                // A product with no map rows yet offers the single placeholder variant "VARIANT"
                // and the version "X.XX".
                Assert.Equal(new object[] { "VARIANT" }, App.Ui(() => variants.Items.Cast<object>().ToArray()));
                App.Ui(() => variants.SelectedItem = "VARIANT");
                Assert.Equal("X.XX", App.Ui(() => App.Get<ComboBox>(form, "versionDropdown").Text));
                App.Call(form, "CancelBtn_Click", null, EventArgs.Empty);

                // A second product of the type, now listed, is added to the type's map.
                Assert.Equal("Product Successfully Added.", AddProduct(manager =>
                    App.Get<ComboBox>(manager, "productTypeDropdown").SelectedItem = ProductType.GetProduct(3), 301, "TEST-U", "TU", "TU-MAIN", "T2"));
                string[] map = File.ReadAllLines(Path.Combine(App.SaveFolder, "TRACTOR_fw.map"));
                // The type's map has a # header and then one row per product, whose fifth field is
                // the product id.
                Assert.Equal(new[] { true, false, false }, map.Select(line => line.StartsWith("#")));
                Assert.Equal(new[] { "300", "301" }, map.Skip(1).Select(line => line.Split(',')[4]));
            }
            finally
            {
                App.Ui(() => GeneralLib.ChangeClearance(false));
                // Removes both products and the type from the static lists and writes the maps
                // back, so later tests read the catalogue unchanged.
                Product._products.RemoveAll(p => p.ProductId == 300 || p.ProductId == 301);
                ProductType._ProductTypes.RemoveAll(t => t.ProductName == "TRACTOR");
                Product.WriteProductMap();
                ProductType.WriteProductTypes();
                File.Delete(Path.Combine(App.SaveFolder, "TRACTOR_fw.map"));
            }
        }

        /// <summary>
        /// Opens Add Product, sets the type with chooseType and the product's fields (its firmware
        /// files start with firmware and end in .afw), presses Add Product and closes the form;
        /// gives the form's message.
        /// </summary>
        private string AddProduct(Action<ProductManager> chooseType, int id, string name, string acronym, string target, string firmware)
        {
            // Queued because the handler shows ProductManager modally.
            Start(control, "AddProductBtn_Click");
            ProductManager manager = WaitForForm<ProductManager>();
            return App.Ui(() =>
            {
                chooseType(manager);
                App.Get<NumericUpDown>(manager, "productIDSelection").Value = id;
                App.Get<TextBox>(manager, "displayNameTextbox").Text = name;
                App.Get<TextBox>(manager, "acronymTextbox").Text = acronym;
                App.Get<TextBox>(manager, "targetTextbox").Text = target;
                App.Get<TextBox>(manager, "firmwareStartsWithTextbox").Text = firmware;
                App.Get<TextBox>(manager, "firmwareExtensionTextbox").Text = "afw";
                // The firmware pattern is added to the product's list before Add Product is
                // pressed; the message is read before Close.
                App.Get<Button>(manager, "addFirmwarePatternBtn").PerformClick();
                App.Get<Button>(manager, "addProductBtn").PerformClick();
                string message = App.Get<TextBox>(manager, "messageTextbox").Text;
                manager.Close();
                return message;
            });
        }

        [Theory]
        [InlineData("C1.afw", "C1.afw", true)]
        [InlineData("C1.afw", "C1_v2.afw", true)]
        [InlineData("C1.afw", "XC1.afw", false)]
        [InlineData("C1.afw", "C1.AFW", false)]
        [InlineData("C1.afw", "C1", false)]
        [InlineData(":JDv:.bin", "BRIDGE_JDv2.bin", true)]
        [InlineData(":JDv:.bin", "BRIDGE_JD2.bin", false)]
        [InlineData("pre:suf.bin", "pre_1_suf.bin", true)]
        [InlineData("pre:suf.bin", "pre_1.bin", false)]
        [InlineData("a:mid:z.bin", "a_mid_z.bin", true)]
        [InlineData("a:mid:z.bin", "a_z.bin", false)]
        public void AllowedFileKeysMatchStartContainsEndAndTheExactExtensionAndAreWrittenBackAsRead(string key, string file, bool match)
        {
            // Without ':' a name must start with the key's stem and end with its exact,
            // case-sensitive extension; ':' splits the stem into a start, middle parts the name
            // must contain, and an end, where an empty start matches anything. ToString must give
            // the key back unchanged.
            var allowed = new AllowedFile(key);
            Assert.Equal(match, allowed.StringMatches(file));
            Assert.Equal(key, allowed.ToString());
        }

        [Theory]
        [InlineData("C1.afw", FileType.MainFile, true)]
        [InlineData("C2.afw", FileType.MainFile, false)]
        [InlineData("NV0820.gps", FileType.GPSFile, true)]
        [InlineData("NV0810.gps", FileType.GPSFile, false)]
        [InlineData("MV0820.gps", FileType.GPSFile, false)]
        [InlineData("ins160.bin", FileType.IMUFile, true)]
        [InlineData("ins150.bin", FileType.IMUFile, false)]
        [InlineData("helper_shell.bin", FileType.Helper, true)]
        [InlineData("helper_shell.bin", FileType.Helper, false, "Unknown")]
        [InlineData("ISOBUS.iop", FileType.IOPFile, true)]
        [InlineData("notes.txt", FileType.Misc, false)]
        public void UpdateFilesAreSortedByKindAndRecommendedForTheDevice(string name, FileType type, bool recommended, string helper = "V1.3")
        {
            string path = Path.Combine(folder, name);
            File.WriteAllText(path, name);
            // Each file is classed against product 0, an OEM719 module reporting 0810, an OpenIMU
            // module reporting 1.500 and the given helper version; a recommended file must also
            // start selected.
            var file = new GardatixUpdateFile(new FileInfo(path), Product.GrabProduct(0), new OEM719Module("OM7MR0810RN0000"), new OpenIMUModule("1.500"), helper);
            Assert.Equal(type, file.Type);
            Assert.Equal(recommended, file.FileRecommend);
            Assert.Equal(recommended, file.FileSelected);
        }

        [Theory]
        [InlineData("OEM719", "OM7MR0810RN0000", "NV0820.gps", 810u, true)]
        [InlineData("OEM719", "OM7MR0810RN0000", "NV0810.gps", 810u, false)]
        [InlineData("OEM719", "OM7MR0810RN0000", "MV0820.gps", 810u, false)]
        [InlineData("UM980", "R4.10 Build 11833", "R4.10Build_11900.pkg", 11833u, true)]
        [InlineData("UM980", "R4.10 Build 11833", "R4.10Build_11833.pkg", 11833u, false)]
        [InlineData("F9P", "1.50", "f9p151.bin", 150u, true)]
        [InlineData("Aceinna_300ZI", "1.500", "ins150.bin", 150u, false)]
        [InlineData("Aceinna_300ZI", "1.5.0", "ins150.bin", 150u, false)]
        [InlineData("Aceinna_300ZI", "1.5", "ins160.bin", 150u, true)]
        public void ModuleFirmwareIsAnUpdateWhenItsVersionDiffersFromTheDevices(string module, string version, string file, uint numeric, bool update)
        {
            // Versions reduce to numbers: 0810 gives 810, "R4.10 Build 11833" gives 11833, 1.50
            // and 1.500 give 150. A file is an update only when its number differs, so ins150.bin
            // against 1.500 is not one, while ins160.bin against 1.5 is.
            ModuleUpdateInfo info = ModuleUpdateInfo.GetModule(module, version);
            Assert.Equal(numeric, info.NumericVersion());
            Assert.Equal(update, info.IsFirmwareUpdate(file));
        }

        [Theory]
        [InlineData(Serial, "CRG-0", "4")]
        [InlineData("ACK4Q2MB7XBU5MTA", "CRG-L", "0")]
        [InlineData("BAK4Q2MB7XBU5MTE", "BRIDGE-II", "4")]
        [InlineData("A2K4Q2MB7XBU5MTE", "Unknown", "4")]
        [InlineData("7777777777777777", "Unknown", "0")]
        public void SerialNumberGivesTheProductFromItsFirstLettersAndTheUidFromItsLast(string sn, string product, string uid)
        {
            // The leading letters choose CRG-0, CRG-L or BRIDGE-II, and unrecognised letters give
            // Unknown; GetId reads the uid from the end of the serial.
            var serial = new SerialNumber(sn);
            var device = new Device();
            device.SetProduct(serial);
            Assert.Equal(product, device.GetProductName());
            Assert.Equal(uid, serial.GetId());
        }

        [Fact]
        public void VersionMapGivesEachVariantOnceAndTheOpenEndedRowIsTheLatest()
        {
            // The saved map is kept and restored in finally, or deleted if there was none.
            string map = Path.Combine(App.SaveFolder, "CRG_fw.map");
            string kept = File.Exists(map) ? File.ReadAllText(map) : null;
            // A header and four rows: two GENERIC rows for product 0, the second with no Valid.To
            // and so the latest; a SPRAYER row padded with spaces; and a row for product 1, which
            // product 0 does not read.
            File.WriteAllLines(map, new[]
            {
                "# Variant, Target, Valid.From, Valid.To, Product.ID, Board.Revision, Shell.Version, Variant.Version, ZIP filename",
                "GENERIC,F767VI-CRG-REL-V1-0,2026-01-12,2026-06-01,0,1.00,2.13.0,0,a.zip",
                "GENERIC,F767VI-CRG-REL-V1-0,2026-06-01,,0,1.00,2.15.0,0,b.zip",
                " SPRAYER ,F767VI-CRG-REL-V1-0,2026-06-01,,0,1.00,2.15.0,0,c.zip",
                "GENERIC,F767VI-CRGL-REL-V1-0,2026-06-01,,1,1.00,2.15.0,0,d.zip",
            });
            try
            {
                Product crg0 = Product.GrabProduct(0);
                // The padded variant is trimmed, and each variant appears once.
                Assert.Equal(new[] { "GENERIC", "SPRAYER" }, crg0.GetMachineType());
                UpdateInfo[] versions = crg0.GetVersions("GENERIC").ToArray();
                Assert.Equal(new[] { "2.13.0", "2.15.0" }, versions.Select(v => v.ShellVersion));
                Assert.Equal(new[] { false, true }, versions.Select(v => v.Latest));
                // The link is built from the product acronym, the variant, the target, the shell
                // and variant versions, and the zip's name.
                Assert.EndsWith("P_CRG/V_GENERIC/GARDATIX_F767VI-CRG-REL-V1-0/v_2.15.0_0/b.zip", versions[1].GetDownloadLink());
                Assert.Single(crg0.GetVersions("SPRAYER"));
            }
            finally
            {
                if (kept == null) File.Delete(map); else File.WriteAllText(map, kept);
            }
        }

        [Fact]
        public void MapRowsTooShortToReadAreSkippedAndTheOthersLoaded()
        {
            string types = Path.Combine(App.SaveFolder, Product.PRODUCT_TYPE_MAP), products = Path.Combine(App.SaveFolder, Product.PRODUCT_MAP);
            string[] keptTypes = File.ReadAllLines(types), keptProducts = File.ReadAllLines(products);
            // The maps are read again as at start, from the saved copies, as with the server away.
            Product.SERVER_URL = $"http://127.0.0.1:{DeviceStandInProcess.FreePort()}/";
            File.WriteAllText(Path.Combine(App.SaveFolder, "Server.txt"), Product.SERVER_URL);
            Action load = () => App.Ui(() =>
            {
                // Rerunning the static constructors, ProductType before Product, reloads both
                // lists from the saved files.
                typeof(ProductType).TypeInitializer.Invoke(null, null);
                typeof(Product).TypeInitializer.Invoke(null, null);
            });
            try
            {
                // A two-field type row and a four-field product row are appended; the counts must
                // still equal the kept files' line counts less one, so the short rows add nothing.
                File.WriteAllLines(types, keptTypes.Concat(new[] { "4,TRUCK" }));
                File.WriteAllLines(products, keptProducts.Concat(new[] { "1,7,CRG-X,CRG_X" }));
                load();
                Assert.Equal(keptTypes.Length - 1, ProductType._ProductTypes.Count);
                Assert.Equal(keptProducts.Length - 1, Product._products.Count);
            }
            finally
            {
                File.WriteAllLines(types, keptTypes);
                File.WriteAllLines(products, keptProducts);
                // The files are restored and reloaded before Server.txt is deleted.
                load();
                File.Delete(Path.Combine(App.SaveFolder, "Server.txt"));
            }
        }

        [Theory]
        [InlineData("C1.afw", Product.UnzipStatus.Success, "Update Found for: CRG-0")]
        [InlineData("C2.afw", Product.UnzipStatus.IncorrectProduct, "Update Found for: CRG-L, Expecting update for: CRG-0")]
        [InlineData("notes.txt", Product.UnzipStatus.UnknownFiles, "Unspecified Update Found!")]
        public void AZipIsTakenOnlyWithAFileOfTheSelectedProduct(string name, Product.UnzipStatus status, string message)
        {
            // A zip for product 0 holding one file: C1.afw belongs to CRG-0, C2.afw to CRG-L, and
            // notes.txt to no product.
            string zip = Zip("CRG_0_" + name.Replace('.', '_') + ".zip", name, 100);
            Assert.Equal(status, new UpdateInfo(Product.GrabProduct(0), "Unknown", zip).GetUpdateFiles());
            App.Ui(() => control._SelectedUpdate = new UpdateInfo(Product.GrabProduct(0), "Unknown", zip));
            // UnzipUpdate should return true only for Success, and ErrorMessages should say what
            // was found.
            Assert.Equal(status == Product.UnzipStatus.Success, (bool)App.Call(control, "UnzipUpdate"));
            Assert.Equal(message, control._SelectedUpdate.ErrorMessages);
        }

        [Fact]
        public void ACorruptZipIsReportedAsNotUnzipped()
        {
            string zip = Path.Combine(folder, "CRG_0_CORRUPT.zip");
            // Plain text under a .zip name.
            File.WriteAllText(zip, "not a zip");
            App.Ui(() => control._SelectedUpdate = new UpdateInfo(Product.GrabProduct(0), "Unknown", zip));
            Assert.False((bool)App.Call(control, "UnzipUpdate"));
            Assert.StartsWith("Error Unzipping File:", control._SelectedUpdate.ErrorMessages);
        }

        /// <summary>
        /// Where the latest downloaded update is unzipped: under the target, then product, variant
        /// and version, then the files' folder.
        /// </summary>
        private static string Unzipped => Path.Combine(App.SaveFolder, "UPDATE", "F767VI-CRG-REL-V1-0", "CRG_0_GENERIC_v2.15.0", "FileServer", "MCMC0841");

        private string Text(string name) => App.Ui(() => App.Get<Control>(control, name).Text);

        private static string Instruction(Form form) => App.Ui(() => App.Get<Label>(form, "instructionLabel").Text);

        /// <summary>The listed update files by name, each with its tick.</summary>
        private Dictionary<string, bool> Ticks => App.Ui(() =>
        {
            CheckedListBox list = App.Get<CheckedListBox>(App.Get<UpdateFileInfo>(control, "updateFileInfo1"), "filesChecklist");
            // Items are GardatixUpdateFile, keyed by FileName; a repeated name would make
            // ToDictionary throw.
            return Enumerable.Range(0, list.Items.Count).ToDictionary(i => ((GardatixUpdateFile)list.Items[i]).FileName, i => list.GetItemChecked(i));
        });

        /// <summary>A zip of one file of the given size in the product's folder (FileServer/MCMC0841 for SFB products).</summary>
        private string Zip(string zipName, string fileName, int size, string productFolder = "FileServer/MCMC0841")
        {
            // The file goes into zipName.files/productFolder, and the zip holds that tree rooted
            // at zipName.files; Random(9) gives the same bytes on every run.
            string files = Directory.CreateDirectory(Path.Combine(folder, zipName + ".files", productFolder)).FullName;
            var bytes = new byte[size];
            new Random(9).NextBytes(bytes);
            File.WriteAllBytes(Path.Combine(files, fileName), bytes);
            string zip = Path.Combine(folder, zipName);
            ZipFile.CreateFromDirectory(Path.Combine(folder, zipName + ".files"), zip);
            return zip;
        }

        /// <summary>Get Device Information, until the device's last reply is shown and storage is known.</summary>
        private void GetDeviceInformation()
        {
            // Done once the serial is read, the SIM id is no longer "Unknown", and the file
            // transfer is Waiting and ready for an upload.
            App.Call(control, "GetMachineInfoBtn_Click", null, EventArgs.Empty);
            Assert.True(App.WaitFor(() => GeneralLib.device.GetSN() == Serial && DeviceInfo.DeviceInfo.SimIDNumber != "Unknown"
                                          && DeviceUpdateControl.updateSFB.State == SFBState.Waiting));
        }

        /// <summary>Get Device Information, then the zip's update unzipped, verified and Start Upload answered Yes.</summary>
        private void StartUploadOf(string zip)
        {
            GetDeviceInformation();
            // Product 0, GENERIC; unzipping and verifying must both succeed before the upload
            // starts.
            App.Ui(() => control._SelectedUpdate = new UpdateInfo(Product.GrabProduct(0), "GENERIC", zip));
            Assert.True((bool)App.Call(control, "UnzipUpdate"));
            Assert.True((bool)App.Call(control, "VerifyUpdate"));
            Start(control, "StartUpload");
            Answer("Warning!", "Yes");
        }

        /// <summary>Select Update: the selection form, once it has listed the products.</summary>
        private DeviceSelectionForm OpenSelection()
        {
            Start(control, "CheckUpdateBtn_Click");
            DeviceSelectionForm form = WaitForForm<DeviceSelectionForm>();
            // The products are listed after the form appears, so it is returned only once the
            // product box has items.
            Assert.True(App.WaitFor(() => App.Get<ComboBox>(form, "productTypeDropdown").Items.Count > 0));
            return form;
        }

        /// <summary>Select Update → CRG-0, GENERIC and its latest version → Download, until the files are listed.</summary>
        private void DownloadLatest()
        {
            DeviceSelectionForm form = OpenSelection();
            App.Ui(() => App.Get<ComboBox>(form, "productTypeDropdown").SelectedItem = Product.GrabProduct(0));
            App.Ui(() => App.Get<ComboBox>(form, "variantDropdown").SelectedItem = "GENERIC");
            App.Call(form, "DownloadBtn_Click", null, EventArgs.Empty);
            // The status box keeps the last download's text until the selection has closed.
            Assert.True(App.WaitFor(() => !Application.OpenForms.Cast<Form>().Contains(form)));
            // Done when the status reports the download and all the update's files are listed.
            Assert.True(App.WaitFor(() => Text("checkForUpdatesTextbox") == "Update Downloaded!" && Ticks.Count == UpdateFiles.Length, 20000));
        }

        /// <summary>Runs a button's handler on the UI thread without waiting, for one that opens a modal dialog.</summary>
        private static void Start(object owner, string handler)
        {
            // The handler may be public or private, and is called with a null sender and
            // EventArgs.Empty.
            MethodInfo method = owner.GetType().GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            App.Window.BeginInvoke((Action)(() => method.Invoke(owner, new object[] { null, EventArgs.Empty })));
        }

        private static T WaitForForm<T>(Func<T, bool> match = null) where T : Form
        {
            T form = null;
            // Waits, with the longer limit of 20000, for the first visible form of type T that
            // passes match; on failure the message names the type.
            Assert.True(App.WaitFor(() => (form = Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (match == null || match(f)))) != null, 20000),
                typeof(T).Name + " did not open");
            return form;
        }

        /// <summary>
        /// Every control under parent, depth first, each one before its children.
        /// </summary>
        private static IEnumerable<Control> AllControls(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(AllControls(c)));

        /// <summary>
        /// Clicks a button of the message box with this caption. Mono leaves a closed message box
        /// undisposed and owned by the main window, and its finalizer then lays the window out off
        /// the UI thread, which can end the test run; so it is disposed here once it has closed.
        /// </summary>
        private static void Answer(string caption, string button)
        {
            // A box is taken only when it has both the caption and a button with this text.
            Form box = WaitForForm<Form>(f => f.Text == caption && AllControls(f).Any(c => c is Button && c.Text == button));
            App.Ui(() => AllControls(box).OfType<Button>().First(b => b.Text == button).PerformClick());
            Assert.True(App.WaitFor(() => !Application.OpenForms.Cast<Form>().Contains(box)));
            Thread.Sleep(200);
            App.Ui(() => box.Dispose());
        }

        /// <summary>Picks a folder in the folder dialog, as a user opens it in its tree, and presses OK.</summary>
        private static void ChooseFolder(string path)
        {
            // The dialog is taken only once its tree has nodes.
            Form dialog = WaitForForm<Form>(f => AllControls(f).OfType<TreeView>().Any(tree => tree.Nodes.Count > 0));
            App.Ui(() =>
            {
                TreeView tree = AllControls(dialog).OfType<TreeView>().First();
                // SelectedPath is set by reflection, public or not, because the tree is only known
                // as a TreeView.
                tree.GetType().GetProperty("SelectedPath", BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(tree, path);
                AllControls(dialog).OfType<Button>().First(b => b.Text == "OK").PerformClick();
            });
        }

        /// <summary>Connects to the device stand-in's port as a user picks it, runs the job and disconnects.</summary>
        private static void Session(DeviceStandInProcess device, Action job)
        {
            ToolStripItem port = null;
            // Waits until the device's port path appears in the connection dropdown's "Recommended
            // COM" menu.
            Assert.True(App.WaitFor(() => (port = App.Field<ToolStripDropDownButton>("connectionDropdown").DropDownItems.OfType<ToolStripMenuItem>()
                .Where(menu => menu.Text == "Recommended COM").SelectMany(menu => menu.DropDownItems.Cast<ToolStripItem>())
                .FirstOrDefault(item => item.Text == device.PortPath)) != null));
            Func<string> status = () => App.Field<ToolStripTextBox>("connectStatusTextbox").Text;
            App.Ui(() => port.PerformClick());
            try
            {
                Assert.True(App.WaitFor(() => status() == "Com Connected"));
                job();
            }
            finally
            {
                // The job may already have disconnected, so the connection is toggled only while
                // the button still reads Disconnect.
                if (App.Ui(() => App.Field<ToolStripButton>("connectBtn").Text) == "Disconnect")
                    App.Call(App.Window, "ManageConnection", App.Window, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.True(App.WaitFor(() => App.Field<ToolStripButton>("connectBtn").Text == "Connect"));
            }
        }

        /// <summary>
        /// The update server stand-in (stubs/UpdateServer/serve.sh) on a free loopback port, serving a
        /// copy in the test's folder; the program is pointed at it as Server.txt points it.
        /// </summary>
        private sealed class UpdateServer : StandInProcess
        {
            public UpdateServer(string folder)
            {
                // sh runs the script with the port and the folder's server subfolder; connections
                // are then tried every 100 milliseconds, failing after 20 seconds or as soon as
                // the process has exited.
                int port = DeviceStandInProcess.FreePort();
                string script = Path.Combine(DeviceStandInProcess.Repo, "stubs", "UpdateServer", "serve.sh");
                Start(new ProcessStartInfo("sh", $"\"{script}\" {port} \"{Path.Combine(folder, "server")}\""));
                Product.SERVER_URL = $"http://127.0.0.1:{port}/";
                for (DateTime end = DateTime.Now.AddSeconds(20); !Listening(port); Thread.Sleep(100))
                    Assert.True(DateTime.Now < end && !HasExited, "The update server stand-in did not start.");
            }

            private static bool Listening(int port)
            {
                // The port counts as listening when a TCP connection opens; the client is closed
                // at once, and a SocketException counts as not yet listening.
                try
                {
                    using (new TcpClient("127.0.0.1", port))
                        return true;
                }
                catch (SocketException)
                {
                    return false;
                }
            }

        }
    }
}
