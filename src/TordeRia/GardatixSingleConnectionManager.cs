/*
 * Owns one active connection at a time and passes its data to subscribers. Each received line is
 * raised at once as DataReceived, then queued and turned into TagData on a background parsing
 * thread that raises DataParsed. A second background thread samples throughput once a second for
 * StatisticsUpdated. Connect picks the connection through the search manager, and status changes
 * decide whether searching runs. Outgoing text is split into lines, each ending in CR LF.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Text;
using System.Threading;

namespace TordeRia
{
    public class GardatixSingleConnectionManager
    {
        private readonly ConnectionSearchManager _connectionSearch = new ConnectionSearchManager();
        /// <summary>
        /// Filled by AddLineToProcess and V_MessageParsed on whatever thread calls them, and
        /// drained only by ParseLines; its count is LinesLeftToProcess.
        /// </summary>
        protected readonly ConcurrentQueue<string> _receivedLines = new ConcurrentQueue<string>();

        /// <summary>
        /// Connect hands this to each COM connection it creates, so set it before connecting.
        /// </summary>
        public ComOptions _comOptions = new ComOptions();
        private GardatixConnection _activeConnection;
        protected Thread _manageDataThread;

        protected Thread _updateStatisticsThread;

        /// <summary>
        /// The parse thread increments this and the LinesParsed getter reads and resets it, both
        /// atomically.
        /// </summary>
        protected int _linesParsed;

        public GardatixSingleConnectionManager()
        {
            _connectionSearch.SearchForNewConnections = true;
            _connectionSearch.ConnectionSelectionChanged += ConnectionSelectionChanged;


            // Each loop runs only while its field still refers to its own thread, so replacing or
            // clearing the field ends it; background threads don't keep the process alive.
            _manageDataThread = new Thread(ParseLines) { IsBackground = true };
            _manageDataThread.Start();

            _updateStatisticsThread = new Thread(UpdateStatistics) { IsBackground = true };
            _updateStatisticsThread.Start();
        }

        public GardatixConnection.ConnectionStatus ActiveConnectionStatus { get; protected set; }
        public event EventHandler<List<ConnectionPopulation>> ConnectionListChanged;
        public event EventHandler<GardatixConnection.ConnectionStatus> ConnectionStatusChanged;
        public event EventHandler<TagData> DataParsed;
        public event EventHandler<string> DataReceived;

        public List<ConnectionPopulation> ConnectionLists => _connectionSearch.ConnectionList;

        public void RebootCOM()
        {
            var comConnection = _activeConnection as ComConnection;
            comConnection?.RebootConnection();
        }

        private void ConnectionSelectionChanged(object sender, List<ConnectionPopulation> e)
        {
            ConnectionListChanged?.Invoke(this, e);
        }

        public void SendData(string data)
        {
            // Multi-line text is sent one line at a time, for example "A\r\nB\n" becomes "A" and
            // "B". Empty pieces are dropped, so text made only of line breaks sends nothing.
            if (data.Contains('\r') || data.Contains('\n'))
            {
                var lines = data.Split(new[] { '\r', '\n' }, StringSplitOptions.RemoveEmptyEntries);

                foreach (var line in lines) SendData(line);
                return;
            }

            // A single line, even an empty one, goes out as ASCII with CR LF appended; characters
            // outside ASCII are encoded as '?'.
            SendData(Encoding.ASCII.GetBytes(data + "\r\n"));
        }

        public void SendData(object arg)
        {
            // Any other argument type, and null, matches no case and sends nothing.
            switch (arg)
            {
                case byte[] barr: SendData(barr); break;
                case string s: SendData(s); break;
            }
        }

        public void SendData(byte[] data)
        {
            // With no active connection the bytes are dropped without an error.
            _activeConnection?.WriteData(data);
        }

        public event Action StatisticsUpdated;

        public string ConnectionType => _activeConnection?.ConnectionType ?? "None";
        public string ConnectionName => _activeConnection?.ConnectionName ?? "Unknown";

        public int LinesPerSecond { get; protected set; }
        public int CharactersPerSecond { get; protected set; }
        public int LinesLeftToProcess => _receivedLines.Count();

        public int BytesSentPerSecond { get; protected set; }

        public int LinesLeftToSend => _activeConnection?.LinesLeftToSend ?? 0;

        public int BufferedMessages => _activeConnection?.BufferedMessages ?? 0;
        /// <summary>
        /// Reads false when there is no connection; the connection itself may report null, which
        /// the statistics form shows as connecting.
        /// </summary>
        public bool? IsConnected => _activeConnection == null ? false : _activeConnection.IsConnected;
        public int LinesParsedPerSecond { get; protected set; }

        protected int LinesParsed
        {
            get
            {
                // Returns the count since the previous read and resets it to zero, so reading it
                // once a second gives a rate: 250 lines parsed since the last tick yields 250 and
                // leaves 0.
                return Interlocked.Exchange(ref _linesParsed, 0);
            }
        }

        protected void UpdateStatistics()
        {
            var timer = Stopwatch.StartNew();
            while (Thread.CurrentThread == _updateStatisticsThread)
            {
                // Polls every 10 ms and works only after at least a second has passed, then
                // restarts the timer.
                if (timer.ElapsedMilliseconds < 1000)
                {
                    Thread.Sleep(10);
                    continue;
                }

                timer.Restart();

                LinesPerSecond = _activeConnection?.LinesReceived ?? 0;
                CharactersPerSecond = _activeConnection?.BytesReceived ?? 0;
                BytesSentPerSecond = _activeConnection?.BytesSent ?? 0;

                LinesParsedPerSecond = LinesParsed;

                StatisticsUpdated?.Invoke();
            }
        }

        public void Connect(string name)
        {
            // A connection still open is closed first, and the old one's status changes no longer
            // reach this manager; lines it still holds are parsed as before.
            if (_activeConnection?.IsConnected == true) _activeConnection.Disconnect();
            if (_activeConnection != null) _activeConnection.ConnectionStatusChanged -= ConnectionStatusUpdated;

            // This is null when no search lists the name. That case is reported as
            // ConnectionFailed through the usual status path, which also turns searching back on.
            _activeConnection = _connectionSearch.CreateConnection(name);
            if (_activeConnection == null)
            {
                ConnectionStatusUpdated(this, GardatixConnection.ConnectionStatus.ConnectionFailed);
                return;
            }

            // COM options and all handlers are attached before Connect, so the settings apply and
            // status events raised while connecting are seen.
            var comConnection = _activeConnection as ComConnection;
            if (comConnection != null)
                comConnection.ComOptions = _comOptions;

            _activeConnection.ConnectionStatusChanged += ConnectionStatusUpdated;
            _activeConnection.FailedMessageParse += V_FailedMessageParse;
            _activeConnection.MessageParsed += V_MessageParsed;

            _activeConnection.Connect(name);
        }

        public void AddLineToProcess(string msg)
        {
            DataReceived?.Invoke(this, msg);

            _receivedLines.Enqueue(msg);
        }

        private void V_MessageParsed(object sender, string e)
        {
            DataReceived?.Invoke(sender, e);

            _receivedLines.Enqueue(e);
        }

        private void V_FailedMessageParse(object sender, FailedMessageEventArgs e)
        {
            // Failed data is only shown and never queued, so it produces no DataParsed.
            DataReceived?.Invoke(sender, e.FailedData);
        }

        private void ConnectionStatusUpdated(object sender, GardatixConnection.ConnectionStatus e)
        {
            ActiveConnectionStatus = e;

            // Searching is switched on for Disconnected or ConnectionFailed and switched off for
            // every other status.
            _connectionSearch.SearchForNewConnections = e == GardatixConnection.ConnectionStatus.Disconnected ||
                                                        e == GardatixConnection.ConnectionStatus.ConnectionFailed;

            ConnectionStatusChanged?.Invoke(this, e);
        }

        private void ParseLines()
        {
            while (Thread.CurrentThread == _manageDataThread)
            {
                if (_receivedLines.TryDequeue(out var line))
                {
                    // The sender is whatever connection is active when the line is dequeued, so a
                    // line queued before a switch carries the new connection as sender.
                    DataParsed?.Invoke(_activeConnection, new TagData(line));
                    Interlocked.Increment(ref _linesParsed);
                }
                else
                {
                    Thread.Sleep(1);
                }
            }
        }

        public void Disconnect()
        {
            _activeConnection?.Disconnect();
        }

        public void Close()
        {
            _activeConnection?.Disconnect();
            // Clearing the field ends the parse loop after its current pass, and any lines still
            // queued are left unparsed.
            _manageDataThread = null;
        }
    }
}
