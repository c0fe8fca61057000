using System;
using System.Collections.Concurrent;
using System.Diagnostics;
using System.Linq;
using System.Threading;

namespace TordeRia
{
    public abstract class GardatixConnection
    {
        public string ConnectionName { get; protected set; } = "None";
        public int MaxFailedMessageBytes { protected get; set; } = 4096;
        public int ParseMessageTimeoutSeconds = 60;

        // Thread Variables
        protected Thread WriteThread;
        protected int _NoDataToWriteSleepMs = 1;
        protected int bytesSent = 0;
        protected ConcurrentQueue<byte[]> DataLeftToSend = new ConcurrentQueue<byte[]>();

        protected Thread ReadThread;
        protected int _NoDataReadSleepMs = 1;
        protected int bytesReceived = 0;
        protected ConcurrentQueue<string> DataReceived = new ConcurrentQueue<string>();
        
        protected Thread ManageDataThread;
        protected int linesParsed = 0;

        // Connection Status Variables
        public enum ConnectionStatus
        {
            Disconnected,
            ConnectionFailed,
            ComConnected,
            BluetoothConnected,
            WaitingToConnect
        }

        public ConnectionStatus ConnectedState { get; protected set; }

        /// <summary>
        /// Null means a connect is under way; only the two connected states give true.
        /// </summary>
        public bool? IsConnected =>
            ConnectedState == ConnectionStatus.ComConnected ||
            ConnectedState == ConnectionStatus.BluetoothConnected
                ? true
                : ConnectedState == ConnectionStatus.WaitingToConnect
                    ? default(bool?)
                    : false;

        // Data stats
        public int BytesReceived
        {
            get
            {
                // Reading any of these counters resets it to zero, so each read returns the count
                // since the previous read.
                return Interlocked.Exchange(ref bytesReceived, 0);
            }
        }

        public int BytesSent
        {
            get
            {
                return Interlocked.Exchange(ref bytesSent, 0);
            }
        }

        public int LinesReceived
        {
            get
            {
                return Interlocked.Exchange(ref linesParsed, 0);
            }
        }

        public int LinesLeftToSend => DataLeftToSend.Count();
        public int BufferedMessages => DataReceived.Count();

        public event EventHandler<ConnectionStatus> ConnectionStatusChanged;
        public event EventHandler<string> MessageParsed;
        public event EventHandler<FailedMessageEventArgs> FailedMessageParse;
        public event EventHandler<string> DebugMessage;

        //Starts a connection in a different thread
        public void Connect(string connectionName)
        {
            
            // A connect attempt already under way blocks any new one until it succeeds or fails.
            if (IsConnected == null) return;
            if (IsConnected == true) Disconnect();
            var t = new Thread(StartConnectionThread)
            {
                IsBackground = true
            };

            // The name is set before the thread starts because StartConnectionThread reads it from
            // the field, not from a parameter.
            ConnectionName = connectionName;
            // WaitingToConnect makes IsConnected null, which blocks reentry and keeps the worker
            // loops idle until the connection is set.
            UpdateStatusChanged(ConnectionStatus.WaitingToConnect);
            t.Start();
        }

        //Thread call from connect, and so that the try catch handle can happen in this new thread, otherwise crashes
        protected void StartConnectionThread()
        {
            StartConnection(ConnectionName);
        }

        //After StartConnection is called from status changed setting as appropriate state, start the threads from here for cleanliness
        protected void ConnectionStarted()
        {
            WriteThread = new Thread(ManageWriteThread)
            {
                IsBackground = true
            };
            WriteThread.Start();

            ReadThread = new Thread(ManageReadThread)
            {
                IsBackground = true
            };
            ReadThread.Start();
            
            ManageDataThread = new Thread(ManageDataParsing)
            {
                IsBackground = true
            };
            ManageDataThread.Start();
        }

        // Graceful disconnection of the device will clear the threads and null their reference
        public void Disconnect()
        {
            UpdateStatusChanged(ConnectionStatus.Disconnected);
            WriteDebugMessage("User Disconnected");
        }

        //Closing the device here. Setting all threads to null is how we flag them to stop running
        protected void ConnectionDisconnected()
        {
            // Each worker loop runs only while its own thread is the one stored, so clearing these
            // fields is what stops them.
            WriteThread = null;
            ReadThread = null;
            ManageDataThread = null;
            // The device is closed after the threads are flagged, so a loop still in a pass may
            // hit the closed device once; after a user disconnect that failure is not reported.
            VDisconnect();
        }

        // Updates the connection state, allows for other threads to know something has changed
        protected void UpdateStatusChanged(ConnectionStatus status)
        {
            // A worker still in a pass when the user disconnected may find the device closed; that
            // is not a failure of the link.
            if (status == ConnectionStatus.ConnectionFailed && ConnectedState == ConnectionStatus.Disconnected) return;
            // Workers start before ConnectedState becomes connected; until then they spin in their
            // IsConnected checks.
            if (status == ConnectionStatus.ComConnected || status == ConnectionStatus.BluetoothConnected) ConnectionStarted();
            // Both failure and a user disconnect go through the same teardown, so a failure seen
            // in a worker stops all three loops.
            if (status == ConnectionStatus.ConnectionFailed || status == ConnectionStatus.Disconnected) ConnectionDisconnected();

            ConnectedState = status;
            WriteDebugMessage($"Connection Status Changed: {status}");
            ConnectionStatusChanged?.Invoke(this, status);
        }

