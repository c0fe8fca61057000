/*
 * Shows information about a connected device, gathered from tagged serial messages, and runs
 * firmware updates either by copying files to a removable drive or by sending them one at a time
 * over the shared updateSFB channel. ManageTags parses incoming tags into the DeviceInfo store and
 * refreshes the recommended files in updateFileInfo1. ConstantUIUpdate, called repeatedly by the
 * host, redraws the labels and buttons from that store and from the updateSFB state. A chosen
 * update is downloaded or unzipped, checked against the connected device and listed for selection.
 * StartUpload loads the selected files into updateFiles, and the ProcessDone and ProcessFailed
 * handlers advance currentFile until every file is sent.
 */
using TorvaVo;
using DeviceInfo;
using GenericUILib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Media;
using System.Net;
using System.Windows.Forms;

namespace DeviceUpdateUI
{
    public partial class DeviceUpdateControl : UserControl, IToolBoxControl, IPowerSave
    {
        /// <summary>
        /// Static, so every instance of this control shares one channel and its events. ManageTags
        /// passes it only $SFB tags whose second field is "fs".
        /// </summary>
        public static SFBLib updateSFB = new SFBLib("DEVICE_UPDATE", "fs");
        /// <summary>
        /// Limit for updateAttempts. Because UpdateSFB_ProcessFailed compares before incrementing,
        /// counter values 0 to 4 pass, so at most five retries are made.
        /// </summary>
        private const int MAX_UPDATE_ATTEMPTS = 5;
        /// <summary>
        /// File name mapped to file contents for the upload in progress. UploadNextFile picks
        /// entries by position with ElementAt(currentFile). A second file with the same name throws
        /// ArgumentException, which StartUpload reports as a duplicate.
        /// </summary>
        private readonly Dictionary<string, byte[]> updateFiles = new Dictionary<string, byte[]>();
        /// <summary>
        /// When true, a $VERSION reply in bridge mode (no "CRG" in the version) makes ManageTags
        /// send the reset diagnostic tag.
        /// </summary>
        public static bool searchForUpdate = false;

        public Action<string> manageError;
        /// <summary>
        /// Runs from a Get Device Information click until a serial number arrives or 5 seconds
        /// pass. While it runs, UpdateDeviceInfo keeps asking for the serial number.
        /// </summary>
        public Stopwatch getUpdateStopWatch = new Stopwatch();
        /// <summary>
        /// The update picked in the selection dialog. It is null until one is chosen, and
        /// VerifyUpdate sets it back to null when the user rejects a mismatch. The start upload
        /// button stays disabled while it is null.
        /// </summary>
        public UpdateInfo _SelectedUpdate;
        /// <summary>
        /// Index into updateFiles of the file being sent. It is also the count of finished files
        /// used in the progress calculation in CheckSFBStatus.
        /// </summary>
        int currentFile;
        /// <summary>
        /// Counts upload retries made in UpdateSFB_ProcessFailed, checked against
        /// MAX_UPDATE_ATTEMPTS. It is reset to 0 on start.
        /// </summary>
        int updateAttempts = 0;
        /// <summary>
        /// Set by ConnectionUI and read by ConstantUIUpdate to gate the start upload button.
        /// </summary>
        bool deviceConnected;
        public string searchedWebsite = "";
        public int IsForDeveloper { get; }
        /// <summary>
        /// True in every state but Waiting, including GetStorageInfo.
        /// </summary>
        public bool ProcessRunning => updateSFB.State != SFBState.Waiting;
        /// <summary>
        /// The handlers are attached to the static updateSFB, so each instance created receives
        /// every done and failed event from the shared channel.
        /// </summary>
        public DeviceUpdateControl()
        {
            InitializeComponent();
            updateSFB.ProcessDone += UpdateSFB_ProcessDone;
            updateSFB.ProcessFailed += UpdateSFB_ProcessFailed;
        }
        private void MachineInfoControl_Load(object sender, EventArgs e)
        {
           
        }
        /// <summary>
        /// Called by TOOLBOX to set UI based on connection status. 
        /// </summary>
        /// <param name="comConnected">Is currect connection established by COM connection.</param>
        /// <param name="btConnected">Is current connection established by BT connection.</param>
        public void ConnectionUI(bool comConnected, bool btConnected)
        {
            // A link of either kind counts as connected. updatePanel holds the pause, cancel and
            // progress controls, so they are unusable while offline.
            bool connected = comConnected || btConnected;
            getMachineInfoBtn.Enabled = connected;
            updatePanel.Enabled = connected;
            deviceConnected = connected;
            // The Add Product button is shown only for developers.
            addProductBtn.Visible = GeneralLib.isDeveloper;
        }

