/*
 * Runs a comma-separated command protocol with a device's flash file systems: listing, deleting,
 * renaming, cleaning, uploading and downloading files. Most request methods refuse unless State is
 * Waiting. StartProcess then records the command, sends it through the static SendCommand, logs it
 * and makes sure a background TimeoutThread is running. Replies enter at ParseCommand, which
 * filters by file system name and dispatches on the command field to the Manage handlers; these
 * update the shared file lists, storage info, packet counters and byte buffers. A process ends
 * with ReportDone, which puts State back to Waiting and raises ProcessDone or ProcessFailed. The
 * timeout thread resends where it can, and gives up after more than ten one-second ticks without a
 * message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Threading;
using TalnoLin;
using UtilityFunctions;

namespace TorvaVo
{
    public class SFBLib
    {
        #region Variables & Properties

        #region Events
        /// <summary>
        /// ProcessDone and ProcessFailed are raised only from ReportDone, after State is already
        /// Waiting, with the finished process's state and a user-facing message. NewPacketReceived
        /// fires once for each checksum-valid packet of a normal pull, before its bytes are
        /// appended.
        /// </summary>
        public event SFBEventHandler ProcessDone;
        public event SFBEventHandler ProcessFailed;
        public event SFBPacketEventHandler NewPacketReceived;
        /// <summary>
        /// This determines if the Files List has changed
        /// </summary>
        public bool FilesUpdated { get; private set; }

        #endregion

        #region File/FileSystems Returned Variables
        /// <summary>
        /// Stores files retreived from the SFB Firmware
        /// </summary>
        private List<SFBFileInfo> retreivedFiles = new List<SFBFileInfo>();
        /// <summary>
        /// Reading clears FilesUpdated, so a caller can poll the flag and then read. The copy is
        /// taken under the same lock that ManageFINFO and SendFileStructureRequest use, so the
        /// returned list is not changed by later FINFO replies.
        /// </summary>
        public List<SFBFileInfo> RetrievedFiles
        {
            get
            {
                FilesUpdated = false;
                lock (retreivedFiles)
                {
                    return new List<SFBFileInfo>(retreivedFiles);
                }
            }
        }

        /// <summary>
        /// Waiting means idle. StartProcess, ManageDIRDELL (on START), CancelProcess and ReportDone
        /// set it, and TimeoutThread keeps looping for as long as it is anything else.
        /// </summary>
        public SFBState State { get; private set; }

        /// <summary>
        /// All the File Systems sent from the SFB System.
        /// This tells what File Systems the selectedFSName can pull from.
        /// </summary>
        private List<string> possibleFS = new List<string>();

        /// <summary>
        /// Returns a copy of the names from the last "?" reply and clears NewFS, so the caller
        /// cannot alter possibleFS through the result.
        /// </summary>
        public List<string> CollectedFS
        {
            get
            {
                NewFS = false;
                return new List<string>(possibleFS);
            }
        }

        public bool NewFS;

        /// <summary>
        /// Set true by a two-field "$SFB,SUPPORTS_FAST" message and reset to false by each
        /// SendDeviceInfoRequest.
        /// </summary>
        public bool SupportsQuickSend { get; protected set; }
        #endregion

        #region File Pull Variables
        /// <summary>
        /// Replaced on every SINFO message. StartFileSend compares its FreeSpace with uploadSize,
        /// and a successful upload charges uploadSize to it through UseSpace.
        /// </summary>
        public StorageInfo sysInfo = new StorageInfo();
        /// <summary>
        /// Directory given to the last SendFileStructureRequest; each SFBFileInfo built from a
        /// FINFO reply receives it as the parent path.
        /// </summary>
        string pulledFrom = "/";
        /// <summary>
        /// Bytes of a normal pull, appended in packet order. They are written to saveFilePath or
        /// handed to FileFinished when the pull ends, and also written on errors and cancels.
        /// </summary>
        List<byte> recievedPackets = new List<byte>();
        /// <summary>
        /// Fast-pull packets keyed by their 1-based packet number. They may arrive in any order and
        /// are sorted by key only when the file is written.
        /// </summary>
        Dictionary<int, byte[]> fastFilePackets = new Dictionary<int, byte[]>();
        #endregion

        #region Shared File Variables
        /// <summary>
        /// Holds the one running timeout thread. The thread sets this back to null as it exits, and
        /// StartProcess, SendPacketInfo and SendFACK each start a new one only while it is null.
        /// </summary>
        private Thread CheckTimeOut;
        /// <summary>
        /// Set by StartProcess and by every message that gets past ParseCommand's filters.
        /// TimeoutThread clears it on each tick, so a tick that finds it still false counts as a
        /// missed reply.
        /// </summary>
        private bool receivedMsg = false;
        // The command that started the running process and its manager message, resent on timeout.
        private string processCommand, processMsg;
        /// <summary>
        /// Consecutive BPKT requests in a normal pull. A good packet (SendFACK) and each new
        /// receive reset it, and SendBPKT cancels the pull once it passes 10.
        /// </summary>
        private int parsingFailed = 0;
        /// <summary>
        /// In an upload, the 0-based index of the next packet to send, which is also the count
        /// already sent. In a pull, the 1-based number of the packet expected next.
        /// </summary>
        private int currentPacket = 0;
        /// <summary>
        /// Total packets of a pull. It stays 0 until the first valid packet reports its total, and
        /// the progress, status and completion checks all treat 0 as "not known yet".
        /// </summary>
        private int expectedPackets = 0;
        #endregion

        #region File Push Variables
        const int SIZE = 448;
        /// <summary>
        /// Raw bytes per upload packet. 336 bytes encode to exactly 336 / 3 * 4 = 448 Base64
        /// characters, the value of SIZE.
        /// </summary>
        const int DATA_BYTES_AT_SIZE = 336;
        /// <summary>
        /// Byte count of the loaded upload. It is set by UploadFile, checked against free space in
        /// StartFileSend and charged to sysInfo on success.
        /// </summary>
        ulong uploadSize = 0;
        /// <summary>
        /// The loaded upload's encoded packets and checksums. Null means nothing is loaded; a
        /// successful transfer and the FileLoaded setter clear it.
        /// </summary>
        PacketInfo currentPackets = null;
        #endregion

        #region File Structures
        /// <summary>
        /// Sent as the second field of every command. ParseCommand drops any reply whose second
        /// field, once trimmed, differs from it.
        /// </summary>
        public string selectedFSName = "";
        /// <summary>
        /// Location name from the constructor; it starts every $MANAGER and READ line.
        /// </summary>
        readonly string Name = "";
        /// <summary>
        /// Destination file for pulls. The callback overload of StartFileReceive leaves it
        /// unchanged.
        /// </summary>
        string saveFilePath = "";
        #endregion
        #endregion

        #region Functions
        #region Events & States
        /// <summary>
        /// Has a file been uploaded or we are pulling a file?
        /// </summary>
        public bool FileLoaded
        {
            get
            {
                //Manager Is Null if no file is uploaded, and we aren't pulling
                return currentPackets != null;
            }
            // Only false has an effect, and even that is ignored during an upload so the packets
            // being sent are kept; setting true does nothing.
            set
            {
                //If we are setting Loaded to false, and state is NOT PULLING, null Manager
                if (value == false && State != SFBState.SendFilesTo)
                {
                    currentPackets = null;
                }
            }
        }

        /// <summary>
        /// Progress as a fraction from 0 to 1. An upload divides packets sent by packetTotal, so 5
        /// of 20 gives 0.25; a normal pull divides currentPacket by expectedPackets; a fast pull
        /// divides the stored packet count less one by expectedPackets. Any other state gives 0.
        /// </summary>
        public double CompletionPercent
        {
            get
            {
                double percent = 0;
                if (State == SFBState.SendFilesTo)
                {
                    percent = ((double)currentPacket) / currentPackets.packetTotal;
                }
                else if (State == SFBState.PullFilesFrom)
                {
                    percent = (double)currentPacket / expectedPackets;
                }
                else if (State == SFBState.FastFilePull)
                {
                    percent = (double)(fastFilePackets.Count - 1) / expectedPackets;
                }

                // The clamp also turns NaN from 0 / 0, for example a pull whose total is still
                // unknown, into 0.
                if (percent > 1) percent = 1; //No greater than 100%
                else if(percent < 0 || double.IsNaN(percent)) percent = 0; //No less than 0

                return percent;
            }
        }

        /// <summary>
        /// Upload progress text, for example "5 out of 20" after five packets have been sent.
        /// </summary>
        public string GetPackagePercent()
        {
            if(this.currentPackets != null)
            {
                return string.Format("{0} out of {1}", currentPacket, currentPackets.packetTotal);
            }
            return "No file loaded.";
        }

        /// <summary>
        /// In a normal pull currentPacket is the next number expected, so after three acknowledged
        /// packets it is 4 and the text reads "3 out of N". A fast pull counts the packets stored.
        /// </summary>
        public string GetFilePullStatus()
        {
            if(State == SFBState.FastFilePull)
            {
                return string.Format("{0} out of {1}", fastFilePackets.Count, expectedPackets);
            }
            return string.Format("{0} out of {1}", currentPacket - 1, expectedPackets);
        }

        /// <summary>
        /// Label used in the $MANAGER and READ lines; GetDeviceInfo is shown as "FILE SYSTEM" and
        /// states not listed as "UNKNOWN".
        /// </summary>
        public static string ConvertStateToString(SFBState state)
        {
            switch(state)
            {
                case SFBState.Waiting: 
                    return "WAIT";
                case SFBState.GetDeviceInfo: 
                    return "FILE SYSTEM";
                case SFBState.GetFileStructure:
                    return "FILE STRUCTURE";
                case SFBState.GetStorageInfo: 
                    return "STORAGE INFO";
                case SFBState.DeleteFile: 
                    return "DELETE FILE";
                case SFBState.DeleteDirectory: 
                    return "DELETE DIRECTORY";
                case SFBState.Reformat: 
                    return "REFORMAT";
                case SFBState.Rename:
                    return "RENAME";
                case SFBState.RemoveInvalidFiles: 
                    return "RIF";
                case SFBState.SendFilesTo: 
                    return "TRANSFER";
                case SFBState.PullFilesFrom:
                    return "RECEIVE";
                case SFBState.FastFilePull:
                    return "FAST RECEIVE";
                default: 
                    return "UNKNOWN";
            }
        }
        #endregion

        #region Constructor
        /// <summary>
        /// Constructs generic SFB with empty file system name.
        /// </summary>
        /// <param name="locationName">The SFB's COM Port</param>
        public SFBLib(string locationName, string fsName)
        {
            // Name only labels log lines; fsName becomes the file system that commands address and
            // replies must match.
            this.Name = locationName;
            selectedFSName = fsName;
        }
        #endregion

        #region Reporting

        /// <summary>
        /// Static hooks shared by every SFBLib instance. SendCommand receives each outgoing command
        /// string, and WriteManager receives READ and $MANAGER lines ending in CRLF. A null hook is
        /// skipped.
        /// </summary>
        public static Action<object> SendCommand;
        public static Action<string> WriteManager;
        /// <summary>
        /// When set, a finished normal pull is handed over as a string, one char per byte, instead
        /// of being written to saveFilePath; error paths then save nothing either.
        /// </summary>
        private Action<string> FileFinished;

        /// <summary>
        /// Echoes a received message as "Name,STATE,READ,field,field,..."; for example fields $SFB
        /// and X during a pull give "COM3,RECEIVE,READ,$SFB,X" when Name is "COM3".
        /// </summary>
        public void WriteReceive(string[] package)
        {
            string send = this.Name + "," + ConvertStateToString(this.State) + ",READ";
            foreach(string s in package)
            {
                send += "," + s;
            }
            WriteManager?.Invoke(send + "\r\n");
        }

        #endregion

        #region Parsing & Receiving

        /// <summary>
        /// package is one incoming message split on commas. The checks run in order: a "?" reply
        /// listing file systems is handled before the name filter because it carries no file system
        /// name; then the two-field SUPPORTS_FAST notice; then messages too short to hold a
        /// command, or addressed to another file system, are dropped silently.
        /// </summary>
        public void ParseCommand(string[] package)
        {
            //Format Should Always be: $SFB,FlashName,Command,...
            //Fast will be: $SFB,SUPPORTS_FAST
            if(package.Length > 2 &&package[1] == "?")
            {
                RetrieveFileSystemInfo(package);
                return;
            }
            else if(package.Length == 2 && package[1].Trim() == "SUPPORTS_FAST")
            {
                this.SupportsQuickSend = true;
                return;
            }
            else if(package.Length < 3)
            {
                return;
            }
            else if(package[1].Trim() != this.selectedFSName)
            {
                return;
            }

            package[2] = package[2].Trim();

            Console.WriteLine("Received: " + package[2] + ", command!");

            // Set for every message that reaches the switch, including ignored commands, so any
            // traffic for this file system resets the timeout count.
            receivedMsg = true;
            //Always look for FACK and WPKT
            switch (package[2])
            {
                case "FACK":
                    ManageFACK(package);
                    break;
                case "WPKT":
                    ManageWrongPacketNum(package);
                    break;
                case "BPKT":
                    ManageBadPacket(package);
                    break;
                case "DONE":
                    ManageDone(package);
                    break;
                case "SINFO":
                    ManageSINFO(package);
                    break;
                case "FINFO":
                    ManageFINFO(package);
                    break;
                case "PKT":
                    ManagePKT(package);
                    break;
                case "ERR": //$SFB,JEDEC,DIRList,...,ERR,CUSTOM MESSAGE
                    ManageERR(package);
                    break;
                //Process Specific
                case "DIRDEL":
                    ManageDIRDELL(package);
                    break;
                case "SPKT":
                    ManageSPKT(package);
                    break;
                case "LDONE":
                    ManageLDone(package);
                    break;
                case "Deleted":
                case "SIMFAIL":
                case "Got SFS":
                case "FAILTRIGGER":
                // These commands, and any unknown one, are only logged; they still count as
                // activity for the timeout.
                default:
                    WriteManagerInfo(State, "IGNORED," + package[2] + " command");
                    break;
            }
        }

        /// <summary>
        /// Picks a result message for the running process and ends it as a success. A normal pull
        /// leaves both messages empty; DONE during an upload that has not sent every packet becomes
        /// a failure instead; a fast pull hands the ending to FinishFastSendFile.
        /// </summary>
        private void ManageDone(string[] data)
        {
            string managerMsg = "";
            string returnMsg = "";
            switch (State)
            {
                case SFBState.GetFileStructure:
                    returnMsg = string.Format("{0} files found!", retreivedFiles.Count);
                    break;
                case SFBState.GetStorageInfo:
                    returnMsg = "Storage Info Received";
                    break;
                case SFBState.DeleteFile:
                    returnMsg = "File Deleted Successfully";
                    break;
                case SFBState.DeleteDirectory:
                    returnMsg = "Directory Deleted Successfully";
                    break;
                case SFBState.Rename:
                    returnMsg = "File Renamed Successfully";
                    break;
                case SFBState.RemoveInvalidFiles:
                    returnMsg = "Finished Removing Invalid Files!";
                    break;
                case SFBState.SendFilesTo:
                    // DONE before every packet was sent fails the upload; for example 18 of 20
                    // sent gives "File Finished too early".
                    if (currentPacket < currentPackets.packetTotal)
                    {
                        TransferFailed("Transfer Failed, File Finished too early!");
                        return;
                    }

                    // The free-space figure is reduced by the uploaded size, so a later
                    // StartFileSend compares against the reduced value until the next SINFO
                    // replaces sysInfo.
                    sysInfo.UseSpace(uploadSize);

                    returnMsg = "File Transfer Successful!";
                    managerMsg = "File Received, Transfer Complete";
                    // Unloading the packets makes FileLoaded false, so the same file needs a new
                    // UploadFile before it can be sent again.
                    currentPackets = null;
                    break;
                case SFBState.PullFilesFrom:
                    if(FileFinished != null)
                    {
                        // Each byte becomes one char, so only single-byte text arrives unchanged
                        // in the callback.
                        FileFinished(string.Concat(recievedPackets.Select(c => (char)c)));
                    }
                    else
                    {
                        File.WriteAllBytes(saveFilePath, recievedPackets.ToArray());
                    }
                    break;
                case SFBState.FastFilePull:
                    FinishFastSendFile();
                    return;//Return because we did not actually finish the file
                default:
                    returnMsg = "Unknown process reported done.";
                    break;

            }

            // When a case sets only returnMsg, the manager line repeats it.
            if (managerMsg == "")
            {
                managerMsg = returnMsg;
            }

            ReportDone(State, returnMsg, managerMsg, true);
        }

        /// <summary>
        /// Ends the running process as a failure, mostly with the device's reason from the fourth
        /// field. An upload is failed only by the specific "File Transfer Failed" reason; other
        /// upload errors are just logged and the transfer keeps going.
        /// </summary>
        private void ManageERR(string[] data)
        {
            string returnMsg;
            string managerMsg;

            switch (State)
            {
                case SFBState.GetFileStructure:
                    returnMsg = "Cannot get file structure, cannot open directory.";
                    managerMsg = "Get File Structure Error. " + data[3];
                    break;
                case SFBState.GetStorageInfo:
                    returnMsg = "Get Storage Info Failed! " + data[3];
                    managerMsg = "Storage Info Failed. " + data[3];
                    break;
                case SFBState.DeleteFile:
                case SFBState.DeleteDirectory:
                    returnMsg = "Deletion Failed! Reason " + data[3];
                    managerMsg = "File Deletion Failed. Reason: " + data[3];
                    break;
                case SFBState.Rename:
                    returnMsg = "Could not rename file!";
                    managerMsg = "Cannot rename file: " + data[3];
                    break;
                case SFBState.RemoveInvalidFiles:
                    returnMsg = "Could not remove invalid files!";
                    managerMsg = "Could not RIF: " + data[3];
                    break;
                case SFBState.SendFilesTo:
                    //File Transfer Failed will indicate if a packet failed to fwrite
                    if (data.Length > 3 && data[3].Trim() == "File Transfer Failed")
                    {
                        TransferFailed("Device Reported Error");
                        return;
                    }
                    else if (data.Length > 3)
                    {
                        WriteManagerErr(SFBState.PullFilesFrom, "Device reported " + data[3]);
                        return;
                    }
                    return;
                case SFBState.PullFilesFrom:
                    managerMsg = "File Receive Error: " + data[3];
                    returnMsg = "File Receive Failed! Reason: " + data[3];

                    // Whatever arrived before the error is still saved, unless a FileFinished
                    // callback is in use, which receives nothing.
                    if (recievedPackets.Count() > 0 && FileFinished == null)
                    {
                        File.WriteAllBytes(saveFilePath, recievedPackets.ToArray());
                    }
                    break;
                case SFBState.FastFilePull:
                    managerMsg = "Fast File Receive Error: " + data[3];
                    returnMsg = "Fast File Receive Failed! Reason: " + data[3];

                    // FinishFastSendFile writes what arrived and reports the end itself, so the
                    // shared ReportDone below must not run a second time.
                    FinishFastSendFile();
                    return;
                default:
                    managerMsg = "Unexpected SFB Error: " + data[3];
                    returnMsg = "Unknown Device Error: " + data[3];
                    break;
            }

            ReportDone(State, returnMsg, managerMsg, false);
        }

        /// <summary>
        /// Runs once per second while State is not Waiting. A tick that sees receivedMsg clears it
        /// and resets the count; a silent tick resends where the state allows and counts a miss.
        /// Misses 1 to 10 are logged as attempts, and the eleventh in a row ends the process.
        /// </summary>
        private void TimeoutThread()
        {
            int count = 0;
            string whichCommand;
            while (State != SFBState.Waiting) { 

                Console.WriteLine(string.Format("Thread: {0} checking {1}!", Thread.CurrentThread.ManagedThreadId, ConvertStateToString(State)));
                //If True, message was received, So WAIT
                if (receivedMsg)
                {
                    receivedMsg = false;
                    count = 0;
                    WriteManagerInfo(State, "Timer reset!");
                }
                else
                {
                    //Message not received in time, try again
                        switch (State)
                        {
                            // Only the info, structure and storage requests, packet sends and
                            // pulls are resent on timeout; the requests go out as StartProcess sent
                            // them, since the Send...Request methods refuse while a process runs.
                            // For delete, rename, reformat, RIF and fast pulls the tick is only
                            // counted.
                            case SFBState.GetDeviceInfo:
                                WriteManagerSendCommand(State, processCommand, processMsg);
                                whichCommand = "File System Info";
                                break;
                            case SFBState.GetFileStructure:
                                WriteManagerSendCommand(State, processCommand, processMsg);
                                whichCommand = "File Structure Info";
                                break;
                            case SFBState.GetStorageInfo:
                                WriteManagerSendCommand(State, processCommand, processMsg);
                                whichCommand = "Storage Info";
                                break;
                            case SFBState.DeleteFile:
                                whichCommand = "Delete File";
                                break;
                            case SFBState.DeleteDirectory:
                                whichCommand = "Delete Directory";
                                break;
                            case SFBState.Reformat:
                                whichCommand = "Reformat";
                                break;
                            case SFBState.Rename:
                                whichCommand = "Rename";
                                break;
                            case SFBState.RemoveInvalidFiles:
                                whichCommand = "Remove Invalid Files";
                                break;
                            case SFBState.SendFilesTo:
                                // The packet sent last (index currentPacket - 1) is the one not
                                // acknowledged; before the first FACK, packet 1 goes.
                                SendPacketInfo(currentPacket > 0 ? currentPacket - 1 : 0);
                                whichCommand = "File Transfer";
                                break;
                            case SFBState.PullFilesFrom:
                                whichCommand = "File Receive";
                                SendBPKT();
                                break;
                            case SFBState.FastFilePull:
                                whichCommand = "Fast File Receive";
                                break;
                            default:
                                whichCommand = "Unknown";
                                break;
                        }
                        
                        // count resets whenever a message arrives, so this takes eleven silent
                        // ticks in a row, about eleven seconds without any reply.
                        if (++count > 10)
                        {
                            // A normal pull cancels with CCL and saves its partial file; a fast
                            // pull writes what it has; every other state simply reports a timeout
                            // failure.
                            if (this.State == SFBState.PullFilesFrom)
                            {
                                TooManyErrors("Time Out!");
                            }
                            else if(this.State == SFBState.FastFilePull)
                            {
                                FinishFastSendFile();
                            }
                            else if (this.State != SFBState.Waiting)
                            {
                                // ReportDone sets State to Waiting, so the loop condition ends the
                                // thread on its next check.
                                ReportDone(State, "Device did not respond, " + whichCommand + " failed!", whichCommand + ", Took too long to respond. Timed out!", false);
                            }
                        }
                        else
                        {
                            WriteManagerErr(State, string.Format("Response Timed Out, Attempt: {0} out of {1}.", count, 10));
                        }
                }
                // The sleep sets the tick length, and so the resend interval and the total
                // timeout.
                Thread.Sleep(1000);
            }

            WriteManagerInfo(State, "Exiting Timeout Thread.");
            // Cleared so the next StartProcess, SendPacketInfo or SendFACK starts a fresh thread.
            CheckTimeOut = null;
        }

        /// <summary>
        /// Tells the device to stop: DELCCL for deletions, CCL for transfers. State is set to
        /// Waiting directly, so neither ProcessDone nor ProcessFailed is raised, and the timeout
        /// thread exits on its next tick. Any other state only logs an error, but is still reset to
        /// Waiting.
        /// </summary>
        public void CancelProcess()
        {
            if(this.State == SFBState.DeleteDirectory || this.State == SFBState.DeleteFile)
            {
                WriteManagerSendCommand(this.State, "$SFB," + this.selectedFSName + ",DELCCL", "User Cancelled");
            }
            else if(this.State == SFBState.SendFilesTo || this.State == SFBState.PullFilesFrom || this.State == SFBState.FastFilePull)
            {
                WriteManagerSendCommand(this.State, "$SFB," + this.selectedFSName + ",CCL", "User Cancelled");
                // The bytes received so far are kept. A preview has no file, a quick receive keeps
                // its packets elsewhere, and packets still arrive on the parser thread.
                if(this.State == SFBState.PullFilesFrom && FileFinished == null)
                {
                    lock (recievedPackets) File.WriteAllBytes(this.saveFilePath, this.recievedPackets.ToArray());
                }
            }
            else
            {
                WriteManagerErr(this.State, "Unknown Cancel Requested.");
            }

            this.State = SFBState.Waiting;
        }

        /// <summary>
        /// The state argument labels the log line and the event and can differ from State, as with
        /// the device-info reply. State is set to Waiting before the events fire, so a handler may
        /// start the next request at once and will not be refused.
        /// </summary>
        private void ReportDone(SFBState state, string message, string managerMsg, bool success)
        {
            State = SFBState.Waiting;//Generic Process has ended, or begun

            if (success)
            {
                WriteManagerState(state, "DONE", managerMsg);
                ProcessDone?.Invoke(this, new SFBEventArgs(state, message));
            }
            else
            {
                WriteManagerState(state, "ERR", managerMsg);
                ProcessFailed?.Invoke(this, new SFBEventArgs(state, message));
            }
        }

        /// <summary>
        /// State is set before the command goes out, so a fast reply is already matched to this
        /// process. receivedMsg starts true, so the first tick counts as activity and the first
        /// resend comes at the second tick at the earliest.
        /// </summary>
        private void StartProcess(SFBState newState, string command, string managerMsg)
        {
            State = newState;
            processCommand = command;
            processMsg = managerMsg;
            Console.WriteLine("Sending: " + command);
            SendCommand?.Invoke(command);
            WriteManagerState(newState, "START", managerMsg);

            receivedMsg = true;
            // A thread still running from the last process exits only when it sees Waiting on a
            // tick; if that has not happened yet, it goes on watching the new process instead of a
            // second thread being started.
            if (CheckTimeOut != null)
            {
                WriteManagerInfo(State, "Process Starting without Timeout Thread Ending!");
                return;
            }

            CheckTimeOut = new Thread(TimeoutThread);
            CheckTimeOut.IsBackground = true;
            CheckTimeOut.Start();
        }

        /// <summary>
        /// Line format is "$MANAGER,Name,PROCESS,STATE,message". It always goes to the console, but
        /// to WriteManager only when DebugOut is on.
        /// </summary>
        private void WriteManagerState(SFBState state, string process, string message)
        {
            process = process.ToUpper(); //START, INFO, ERR, CMD, DONE
            if (SFBObjects._SFBOptions.DebugOut)
            {
                WriteManager?.Invoke("$MANAGER," + Name + "," + process + "," + ConvertStateToString(state) + "," + message + "\r\n");
            }
            Console.WriteLine("$MANAGER," + Name + "," + process + "," + ConvertStateToString(state) + "," + message);
        }

        /// <summary>
        /// Sends without changing State or starting the timeout thread; used for resends, acks and
        /// one-off commands.
        /// </summary>
        private void WriteManagerSendCommand(SFBState state, string command, string managerMsg)
        {
            Console.WriteLine("Sending: " + command);
            SendCommand?.Invoke(command);
            WriteManagerState(state, "CMD", managerMsg);
        }

        private void WriteManagerInfo(SFBState state, string message)
        {
            WriteManagerState(state, "INFO", message);
        }

        private void WriteManagerErr(SFBState state, string message)
        {
            WriteManagerState(state, "ERR", message);
        }
        #endregion

        #region SFB Process Managers
        #region Get Device Info

        /// <summary>
        /// Two commands go out: "$SFB,FAST?" is sent without a process, and only "$SFB,?" is
        /// tracked and resent on timeout. The replies are the two-field SUPPORTS_FAST notice and a
        /// "$SFB,?,name,..." list handled by RetrieveFileSystemInfo.
        /// </summary>
        public bool SendDeviceInfoRequest()
        {
            if (this.State != SFBState.Waiting) return false;

            possibleFS.Clear();
            SupportsQuickSend = false;

            WriteManagerSendCommand(SFBState.Waiting, "$SFB,FAST?", "Requesting if quick send is supported!");

            StartProcess(SFBState.GetDeviceInfo, "$SFB,?", "Grabbing flash systems");
            return true;
        }

        /// <summary>
        /// Takes every field from the third on as a trimmed file-system name and ends the
        /// GetDeviceInfo process successfully, whatever State is. ParseCommand passes only messages
        /// of three or more fields, so sfbMsg is never empty and Substring(1) can safely drop its
        /// leading comma. For example "$SFB,?,JEDEC,SD" gives the list [JEDEC, SD] and the text
        /// "File Structure: JEDEC,SD".
        /// </summary>
        private void RetrieveFileSystemInfo(string[] data)
        {
            possibleFS.Clear();
            string sfbMsg = "";
            for (int i = 2; i < data.Length; i++)
            {
                possibleFS.Add(data[i].Trim());
                sfbMsg += "," + data[i].Trim();
            }

            ReportDone(SFBState.GetDeviceInfo, "File Structures Retrieved Successfully!", "File Structure: " + sfbMsg.Substring(1), true);
        }
        #endregion

        #region Get File Structure

        /// <summary>
        /// Requests the File Structure. If the filePath is anything besides "/", it will open the directory with that path.
        /// </summary>
        /// <param name="filePath"></param>
        /// <returns></returns>
        public bool SendFileStructureRequest(string filePath)
        {
            // The list is cleared and FilesUpdated set before the request, so a poller sees the
            // empty list and then the entries as FINFO replies add them; DONE then reports the
            // count.
            if (State != SFBState.Waiting) return false;

            FilesUpdated = true;

            lock (retreivedFiles)
            {
                retreivedFiles.Clear();
            }

            // Kept so each FINFO entry is built relative to the directory asked for.
            this.pulledFrom = filePath;

            StartProcess(SFBState.GetFileStructure, "$SFB," + selectedFSName + ",GFS," + filePath, "Requesting File Structure " + filePath);
            return true;
        }

        /// <summary>
        /// Gets The File Information for the File Structure.
        /// </summary>
        /// <param name="data"></param>
        private void ManageFINFO(string[] data)
        {
            // FINFO outside a structure request is dropped, which keeps stray entries out of the
            // list.
            if (State != SFBState.GetFileStructure)
            {
                return;
            }

            //FILE,Parent,Name,Parent/Name..
            //DIR,Parent,Name
            SFBFileInfo fileInfo = new SFBFileInfo(pulledFrom, data);

            lock (retreivedFiles)
            {
                retreivedFiles.Add(fileInfo);
            }

            WriteManagerInfo(SFBState.GetFileStructure, "Found " + fileInfo.FileType.ToLower() + ": " + fileInfo.FileName);

            // Set after each entry, so a reader of RetrievedFiles that cleared the flag learns
            // that more have arrived.
            FilesUpdated = true;
        }
        #endregion

        #region Get Storage Information

        /// <summary>
        /// Also sent by UploadFile, so that sysInfo's free space is fresh before StartFileSend.
        /// </summary>
        public bool SendStorageInfoRequest()
        {
            if (State != SFBState.Waiting) return false;

            StartProcess(SFBState.GetStorageInfo, "$SFB," + selectedFSName + ",GSI", "Sending storage info request");
            return true;
        }

        /// <summary>
        /// sysInfo is replaced even when no request is running, but only a requested one is
        /// reported done and raises ProcessDone.
        /// </summary>
        private void ManageSINFO(string[] data)
        {
            sysInfo = new StorageInfo(data);

            //Only finish manager if we requested. Server should never send this command do to one.
            //If the device sends when not requested, we want to get it this way.

            if (State == SFBState.GetStorageInfo)
                ReportDone(SFBState.GetStorageInfo, "Storage Info Acquired!", "Received Storage Info for " + selectedFSName + ". Total Size: " + sysInfo.GetTotalSpace(), true);
        }
        #endregion

        #region Delete Files
        public bool SendDeleteFileRequest(SFBFileInfo fileInfo)
        {
            // Deletes by the entry's full name, so a file found in a listing can be passed
            // directly.
            return SendDeleteFileRequest(fileInfo.GetFullFileName());
        }

        public bool SendDeleteFileRequest(string filePath)
        {
            if (State != SFBState.Waiting) return false;

            // A directory deletion also starts here; a DIRDEL,START reply switches State to
            // DeleteDirectory.
            StartProcess(SFBState.DeleteFile, "$SFB," + selectedFSName + ",DEL," + filePath, "Attempting to delete: " + filePath);
            return true;
        }

        /// <summary>
        /// Handles "$SFB,fs,DIRDEL,sub[,detail]". START switches the process to directory deletion,
        /// DEL logs each removed path from the fifth field, and DONE, CCL and ERR end it. Messages
        /// with fewer than four fields and unknown subcommands do nothing.
        /// </summary>
        private void ManageDIRDELL(string[] data)
        {
            if (data.Length < 4)
            {
                return;//End of Deletion!
            }

            switch (data[3].Trim())
            {
                default:
                    break;
                case "START":
                    State = SFBState.DeleteDirectory;
                    WriteManagerInfo(SFBState.DeleteDirectory, "Directory Deletion Detected");
                    break;
                case "DONE":
                    //This Will be Complete
                    ReportDone(SFBState.DeleteDirectory, "Directory Deletion Complete!", "Directory Deletion Finished", true);
                    break;
                case "CCL":
                    ReportDone(SFBState.DeleteDirectory, "Directory Deletion Cancelled!", "Directory Deletion Cancelled", false);
                    break;
                case "DEL":
                    WriteManagerInfo(SFBState.DeleteDirectory, "Deleted: " + data[4]);
                    break;
                case "ERR":
                    ReportDone(SFBState.DeleteDirectory, "Directory Deletion Failed! Reason: " + data[4], "Deletion Failed. Reason: " + data[4], false);
                    break;
            }
            return;
        }
        #endregion

        #region Rename Files

        public bool SendRenameFileRequest(string oldName, string newName)
        {
            if (State != SFBState.Waiting) return false;
            // Renaming to the same name is refused before anything is sent, just like a busy link.
            if (oldName == newName) return false;

            StartProcess(SFBState.Rename, "$SFB," + selectedFSName + ",NAME," + oldName + "," + newName, "Requesting: " + oldName + " to " + newName);
            return true;
        }

        #endregion

        #region Remove Invalid Files

        public bool SendRemoveInvalidFilesRequest()
        {
            if (State != SFBState.Waiting) return false;
            StartProcess(SFBState.RemoveInvalidFiles, "$SFB," + selectedFSName + ",RIF", "Requesting removal of Invalid files");
            return true;
        }
        #endregion

        #region File Transfer

        /// <summary>
        /// Splits the bytes into packets of at most 336 raw bytes, each Base64-encoded with a
        /// checksum of its bytes summed mod 256. For example, 700 bytes give packets of 336, 336
        /// and 28; exactly 672 give two full packets; an empty file gives one empty packet with
        /// checksum 0.
        /// </summary>
        public bool UploadFile(string FileName, List<byte> fileBytes)
        {
            // A storage-info request refreshes sysInfo.FreeSpace before StartFileSend compares it
            // against uploadSize. It is sent once the packets are made, as its reply starts the
            // send. If the link is busy (State is not Waiting), nothing is loaded.
            if (State != SFBState.Waiting)
            {
                return false;
            }

            uploadSize = (ulong) fileBytes.Count();
            int fileOffset = 0; //Bytes offset for current packet

            int lastBytes = 0;
            bool done = false;
            List<string> packets = new List<string>();
            List<int> checkSums = new List<int>();
            while (!done)
            {
                //We have the data send smaller than the buffer to avoid times where we might read faster than the data is coming
                //If we did run out, the device will be waiting for ~1 sec before responding with BPKT
                lastBytes = (fileOffset < fileBytes.Count() - (DATA_BYTES_AT_SIZE) ? DATA_BYTES_AT_SIZE : fileBytes.Count - fileOffset); //

                //Set files contents as base64 size
                string packet = Convert.ToBase64String(fileBytes.GetRange(fileOffset, lastBytes).ToArray());

                //How to calculate Check Sum:
                //We take summation of all bytes, and perform a mod of 256 on the result.
                //We want to keep it consistent with Binary Files that we get return on the device side..
                int checkSum = fileBytes.Skip(fileOffset).Take(lastBytes).Sum(b => (int)b) % 256;

                packets.Add(packet);
                checkSums.Add(checkSum);

                fileOffset += lastBytes;

                //when fileOffset reaches the end, that means we have grabbed all data.
                if (fileOffset >= fileBytes.Count)
                {
                    done = true;
                }
            }

            // Loading the packets makes FileLoaded true even though nothing is sent until
            // StartFileSend.
            currentPackets = new PacketInfo(FileName, packets.Count(), packets, checkSums);

            // State was checked above, so this request starts and the method returns true.
            return SendStorageInfoRequest();
        }

        /// <summary>
        /// Reads the whole file. Only IOException is caught and reported as false; the name sent to
        /// the device is the part after the last backslash.
        /// </summary>
        public bool UploadFile(string FileName)
        {
            List<byte> fileBytes;
            try
            {
                fileBytes = new List<byte>(File.ReadAllBytes(FileName));
            }
            catch (IOException e)
            {
                WriteManagerErr(SFBState.SendFilesTo, "UPLOAD" + ", Cannot upload file. Reason:" + e.Message);
                return false;
            }
            FileName = FileName.Substring(FileName.LastIndexOf('\\') + 1);
            return UploadFile(FileName, fileBytes);
        }

        /// <summary>
        /// Begins sending the loaded packets without checking State. It fails, with a message in
        /// the tuple, when nothing is loaded or when uploadSize exceeds the free space from the
        /// last SINFO; the shortfall is uploadSize minus FreeSpace. Packets are sent only once the
        /// device answers the SFR command with FACK 0.
        /// </summary>
        public Tuple<bool, string> StartFileSend()
        {
            currentPacket = 0;
            if (this.currentPackets == null)
            {
                WriteManagerErr(SFBState.SendFilesTo, "No files loaded found to transfer");
                return new Tuple<bool, string>(false, "No files loaded found to transfer");
            }
            else if (uploadSize > sysInfo.FreeSpace)
            {
                WriteManagerErr(SFBState.SendFilesTo, "No Space Left for Files. Update Size: " + UtilityFunctions.UtilityFunctions.GetSizeString(uploadSize, SFBObjects._SFBOptions.SeeFullBytes) + "B is larger than Storage Left: " + sysInfo.GetFreeSpace());
                return new Tuple<bool, string>(false, "No Space Left for Files. Files are " + UtilityFunctions.UtilityFunctions.GetSizeString(uploadSize - sysInfo.FreeSpace, SFBObjects._SFBOptions.SeeFullBytes) + "B too large. For " + sysInfo.GetTotalSpace() + " system.");
            }

            StartProcess(SFBState.SendFilesTo, "$SFB," + selectedFSName + ",SFR,/" + currentPackets.fileName, "Starting Transfer of: " + currentPackets.fileName);

            return new Tuple<bool, string>(true, string.Format("Transferring {0}. {1} total packets", currentPackets.fileName, currentPackets.packets.Count));
        }

        /// <summary>
        /// Iterates current to next packet.
        /// </summary>
        /// <param name="packetNum"></param>
        private void SendPacketInfo(int packetNum)
        {
            // packetNum is the 0-based index, sent as the 1-based number packetNum + 1 along with
            // the total, the Base64 data and the checksum; the log line shows the 0-based index.
            // Outside an upload nothing is sent.
            if (State != SFBState.SendFilesTo) return;
            WriteManagerSendCommand(SFBState.SendFilesTo, string.Format("$SFB,{0},PKT,{1},{2},{3},{4}", selectedFSName, packetNum + 1, currentPackets.packetTotal, currentPackets.packets[packetNum], this.currentPackets.checkSum[packetNum]),
                string.Format("PKT, Packet: {0}, out of {1}", packetNum, currentPackets.packetTotal));

            // A resend or ack can come after the thread exited, so one is started again here.
            if(CheckTimeOut == null)
            {
                CheckTimeOut = new Thread(TimeoutThread);
                CheckTimeOut.IsBackground = true;
                CheckTimeOut.Start();
            }
        }

        /// <summary>
        /// FACK n means the device holds n packets and wants the next. Only n equal to
        /// currentPacket advances: FACK 0 sends packet 1 and sets currentPacket to 1, FACK 1 sends
        /// packet 2, and so on. A FACK equal to the total sends nothing, and the device's DONE then
        /// ends the upload.
        /// </summary>
        private void ManageFACK(string[] data)
        {
            if (State != SFBState.SendFilesTo) return;
            string managerMsg;

            if (data.Length < 4)
            {
                managerMsg = "Command Length too short!";
            }
            else if (!int.TryParse(data[3], out int packetNum))
            {
                managerMsg = "FACK found " + data[3] + " when expecting a valid integer";

            }
            else if (packetNum == currentPacket && packetNum < currentPackets.packetTotal) //Can't be 1 beyond total packets
            {
                // The index is sent and then incremented, so currentPacket again counts the
                // packets sent.
                SendPacketInfo(currentPacket++);
                return;
            }
            else
            {
                managerMsg = string.Format("Expecting {0} got {1}, Total possible: {2}", currentPacket, packetNum, currentPackets.packetTotal);
            }

            WriteManagerErr(SFBState.SendFilesTo, "CORRUPTION ALERT, " + managerMsg);
        }

        /// <summary>
        /// BPKT n with n equal to currentPacket asks again for the last packet sent, which has
        /// index n - 1. With n one ahead, the device wants the next packet though no FACK was seen,
        /// so it is sent and counted. Other numbers are only logged, and the reason is read from
        /// the fifth field.
        /// </summary>
        private void ManageBadPacket(string[] data)
        {
            if (State != SFBState.SendFilesTo) return;

            string managerMsg;
            if (!int.TryParse(data[3], out int packetNum))
            {
                managerMsg = "Found " + data[3] + " when expecting a valid integer";
            }
            else if (packetNum == currentPacket)
            {
                //BPTK,currentPacket,info
                SendPacketInfo(currentPacket - 1);
                managerMsg = "Correct Packet Reason: " + data[4];
            }
            else if ((packetNum - 1) == currentPacket)
            {
                if (currentPacket == 0)
                {
                    managerMsg = "No Starting FACK detected";
                }
                else
                {
                    managerMsg = "No FACK detected";
                }
                SendPacketInfo(currentPacket++);
                //This *should* be an invalid condition we don't account for
            }
            else
            {
                managerMsg = string.Format("Packet {0} was found, expecting {1}", packetNum, currentPacket + 1);
            }

            WriteManagerErr(SFBState.SendFilesTo, "BPKT," + managerMsg);
        }

        /// <summary>
        /// WPKT names the expected packet in its fifth field. Before any packet has been sent it is
        /// only logged. If that number is ahead, currentPacket jumps to it and that packet is sent:
        /// with currentPacket 3 and WPKT 6, packet 6 (index 5) goes out. One ahead sends the next
        /// packet as a missed FACK would; a lower number is only logged.
        /// </summary>
        private void ManageWrongPacketNum(string[] data)
        {
            if (State != SFBState.SendFilesTo) return;

            string managerMsg;
            if (currentPacket == 0)
            {
                managerMsg = "No Starting FACK detected";
            }
            else if (!int.TryParse(data[4], out int packetNum))
            {
                managerMsg = "CORRUPTION ALERT,found " + data[4] + " when expecting a valid integer";
                WriteManagerErr(SFBState.SendFilesTo, "WPKT," + managerMsg);
                return;
            }
            else if ((packetNum - 1) != currentPacket)
            {
                managerMsg = string.Format("Wrong File Sent! {0} was sent instead of {1}", currentPacket + 1, packetNum);
                if(packetNum > currentPacket)
                {
                    currentPacket = packetNum;
                    SendPacketInfo(currentPacket - 1);
                }
            }
            else
            {
                managerMsg = "No FACK detected!";
                SendPacketInfo(currentPacket++);
            }
            WriteManagerErr(SFBState.SendFilesTo, "WPKT," + managerMsg);
        }

        /// <summary>
        /// The manager line gets a "TRANSFER_FAILED" prefix, which keeps upload failures distinct
        /// in the log.
        /// </summary>
        private void TransferFailed(string msg)
        {
            ReportDone(State, msg, "TRANSFER_FAILED" + msg, false);
        }
        #endregion

        #region Receive Files

        /// <summary>
        /// Stores one fast-pull packet: field 3 holds its number, 4 the total, 5 the Base64 data
        /// and 6 the checksum. No per-packet reply is sent; rejects are only logged and gaps are
        /// asked for later by RSD. The first valid packet fixes expectedPackets, and later totals
        /// must match it and numbers must not exceed it.
        /// </summary>
        private void ManageSPKT(string[] data)
        {
            if(State != SFBState.FastFilePull)
            {
                WriteManagerInfo(SFBState.FastFilePull, "Ignoring Packet, not Pulling");
                return;
            }

            string badMessg = "";
            if(data.Length < 7)
            {
                badMessg = string.Format("CORRUPTION ALERT,{0} was too short to parse!", data.Length);
            }
            else if (!int.TryParse(data[6], out int checkSum) || !int.TryParse(data[3], out int packetNum) || (!int.TryParse(data[4], out int totalPackets)))
            {
                badMessg = "CORRUPTION ALERT, Checksum: " + data[6] + ", Next Packet: " + data[3] + " or Total Packets: " + data[4] + " was not a valid number.";
            }
            else if (this.expectedPackets != 0 && this.expectedPackets != totalPackets)
            {
                badMessg = string.Format("CORRUPTION ALERT, Expecting {0} got {1}.", expectedPackets, totalPackets);
            }
            else if (this.expectedPackets != 0 && packetNum > this.expectedPackets)
            {
                badMessg = string.Format("CORRUPTION ALERT, Packet ({0}) was outside the bounds of the file ({1})", packetNum, expectedPackets);
            }
            else //Yay! Nominal!
            {
                if (this.expectedPackets == 0) //First Message Received
                {
                    this.expectedPackets = totalPackets;
                    this.fastFilePackets = new Dictionary<int, byte[]>();
                }

                // If decoding throws, packet stays this zero-filled 1024-byte buffer, whose
                // checksum works out to 0.
                byte[] packet = new byte[1024];
                try
                {
                    packet = Convert.FromBase64String(data[5].Trim()); //Not Decodable if not Padded to 4 bit multiple
                }
                catch(Exception e)
                {
                    Console.WriteLine(e.Message);
                    Console.WriteLine("String is empty...");
                }

                byte bCheckSum = (byte)(packet.Sum(b => (int)b) % 256);
                if (checkSum != bCheckSum)
                {
                    badMessg = string.Format("Bad Checksum got {0}, calculated {1}", checkSum, bCheckSum);
                }
                else if(this.fastFilePackets.ContainsKey(packetNum))
                {
                    if(this.fastFilePackets[packetNum].SequenceEqual(packet))
                    {
                        badMessg = string.Format("Received Packet Again:{0},Contents are duplicates", packetNum);
                    }
                    else
                    {
                        badMessg = string.Format("CORRUPTION ALERT, Packet ({0}) was sent two valid copies of data", packetNum);
                    }
                }
                else
                {
                    //GOOD DATA!
                    WriteManagerInfo(SFBState.FastFilePull, string.Format("Received Packet: {0}", packetNum));
                    this.fastFilePackets[packetNum] = packet;

                    return;
                }
            }

            WriteManagerErr(SFBState.FastFilePull, "BPKT," + badMessg);
        }

        /// <summary>
        /// Yields the numbers from 1 to expectedPackets not yet stored, in order. Before any packet
        /// has arrived the total is 0 and the loop is empty, so only 1 is yielded.
        /// </summary>
        private IEnumerable<int> GetMissingPackets()
        {
            if(this.expectedPackets == 0)
            {
                yield return 1;
            }

            for(int i = 1; i <= expectedPackets; i++)
            {
                if(!this.fastFilePackets.ContainsKey(i))
                {
                    yield return i;
                }
            }
        }

        private void SendRSD()
        {
            if(this.State != SFBState.FastFilePull)
            {
                return;
            }

            // At most ten numbers per request; with 2, 5 and 9 missing the command ends
            // "RSD,2,5,9". Later gaps are asked for at the next LDONE.
            string missing = string.Join(",", this.GetMissingPackets().Take(10));
            WriteManagerSendCommand(SFBState.FastFilePull, "$SFB," + selectedFSName + ",RSD," + missing, 
                "Requesting Resend of Packets " + missing);
        }

        /// <summary>
        /// LDONE marks the end of a fast round. With every packet stored, FFSDONE is sent and the
        /// device's DONE then saves the file; otherwise the first missing packets are requested
        /// again.
        /// </summary>
        private void ManageLDone(string[] data)
        {
            if(this.State != SFBState.FastFilePull)
            {
                return;
            }

            if(this.expectedPackets != 0 && this.expectedPackets == this.fastFilePackets.Count)
            {
                //Finished!
                WriteManagerSendCommand(SFBState.FastFilePull, "$SFB," + selectedFSName + ",FFSDONE", "Fast File Send Finished!");
                return;
            }
            else
            {
                SendRSD();
            }
        }

        /// <summary>
        /// Writes the fast-pull packets to saveFilePath in number order and ends the process. When
        /// nothing arrived or some packets are absent, placeholder text marks the gaps and the
        /// result is reported as a failure; the file is still written.
        /// </summary>
        private void FinishFastSendFile()
        {
            bool success = true;
            // No packet at all (expectedPackets still 0) is a failed pull too.
            if(this.expectedPackets == 0 || this.fastFilePackets.Count != this.expectedPackets)
            {
                for(int i = 1; i < this.expectedPackets; i++)
                {
                    if(!this.fastFilePackets.ContainsKey(i))
                    {
                        this.fastFilePackets.Add(i, "-----\r\nMissing\r\n-----".Select(c => (byte)c).ToArray());
                    }
                }
                success = false;
            }
            // Sorting by key is needed because the dictionary holds packets in arrival order, and
            // resends arrive late.
            File.WriteAllBytes(saveFilePath, this.fastFilePackets.OrderBy(kvp => kvp.Key).SelectMany(kvp => kvp.Value).ToArray());
            ReportDone(SFBState.FastFilePull, "Finished Fast File Transfer", "Finished Transfer of " + this.saveFilePath, success);
        }

        #region Start File Receive

        /// <summary>
        /// The pulled bytes go to fileOutput instead of a file; saveFilePath is left as it was.
        /// </summary>
        public void StartFileReceive(SFBFileInfo sfbFile, Action<string> fileOutput, int maxBytes= 0)
        {
            this.FileFinished = fileOutput;
            this.StartFileReceive(sfbFile, maxBytes);
        }
        /// <summary>
        /// Deletes any earlier file of that name so stale data cannot remain, then creates the
        /// parent directory. The split point is whichever of '\' and '/' comes last, so for
        /// "out/logs\a.bin" the directory is "out/logs".
        /// </summary>
        public void StartFileReceive(SFBFileInfo sfbFile, string saveFileName, int maxBytes = 0)
        {
            this.FileFinished = null;
            //Delete old file before receiving new one!
            if (File.Exists(saveFileName))
            {
                File.Delete(saveFileName);
            }
            //Check if directory does not exist...
            int last = saveFileName.LastIndexOf('\\') > saveFileName.LastIndexOf('/') ? saveFileName.LastIndexOf('\\') : saveFileName.LastIndexOf('/');
            if(last != -1 && !Directory.Exists(saveFileName.Substring(0, last)))
            {
                Directory.CreateDirectory(saveFileName.Substring(0, last));
            }
            saveFilePath = saveFileName;

            this.StartFileReceive(sfbFile, maxBytes);
        }

        /// <summary>
        /// Asks for at most maxBytes: 0 or less means the whole file, and a limit above the file
        /// size is cut to it, so for a 5000-byte file and a limit of 1024, 1024 bytes are
        /// requested. The counters restart with currentPacket 1, the first number a pull expects.
        /// State is not checked here.
        /// </summary>
        private void StartFileReceive(SFBFileInfo sfbFile, int maxBytes = 0)
        {
            int size;
            if (maxBytes > 0)
            {
                if (maxBytes > sfbFile.FileBytes())
                {
                    size = sfbFile.FileBytes();
                }
                else
                {
                    size = maxBytes;
                }
            }
            else
            {
                size = sfbFile.FileBytes();
            }


            recievedPackets.Clear();

            currentPacket = 1;
            expectedPackets = 0;
            parsingFailed = 0;

            StartProcess(SFBState.PullFilesFrom, $"$SFB,{selectedFSName},SFS,{sfbFile.GetFullFileName()},{size}", $"Started File Receive {sfbFile._fileName} of {sfbFile.FileSize}B. Pulling: {size} bytes");
        }

        /// <summary>
        /// Same setup as a normal receive, but sends SFFS and stores packets by number. An empty
        /// file returns at once with nothing sent, no event and State unchanged. FileFinished is
        /// left as it was; the fast path always writes to saveFilePath.
        /// </summary>
        public void StartFastFileReceive(SFBFileInfo sfbFile, string saveFileName, int maxBytes = 0)
        {
            if(sfbFile.FileBytes() == 0)
            {
                return; //PROBLEM!
            }

            //Delete old file before receiving new one!
            if(File.Exists(saveFileName))
            {
                File.Delete(saveFileName);
            }

            int size;
            if(maxBytes > 0)
            {
                if(maxBytes > sfbFile.FileBytes())
                {
                    size = sfbFile.FileBytes();
                }
                else
                {
                    size = maxBytes;
                }
            }
            else
            {
                size = sfbFile.FileBytes();
            }

            int last = saveFileName.LastIndexOf('\\') > saveFileName.LastIndexOf('/') ? saveFileName.LastIndexOf('\\') : saveFileName.LastIndexOf('/');
            if(last != -1 && !Directory.Exists(saveFileName.Substring(0, last)))
            {
                Directory.CreateDirectory(saveFileName.Substring(0, last));
            }

            recievedPackets.Clear();
            this.fastFilePackets = new Dictionary<int, byte[]>();

            this.saveFilePath = saveFileName;

            this.currentPacket = 1;
            this.expectedPackets = 0;
            this.parsingFailed = 0;

            StartProcess(SFBState.FastFilePull, $"$SFB,{selectedFSName},SFFS,{sfbFile.GetFullFileName()},{size}", $"Started File Receive {sfbFile._fileName} of {sfbFile.FileSize}B. Pulling: {size} bytes");
        }
        #endregion

        #region Parse Packets

        /// <summary>
        /// Accepts only the expected packet of a normal pull. Field layout matches SPKT. A good
        /// packet is passed to NewPacketReceived, appended and acknowledged; a bad total, bad
        /// number or checksum mismatch asks for the packet again through SendBPKT.
        /// </summary>
        private void ManagePKT(string[] data)
        {
            if (State != SFBState.PullFilesFrom)
            {
                WriteManagerInfo(SFBState.PullFilesFrom, "Ignoring Packet, not Pulling");
                return;
            }

            string badMessg = "";
            if(data.Length < 7)
            {
                badMessg = string.Format("CORRUPTION ALERT,{0} was too short to parse!", data.Length);
            }
            else if (!int.TryParse(data[6], out int checkSum) || !int.TryParse(data[3], out int packetNum) || (!int.TryParse(data[4], out int totalPackets)))
            {
                badMessg = "CORRUPTION ALERT, Checksum: " + data[6] + ", Next Packet: " + data[3] + " or Total Packets: " + data[4] + " was not a valid number.";
            }
            else if (this.expectedPackets != 0 && this.expectedPackets != totalPackets)
            {
                badMessg = string.Format("CORRUPTION ALERT,Expected packet changes from {0} to {1}", expectedPackets, totalPackets);
            }
            else if (packetNum != currentPacket)
            {
                // Only an older number gets a reply (a repeat ack); a number ahead of
                // currentPacket is dropped, and the timeout later asks for the expected one.
                SendWPKT(currentPacket, packetNum);
                return;
            }
            else //Yay! Nominal!
            {
                // The first accepted packet fixes the total that later packets must match.
                if (this.expectedPackets == 0) //First Message Received
                {
                    this.expectedPackets = totalPackets;
                    WriteManagerInfo(SFBState.PullFilesFrom, string.Format("First Message: Expecting {0} total packets", totalPackets));
                }

                // A data field that is not Base64 is a bad packet, and is asked for again.
                byte[] packet;
                try
                {
                    packet = Convert.FromBase64String(data[5].Trim()); //Not Decodable if not Padded to 4 bit multiple
                }
                catch (FormatException)
                {
                    WriteManagerErr(SFBState.PullFilesFrom, "BPKT,CORRUPTION ALERT, Packet data was not Base64.");
                    SendBPKT();
                    return;
                }
                byte bCheckSum = (byte)(packet.Sum(b => (int)b) % 256);
                if (checkSum != bCheckSum)
                {
                    badMessg = string.Format("Bad Checksum got {0}, calculated {1}", checkSum, bCheckSum);
                }
                else
                {
                    // The event sees the packet before it is appended, so a handler runs before
                    // the FACK goes out.
                    this.NewPacketReceived?.Invoke(this, new PacketEventArgs(packet));
                    //Good Data!
                    lock (recievedPackets) this.recievedPackets.AddRange(packet);
                    SendFACK();
                    return;
                }
            }

            WriteManagerErr(SFBState.PullFilesFrom, "BPKT," + badMessg);
            SendBPKT();
        }

        /// <summary>
        /// Places packetData at offset (packetNumber - 1) * 192 in recievedPackets. The list is
        /// padded with zeros up to the end of the new data, and the bytes in that range are
        /// replaced. For example, packet 3 with 192 bytes and a 300-byte list: start is 384, the
        /// list is padded to 576, and the 192 bytes at 384 are swapped, so the count stays 576.
        /// </summary>
        public void AddPacketToFile(int packetNumber, byte[] packetData)
        {
            int start = (packetNumber - 1) * 192;
            //Does the collection of bytes we have now, insufficiently capacity to satisfy the Start & Length properties?
            if(start + packetData.Length > recievedPackets.Count)
            {
                int needed = start + packetData.Length;
                this.recievedPackets.Capacity = needed;

                //Since we don't want to exceed the count, we just let the rest of the file act as 0;
                for(int i = this.recievedPackets.Count; i < needed; i++)
                {
                    this.recievedPackets.Add(0);
                }
            }

            //Delete the data that we are about to overwrite..
            //There is a scenario where we overwrite locally to improve the probability of verification
            //When the next packet comes over, we don't want to grow the collection but overwrite it like nothing happened!
            if (start < recievedPackets.Count)
            {
                this.recievedPackets.RemoveRange(start, Math.Min(packetData.Length, recievedPackets.Count - start));
            }

            //Insert the new data!
            this.recievedPackets.InsertRange(start, packetData);
        }

        /// <summary>
        /// The FACK carries the number just received, then currentPacket moves on. With
        /// currentPacket 4 it sends "FACK,4" and expects 5 next. The error count resets because a
        /// good packet arrived.
        /// </summary>
        private void SendFACK()
        {
            parsingFailed = 0;
            WriteManagerSendCommand(SFBState.PullFilesFrom, string.Format("$SFB,{0},FACK,{1}", selectedFSName, currentPacket++), string.Format("FACK,Requesting next packet {0}", currentPacket));
            if (CheckTimeOut == null)
            {
                CheckTimeOut = new Thread(TimeoutThread);
                CheckTimeOut.IsBackground = true;
                CheckTimeOut.Start();
            }
        }

        /// <summary>
        /// Called for out-of-order packets. A repeat of an older packet is answered by
        /// acknowledging the last good one again (currentPacket - 1), so the device moves forward;
        /// a later packet gets no reply.
        /// </summary>
        private void SendWPKT(int expected, int found)
        {
            if(found < expected)
            {
                WriteManagerSendCommand(SFBState.PullFilesFrom, string.Format("$SFB,{0},FACK,{1}", selectedFSName, currentPacket - 1), string.Format("WPKT,Expecting {0} got {1}", expected, found));
            }
        }

        /// <summary>
        /// Asks again for currentPacket. The eleventh request in a row without a good packet
        /// cancels the pull instead.
        /// </summary>
        private void SendBPKT()
        {
            if (++parsingFailed > 10)
            {
                TooManyErrors("Bad Packet!");

                if (recievedPackets.Count() > 0 && FileFinished == null)
                {
                    File.WriteAllBytes(saveFilePath, recievedPackets.ToArray());
                }
                return;
            }

            WriteManagerSendCommand(SFBState.PullFilesFrom, string.Format("$SFB,{0},BPKT,{1}", selectedFSName, currentPacket), string.Format("BPKT,Requesting {0}", currentPacket));
        }

        /// <summary>
        /// Sends CCL, saves the partial pull when writing to a file, and ends the process as
        /// failed. Both the timeout thread and SendBPKT arrive here.
        /// </summary>
        private void TooManyErrors(string lastError)
        {
            WriteManagerSendCommand(SFBState.PullFilesFrom, "$SFB,"+ this.selectedFSName + ",CCL", "Cancelling due to: Too many errors!");
            if (recievedPackets.Count() > 0 && FileFinished == null)
            {
                File.WriteAllBytes(saveFilePath, recievedPackets.ToArray());
            }

            ReportDone(SFBState.PullFilesFrom, "Too many errors! Cancelling Transfer!", "Too many errors! Called on:" + lastError, false);
        }
        #endregion
        #endregion

        #endregion

        #region Simulate Fails
        /// <summary>
        /// Clears every simulated-failure bit on the device; no process is started and State is
        /// left as it is.
        /// </summary>
        public void ClearSimFails()
        {
            WriteManagerSendCommand(SFBState.Waiting, "$SFB," + selectedFSName + ",SIMFAIL,0x00,-1", "SIMFAIL,Clearing fails");
        }
        /// <summary>
        /// Each index i of probabilities is the bit 1 &lt;&lt; i. Indexes with equal non-negative
        /// probabilities are grouped into one mask, and each non-zero index is set in the disable
        /// mask. For [0.5, 0, 0.5, 0.25], the groups are 0.5 with mask 05, 0 with 02 and 0.25 with
        /// 08, and the disable mask is 0D. A FAILTRIGGER then goes out for each non-zero group.
        /// </summary>
        public void SendSimFail(double[] probabilities)
        {
            List<double> probs = new List<double>();
            int[] collectedFails = new int[SFBObjects.simFailOptions];

            int disable = 0;
            for(int i = 0; i < probabilities.Length; i++)
            {
                if (probabilities[i] >= 0)
                {
                    int index = probs.IndexOf(probabilities[i]);
                    if (index == -1)
                    {
                        probs.Add(probabilities[i]);
                        collectedFails[probs.Count - 1] = 1 << i;
                    } 
                    else
                    {
                        // Adds this index's bit to the group that already has the same
                        // probability; Math.Pow(2, i) gives the same value as 1 << i.
                        collectedFails[index] += (int)Math.Pow(2, i);
                    }
                }
                if (probabilities[i] != 0)
                {
                    disable += (1 << i);
                }
            }

            WriteManagerSendCommand(SFBState.Waiting, $"$SFB,{selectedFSName},SIMFAIL,{disable:X2},-1", $"SIMFAIL,Disable {disable:X2}");

            for(int i = 0; i < probs.Count; i++)
            {
                // A zero group was collected but needs no trigger, since its bits were left out of
                // the disable mask.
                if (probs[i] != 0)
                {
                    WriteManagerSendCommand(SFBState.Waiting, $"$SFB,{selectedFSName},FAILTRIGGER,{collectedFails[i]:X2},{probs[i]:N2}", $"SIMFAIL,Enabling {collectedFails[i]:X2} with probability {probs[i]:N2}");
                }
            }
        }
        #endregion

        #endregion
    }
}