        public void WriteData(byte[] data)
        {
            DataLeftToSend.Enqueue(data);
        }

        public void ManageWriteThread()
        {
            InitWrite();
            while (Thread.CurrentThread == WriteThread)
            {
                // This skip has no sleep, so while not connected the loop busy-spins until state
                // changes or the thread is cleared.
                if (IsConnected != true) continue;

                if (DataLeftToSend.TryDequeue(out byte[] data))
                {
                    // A null entry or a failed send is dropped for good and not counted in
                    // BytesSent.
                    if (data == null || !ManageWrite(data)) continue;
                    Interlocked.Add(ref bytesSent, data.Length);
                }
                else
                {
                    NoDataToSend();
                }
            }

            WriteDebugMessage("Write Thread Closed");
        }

        protected virtual void NoDataToSend()
        {
            Thread.Sleep(_NoDataToWriteSleepMs);
        }

        protected virtual void InitWrite()
        {
            //None By Default
        }

        protected void ManageReadThread()
        {
            InitRead();
            while (Thread.CurrentThread == ReadThread)
            {
                // This skip has no sleep either, so it busy-spins while the state is not
                // connected.
                if (IsConnected != true) continue;

                string data = ManageRead();

                if (data == null || data.Length < 1)
                {
                    Thread.Sleep(_NoDataReadSleepMs);
                    continue;
                }

                DataReceived.Enqueue(data);
                Interlocked.Add(ref bytesReceived, data.Length);
            }

            WriteDebugMessage("Read Thread Closed");
        }

        protected virtual void InitRead()
        {
            //None By Default
        }

        // Divides the data into appropriate messages if message ends it sends message to be used
        protected void ManageDataParsing()
        {
            string totalString = "";
            Stopwatch parseTimeout = Stopwatch.StartNew();
            // After the thread is flagged to stop, it keeps draining queued chunks so received
            // data is still parsed.
            while (Thread.CurrentThread == ManageDataThread || DataReceived.Count > 0)
            {
                if (DataReceived.TryDequeue(out string message))
                {
                    parseTimeout.Restart();
                    // A "\r" that ended the previous chunk is still waiting, so "A\r" then "B\n"
                    // gives "A\r\n" and "B\n", and "A\r" then "\nB\n" gives "A\r\n" and "B\n".
                    bool waitingOnRNMessage = totalString.EndsWith("\r");
                    foreach (char c in message)
                    {
                        if (waitingOnRNMessage)
                        {
                            // A lone "\r" ends a line: it is sent with a "\n" added, so "A\rB"
                            // gives "A\r\n" and then B starts a new line.
                            if (c != '\n')
                            {
                                MessageParsed?.Invoke(this, totalString + "\n");
                                Interlocked.Increment(ref linesParsed);
                                totalString = "";
                            }

                            waitingOnRNMessage = false;
                        }

                        totalString += c;
                        if (c == '\n')
                        {
                            MessageParsed?.Invoke(this, totalString);
                            Interlocked.Increment(ref linesParsed);
                            totalString = "";
                        }
                        else if (c == '\r')
                            waitingOnRNMessage = true;

                        // Over MaxFailedMessageBytes characters (4096 by default) without a line
                        // end, the partial text is reported as failed and dropped.
                        if (totalString.Length > MaxFailedMessageBytes)
                        {
                            FailedMessageParse?.Invoke(this, new FailedMessageEventArgs(totalString, FailedMessageEventArgs.FailType.MessageTooLong));
                            totalString = "";
                        }
                    }
                }
                else if (parseTimeout.Elapsed.TotalSeconds > ParseMessageTimeoutSeconds && totalString.Length > 0)
                {
                    FailedMessageParse?.Invoke(this, new FailedMessageEventArgs(totalString, FailedMessageEventArgs.FailType.Timeout));
                    totalString = "";
                }
                else
                {
                    Thread.Sleep(_NoDataReadSleepMs);
                }
            }

            WriteDebugMessage("Parse Thread Closed");
        }

        protected void WriteDebugMessage(string message)
        {
            // Falls back to the connection type when the name is empty.
            DebugMessage?.Invoke(this, $"{(ConnectionName == "" ? ConnectionType : ConnectionName)} '{message}'");
        }

        public override string ToString()
        {
            return $"{ConnectionType}: {ConnectionName}: {ConnectedState}";
        }

        // Virtual Methods
        protected abstract void StartConnection(string connectionName);

        protected abstract void VDisconnect();

        protected abstract bool ManageWrite(byte[] data);

        protected abstract string ManageRead();

        public abstract string ConnectionType { get; }
        public abstract int NoDataReadSleepMs { set; }
        public abstract int NoDataToWriteSleepMs { set; }
    }

    public class FailedMessageEventArgs : EventArgs
    {
        public enum FailType
        {
            Unknown,
            Timeout,
            MessageTooLong
        }

        public FailType FailReason { get; protected set; }
        public string FailedData { get; protected set; }

        public FailedMessageEventArgs(string data = "", FailType type = FailType.Unknown)
        {
            FailReason = type;
            FailedData = data;
        }
    }
}
