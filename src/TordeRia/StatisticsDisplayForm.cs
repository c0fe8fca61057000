/*
 * Shows a connection manager's connection details and throughput in read-only text boxes.
 * SetManager subscribes to status and statistics events, which arrive on the manager's threads, so
 * every update is moved to the UI thread with Invoke. A status change blanks the figures until the
 * next once-a-second statistics tick. Closing the form unsubscribes both handlers.
 */
using System;
using System.Windows.Forms;

namespace TordeRia
{
    public partial class StatisticsDisplayForm : Form
    {
        private GardatixSingleConnectionManager _manager;

        public StatisticsDisplayForm()
        {
            InitializeComponent();
        }

        private void StatisticsDisplayForm_Load(object sender, EventArgs e)
        {
        }

        public void SetManager(GardatixSingleConnectionManager manager)
        {
            _manager = manager;
            _manager.StatisticsUpdated += _manager_StatisticsUpdated;
            _manager.ConnectionStatusChanged += _manager_ConnectionStatusChanged;
            // Invoke throws InvalidOperationException while the form has no window handle. If this
            // runs before the form is shown, the initial values are skipped and appear at the next
            // status change.
            try
            {
                Invoke(new Action(() =>
                {
                    connectionTypeTextbox.Text = _manager.ConnectionType;
                    connectionNameTextbox.Text = _manager.ConnectionName;
                    // IsConnected is nullable: true maps to Connected, false to Disconnected and
                    // null to Connecting.
                    connectionStatusTextbox.Text = _manager.IsConnected == true ? "Connected" :
                        _manager.IsConnected == false ? "Disconnected" : "Connecting";

                    ClearStatistics();
                }));
            }
            catch (InvalidOperationException)
            {
            }
        }

        private void _manager_ConnectionStatusChanged(object sender, GardatixConnection.ConnectionStatus e)
        {
            try
            {
                Invoke(new Action(() =>
                {
                    connectionTypeTextbox.Text = _manager.ConnectionType;
                    connectionNameTextbox.Text = _manager.ConnectionName;
                    connectionStatusTextbox.Text = _manager.IsConnected == true ? "Connected" :
                        _manager.IsConnected == false ? "Disconnected" : "Connecting";
                    ClearStatistics();
                }));
            }
            catch (InvalidOperationException)
            {
            }
        }

        /// <summary>
        /// This writes to controls directly, so it is called only from inside an Invoke delegate
        /// running on the UI thread.
        /// </summary>
        private void ClearStatistics()
        {
            bytesSentPerSecondTextbox.Text = "";
            linesLeftToSendTextbox.Text = "";
            bytesReadPerSecondTextbox.Text = "";
            linesReadPerSecondTextbox.Text = "";
            fragmentsLeftToProcessTextbox.Text = "";
            linesProcessedPerSecondTextbox.Text = "";
            framesLeftToProcessTextbox.Text = "";
        }

        private void _manager_StatisticsUpdated()
        {
            try
            {
                // Invoke waits for the UI thread, so the manager's statistics thread is held until
                // all the boxes are written.
                Invoke(new Action(() =>
                {
                    bytesSentPerSecondTextbox.Text = $"{_manager.BytesSentPerSecond}";
                    linesLeftToSendTextbox.Text = $"{_manager.LinesLeftToSend}";
                    bytesReadPerSecondTextbox.Text = $"{_manager.CharactersPerSecond}";
                    linesReadPerSecondTextbox.Text = $"{_manager.LinesPerSecond}";
                    // The fragments box shows the connection's buffered messages, and the frames
                    // box shows lines still queued for parsing.
                    fragmentsLeftToProcessTextbox.Text = $"{_manager.BufferedMessages}";
                    linesProcessedPerSecondTextbox.Text = $"{_manager.LinesParsedPerSecond}";
                    framesLeftToProcessTextbox.Text = $"{_manager.LinesLeftToProcess}";
                }));
            }
            catch (InvalidOperationException)
            {
            }
        }

        private void StatisticsDisplayForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Unsubscribing stops further Invoke calls against the closing form.
            _manager.StatisticsUpdated -= _manager_StatisticsUpdated;
            _manager.ConnectionStatusChanged -= _manager_ConnectionStatusChanged;
        }
    }
}
