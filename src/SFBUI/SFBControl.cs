/*
 * Drives a WinForms tab that browses, previews, renames, deletes, uploads and downloads files on a
 * connected device through the _SFB library object. Each user action sends a single request to
 * _SFB. Multi-step jobs (uploading several files, receiving whole directory trees, deleting
 * several entries) are kept as queues in fields, and _SFB_ProcessDone starts each next step when
 * the library reports that the previous one finished. A few boolean flags record which job is
 * running, and InProcess combines them with the library state so handlers refuse new work while
 * one is busy. The host polls ConstantUIUpdate to mirror that state into enabled controls and
 * progress text, and _SFB_ProcessFailed clears the matching flag so a failed job stops chaining.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using GardatixLoggerUILib;
using TorvaVo;
using TalnoLin;
using GenericUILib;

namespace SFBUI
{
    public partial class SFBControl : UserControl, IToolBoxControl, IPowerSave, IShortcut
    {
        private ConcurrentQueue<Action> SFB_Excecutions = new ConcurrentQueue<Action>();

        /// <summary>
        /// One library instance serves the whole control. Every request goes through it, and its
        /// ProcessDone and ProcessFailed events, attached in SFBControl_Load, drive every
        /// multi-step job below.
        /// </summary>
        private SFBLib _SFB = new SFBLib("SFB", "na");
        /// <summary>
        /// Current device directory as built by NextBtn_Click and Backbtn_Click: empty for the
        /// root, otherwise "/a/b" style with a leading slash and no trailing one. It is also the
        /// prefix ManageReceive strips from full device names, so it must not change while a
        /// receive runs.
        /// </summary>
        private string internalFilePath = "";
        /// <summary>
        /// Full local paths chosen for upload, kept index for index in step with
        /// pcFilesListbox.Items, which shows only the short names. RemovePcFileButton_Click relies
        /// on the same index matching in both.
        /// </summary>
        private List<string> pcFiles = new List<string>();
        /// <summary>
        /// Pending uploads keyed by device path (directory plus name). Because keys are unique,
        /// StartFileSend detects duplicate names and its name-shortening loop can test for clashes
        /// here.
        /// </summary>
        private Dictionary<string, byte[]> uploadFiles =
            new Dictionary<string, byte[]>();
        /// <summary>
        /// Work queues for a receive: directories still to be listed and files still to be pulled.
        /// ManageReceive consumes them from the front, and each directory listing refills them.
        /// </summary>
        private List<SFBFileInfo> sfb_directories = new List<SFBFileInfo>();
        private List<SFBFileInfo> sfb_files = new List<SFBFileInfo>();
        /// <summary>
        /// Remaining entries to delete. The first is sent on click, and each completed deletion
        /// sends the next.
        /// </summary>
        private List<SFBFileInfo> deletionFiles = new List<SFBFileInfo>();
        /// <summary>
        /// Longest name accepted for a device file. It also caps renameTextbox in the designer and
        /// drives the truncation in StartFileSend.
        /// </summary>
        private const int MAX_FILENAME_SIZE = 30;
        private BindingSource _filesSource = new BindingSource();
        /// <summary>
        /// Local folder that receives write into. RecieveFilesBtn_Click replaces it with the user's
        /// chosen folder, or a freshly made one, before every receive.
        /// </summary>
        string saveFileDirectory = GeneralLib.SAVE_FILES_PATH + "/SavedFiles";
        string openFileLocation = "";

        /// <summary>
        /// Each flag marks one multi-step job so the ProcessDone and ProcessFailed handlers know
        /// whether to continue it. CancelTransferBtn_Click clears them all.
        /// </summary>
        bool deletionInProgress = false;
        bool fileRecieveInProgress = false;
        bool fileTransferInProgress = false;
        bool previewFile = false;
        /// <summary>
        /// Last connection state from ConnectionUI. ConstantUIUpdate enables the groups only while
        /// it is true.
        /// </summary>
        bool IsConnected = false;
        /// <summary>
        /// Set from the sender in RecieveFilesBtn_Click so the whole receive uses one pull
        /// protocol.
        /// </summary>
        bool useFastReceive = false;

        /// <summary>
        /// Copied from the checkbox when a receive starts, so toggling the checkbox mid-receive
        /// does not change where later files land.
        /// </summary>
        bool maintainStructure = true;

        /// <summary>
        /// Sentinel entry appended last to the drive dropdown. Selecting it starts a new device
        /// info request instead of choosing a file system.
        /// </summary>
        private const string RefreshText = "Refreshing...";

        /// <summary>
        /// Full device path of the file being previewed. It labels the preview window and is the
        /// name an edited copy is uploaded under.
        /// </summary>
        private string previewFileName = "";

        public bool ProcessRunning => InProcess();

        public bool InProcess()
        {
            // The control is busy when the library is in any state other than Waiting or when any
            // job flag is set. The flags keep a job counted as running even at moments when the
            // library state reads Waiting between steps.
            return _SFB.State != SFBState.Waiting ||
                   fileTransferInProgress ||
                   fileRecieveInProgress ||
                   previewFile;
        }

        public int IsForDeveloper { get; } = 1;

        public SFBControl()
        {
            InitializeComponent();
            // Files dropped onto the list go through the same validation as files picked in the
            // Add Files dialog.
            pcFilesListbox.AllowDrop = true;
            pcFilesListbox.DragEnter += PcFilesListbox_DragEnter;
            pcFilesListbox.DragDrop += PcFilesListbox_DragDrop;
        }

        //From IToolbox
        public void ConnectionUI(bool comConnected, bool btConnected)
        {
            // Either link counts as connected. The method returns early while disconnected or
            // while GeneralLib.ActiveMode is off, so no requests are sent then.
            IsConnected = comConnected | btConnected;
            if (!IsConnected || !GeneralLib.ActiveMode)
            {
                return;
            }

            // Fetches only when nothing is loaded yet. With no file system chosen ("na") it asks
            // for device info; otherwise, when no entries are held, it asks for the listing of the
            // current directory.
            if (_SFB.selectedFSName == "na" || _SFB.RetrievedFiles.Count == 0)
            {
                if (_SFB.selectedFSName == "na")
                {
                    _SFB.SendDeviceInfoRequest();
                }
                else
                {
                    _SFB.SendFileStructureRequest(internalFilePath);
                }
            }
        }

        //From IToolBox
        public void ConstantUIUpdate()
        {
            // While any job runs, every group is disabled and only the cancel button stays usable,
            // so the user cannot start a second job that would share the same queues and flags.
            if (InProcess())
            {
                storageInfoGroupbox.Enabled = false;
                renameFileGroupbox.Enabled = false;
                fileManagerGroupbox.Enabled = false;
                fileStructGroupBox.Enabled = false;
                cancelTransferBtn.Enabled = true;
                selectedDeviceGroupbox.Enabled = false;
            }
            else
            {
                storageInfoGroupbox.Enabled = IsConnected;
                renameFileGroupbox.Enabled = IsConnected;
                fileManagerGroupbox.Enabled = IsConnected;
                fileStructGroupBox.Enabled = IsConnected;
                cancelTransferBtn.Enabled = false;
                selectedDeviceGroupbox.Enabled = IsConnected;

                // The quick save button is shown and enabled only when the library reports quick
                // send support.
                quickReceiveBtn.Enabled = _SFB.SupportsQuickSend;
                quickReceiveBtn.Visible = _SFB.SupportsQuickSend;
            }

            // Progress text follows the running job: a preview pull, a receive in either pull
            // mode, or an upload. CompletionPercent is multiplied by 100 to fit the bar's default
            // 0 to 100 range, so 0.42 shows as 42.
            if (previewFile && _SFB.State == SFBState.PullFilesFrom)
            {
                statusTextbox.Text = @"Grabbing " + _SFB.GetFilePullStatus() + @" packets";
                progressBar.Value = (int)(_SFB.CompletionPercent * 100);
            }
            else if (fileRecieveInProgress && (_SFB.State == SFBState.PullFilesFrom || _SFB.State == SFBState.FastFilePull))
            {
                statusTextbox.Text = @"Got " + _SFB.GetFilePullStatus() + @" packets";
                progressBar.Value = (int)(_SFB.CompletionPercent * 100);
            }
            else if (fileTransferInProgress && _SFB.State == SFBState.SendFilesTo)
            {
                progressBar.Value = (int)(_SFB.CompletionPercent * 100);
                statusTextbox.Text = @"Sending " + _SFB.GetPackagePercent() + @" packets";
            }
        }

        public void ManageTags(string id, string data, string[] tags)
        {
            // Only tag sets whose first entry is "$SFB" are handed to the library parser; others
            // are ignored.
            if (tags[0] == "$SFB")
            {
                _SFB.ParseCommand(tags);
            }
        }

        private void RefreshBtn_Click(object sender, EventArgs e)
        {
            if (InProcess())
            {
                return;
            }

            errorMsgTextbox.Text = string.Empty;
            // With no file system chosen there is nothing to list, so the button asks for device
            // info instead.
            if (_SFB.selectedFSName == "na")
            {
                _SFB.SendDeviceInfoRequest();
            }
            else
            {
                _SFB.SendFileStructureRequest(internalFilePath);
            }
        }

        //*messages*
        private void SFBControl_Load(object sender, EventArgs e)
        {
            //retrievedfiles
            _filesSource.DataSource = _SFB.RetrievedFiles.OrderBy(f => f.FileName).ToList();
            // Binds the grid to a name-sorted copy of the retrieved entries. Later listings
            // replace that copy through _filesSource rather than rebinding the grid.
            fileStructureGrid.DataSource = _filesSource;
            // The library events are hooked here, not in the constructor. Every job chain depends
            // on these two handlers.
            _SFB.ProcessDone += _SFB_ProcessDone;
            _SFB.ProcessFailed += _SFB_ProcessFailed;

            LoadToolTips();
        }

        private void _SFB_ProcessFailed(object sender, SFBEventArgs e)
        {
            // Each failure clears the flag of the job it belongs to, so _SFB_ProcessDone does not
            // continue that chain and InProcess can become false.
            switch (e.SFBEventState)
            {
                case SFBState.DeleteFile:
                case SFBState.DeleteDirectory:
                    if (deletionInProgress)
                    {
                        // A failed delete stops the deletion chain and reloads the listing, so the
                        // grid shows what was actually removed.
                        deletionInProgress = false;
                        Invoke(new Action(() =>
                        {
                            statusTextbox.Text = @"Deletion Error: " + e.Reason;
                        }));

                        _SFB.SendFileStructureRequest(internalFilePath);
                    }
                    break;
                case SFBState.SendFilesTo:
                    // Upload and preview failures both end the upload job and refresh the listing.
                    if (fileTransferInProgress || previewFile)
                    {
                        previewFile = false;
                        fileTransferInProgress = false;
                        _SFB.SendFileStructureRequest(internalFilePath);
                    }
                    break;
                case SFBState.PullFilesFrom:
                case SFBState.FastFilePull:
                    if (fileRecieveInProgress)
                    {
                        fileRecieveInProgress = false;
                    }
                    break;
            }

            // Runs for every failure state, including states with no case above. Invoke runs the
            // text updates on the control's own thread, whichever thread raised the event.
            Invoke(new Action(() =>
            {
                processTextbox.Text = @"Process Failed!";
                errorMsgTextbox.Text = e.Reason;
            }));
        }

        private void _SFB_ProcessDone(object sender, SFBEventArgs e)
        {
            // Continues whichever job the finished state belongs to. The job flags decide whether
            // a completion is part of a chain or the end of a one-off request.
            switch (e.SFBEventState)
            {
                case SFBState.GetDeviceInfo:
                {
                    Invoke(new Action(() =>
                    {
                        // Rebuilds the drive list from the collected file systems and appends
                        // RefreshText, so Count is always at least one. When no file systems were
                        // collected, index 0 is the refresh entry itself.
                        sfbDropdown.Items.Clear();
                        sfbDropdown.Items.AddRange(_SFB.CollectedFS.ToArray());
                        sfbDropdown.Items.Add(RefreshText);
                        if (sfbDropdown.Items.Count > 0)
                        {
                            // Setting SelectedIndex raises SfbDropdown_SelectedIndexChanged, which
                            // acts on the entry at index 0.
                            sfbDropdown.SelectedIndex = 0;
                        }
                    }));
                    break;
                }
                case SFBState.GetFileStructure:
                    // During a receive, a listing is a directory being walked. Its subdirectories
                    // and files join the queues and ManageReceive takes the next step, leaving the
                    // grid unchanged.
                    if (fileRecieveInProgress)
                    {
                        sfb_directories.AddRange(
                            _SFB.RetrievedFiles.Where(file => file.FileType == "DIRECTORY"));
                        sfb_files.AddRange(
                            _SFB.RetrievedFiles.Where(file => file.FileType == "FILE"));
                        ManageReceive();
                    }
                    else
                    {
                        Invoke(new Action(() =>
                        {
                            // Outside a receive, the listing is shown sorted by name and storage
                            // figures are requested next.
                            _filesSource.DataSource = _SFB.RetrievedFiles.OrderBy(f => f.FileName).ToList();
                            _filesSource.ResetBindings(true);
                            processTextbox.Text = e.Reason;
                        }));
                        _SFB.SendStorageInfoRequest();
                    }
                    break;
                case SFBState.GetStorageInfo:
                    // When storage info arrives during an upload or preview, the library's own
                    // send is started and the message it returns is shown.
                    if (fileTransferInProgress || previewFile)
                    {
                        var response = _SFB.StartFileSend();
                        Invoke(new Action(() =>
                        {
                            processTextbox.Text = response.Item2;
                        }));
                    }

                    Invoke(new Action(() =>
                    {
                        totalSpacetextbox.Text = _SFB.sysInfo.GetTotalSpace();
                        freeSpacetextbox.Text = _SFB.sysInfo.GetFreeSpace();
                        usedSpaceTextbox.Text = _SFB.sysInfo.GetUsedSpace();
                    }));
                    break;
                case SFBState.DeleteFile:
                case SFBState.DeleteDirectory:
                    // Deletion chain: each completion sends the next queued entry and then removes
                    // it from the queue.
                    if (deletionInProgress)
                    {
                        if (deletionFiles.Count > 0)
                        {
                            _SFB.SendDeleteFileRequest(deletionFiles[0]);
                            // Invoke waits for the status text, which reads deletionFiles[0], to
                            // be set before RemoveAt drops that entry.
                            Invoke(new Action(() =>
                            {
                                statusTextbox.Text = @"Deleting " + deletionFiles[0].FileName;
                            }));
                            deletionFiles.RemoveAt(0);
                        }
                        else
                        {
                            // With the queue empty, completion is reported and the listing
                            // reloaded.
                            Invoke(new Action(() =>
                            {
                                processTextbox.Text = @"File Deletion Complete!";
                            }));
                            _SFB.SendFileStructureRequest(internalFilePath);
                        }
                    }
                    else
                    {
                        // A deletion outside a chain only reloads the listing.
                        _SFB.SendFileStructureRequest(internalFilePath);
                    }
                    break;
                case SFBState.SendFilesTo:
                    // Each finished upload starts the next entry queued in uploadFiles.
                    if (fileTransferInProgress)
                    {
                        UploadNextFile();
                    }
                    break;
                case SFBState.PullFilesFrom:
                case SFBState.FastFilePull:
                    // A preview pull ends here. The data itself reaches PreviewFileBox through the
                    // callback passed to StartFileReceive.
                    if (previewFile)
                    {
                        Invoke(new Action(() =>
                        {
                            processTextbox.Text = @"File Finished!";
                        }));
                        previewFile = false;
                    }
                    else if (fileRecieveInProgress)
                    {
                        ManageReceive();
                    }

                    break;
                case SFBState.Waiting:
                    break;
                // Rename and invalid-file removal change the listing, so it is reloaded. The bar
                // is filled to show completion.
                case SFBState.Rename:
                case SFBState.RemoveInvalidFiles:
                    Invoke(new Action(() =>
                    {
                        processTextbox.Text = e.Reason;
                        progressBar.Value = progressBar.Maximum;
                    }));
                    _SFB.SendFileStructureRequest(internalFilePath);
                    break;
                default:
                    Invoke(new Action(() =>
                    {
                        processTextbox.Text = e.Reason;
                        progressBar.Value = progressBar.Maximum;
                    }));
                    break;
            }
        }

        /// <summary>
        /// Performs one step of a receive: it lists the directory at the front of sfb_directories,
        /// or else pulls the file at the front of sfb_files, or else ends the receive. Directories
        /// are drained first and new ones join the back of the queue, so a tree is walked breadth
        /// first and files are pulled only after all listings are in.
        /// </summary>
        private void ManageReceive()
        {
            if (sfb_directories.Count > 0)
            {
                var dir = sfb_directories.ElementAt(0);
                sfb_directories.RemoveAt(0);
                // Device path relative to the browsed directory: "/docs/sub" with internalFilePath
                // "/docs" gives "/sub", created under saveFileDirectory when structure is kept.
                var directory = dir.GetFullFileName().Substring(internalFilePath.Length);
                if (maintainStructure)
                {
                    Directory.CreateDirectory(saveFileDirectory + directory);
                }

                // The reply arrives as GetFileStructure and, with fileRecieveInProgress set,
                // re-enters this method.
                _SFB.SendFileStructureRequest(dir.GetFullFileName());
                Invoke(new Action(() =>
                {
                    // The bar gives a rough figure from the items left: with 3 directories still
                    // queued it shows 100 / 4 = 25.
                    progressBar.Value = 100 / (sfb_directories.Count + 1);
                    processTextbox.Text = @"Fetching Directories";
                    statusTextbox.Text = $@"{sfb_directories.Count()} directories left to grab!";
                }));
            }
            else if (sfb_files.Count > 0)
            {
                var file = sfb_files.ElementAt(0);

                // With structure kept, the target is saveFileDirectory plus the relative path,
                // such as "/sub/a.txt". Otherwise only the bare name is used, so files from
                // different device folders land in one folder.
                string filePath = file.GetFullFileName().Substring(internalFilePath.Length);
                string realPath = saveFileDirectory + "/" + (maintainStructure ? filePath : file.FileName);

                // The quick receive sends nothing for an empty file, so that one is pulled the plain way.
                if (useFastReceive && file.FileBytes() > 0)
                {
                    _SFB.StartFastFileReceive(file, realPath, 0);
                }
                else
                {
                    _SFB.StartFileReceive(file, realPath, 0);
                }

                // The file is removed only after its pull has been started, so the count shown
                // excludes it.
                sfb_files.RemoveAt(0);
                Invoke(new Action(() =>
                { 
                    processTextbox.Text = @"Pulling Files";
                    statusTextbox.Text = $@"{sfb_files.Count()} files left to grab!";
                    progressBar.Value = 100 / (sfb_files.Count() + 1);
                }));

            }
            else
            {
                // With both queues empty, the job ends and the listing of the browsed directory is
                // reloaded.
                fileRecieveInProgress = false;
                _SFB.SendFileStructureRequest(internalFilePath);
                Invoke(new Action(() =>
                {
                    processTextbox.Text = @"File Send Complete!";
                    statusTextbox.Text = "";
                }));
            }
        }

        //*gui interaction*

        private void SfbDropdown_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (InProcess())
            {
                return;
            }

            // Picking the refresh entry re-requests device info, marks "na" as no file system
            // chosen, and empties the list until the reply refills it.
            if (sfbDropdown.SelectedItem as string == RefreshText)
            {
                _SFB.SendDeviceInfoRequest();
                _SFB.selectedFSName = "na";
                sfbDropdown.Items.Clear();
                return;
            }

            errorMsgTextbox.Text = string.Empty;
            // Choosing a file system resets browsing to its root and requests both its listing and
            // its storage figures.
            _SFB.selectedFSName = sfbDropdown.Text;
            internalFilePath = "";
            _SFB.SendFileStructureRequest("/");
            _SFB.SendStorageInfoRequest();
            processTextbox.Text = @"Getting System Info";
        }

        private void FileStructureGrid_SelectionChanged(object sender, EventArgs e)
        {
            // Only a single selected row updates the rename box and the next button. Cell 0 is
            // read as the name and cell 2 as the type, and renaming is allowed only for files.
            if (fileStructureGrid.SelectedRows.Count == 1)
            {
                if (fileStructureGrid.SelectedRows[0].Cells[0].Value == null)
                {
                    nextBtn.Enabled = false;
                    return;
                }

                renameTextbox.Text = fileStructureGrid.SelectedRows[0].Cells[0].Value.ToString();
                nextBtn.Enabled = true;

                nextBtn.Text = fileStructureGrid.SelectedRows[0].Cells[2].Value.ToString() == @"DIRECTORY"
                    ? @"Enter Directory"
                    : @"Preview File";
                renameFileGroupbox.Enabled = fileStructureGrid.SelectedRows[0].Cells[2].Value.ToString() == "FILE";
            }
            else
            {
                nextBtn.Enabled = false;
                renameTextbox.Text = "";
                renameFileGroupbox.Enabled = false;
            }
        }

        private void NextBtn_Click(object sender, EventArgs e)
        {
            // Ignored while busy or before any drive list has been loaded.
            if (InProcess() || sfbDropdown.Items.Count == 0)
            {
                return;
            }

            if (fileStructureGrid.SelectedRows.Count == 1 && fileStructureGrid.SelectedRows[0].Cells[0].Value != null)
            {
                //directories
                if (fileStructureGrid.SelectedRows[0].Cells[2].Value.ToString() == @"DIRECTORY")
                {
                    // Appends the directory name, so "" with "docs" gives "/docs", and requests
                    // that directory's listing.
                    internalFilePath = internalFilePath + "/" +
                                       fileStructureGrid.SelectedRows[0].Cells[0].Value.ToString();
                    _SFB.SendFileStructureRequest(internalFilePath);
                    backbtn.Enabled = true;
                    processTextbox.Text = @"Getting Storage Info";
                }
                else if (fileStructureGrid.SelectedRows[0].Cells[2].Value.ToString() == @"FILE")
                {
                    Directory.CreateDirectory(GeneralLib.SAVE_FILES_PATH + @"\SFBFiles");

                    // Must match SFBFileInfo.GetFullFileName for the lookup below. The first
                    // matching retrieved entry is pulled, limited to the Preview Bytes value, and
                    // handed to PreviewFileBox.
                    previewFileName = internalFilePath + "/" + fileStructureGrid.SelectedRows[0].Cells[0].Value.ToString();
                    openFileLocation = GeneralLib.SAVE_FILES_PATH + @"\SFBFiles\" +
                                       fileStructureGrid.SelectedRows[0].Cells[0].Value.ToString();

                    _SFB.StartFileReceive(
                        _SFB.RetrievedFiles.Where(f => f.GetFullFileName() == previewFileName).ToList()[0],
                        PreviewFileBox, (int)preveiwBytes.Value);

                    // From here on InProcess counts the preview as a running job until its pull
                    // completes or fails.
                    previewFile = true;
                    processTextbox.Text = @"Pulling File For Preview";
                }
            }
        }

        /// <summary>
        /// Callback for a preview pull that opens a non-modal editor on the pulled text. Only Show
        /// is routed through Invoke onto the control's thread.
        /// </summary>
        void PreviewFileBox(string fileData)
        {
            var previewForm = new SFBPreviewForm();
            previewForm.FileName = previewFileName;
            previewForm.FileData = fileData;
            // Saving in the preview window uploads the edited text under its name through the same
            // upload chain as PC files.
            previewForm.SendEditedFile += PreviewForm_SendEditedFile;

            Invoke(new Action(() => { previewForm.Show(); }));
        }

        private void PreviewForm_SendEditedFile(string fileName, string fileData)
        {
            // Each char becomes one byte, keeping only its low 8 bits. UploadNextFile then sends
            // the entry, and its completion chain empties uploadFiles.
            uploadFiles.Add(fileName, fileData.Select(c => (byte)c).ToArray());
            fileTransferInProgress = true;
            UploadNextFile();
        }

        private void Backbtn_Click(object sender, EventArgs e)
        {
            // Drops the last path segment: "/docs/sub" becomes "/docs", and "/docs" becomes "", at
            // which point the back button is disabled.
            var lastIndex = internalFilePath.LastIndexOf("/", StringComparison.Ordinal);
            if (lastIndex != -1)
            {
                internalFilePath = internalFilePath.Substring(0, lastIndex);
            }

            _SFB.SendFileStructureRequest(internalFilePath);
            if (internalFilePath.Length <= 1)
            {
                backbtn.Enabled = false;
            }

            processTextbox.Text = @"Getting File System Info";
        }

        private void RenameFileBtn_Click(object sender, EventArgs e)
        {
            if (fileStructureGrid.SelectedRows.Count == 1)
            {
                if (fileStructureGrid.SelectedRows[0].Cells[0].Value == null)
                {
                    renameFileBtn.Enabled = false;
                    return;
                }

                errorMsgTextbox.Text = string.Empty;
                // The old and new names both sit in the current directory, so this renames without
                // moving the file.
                _SFB.SendRenameFileRequest(internalFilePath + @"/" + fileStructureGrid.SelectedRows[0].Cells[0].Value,
                    internalFilePath + @"/" + renameTextbox.Text);
            }
        }

        private void AddPcFilesBtn_Click(object sender, EventArgs e)
        {
            if (fileBrowser.ShowDialog() == DialogResult.OK)
            {
                AddPCFiles(fileBrowser.FileNames);
            }
        }

        private void PcFilesListbox_DragDrop(object sender, DragEventArgs e)
        {
            // Drops that carry no file list produce no string array and are ignored.
            if (e.Data.GetData(DataFormats.FileDrop) is string[] files)
            {
                AddPCFiles(files);
            }
        }

        private void PcFilesListbox_DragEnter(object sender, DragEventArgs e)
        {
            // Only file drops show the copy cursor; anything else is refused.
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
            else
            {
                e.Effect = DragDropEffects.None;
            }
        }

        /// <summary>
        /// Skips files that ValidateFile rejects and keeps pcFiles and the list box in step by
        /// adding each accepted file to both.
        /// </summary>
        private void AddPCFiles(string[] fileNames)
        {
            foreach (var fileName in fileNames)
            {
                if (!ValidateFile(fileName))
                {
                    continue;
                }

                // The short name shown is everything after the last backslash.
                pcFilesListbox.Items.Add(fileName.Substring(fileName.LastIndexOf('\\') + 1));
                pcFiles.Add(fileName);
                removePcFileButton.Enabled = true;
            }
        }

        /// <summary>
        /// Rejects a short name already in the list. If the local path ends with the name of a
        /// retrieved entry in the current listing, it asks whether to overwrite; the first such
        /// entry decides, with Yes keeping the file and No dropping it.
        /// </summary>
        private bool ValidateFile(string fileName)
        {
            //check for dupes in structure and computer
            if (pcFilesListbox.Items.Contains(fileName.Substring(fileName.LastIndexOf('\\') + 1)))
            {
                MessageBox.Show(@"Error! File already selected!", @"File Selection Error!");
                return false;
            }

            foreach (var device in _SFB.RetrievedFiles)
            {
                if (!fileName.EndsWith(device.FileName))
                {
                    continue;
                }

                var result = MessageBox.Show(@"Filename already exists on device. Do you want to overwrite it?",
                    @"File Already Exists Error!", MessageBoxButtons.YesNo);
                if (result == DialogResult.Yes)
                {
                    return true;
                }

                return false;
            }

            return true;
        }

        private void RemovePcFileButton_Click(object sender, EventArgs e)
        {
            if (pcFilesListbox.Items.Count == 0)
            {
                return;
            }

            // With nothing selected, the button clears the whole list. Otherwise only the selected
            // entry is removed, at the same index, from both lists.
            if (pcFilesListbox.SelectedIndex == -1)
            {
                pcFiles.Clear();
                pcFilesListbox.Items.Clear();
            }
            else
            {
                pcFiles.RemoveAt(pcFilesListbox.SelectedIndex);
                pcFilesListbox.Items.RemoveAt(pcFilesListbox.SelectedIndex);
            }

            if (pcFiles.Count == 0)
            {
                removePcFileButton.Enabled = false;
            }
        }

        private void PcFilesListbox_SelectedIndexChanged(object sender, EventArgs e)
        {
            // The label follows the selection: "Remove Files" with none selected, "Remove File"
            // otherwise.
            removePcFileButton.Text = pcFilesListbox.SelectedIndex == -1 ? @"Remove Files" : @"Remove File";
            removePcFileButton.Enabled = pcFilesListbox.Items.Count > 0;
        }

        private void SendFilesBtn_Click(object sender, EventArgs e)
        {
            // The empty-list check runs before the busy check so the user sees why nothing
            // happens.
            if (pcFiles.Count == 0)
            {
                MessageBox.Show(@"Error: No Computer Files Found to transfer!", @"Error: Sending PC Files");
                return;
            }

            if (InProcess() || sfbDropdown.Items.Count == 0)
            {
                return;
            }

            errorMsgTextbox.Text = string.Empty;
            StartFileSend();
        }

        private void SelectAndSendFilesbtn_Click(object sender, EventArgs e)
        {
            if (InProcess() || sfbDropdown.Items.Count == 0)
            {
                return;
            }

            errorMsgTextbox.Text = string.Empty;
            // The dialog's choice replaces the list instead of adding to it, and sending starts at
            // once.
            if (fileBrowser.ShowDialog() == DialogResult.OK)
            {
                pcFiles.Clear();
                pcFilesListbox.Items.Clear();
                foreach (var filename in fileBrowser.FileNames)
                {
                    if (!ValidateFile(filename))
                    {
                        continue;
                    }

                    pcFilesListbox.Items.Add(filename.Substring(filename.LastIndexOf('\\') + 1));
                    pcFiles.Add(filename);
                    removePcFileButton.Enabled = true;
                }

                StartFileSend();
            }
        }

        /// <summary>
        /// Reads every listed PC file into uploadFiles under a device path in the current
        /// directory, shortening long names with the user's consent, then starts the upload chain.
        /// An unreadable file or a duplicate path aborts the whole send before anything is
        /// uploaded.
        /// </summary>
        private void StartFileSend()
        {
            //each file to send
            uploadFiles.Clear();

            //the current dir, as it needs to match
            var dir = internalFilePath;

            // Normalises the directory to a leading slash and no trailing slash, so "docs/"
            // becomes "/docs". The root stays "", giving keys like "/name".
            if (dir != "" && dir != "/")
            {
                if (!dir.StartsWith("/"))
                {
                    dir = "/" + dir;
                }

                if (dir.EndsWith("/"))
                {
                    dir = dir.Substring(0, dir.Length - 1);
                }
            }

            // The flag is set before any file is read; each early return below clears it again.
            fileTransferInProgress = true;

            foreach (var pcFile in pcFiles)
            {
                byte[] file;
                try
                {
                    file = File.ReadAllBytes(pcFile);
                }
                catch (IOException)
                {
                    fileTransferInProgress = false;
                    statusTextbox.Text = @"Error could not read: " + pcFile;
                    return;
                }

                //truncate the '\' filepath bit
                int pathIndex = pcFile.LastIndexOf('\\') > pcFile.LastIndexOf('/')
                    ? pcFile.LastIndexOf('\\')
                    : pcFile.LastIndexOf('/');
                // The name is cut after whichever of the last backslash or last slash comes later,
                // so both path styles work.
                string filename = pcFile;

                if (pathIndex != -1)
                {
                    filename = pcFile.Substring(pathIndex + 1);
                }

                //deal with name too long
                if (filename.Length > MAX_FILENAME_SIZE)
                {
                    // Splits at the last dot; the extension keeps its dot.
                    var dotIndex = filename.LastIndexOf('.');
                    var extension = dotIndex != -1 ? filename.Substring(dotIndex) : "";
                    var RawName = dotIndex != -1 ? filename.Substring(0, dotIndex) : filename;

                    string newName;
                    // An extension longer than the limit is dropped and the bare name cut to 30
                    // characters. Otherwise the name is cut to leave room for the extension: a
                    // 40-character name ending ".txt" keeps 26 characters plus ".txt", 30 in
                    // total.
                    if (extension.Length > MAX_FILENAME_SIZE)
                    {
                        if (RawName.Length > MAX_FILENAME_SIZE)
                        {
                            newName = RawName.Substring(0, MAX_FILENAME_SIZE);
                        }
                        else
                        {
                            newName = RawName;
                        }
                    }
                    else
                    {
                        newName = RawName.Substring(0, (MAX_FILENAME_SIZE - extension.Length)) + extension;
                    }

                    int testnum = 1;
                    // A name that clashes with one already queued gets a counter. The example
                    // above becomes 25 characters plus "1" plus ".txt", then "2", and so on until
                    // the key is free.
                    while (uploadFiles.ContainsKey(dir + "/" + newName))
                    {
                        if (extension.Length > MAX_FILENAME_SIZE)
                        {
                            if (RawName.Length > 29)
                            {
                                newName = RawName.Substring(0, 29) + testnum.ToString();
                            }
                            else
                            {
                                newName = RawName + testnum.ToString();
                            }
                        }
                        else
                        {
                            newName = RawName.Substring(0, MAX_FILENAME_SIZE - extension.Length - 1) +
                                      testnum.ToString() + extension;
                        }

                        testnum++;
                    }


                    // The user must accept the shortened name; answering No skips only this file.
                    if (MessageBox.Show(
                            filename + @" is too long for device." +
                            "\r\nWould you like to use " + newName +
                            " instead?" + "\r\n Selecting no will skip this file.", @"Error: Name too long!",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation) ==
                        DialogResult.Yes)
                    {
                        filename = newName;
                    }
                    else
                    {
                        continue;
                    }
                }

                //add the file directory and file to the list
                try
                {
                    // Dictionary.Add throws on an existing key, which here means two files map to
                    // the same device path, and the send is abandoned.
                    uploadFiles.Add(dir + "/" + filename, file);
                }
                catch (ArgumentException)
                {
                    statusTextbox.Text = @"Error: " + filename + @" Appears to be a duplicate!";
                    fileTransferInProgress = false;
                    return;
                }
            }

            UploadNextFile();
        }

        /// <summary>
        /// Performs one upload step: it sends one queued entry and removes it. The SendFilesTo
        /// completion in _SFB_ProcessDone calls back here until the dictionary is empty; then the
        /// job ends and the listing is reloaded.
        /// </summary>
        private void UploadNextFile()
        {
            if (uploadFiles.Count > 0)
            {
                Invoke(new Action(() =>
                {
                    processTextbox.Text = @"File Transfer in Progress";
                    statusTextbox.Text = $@"Files {uploadFiles.Count} left to transfer";
                    // With 3 files left, the bar reads 100 / 4 = 25.
                    progressBar.Value = 100 / (uploadFiles.Count() + 1);
                }));

                var file = uploadFiles.ElementAt(0);

                // The entry is removed only after the upload call returns.
                _SFB.UploadFile(file.Key, file.Value.ToList());
                uploadFiles.Remove(file.Key);
            }
            else
            {
                Invoke(new Action(() =>
                {
                    processTextbox.Text = @"File Transfer Complete";
                    statusTextbox.Text = "";
                    progressBar.Value = 100;
                }));
                fileTransferInProgress = false;
                _SFB.SendFileStructureRequest(internalFilePath);
            }
        }

        private void CancelTransferBtn_Click(object sender, EventArgs e)
        {
            // Stops the library's current step and clears every job flag so no completion handler
            // continues a chain. Queued items are left in their lists.
            _SFB.CancelProcess();
            fileRecieveInProgress = false;
            deletionInProgress = false;
            fileTransferInProgress = false;
            previewFile = false;
        }

        private void RifBtn_Click(object sender, EventArgs e)
        {
            if (InProcess())
            {
                return;
            }

            errorMsgTextbox.Text = string.Empty;
            _SFB.SendRemoveInvalidFilesRequest();
        }

        private void AddFiles()
        {
            // Rebuilds the deletion queue from the bound SFBFileInfo of each selected row,
            // skipping rows without one.
            deletionFiles.Clear();

            for (var i = 0; i < fileStructureGrid.SelectedRows.Count; i++)
            {
                var item = fileStructureGrid?.SelectedRows[i]?.DataBoundItem as SFBFileInfo;
                if (item != null)
                {
                    deletionFiles.Add(item);
                }
            }
        }

        private void DelFileBtn_Click(object sender, EventArgs e)
        {
            if (InProcess() || sfbDropdown.Items.Count == 0)
            {
                return;
            }

            if (fileStructureGrid.SelectedRows.Count > 0)
            {
                AddFiles();

                // A directory counts twice here, so one file gives 1 and no prompt, while one
                // directory gives 1 + 1 = 2 and asks for confirmation.
                if (deletionFiles.Count() + deletionFiles.Count(f => f.FileType == "DIRECTORY") > 1)
                {
                    if (MessageBox.Show(
                            $@"You are about to permanently delete {fileStructureGrid.SelectedRows.Count} files or directories. Do you want to continue?",
                            @"Warning: File Deletion", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        return;
                    }
                }

                // The first entry is sent here; _SFB_ProcessDone sends the rest one by one.
                deletionInProgress = true;

                if (deletionFiles.Count > 0)
                {
                    _SFB.SendDeleteFileRequest(deletionFiles[0]);
                    deletionFiles.RemoveAt(0);
                }
            }
            else
            {
                MessageBox.Show(@"Error! Please select Files you wish to delete first!", @"File Deletion Error!");
            }
        }

        /// <summary>
        /// Shared by both save buttons; the sender decides between the quick pull and the plain
        /// pull.
        /// </summary>
        private void RecieveFilesBtn_Click(object sender, EventArgs e)
        {
            if (InProcess() || sfbDropdown.Items.Count == 0)
            {
                return;
            }

            useFastReceive = sender == quickReceiveBtn;
            maintainStructure = maintainFolderStructureCheckbox.Checked;

            errorMsgTextbox.Text = string.Empty;

            // Fills the receive queues from the selected rows, split by type.
            sfb_directories.Clear();
            sfb_files.Clear();

            if (fileStructureGrid.SelectedRows.Count > 0)
            {
                for (var i = 0; i < fileStructureGrid.SelectedRows.Count; i++)
                {
                    var item = fileStructureGrid?.SelectedRows[i]?.DataBoundItem as SFBFileInfo;
                    if (item != null)
                    {
                        if (item.FileType == "DIRECTORY")
                        {
                            sfb_directories.Add(item);
                        }
                        else
                        {
                            sfb_files.Add(item);
                        }
                    }
                }
            }
            else
            {
                MessageBox.Show(@"Error! Please select Files you wish to delete first!");
            }

            var folderBrowser = new FolderBrowserDialog();
            bool deleteExisting = false;
            // An empty target folder is used as it is. A non-empty target with directories
            // selected always gets a new SFBFiles_ subfolder named after the current minute. With
            // only files selected, the target is used directly, and a file in it sharing a name
            // with a transfer file brings up one question: Yes deletes it and every later match
            // without asking, No switches to a new subfolder and stops checking, and Cancel
            // abandons the receive.
            if (folderBrowser.ShowDialog() == DialogResult.OK)
            {
                //check if empty
                if (Directory.GetDirectories(folderBrowser.SelectedPath).Length +
                    Directory.GetFiles(folderBrowser.SelectedPath).Length > 0)
                {
                    if (sfb_directories.Count == 0)
                    {
                        saveFileDirectory = folderBrowser.SelectedPath;
                        var directoryInfo = new System.IO.DirectoryInfo(folderBrowser.SelectedPath);
                        FileInfo[] Files = directoryInfo.GetFiles();
                        foreach (var fInfo in Files)
                        {
                            if (sfb_files.Any(f => f.FileName == fInfo.Name))
                            {
                                if (deleteExisting)
                                {
                                    fInfo.Delete();
                                    continue;
                                }

                                var result = MessageBox.Show(
                                    @"Files already exist in target directory with the same name as transfer files. Do you want to delete the matching named files? Clicking no will create a new directory for files.",
                                    @"Warning! Files Already Exist.", MessageBoxButtons.YesNoCancel);

                                if (result == DialogResult.Cancel)
                                {
                                    return;
                                }

                                if (result == DialogResult.No)
                                {
                                    // The subfolder name has minute resolution, so two receives in
                                    // the same minute share one folder; CreateDirectory accepts an
                                    // existing folder.
                                    saveFileDirectory = folderBrowser.SelectedPath +
                                                        @"/SFBFiles_" + DateTime.Now.ToString(@"yyMMdd_HHmm");
                                    Directory.CreateDirectory(saveFileDirectory);
                                    break;
                                }

                                if (result == DialogResult.Yes)
                                {
                                    deleteExisting = true;
                                    fInfo.Delete();
                                }
                            }
                        }
                    }
                    else
                    {
                        saveFileDirectory = folderBrowser.SelectedPath +
                                            @"/SFBFiles_" + DateTime.Now.ToString(@"yyMMdd_HHmm");
                        Directory.CreateDirectory(saveFileDirectory);
                    }
                }
                else
                {
                    saveFileDirectory = folderBrowser.SelectedPath;
                }

                // The flag is set before the first step so listing replies are routed back into
                // ManageReceive.
                fileRecieveInProgress = true;
                ManageReceive();
            }
        }

        /// <summary>
        /// Keyboard shortcuts call the button handlers directly, so the handlers' own checks still
        /// apply.
        /// </summary>
        public void ManageKeyPress(KeyEventArgs keyEvent)
        {
            if (keyEvent.Modifiers == (Keys.Shift | Keys.Control))
            {
                switch (keyEvent.KeyCode)
                {
                    case Keys.W:
                        SelectAndSendFilesbtn_Click(this, keyEvent);
                        break;
                    // Passing quickReceiveBtn as the sender is what selects the quick pull; this
                    // shortcut works only on devices that support it.
                    case Keys.S when _SFB.SupportsQuickSend:
                        RecieveFilesBtn_Click(quickReceiveBtn, keyEvent);
                        break;
                }
            }
            else if (keyEvent.Modifiers == Keys.Control)
            {
                switch (keyEvent.KeyCode)
                {
                    case Keys.A:
                        fileStructureGrid.SelectAll();
                        break;
                    case Keys.T:
                        break;
                    case Keys.U:
                        break;
                    case Keys.V:
                        break;
                    case Keys.X:
                        DelFileBtn_Click(this, keyEvent);
                        break;
                    case Keys.Y:
                        break;
                    case Keys.S:
                        // Passing this as the sender selects the plain pull.
                        RecieveFilesBtn_Click(this, keyEvent);
                        break;
                    case Keys.Z:
                        CancelTransferBtn_Click(this, keyEvent);
                        break;
                    case Keys.R:
                        RefreshBtn_Click(this, keyEvent);
                        break;
                    case Keys.W:
                        SendFilesBtn_Click(this, keyEvent);
                        break;
                }
            }
            else
            {
                // Shift+Enter goes back and Enter alone enters or previews, but only when the grid
                // has focus or the active control shows no text, so Enter in a filled text box
                // does nothing here.
                if (keyEvent.KeyCode == Keys.Return && keyEvent.Modifiers == Keys.Shift)
                {
                    if (fileStructureGrid.Focused || ActiveControl.Text == "")
                    {
                        Backbtn_Click(this, keyEvent);
                        return;
                    }
                }

                if (keyEvent.KeyCode == Keys.Return)
                {
                    if (fileStructureGrid.Focused || ActiveControl.Text == "")
                    {
                        NextBtn_Click(this, keyEvent);
                    }
                }
            }
        }

        /// <summary>
        /// Attaches hover help to the controls through GeneralLib; SFBControl_Load calls it once.
        /// </summary>
        void LoadToolTips()
        {
            GeneralLib.SetToolTip(refreshBtn,
                @"Loads or reloads the current file directory." +
                "\nShortcut: Ctrl + R", ToolTipIcon.Info);
            GeneralLib.SetToolTip(sfbDropdown,
                @"The target drive files will be managed from." +
                "\n'dmy' is and invalid directory that may appear, which could require restarting your device and refreshing this list.",
                ToolTipIcon.Warning);
            GeneralLib.SetToolTip(renameFileBtn,
                @"Renames the currently selected file in the list.",
                ToolTipIcon.Info);
            GeneralLib.SetToolTip(delFileBtn,
                @"Recursively deletes files and directories selected in the file list." +
                "\nThis action will permanently delete files, if 'Cancel' is hit during this process, only files yet to be deleted will remain." +
                "\nShortcut: Ctrl + X",
                ToolTipIcon.Warning);
            GeneralLib.SetToolTip(quickReceiveBtn,
                @"Only available on supporting devices, uses a new protocol to quickly and reliably pull the selected files or directories off the device." +
                "\nShortcut: Ctrl + Shift + S",
                ToolTipIcon.Info);
            GeneralLib.SetToolTip(recieveFilesBtn,
                @"Pull the files and directories selected in the list and save to your PC." +
                "\nShortcut: Ctrl + S",
                ToolTipIcon.Info);
            GeneralLib.SetToolTip(fileStructGroupBox,
                @"Select all files with shortcut: Ctrl + A",
                ToolTipIcon.Info);
            GeneralLib.SetToolTip(cancelTransferBtn,
                @"Stops all processes and reset the SFB Tab" +
                "\nShortcut: Ctrl + Z",
                ToolTipIcon.Info);
            GeneralLib.SetToolTip(selectAndSendFilesbtn,
                @"Opens a pop-up to allow for file selection, and only transfers files selected in that pop-up, ignoring file list." +
                "\nShortcut: Ctrl + Shift + W",
                ToolTipIcon.Info);
            GeneralLib.SetToolTip(nextBtn,
                @"When a single directory is selected will change file path and refresh list to view files in selected Directory." +
                "\nWhen a singular file is selected will pull the first X bytes set by 'Preview Bytes'" +
                "\nShortcut: Enter (After selecting the target file)",
                ToolTipIcon.Info);
            GeneralLib.SetToolTip(backbtn,
                @"Returns to the parent directory, of the current file list." +
                "\nShortcut: Ctrl + Shift + Enter",
                ToolTipIcon.Info);
            GeneralLib.SetToolTip(sendFilesBtn,
                @"Transfers files located in the computer file list to the connected device." +
                "\nShortcut: Ctrl + W",
                ToolTipIcon.Info);
            GeneralLib.SetToolTip(preveiwBytes,
                "Sets the maximum number of bytes to pull when previewing file.\n",
                ToolTipIcon.Info);
            GeneralLib.SetToolTip(maintainFolderStructureCheckbox,
                @"When checked will preserve the directory names and file paths when pulling directories from the connected device." +
                "\nWhen not checked will dump the files into a singular folder at the target directory, refusing to transfer files with matching names.",
                ToolTipIcon.Info);
            GeneralLib.SetToolTip(addPcFilesBtn,
                @"Opens a pop-up to allow for the selection of files from your PC to add to the transfer list." +
                "\nFiles can also be dragged and dropped in the list.",
                ToolTipIcon.Info);
            GeneralLib.SetToolTip(removePcFileButton,
                @"If a singular file is selected in the Computer files list, will delete it." +
                "\n If no files are selected, will remove all files from the selected list.",
                ToolTipIcon.Info);
        }
    }
}