        // Called by main, only when Main_Stage is set to this control.
        // Can be used to dynamically update UI that is present in this control.
        public void ConstantUIUpdate()
        {
            UpdateDeviceInfo();
            CheckSFBStatus();
            // Re-evaluated on every call, so the button follows connection changes, selection
            // changes and SFB state changes without needing its own events.
            startUploadBtn.Enabled = deviceConnected && _SelectedUpdate != null && updateSFB.State == SFBState.Waiting;
        }
        // Called by ToolBox Main to read factory tags. Only called when tag is present.
        public void ManageTags(string id, string data, string[] tags)
        {
            // Unwraps a dispatch message. The text between the first and last single quote is
            // re-split on commas, and its first field becomes the id. For example,
            // "$DispatchIN:'$SN,1234'" gives data "$SN,1234", tags ["$SN","1234"] and id "$SN".
            if (data.Trim().StartsWith("$DispatchIN:"))
            {
                int firstIndexOfTag = data.IndexOf('\'');
                int lastIndexOfTag = data.LastIndexOf('\'');

                // Needs two distinct quote characters. With no quote or only one quote, id, data
                // and tags pass through unchanged.
                if(firstIndexOfTag < lastIndexOfTag && firstIndexOfTag != -1)
                {
                    data = data.Substring(firstIndexOfTag + 1, lastIndexOfTag - (firstIndexOfTag + 1));
                    tags = data.Split(',');
                    if (tags.Length != 0)
                    {
                        id = tags[0];
                    }
                }                
            }
            ///Check for Version Tag
            if (id == "$VERSION" && tags.Length >= 2)
            {                
                // Mode is decided by "CRG" appearing anywhere in the version field. CRG mode sets
                // the shell version, and any other value sets the bridge version.
                if (tags[1].Contains("CRG"))// If the device in CRG Mode.
                {
                    DeviceInfo.DeviceInfo._ConnectedDevice.SetShellVersion(tags[1]);
                }
                else// If the device is in ISO Bridge mode.
                {
                    DeviceInfo.DeviceInfo._ConnectedDevice.SetBridgeVersion(tags[1]);
                    if (searchForUpdate)
                    {
                        GeneralLib.SendData(GeneralLib.ResetDiagnosticTag());
                    }
                }
                // RequestInfo is set by a Get Device Information click. Each version reply then
                // asks for debug ids again until a $SN tag clears the flag.
                if (GeneralLib.RequestInfo)
                {
                    GeneralLib.SendData?.Invoke("$DEBUGIDREQUEST");
                }
            }
            ///Check for Shell Version Tag.
            else if (id == "$VERSION_SHELL" && tags.Length == 2)
            {
                DeviceInfo.DeviceInfo._ConnectedDevice.SetShellVersion(tags[1]);                               
            }
            ///Check for SFB Tag, SFB $SFB fs .... .
            else if (id == "$SFB" && tags.Length > 2 && tags[1] == "fs")
            {
                updateSFB.ParseCommand(tags);
            }
            ///Check for Serial Number Tag
            else if (id == "$SN" && tags.Length == 2)
            {
                // The serial number is rebuilt from the tag. The product derived from it then
                // drives the recommended main firmware selection.
                GeneralLib.device = new SerialNumber(tags[1]);
                DeviceInfo.DeviceInfo._ConnectedDevice.SetProduct(GeneralLib.device);

                updateFileInfo1.UpdateMainFirmwareRecommended(DeviceInfo.DeviceInfo._ConnectedDevice._Product);

                // Stops the $DEBUGIDREQUEST chain that $VERSION replies start.
                GeneralLib.RequestInfo = false;
            }
            ///Check for Device Mode Tag
            else if (id == "$DEVICEMODE")
            {
                DeviceInfo.DeviceInfo.SetDeviceMode(tags[1]);               
            }
            else if (id == "$RDP")
            {
                DeviceInfo.DeviceInfo.SetRDPMode(tags[1].Trim());
            }
            ///Check for IMU Version Tag
            else if (id == "$INS_VERSION" && tags.Length == 3)
            {
                DeviceInfo.DeviceInfo.SetIMUVersion(tags[1], tags[2]);

                updateFileInfo1.UpdateIMUFirmwareRecommended(DeviceInfo.DeviceInfo.INSVersion);
            }
            ///Check for Helper Version Tag. Set helper version.
            else if (id == "$HBWD" && tags.Length == 2)
            {
                if (tags[1].StartsWith("HELPER_SHELL"))
                {
                    // Removes the 12-character "HELPER_SHELL" prefix, so "HELPER_SHELL1.2" is
                    // stored as "1.2".
                    DeviceInfo.DeviceInfo.SetHelperVersion(tags[1].Substring(12));

                    updateFileInfo1.UpdateHelperFirmwareRecommended(DeviceInfo.DeviceInfo.GetHelperVersion());
                }
                else
                {
                    DeviceInfo.DeviceInfo.SetHelperVersion(tags[1].Trim());

                    updateFileInfo1.UpdateHelperFirmwareRecommended(DeviceInfo.DeviceInfo.GetHelperVersion());
                }
                
            }
            else if (id == "$GPS_VERSION" && tags.Length == 3)
            {
                DeviceInfo.DeviceInfo.SetGPSVersion(tags[1], tags[2]);
                updateFileInfo1.UpdateGPSFirmwareRecommended(DeviceInfo.DeviceInfo.GPSVersion);
            }
            else if (id == "$BT_NAME" && tags.Length == 2)
            {
                DeviceInfo.DeviceInfo.BluetoothName = tags[1].Trim();
            }
            else if (id == "$SIM_ID" && tags.Length == 2)
            {
                DeviceInfo.DeviceInfo.SimIDNumber = tags[1].Trim();
                // The id is trimmed first, so an empty or all-space value is shown as "Not Found".
                if(DeviceInfo.DeviceInfo.SimIDNumber == "")
                {
                    DeviceInfo.DeviceInfo.SimIDNumber = "Not Found";
                }
            }
        }
        private void CheckUpdateBtn_Click(object sender, EventArgs e)
        {
            // The dialog's result chooses the source. Yes starts a download of the selected
            // update, and OK uses files taken from a zip, which are unzipped and verified at once.
            DeviceSelectionForm dsForm = new DeviceSelectionForm();
            dsForm.FoundProduct = DeviceInfo.DeviceInfo._ConnectedDevice;
            dsForm.SetPosition = PositionForms.GetChildFormPosition(this, dsForm, PositionForms.PositionStage.Center);
            DialogResult openForm = dsForm.ShowDialog();
            dsForm.Dispose();

            // Both status boxes are cleared whatever the dialog returned, including when it was
            // cancelled.
            checkForUpdatesTextbox.Text = "";
            startUploadTextbox.Text = "";

            if (openForm == DialogResult.Yes)
            {
                _SelectedUpdate = dsForm.SelectedDevice;
                // A true return means an asynchronous download has started. The process continues
                // in DownloadProgressChanged and DownloadFileCompleted.
                if (_SelectedUpdate != null && _SelectedUpdate.DownloadFile(DownloadProgressChanged, DownloadFileCompleted))
                {                   
                    uploadProgressLabel.Text = "Downloading Update...";
                    unzipDownloadBtn.Enabled = true;
                }
                else
                {
                    uploadProgressLabel.Text = "Error Could Not Find Update";
                    unzipDownloadBtn.Enabled = false;
                }
            }
            else if (openForm == DialogResult.OK)
            {
                _SelectedUpdate = dsForm.SelectedDevice;
                // The save button stays disabled until UnzipUpdate and VerifyUpdate both succeed.
                unzipDownloadBtn.Enabled = false;

                if (!UnzipUpdate())
                    return; 

                if (!VerifyUpdate())
                    return;

                checkForUpdatesTextbox.Text = "Update found from zip!";
            }            
        }      
        private void GetMachineInfoBtn_Click(object sender, EventArgs e)
        {            
            // Resets the serial number, device and device info before asking again, so stale
            // values are not shown while the replies arrive.
            GeneralLib.device = new SerialNumber(0);
            DeviceInfo.DeviceInfo._ConnectedDevice = new DeviceInfo.Device();
            GeneralLib.RequestInfo = true;
            GeneralLib.SendData?.Invoke("$DEBUGIDREQUEST");
            DeviceInfo.DeviceInfo.ResetDeviceInfo();

            // The restarted stopwatch makes UpdateDeviceInfo poll for the serial number. The
            // button stays disabled until the number arrives or 5 seconds pass.
            getUpdateStopWatch.Restart();
            getMachineInfoBtn.Text = "Waiting...";
            getMachineInfoBtn.Enabled = false;

            // The result arrives in the GetStorageInfo branch of UpdateSFB_ProcessDone or
            // UpdateSFB_ProcessFailed. When no files are queued, only the total space warning runs
            // there.
            updateSFB.SendStorageInfoRequest();
        }
        /// <summary>
        /// Path for products without SFB. Existing .bin and .iop files in transferToDir are moved
        /// to a recovery folder, and then the update files are copied into transferToDir plus the
        /// product's UpdateFolderStructure.
        /// </summary>
        private void TransferFiles(string transferToDir)
        {
            FileInfo[] files = PullUpdateFiles();

            if (files == null)
                return;

            string newRecoveryPath = GeneralLib.SAVE_FILES_PATH + @"\RECOVERY\" + _SelectedUpdate._Product._target;
            string textFile = newRecoveryPath + @"\TimeStamp.txt";

            // A recovery folder without a timestamp, or with one more than a month old, is deleted
            // without asking. A folder saved 10 days ago prompts the user, and No keeps it and
            // ends the whole transfer.
            if (Directory.Exists(newRecoveryPath)) // If Path Exists.
            {
                if (File.Exists(textFile))
                {
                    // Reads the timestamp written at the end of the previous transfer, in the
                    // format written below.
                    DateTime modifedDate = DateTime.Parse(File.ReadAllText(textFile));

                    if (modifedDate.AddMonths(1) > DateTime.Now) // Still has time to go before we delete it. 
                    {
                        DialogResult dr = MessageBox.Show("Recovery Files were saved from the last Update, Do you want to overwrite them?", "Waring Recovery Files Present", MessageBoxButtons.YesNo);
                        if(dr == DialogResult.No)
                        {
                            startUploadTextbox.Text = "Recovery Files Located at: " + newRecoveryPath;
                            return;
                        }
                    }
                }
                Directory.Delete(newRecoveryPath, true);
            }                

            Directory.CreateDirectory(newRecoveryPath);
            // Records when this recovery set was made, for the one-month check on the next
            // transfer.
            File.WriteAllText(textFile, DateTime.Now.ToString());

            // Only the top-level files of the target are checked. Each .bin and .iop file is
            // copied and then deleted, which moves it into the recovery folder.
            foreach (FileInfo recoveryFile in new DirectoryInfo(transferToDir).GetFiles())
            {
                if(recoveryFile.Extension == ".bin" || recoveryFile.Extension == ".iop")
                {
                    File.Copy(recoveryFile.FullName, newRecoveryPath + @"\" + recoveryFile.Name);
                    File.Delete(recoveryFile.FullName);
                }
            }

            int i = 0;
            foreach (FileInfo AOGfile in files)
            {
                // Shows the percentage of files handled. With 4 files the bar reads 25, 50, 75 and
                // then 100.
                progressBar.Value = ((++i) * 100) / files.Length;
                string newFilePath = transferToDir + _SelectedUpdate._Product.UpdateFolderStructure + "\\" + AOGfile.Name;

                // Files already at the destination are left as they are and are not overwritten.
                if (!File.Exists(newFilePath))
                {
                    File.Copy(AOGfile.FullName, newFilePath);
                }
            }
            startUploadTextbox.Text = "Files Transfered Successfully";
        }
        /// <summary>
        /// Lists the files in the unpacked update folder. It returns null, after writing the reason
        /// to startUploadTextbox, when the folder is empty or cannot be read, and callers stop on
        /// null.
        /// </summary>
        private FileInfo[] PullUpdateFiles()
        {
            FileInfo[] files;
            try
            {
                DirectoryInfo d = new DirectoryInfo(_SelectedUpdate.UpdatePath);
                files = d.GetFiles();
                if (files.Length == 0)
                {
                    startUploadTextbox.Text = "No Files to send!";
                    return null;
                }
            }
            catch (IOException)
            {
                startUploadTextbox.Text = "Error Opening File Directory!";
                return null;
            }
            startUploadTextbox.Text = "Files grabbed successfully";
            return files;
        }

        private void StartUpload(object sender, EventArgs e)
        {
            if (_SelectedUpdate == null)
                return;

            if (!_SelectedUpdate._Product.HasSFB)
            {
                var drives = new List<DriveInfo>();
                var allDrives = DriveInfo.GetDrives(); //Get System Mounted drives
                foreach (var d in allDrives)
                {
                    // A drive qualifies only if it is ready, removable, labelled "MBED" and
                    // formatted FAT.
                    if (d.IsReady == true && d.DriveType == DriveType.Removable && d.VolumeLabel == "MBED" && d.DriveFormat == "FAT")
                    {
                        Console.WriteLine("Found Drive: " + d.Name + ", " + d.VolumeLabel);
                        drives.Add(d);
                    }
                }
                // Exactly one qualifying drive is required, so the files cannot go to the wrong
                // board.
                if (drives.Count < 1)
                {
                    startUploadTextbox.Text = "Cannot start update, No Drive Available";
                    return;
                }
                else if (drives.Count > 1)
                {
                    startUploadTextbox.Text = "Cannot start update, More than one drive available.";
                    return;
                }
                startUploadTextbox.Text = "Pushing Files to (" + drives[0].VolumeLabel + ")" +
                                drives[0].Name;
                progressBar.Value = 0;
                TransferFiles(drives[0].Name);
                progressBar.Value = 100;
                startUploadTextbox.Text = "File Transfer Complete to (" + drives[0].VolumeLabel + ")" +
                                drives[0].Name;
            }
            else if (updateSFB.State != SFBState.Waiting)
            {
                MessageBox.Show("Cannot Start Update. Toolbox is occupied.");
            }
            else if (MessageBox.Show("Device update will take approximately 20 minutes to complete.\r\n\r\nWould you like to start update?", "Warning!", MessageBoxButtons.YesNo) == DialogResult.Yes)
            {
                updateFiles.Clear();
                ulong sumOfFiles = 0;

                // Only the files checked in updateFileInfo1 are read. Any read error or duplicate
                // name stops the start, and nothing is sent.
                foreach (GardatixUpdateFile fileInfo in updateFileInfo1.UpdateFiles)
                {
                    if (!fileInfo.FileSelected)
                        continue;

                    byte[] fileRead;

                    try
                    {
                        fileRead = File.ReadAllBytes(fileInfo.FilePath);
                        sumOfFiles += (ulong)fileRead.Length;
                    }
                    catch (IOException)
                    {
                        startUploadTextbox.Text = "Error could not read: " + fileInfo.FilePath;
                        return;
                    }

                    try
                    {
                        updateFiles.Add(fileInfo.FileName, fileRead);
                    }
                    catch (ArgumentException)
                    {
                        startUploadTextbox.Text = "Error: " + fileInfo.FilePath + " Appears to be a duplicate!";
                        return;
                    }
                }

                if (updateFiles.Count() <= 0)
                {
                    startUploadTextbox.Text = "No files successfully opened!";
                    return;
                }

                // The counters are reset before the first send, so the progress and retry limit
                // apply to this upload only.
                currentFile = 0;
                updateAttempts = 0;

                startUploadTextbox.Text = "Waiting for verification from device!";

                // Sends only the first file. Each later file is started from UpdateSFB_ProcessDone
                // when the previous file finishes.
                if (!UploadNextFile())
                {
                    checkForUpdatesBtn.Enabled = false;
                }
            }
        }
        private bool UploadNextFile()
        {
            // Callers must keep currentFile below updateFiles.Count, because ElementAt throws past
            // the end.
            KeyValuePair<string, byte[]> file = updateFiles.ElementAt(currentFile);
            // The bytes are passed as a list. A false return means the channel refused the file,
            // and its current state is shown.
            if (!updateSFB.UploadFile(file.Key, file.Value.ToList()))
            {
                startUploadTextbox.Text = "Cannot Upload File! Toolbox Busy. Status: " + SFBLib.ConvertStateToString(updateSFB.State).ToLower() +"!";
                return false;
            }
            return true;
        }        
        /// <summary>
        /// Both branches change the UI through Invoke because this event may be raised off the
        /// control's thread.
        /// </summary>
        private void UpdateSFB_ProcessFailed(object sender, SFBEventArgs e)
        {
            // A failed storage query re-enables Select Update and shows the reason.
            if(e.SFBEventState == SFBState.GetStorageInfo)
            {
                this.Invoke(new Action(() => {
                    startUploadTextbox.Text = e.Reason;
                    checkForUpdatesBtn.Enabled = true;
                }));
            }
            else if(e.SFBEventState == SFBState.SendFilesTo)
            {
                // Retries the same file because currentFile is not advanced. The counter is only
                // reset in StartUpload, so the limit covers the whole upload: the sixth failure
                // gets no retry.
                if(updateAttempts++ < MAX_UPDATE_ATTEMPTS)
                {
                    UploadNextFile();
                }
                this.Invoke(new Action(() => MessageBox.Show("SFB State Failed: " + SFBLib.ConvertStateToString(e.SFBEventState), e.Reason)));
            }                        
        }
        /// <summary>
        /// Moves the upload forward. A finished storage query starts the next file send, and a
        /// finished file send moves to the next file or ends the upload.
        /// </summary>
        private void UpdateSFB_ProcessDone(object sender, SFBEventArgs e)
        {
            if (e.SFBEventState == SFBState.GetStorageInfo)
            {

                // Warns when the device reports less than 2,000,000 bytes of total space. The
                // upload still continues.
                if (updateSFB.sysInfo.TotalSpace < (1000 * 1000 * 2))
                {
                    MessageBox.Show("This device has been flagged for issues that may prevent updating!\r\n\r\n Please contact CynoRex to proceed:\r\n\tinfo@support.example\r\n\t+1 (555) 010-0100", "Error 1024: Unable to update device", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }

                // Empty after a plain Get Device Information click, so in that case only the
                // warning above runs.
                if (updateFiles.Count() > 0)
                {
                    if (currentFile == 0)//Only do this check on first file.
                    {
                        // The free space check covers all queued files at once. For example, three
                        // 1,000,000-byte files against 2,500,000 free bytes stop the upload before
                        // any file is sent.
                        ulong sumOfFiles = (ulong)updateFiles.Values.Sum(info => info.Length);
                        if (sumOfFiles > updateSFB.sysInfo.FreeSpace)
                        {
                            this.Invoke(new Action(() => {
                                startUploadTextbox.Text = "Cannot Start Update! No space left on device! Flash size: " + updateSFB.sysInfo.GetTotalSpace() + "!";
                            }));

                            return;
                        }
                    }

                    // Starts sending the current file and shows the status text that is returned.
                    Tuple<bool, string> response = updateSFB.StartFileSend();
                    this.Invoke(new Action(() => {
                        startUploadTextbox.Text = response.Item2;
                    }));
                }
            }
            else if (e.SFBEventState == SFBState.SendFilesTo)
            {
                Console.WriteLine("Device Update: File Transfer Complete!");
                // currentFile becomes the count of finished files. For example, after the third of
                // three files it equals 3, and the completion branch runs.
                if (++currentFile >= updateFiles.Count())
                {
                    // The chime plays only if the system sound file is present.
                    if (File.Exists(@"c:\Windows\Media\chimes.wav"))
                    {
                        SoundPlayer player = new SoundPlayer(@"c:\Windows\Media\chimes.wav");
                        player.Play();
                    }
                    this.Invoke(new Action(() => {
                        uploadProgressLabel.Text = "Transfer Complete!";
                        progressBar.Value = 100;

                        // Yes sends $RESTART to the device. No leaves the restart to the user.
                        DialogResult restartDevice = MessageBox.Show("Device has finished updating.\r\n\r\nDevice needs 4 minutes of power after next restart!\r\nDo you want to restart Device now?", "File Transfer Complete", MessageBoxButtons.YesNo, MessageBoxIcon.None);
                        if (restartDevice == DialogResult.Yes)
                        {
                            GeneralLib.SendData("$RESTART");
                        }
                        return;
                    }));

                }
                else
                {
                    UploadNextFile();
                }
            }
        }
        /// <summary>
        /// Does nothing until a file is loaded. When the channel is idle, StartFileSend resumes the
        /// transfer. When a file is being sent, the user is asked to confirm, and CancelProcess
        /// stops it, so the current file starts again from the beginning.
        /// </summary>
        private void PauseContinueDownloadBtn_Click(object sender, EventArgs e)
        {
            if (!updateSFB.FileLoaded)
                return;

            if (updateSFB.State == SFBState.Waiting)
            {
                Tuple<bool, string> resp = updateSFB.StartFileSend();
                startUploadTextbox.Text = resp.Item2;
            }
            else if (updateSFB.State == SFBState.SendFilesTo)
            {
                if (MessageBox.Show("Pausing a transfer will cause the current file to restart", "Warning!", MessageBoxButtons.OKCancel, MessageBoxIcon.Question) == DialogResult.OK)
                {
                    updateSFB.CancelProcess();
                }
                uploadProgressLabel.Text = "Transfer Paused by User!";
            }
        }
        /// <summary>
        /// Stops the channel and empties the queue. Clearing FileLoaded disables the pause and
        /// cancel buttons on the next CheckSFBStatus call.
        /// </summary>
        private void CancelFileTransferBtn_Click(object sender, EventArgs e)
        {
            updateSFB.CancelProcess();
            currentFile = 0;
            updateFiles.Clear();
            updateSFB.FileLoaded = false;
            uploadProgressLabel.Text = "Transfer cancelled by user!";
        }
        public void CheckSFBStatus()
        {
            if (updateSFB.State == SFBState.Waiting)
            {
                // Waiting with a file loaded is the paused state, so the button offers to resume.
                pauseContinueDownloadBtn.Text = "Unpause";
            }
            else
            {
                pauseContinueDownloadBtn.Text = "Pause";
            }

            pauseContinueDownloadBtn.Enabled = updateSFB.FileLoaded;
            cancelFileTransferBtn.Enabled = updateSFB.FileLoaded;

            if (updateSFB.State == SFBState.SendFilesTo)
            {
                // Combines finished files with the fraction of the current file done. For example,
                // currentFile 1, CompletionPercent 0.5 and 4 files give (1.5 * 100) / 4 = 37.
                int completion = (int)((currentFile + updateSFB.CompletionPercent) * 100.0 / updateFiles.Count);
                // Clamped to 0 to 100, because ProgressBar.Value throws outside its default range.
                if (completion < 0) completion = 0;
                progressBar.Value = completion < 100 ? completion : 100;
                uploadProgressLabel.Text = string.Format("Uploading: {0} out of {1} files \tCurrent Packet: {2} packets", 
                                                    currentFile + 1, updateFiles.Count(), updateSFB.GetPackagePercent());
                // Select Update stays locked while sending. It is re-enabled in every state except
                // sending and storage query.
                checkForUpdatesBtn.Enabled = false;
            }
            else if (updateSFB.State != SFBState.GetStorageInfo)
            {
                checkForUpdatesBtn.Enabled = true;
            }
        }
        public void DownloadProgressChanged(object sender, DownloadProgressChangedEventArgs e)
        {
            // WebClient reports a value from 0 to 100, which fits the bar's default range.
            progressBar.Value = e.ProgressPercentage;
        }
        public void DownloadFileCompleted(object sender, AsyncCompletedEventArgs e)
        {
            if (e.Error != null)
            {
                // Developers also see the link that was searched.
                checkForUpdatesTextbox.Text = "Download failed! " + e.Error.Message + ((GeneralLib.isDeveloper) ? "Searched for: " + _SelectedUpdate.GetDownloadLink() : "");
                return;
            }

            checkForUpdatesTextbox.Text = "Update Downloaded!";
            uploadProgressLabel.Text = "Download Complete!";
            // Runs the same unzip and verify steps as the zip path in CheckUpdateBtn_Click, then
            // shows any messages the update collected.
            if (!UnzipUpdate())
                return;

            if (!VerifyUpdate())
                return;

            startUploadTextbox.Text = _SelectedUpdate.ErrorMessages;
            unzipDownloadBtn.Enabled = true;
        }
        private bool UnzipUpdate()
        {
            Product.UnzipStatus unzipped = _SelectedUpdate.GetUpdateFiles();
            // This depends on the declaration order of UnzipStatus: any status ordered at or
            // before UnknownFiles counts as a failure.
            if (unzipped <= Product.UnzipStatus.UnknownFiles)
            {
                startUploadTextbox.Text = _SelectedUpdate.ErrorMessages;
                unzipDownloadBtn.Enabled = false;
                return false;
            }

            return true;
        }
        private bool VerifyUpdate()
        {
            // A mismatch is a known connected product that differs from the update's product, or a
            // machine type other than "Unknown" that differs. When the connected type is
            // "Unknown", only the product is compared.
            if ((DeviceInfo.DeviceInfo._ConnectedDevice._Product != null && DeviceInfo.DeviceInfo._ConnectedDevice._Product != _SelectedUpdate._Product)
                || (DeviceInfo.DeviceInfo._ConnectedDevice.MachineType != _SelectedUpdate.MachineType && DeviceInfo.DeviceInfo._ConnectedDevice.MachineType != "Unknown"))
            {
                DialogResult result = MessageBox.Show("The information attached to the update files doesn't match the information found from the device.\r\nUpdating your device with these files could cause serious issue.\r\nAre you sure you want to continue?", "Type Mismatch", MessageBoxButtons.YesNo, MessageBoxIcon.Warning);
                if(result == DialogResult.No)
                {
                    // Clearing the selection keeps the start upload button disabled until another
                    // update is chosen.
                    _SelectedUpdate = null;
                    return false;
                }                       
            }
            // PopulateFiles runs through Invoke on the control's thread, because this method is
            // also reached from the download completion callback.
            this.Invoke(new Action(() => {
                PopulateFiles();
            }));

            return true;
        }
        private void PopulateFiles()
        {
            if (_SelectedUpdate == null)
                return;

            // The file selection is hidden only when the product exists and reports no SFB. A null
            // update product leaves it visible, because null != false.
            defaultCheckbox.Visible = (_SelectedUpdate?._Product?.HasSFB != false);
            advancedUpdateGroupbox.Visible = (_SelectedUpdate?._Product?.HasSFB != false);

            // Clearing first replaces the list instead of adding to the files of an earlier
            // selection.
            updateFileInfo1.Clear();
            
            updateFileInfo1.AddRange(_SelectedUpdate.UpdateFiles);
        }
        public void UpdateDeviceInfo()
        {
            imuVersionLabel.Text = DeviceInfo.DeviceInfo.GetIMUVersion();
            helperVersionLabel.Text = DeviceInfo.DeviceInfo.GetHelperVersion();
            gpsVersionLabel.Text = DeviceInfo.DeviceInfo.GetGPSVersion();

            // Once a serial number is known, the info button is restored and the wait stopwatch
            // stops.
            if (GeneralLib.device.GetSN() != "Unknown")
            {
                getMachineInfoBtn.Enabled = true;
                getMachineInfoBtn.Text = "Get Device Information";
                getUpdateStopWatch.Stop();
                checkForUpdatesBtn.Enabled = true;
            }
            machineTypeLabel.Text = DeviceInfo.DeviceInfo._ConnectedDevice.MachineType;
            currentVersionLabel.Text = DeviceInfo.DeviceInfo._ConnectedDevice.ToString();

            // Read Wait Time.
            if (getUpdateStopWatch.IsRunning)
            {
                // Asks for the serial number again on every call while waiting. Because the host
                // calls ConstantUIUpdate repeatedly, this repeats until a reply arrives.
                if (GeneralLib.device.GetSN() == "Unknown")
                    GeneralLib.SendData("$SN?");

                // After 5 seconds without a serial number the wait ends, and both buttons are
                // re-enabled.
                if (getUpdateStopWatch.Elapsed.TotalSeconds > 5) // Timed out.
                {
                    getUpdateStopWatch.Stop();
                    checkForUpdatesBtn.Enabled = true;
                    getMachineInfoBtn.Text = "Get Device Information";
                    getMachineInfoBtn.Enabled = true;
                }
            }
            
            RDPEnabledLabel.Text = DeviceInfo.DeviceInfo.GetRDPMode();
            deviceModeLabel.Text = DeviceInfo.DeviceInfo.GetDeviceMode();
            deviceModeLabel.ForeColor = DeviceInfo.DeviceInfo.GetDeviceModeColor();
            productTypeLabel.Text = DeviceInfo.DeviceInfo._ConnectedDevice.GetProductName();
            serialNumberLabel.Text = GeneralLib.device.GetSN();
            dobLabel.Text = GeneralLib.device.GetDOB();
            uidLabel.Text = GeneralLib.device.GetId();
            btNameLabel.Text = DeviceInfo.DeviceInfo.BluetoothName;
            simIdLabel.Text = DeviceInfo.DeviceInfo.SimIDNumber;
        }

        private void SaveFilesBtn_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog saveUpdateDialog = new FolderBrowserDialog();
            if (saveUpdateDialog.ShowDialog() == DialogResult.OK)
            {
                // Products without SFB go through TransferFiles, so the recovery handling also
                // applies to a folder on disk.
                if (!_SelectedUpdate._Product.HasSFB)
                {
                    TransferFiles(saveUpdateDialog.SelectedPath);
                }
                else
                {
                    // For SFB products, the files go into "Update" plus UpdateFolderStructure
                    // under the chosen folder.
                    string newPath = saveUpdateDialog.SelectedPath + "\\Update" + _SelectedUpdate._Product.UpdateFolderStructure;

                    if (Directory.Exists(newPath + "\\Update"))
                    {
                        Directory.Delete(newPath + "\\Update", true);
                    }

                    Directory.CreateDirectory(newPath);

                    FileInfo[] files = PullUpdateFiles();
                    if (files == null)
                        return;

                    int i = 0;

                    foreach (FileInfo AOGfile in files)
                    {
                        progressBar.Value = ((++i) * 100) / files.Length;
                        string newFilePath = newPath + "\\" + AOGfile.Name;

                        // At the destination, existing .iop and .bin files are replaced, and any
                        // other existing file is kept.
                        if (File.Exists(newFilePath))
                        {
                            if((AOGfile.Extension == ".iop" || AOGfile.Extension == ".bin"))
                            {
                                File.Delete(newFilePath);
                            }
                            else
                            {
                                continue;
                            }                            
                        }
                        File.Copy(AOGfile.FullName, newFilePath);
                    }
                }
            }
        }

        private void SerialNumberLabel_DoubleClick(object sender, EventArgs e)
        {
            // Double-clicking copies the shown serial number to the clipboard. The notify sound
            // plays only if the file exists.
            Clipboard.SetText(serialNumberLabel.Text);
            if(File.Exists(@"c:\Windows\Media\notify.wav"))
            {
                SoundPlayer player = new SoundPlayer(@"c:\Windows\Media\notify.wav");
                player.Play();
            }
        }

        private void DefaultCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // While the recommended selection is checked, the per-file checkboxes are locked.
            // Unchecking it allows manual choice.
            updateFileInfo1.EnableCheckboxes = !defaultCheckbox.Checked;
            
        }

        private void AddProductBtn_Click(object sender, EventArgs e)
        {
            // Opens the product manager as a modal dialog centred on this control.
            ProductManager pm = new ProductManager();
            pm.SetLocation = PositionForms.GetChildFormPosition(this, pm, PositionForms.PositionStage.Center);
            pm.ShowDialog();
        }
    }
}
