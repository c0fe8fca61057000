/*
 * A Windows Forms main window that hosts the tool tabs and drives a single device connection
 * through GardatixSingleConnectionManager. The Load handler registers option groups, subscribes to
 * the manager's events and points shared GeneralLib delegates at this form and the manager, then
 * copies the COM settings into the manager. Raw text from the manager goes to the terminal, parsed
 * messages go to GeneralLib.ManageTabData, and status changes update the toolbar, status strip and
 * current tab through Invoke. A timer enabled in the designer rebuilds the connection menu when
 * flagged, refreshes the run-time, mode, logging and throughput indicators, and asks the current
 * tab to redraw. Handlers share state through GeneralLib statics such as CurrentTab, ActiveMode,
 * isDeveloper and powerSavingMode.
 */
using AboutUI;
using TordeRia;
using GardatixLoggerUILib;
using TorvaVo;
using TalnoLin;
using CanParserUI;
using DevUI;
using GenericUILib;
using GPSDiagnosticUI;
using LogSearchUI;
using NtripUI;
using SFBUI;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using TerminalUI;

namespace PelraNia
{
    public partial class GardatixLoggingApp : Form
    {
        /// <summary>
        /// Prefix of the window title; Load appends ProductVersion to it.
        /// </summary>
        public const string loggerAppVersion = "EvriMex V";

        #region Globals

        /// <summary>
        /// Restarted on every connection status change, so the run-time label shows the time since
        /// the last status change, not since launch.
        /// </summary>
        private readonly Stopwatch _timeOnSw = new Stopwatch();


        private readonly GardatixSingleConnectionManager _connectionManager = new GardatixSingleConnectionManager();
        /// <summary>
        /// Starts true so the first timer tick fills the connection dropdown; the list-changed
        /// event sets it again later.
        /// </summary>
        private bool _connectionsListChanged = true;
        /// <summary>
        /// While true, left clicks on Connect are refused; the feedback form's FormClosing handler
        /// clears it.
        /// </summary>
        private bool feedbackLogOpen = false;
        private LogFeedbackForm _feedbackForm;
        private StatisticsDisplayForm _statForm;
        /// <summary>
        /// Counts timer ticks; it is only ever incremented, never reset.
        /// </summary>
        private int loopCounter;

        #endregion

        #region Init Things
        public GardatixLoggingApp()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Order matters here: options are registered and tabs initialised before
        /// GeneralLib.InitFromFile, and the manager's COM options are copied only after it, so the
        /// manager gets the values loaded from file rather than the defaults.
        /// </summary>
        private void GardatixLoggingApp_Load(object sender, EventArgs e)
        {
            OptionDialog.AddOptions(GeneralLib._ComOptions, GeneralLib._OnConnectOption, SFBObjects._SFBOptions);
            // GetMainControl is called on each ToolboxTabPage before MainControl is read; tabs
            // whose control implements IHaveOptions add their options to the shared dialog.
            foreach (TabPage page in uiTabControl.TabPages)
            {
                (page as ToolboxTabPage)?.GetMainControl();
                if (page is ToolboxTabPage tabPage)
                    if (tabPage.MainControl is IHaveOptions hasOptions)
                        OptionDialog.AddOptions(hasOptions.GetOptions());
            }

            _connectionManager.ConnectionListChanged += ConnectionSearch_ConnectionSelectionChanged;
            _connectionManager.ConnectionStatusChanged += ConnectionManager_ConnectionStatusChanged;
            _connectionManager.DataReceived += ConnectionManager_DataReceived;
            _connectionManager.DataParsed += ConnectionManager_MessageParsed;
            // A reboot request from the terminal goes straight to the manager's RebootCOM.
            terminalControl1.RebootTriggered += _connectionManager.RebootCOM;
            Text = loggerAppVersion + ProductVersion;


            // These delegates let GeneralLib read or set this form's position and size. An empty
            // argument means read; see the two handlers below.
            GeneralLib.initLocation = GardatixLoggingApp_ManageLocation;
            GeneralLib.initSize = GardatixLoggingApp_ManageCurrentSize;
            aboutContol1.currVersion = ProductVersion;
            aboutContol1.Closer = CloseForm;

            uiTabControl.Location = new Point(10, 10);
            GeneralLib.tabControl = uiTabControl;
            //Have the size the same as how but move tab controller back
            Size = new System.Drawing.Size(900, 600);
            uiTabControl.Size = new System.Drawing.Size(ClientSize.Width - 20, ClientSize.Height - 80);
            GeneralLib.InitTabPages();
            aboutContol1.drawingTime = drawScreenTimer;
            GeneralLib.InitFromFile();

            // Routing GeneralLib.SendData and then SFBLib.SendCommand through it means every tab's
            // outgoing command reaches the same manager.
            GeneralLib.SendData = _connectionManager.SendData;

            SFBLib.SendCommand = GeneralLib.SendData;
            // SFB output is added to the manager's processing queue, the same path lines typed in
            // the feedback form take.
            SFBLib.WriteManager = _connectionManager.AddLineToProcess;
            terminalControl1?.PopulateCommands();

            ResumeLayout();
            stripBaudRateDisplay.Text = "Baud:" + GeneralLib._ComOptions.ComBaudrate.ToString();
            
            uiTabControl.MouseWheel += (UiTabControl_MouseWheel);
            // Mono leaves the hosted text box 1 px wide when the tool strip item's AutoSize is off.
            connectStatusTextbox.TextBox.Width = connectStatusTextbox.Width;

            // This copy is repeated in OptionsDialogBtn_Click; a new COM setting must be added in
            // both places. The integer values are cast to the library's enums.
            _connectionManager._comOptions.SetBaudRate = (TordeRia.ComOptions.BaudRate)GeneralLib._ComOptions.ComBaudrate;
            _connectionManager._comOptions.SetDataBits = (TordeRia.ComOptions.DataBits)GeneralLib._ComOptions.ComDataBits;
            _connectionManager._comOptions.DefaultStopBits = GeneralLib._ComOptions.ComStopBit;
            _connectionManager._comOptions.DefaultHandshake = GeneralLib._ComOptions.ComHandshake;
            _connectionManager._comOptions.DefaultParity = GeneralLib._ComOptions.ComParity;
            SetCrashHelperApperance();
        }

        #endregion
        #region Events

        /// <summary>
        /// The crash detector runs only when it is enabled and the user is a developer. Invoke runs
        /// the dispatch on the form's UI thread and waits for it, while ManageTabData runs on
        /// whichever thread raised the event.
        /// </summary>
        private void ConnectionManager_MessageParsed(object sender, TordeRia.TagData data)
        {
            if (GeneralLib.CrashDetectorEnabled && GeneralLib.isDeveloper)
                this.Invoke(new System.Action((() => { GeneralLib.crashDetector.Dispatch(data.Message); })));

            GeneralLib.ManageTabData(data.IdTag, data.Tags, data.Message);
        }

        /// <summary>
        /// Every raw chunk of received text goes to the terminal, whichever tab is showing.
        /// </summary>
        private void ConnectionManager_DataReceived(object sender, string e)
        {
            terminalControl1.SetFullData(e);
        }

        /// <summary>
        /// Runs on every status change. The debug-enable command matches the transport
        /// ("$DEBUG_ENABLED" for COM, "$BT,DEBUG_ENABLED,1" for Bluetooth). In active mode
        /// "$DEBUGIDREQUEST" is sent whatever the new status is.
        /// </summary>
        private void ConnectionManager_ConnectionStatusChanged(object sender, GardatixConnection.ConnectionStatus e)
        {
            if (GeneralLib._OnConnectOption.EnableDebugOnConnect && e == GardatixConnection.ConnectionStatus.ComConnected)
                _connectionManager.SendData("$DEBUG_ENABLED");
            else if (GeneralLib._OnConnectOption.EnableDebugOnConnect && e == GardatixConnection.ConnectionStatus.BluetoothConnected)
                _connectionManager.SendData("$BT,DEBUG_ENABLED,1");

            if (GeneralLib.ActiveMode)
                _connectionManager.SendData("$DEBUGIDREQUEST");

            UpdateGeneralUI(e);
            string message = "";
            Color connectionColour = Color.White;
            // Each status gets a message and an indicator colour. All but WaitingToConnect also
            // write a timestamped UTC separator line into the terminal. A status not listed leaves
            // the message empty and the colour white.
            switch (e)
            {
                case GardatixConnection.ConnectionStatus.Disconnected:
                    message = "User Disconnected";
                    connectionColour = Color.Gray;
                    terminalControl1.AddNote($"\r\n---------------- User Disconnected at {DateTime.UtcNow:MMM dd, yyyy HH:mm:ss} -------------------\r\n");
                    break;
                case GardatixConnection.ConnectionStatus.ConnectionFailed:
                    message = "Connection Failed";
                    connectionColour = Color.Red;
                    terminalControl1.AddNote($"\r\n---------------- Connection Failed at {DateTime.UtcNow:MMM dd, yyyy HH:mm:ss} -------------------\r\n");
                    break;
                case GardatixConnection.ConnectionStatus.ComConnected:
                    message = "Com Connected";
                    connectionColour = Color.Green;
                    terminalControl1.AddNote($"\r\n-------------------- Com Connected at {DateTime.UtcNow:MMM dd, yyyy HH:mm:ss} -------------------\r\n");
                    break;
                case GardatixConnection.ConnectionStatus.BluetoothConnected:
                    message = "Bluetooth Connected";
                    connectionColour = Color.Blue;
                    terminalControl1.AddNote($"\r\n-------------- BlueTooth Connected at {DateTime.UtcNow:MMM dd, yyyy HH:mm:ss} -------------------\r\n");
                    break;
                case GardatixConnection.ConnectionStatus.WaitingToConnect:
                    message = "Waiting to Connect";
                    connectionColour = Color.Yellow;
                    break;
            }

            _timeOnSw.Restart();
            // The captured message and colour are applied on the form's thread, and the current
            // tab then gets the new COM/Bluetooth state.
            this.Invoke(new System.Action(() =>
            {
                connectStatusTextbox.Text = message;
                stripConnectionIndicator.BackColor = connectionColour;
                UpdateProperTab();
            }));
        }

        /// <summary>
        /// Only sets the flag; the dropdown itself is rebuilt on the next timer tick, on the UI
        /// thread.
        /// </summary>
        private void ConnectionSearch_ConnectionSelectionChanged(object sender, List<ConnectionPopulation> population)
        {
            _connectionsListChanged = true;
        }

        /// <summary>
        /// Picking a menu entry copies its name into the dropdown and sends a fake left click to
        /// ManageConnection. If a link is already open, this disconnects instead of connecting to
        /// the new name.
        /// </summary>
        private void ConnectionItem_Click(object sender, EventArgs e)
        {
            if (!(sender is ToolStripItem button))
                return;
            connectionDropdown.Text = button.Text;
            ManageConnection(this, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
        }

        private void UiTabControl_MouseWheel(object sender, MouseEventArgs e)
        {
        }

        private void CloseForm()
        {
            Close();
        }

        private void GardatixLoggingApp_FormClosing(object sender, FormClosingEventArgs e)
        {
            GeneralLib.SaveSettings();
            ntripControl1.Cleanup();
            _connectionManager.Close();
        }

        /// <summary>
        /// Left click toggles the connection. Right click opens the feedback log form, but only for
        /// a developer who is disconnected; any other right click does nothing. Other mouse buttons
        /// are ignored.
        /// </summary>
        private void ManageConnection(object sender, MouseEventArgs e)
        {
            if (MouseButtons.Left != e.Button && e.Button != MouseButtons.Right)
                return;

            if (e.Button == MouseButtons.Right)
            {
                if (GeneralLib.isDeveloper && _connectionManager.IsConnected == false)
                {
                    // The feedback form is created and subscribed once, then kept in the field and
                    // shown again on later right clicks.
                    if (_feedbackForm == null)
                    {
                        _feedbackForm = new LogFeedbackForm();
                        _feedbackForm.FormClosing += FeedbackForm_FormClosing;
                        _feedbackForm.MessageReady += FeedbackForm_MessageReady;
                    }
                    _feedbackForm.Show();
                    feedbackLogOpen = true;
                }
                return;
            }

            if (feedbackLogOpen)
            {
                MessageBox.Show("Error: A connection cannot be established while the Feedback Log is Open!", "Cannot Connect");
                return;
            }

            stripBaudRateDisplay.Text = "Baud:" + GeneralLib._ComOptions.ComBaudrate.ToString();

            // IsConnected is checked against true and false separately, so when it is neither (the
            // "Waiting..." state in UpdateGeneralUI) a click does nothing.
            if (_connectionManager.IsConnected == true)
                _connectionManager.Disconnect();
            else if (_connectionManager.IsConnected == false)
                _connectionManager.Connect(connectionDropdown.Text);
        }

        /// <summary>
        /// Lines from the feedback form enter the manager's processing queue as if they had come
        /// from a device.
        /// </summary>
        private void FeedbackForm_MessageReady(object sender, MessageEventArgs e)
        {
            _connectionManager.AddLineToProcess(e.Message);
        }

        private void FeedbackForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            feedbackLogOpen = false;
        }

        /// <summary>
        /// Fired by the designer's WinForms timer, whose Interval is left at its default of 100 ms.
        /// It does nothing until Load has set GeneralLib.tabControl and a tab is selected.
        /// </summary>
        private void DrawScreenTimer_Tick(object sender, EventArgs e)
        {
            if (GeneralLib.tabControl == null || GeneralLib.tabControl.SelectedTab == null)
                return;
            if (_connectionsListChanged)
            {
                _connectionsListChanged = false;
                connectionDropdown.DropDownItems.Clear();

                // For each connection type the menu gets two submenus: "Recommended X" holds the
                // suggested names and "Other X" holds the available ones. Each entry is a button
                // wired to ConnectionItem_Click.
                foreach (var connection in _connectionManager.ConnectionLists)
                {
                    var primary = new ToolStripMenuItem();
                    var secondary = new ToolStripMenuItem();
                    primary.Text = $"Recommended {connection.ConnectionName}";
                    primary.DropDownItems.AddRange(connection.SuggestedConnectionNames.Select(x =>
                    {
                        var button = new ToolStripButton { Text = x };
                        button.Click += ConnectionItem_Click;
                        return button;
                    }).ToArray());


                    secondary.Text = $"Other {connection.ConnectionName}";
                    secondary.DropDownItems.AddRange(connection.AvailableConnectionNames.Select(x =>
                    {
                        var button = new ToolStripButton();
                        button.Click += ConnectionItem_Click;
                        button.Text = x;
                        return button;
                    }).ToArray());

                    connectionDropdown.DropDownItems.Add(primary);
                    connectionDropdown.DropDownItems.Add(secondary);
                }

                // Until something is picked the button reads "No Selection", and that text is what
                // Connect receives if the user presses Connect.
                if (connectionDropdown.Text == "")
                    connectionDropdown.Text = "No Selection";
            }

            // For example, 150 s gives TotalMinutes 2.5, so "2 min 30s". At 45 s the text is
            // "45s". Exactly 60 s is not over 1 minute, so it shows "60s".
            runTimeStatus.Text = _timeOnSw.Elapsed.TotalMinutes > 1
                ? $"{Math.Floor(_timeOnSw.Elapsed.TotalMinutes):N0} min {_timeOnSw.Elapsed.TotalSeconds % 60:N0}s"
                : $"{_timeOnSw.Elapsed.TotalSeconds:N0}s";

            activeModeIndicator.Text = GeneralLib.ActiveMode == true ? "Active" : "Passive";
            activeModeIndicator.BackColor = GeneralLib.ActiveMode == true ? Color.LightGreen : Color.Orange;

            // Because loopCounter is never reset, after the first 100 ticks the terminal's
            // ConstantUIUpdate runs on every tick unless power saving is on. Before then, or in
            // power saving, only the current tab is updated.
            if (++loopCounter > 100 && !GeneralLib.powerSavingMode)
            {
                terminalControl1.ConstantUIUpdate();
                // When the terminal is the current tab's main control, the tab's UpdateUI is
                // skipped, since ConstantUIUpdate has just run on it.
                if (terminalControl1 != (GeneralLib.CurrentTab as ToolboxTabPage)?.MainControl)
                    (GeneralLib.CurrentTab as ToolboxTabPage)?.UpdateUI();
            }
            else
            {
                (GeneralLib.CurrentTab as ToolboxTabPage)?.UpdateUI();
            }

            // The logging indicator is shown only to developers. It is red while the static
            // TerminalControl.saveToFile is set and gray otherwise.
            if (GeneralLib.isDeveloper)
            {
                terminalLoggingIndicator.Visible = true;
                loggingLightIndicator.Visible = true;
                if (!TerminalUI.TerminalControl.saveToFile)
                    loggingLightIndicator.BackColor = Color.Gray;
                else
                    loggingLightIndicator.BackColor = Color.Red;
            }
            else
            {
                terminalLoggingIndicator.Visible = false;
                loggingLightIndicator.Visible = false;
            }

            UpdateStatistics();
        }
        /// <summary>
        /// Stores the selected tab in GeneralLib.CurrentTab, which the timer and KeyDown read, and
        /// passes the tab two flags: COM connected and Bluetooth connected.
        /// </summary>
        private void UpdateProperTab()
        {
            if (GeneralLib.tabControl == null || GeneralLib.tabControl.SelectedIndex < 0)
                return;

            GeneralLib.CurrentTab = uiTabControl.SelectedTab;
            (GeneralLib.CurrentTab as ToolboxTabPage)?.UpdateConnectionUI(_connectionManager.ActiveConnectionStatus == GardatixConnection.ConnectionStatus.ComConnected, _connectionManager.ActiveConnectionStatus == GardatixConnection.ConnectionStatus.BluetoothConnected);
        }

        /// <summary>
        /// Called from the status handler and marshalled with Invoke. Connect is disabled only
        /// while waiting. Options and the dropdown are locked while connected, and Restart Device
        /// is enabled only while connected.
        /// </summary>
        private void UpdateGeneralUI(GardatixConnection.ConnectionStatus status)      
        {
            Invoke(new System.Action((() =>
            {
                connectBtn.Enabled = status != GardatixConnection.ConnectionStatus.WaitingToConnect;
                connectBtn.Text = _connectionManager.IsConnected == true ? "Disconnect" :
                    _connectionManager.IsConnected == false ? "Connect" : "Waiting...";

                optionsDialogBtn.Enabled = _connectionManager.IsConnected == false;
                connectionDropdown.Enabled = _connectionManager.IsConnected == false;
                restartCRGBtn.Enabled = _connectionManager.IsConnected == true;
                UpdateStatistics();
            })));
        }

        private void UiTabControl_SelectedIndexChanged(object sender, EventArgs e)
        {
            UpdateProperTab();
        }

        /// <summary>
        /// Refreshed on every tick and on each status change from the manager's rate counters.
        /// </summary>
        private void UpdateStatistics()
        {
            stripLinesPerSecondDisplay.Text = $"Lps: {_connectionManager.LinesPerSecond}";
            stripCharsPerSecondDisplay.Text = $"Cps: {_connectionManager.CharactersPerSecond}";
            linesToProcessStrip.Text = $"Process: {_connectionManager.LinesParsedPerSecond}";
            stripOverflowIndicator.BackColor = OverflowIndication();
        }

        /// <summary>
        /// Colour reflects the queue backlog. For example, 150 lines left gives green, 500 yellow,
        /// 5000 red, and 20000 or more black.
        /// </summary>
        private Color OverflowIndication()
        {
            if (_connectionManager.LinesLeftToProcess < 200)
                return Color.Green;
            if (_connectionManager.LinesLeftToProcess < 1000)
                return Color.Yellow;
            if (_connectionManager.LinesLeftToProcess < 20000)
                return Color.Red;
            return Color.Black;
        }

        /// <summary>
        /// The dialog is modal, so the settings are copied only after it closes, using the same
        /// fields and casts as Load.
        /// </summary>
        private void OptionsDialogBtn_Click(object sender, EventArgs e)
        {
            OptionDialog dialog = new OptionDialog();
            dialog.SetPosition = PositionForms.GetChildFormPosition(this, dialog);
            dialog.ShowDialog();


            _connectionManager._comOptions.SetBaudRate = (TordeRia.ComOptions.BaudRate)GeneralLib._ComOptions.ComBaudrate;
            _connectionManager._comOptions.SetDataBits = (TordeRia.ComOptions.DataBits)GeneralLib._ComOptions.ComDataBits;
            _connectionManager._comOptions.DefaultStopBits = GeneralLib._ComOptions.ComStopBit;
            _connectionManager._comOptions.DefaultHandshake = GeneralLib._ComOptions.ComHandshake;
            _connectionManager._comOptions.DefaultParity = GeneralLib._ComOptions.ComParity;

            //Update statistics for baud/
            stripBaudRateDisplay.Text = "Baud: " + GeneralLib._ComOptions.ComBaudrate.ToString();
        }

        /// <summary>
        /// The click count is kept in GeneralLib and resets after each prompt. On the fifth click a
        /// developer loses clearance at once. Otherwise the access-code dialog decides: OK grants
        /// temporary clearance, Yes calls ChangeClearance(true), and any other result changes
        /// nothing.
        /// </summary>
        private void StripWhiteSpace_Click(object sender, EventArgs e)
        {
            GeneralLib.secretClickCounter++;

            if (GeneralLib.secretClickCounter > 4)
            {
                if (GeneralLib.isDeveloper)
                {
                    GeneralLib.ChangeClearance(false);
                    GeneralLib.secretClickCounter = 0;
                    return;
                }

                EnterAccessCodeDialog passwordWindow = new EnterAccessCodeDialog();
                DialogResult myResponse = passwordWindow.ShowDialog();
                if (myResponse == DialogResult.OK)
                {
                    GeneralLib.GiveTempClearance();
                }
                else if (myResponse == DialogResult.Yes)
                {
                    GeneralLib.ChangeClearance(true);
                }
                GeneralLib.secretClickCounter = 0;
            }
        }

        /// <summary>
        /// GeneralLib.SendData was pointed at the manager's SendData in Load.
        /// </summary>
        private void RestartCRGBtn_Click(object sender, EventArgs e)
        {
            GeneralLib.SendData("$RESTART");
        }

        #endregion

        #region UI Management

        /// <summary>
        /// Handed to GeneralLib as initLocation. A non-empty point moves the form and returns
        /// Point.Empty; an empty point, which is (0,0), is a query that returns the current
        /// Location.
        /// </summary>
        public Point GardatixLoggingApp_ManageLocation(Point location)
        {
            if (!location.IsEmpty)
            {
                PositionForms.PositionForm(this, location);
                return Point.Empty;
            }
            return Location;
        }

        public void GardatixLoggingApp_Move(object sender, EventArgs e)
        {
            // Stores the window's centre. For example, Location (100,50) with size 900×600 gives
            // (550,350).
            GeneralLib.formLocationCenter = new Point(Location.X + (Width / 2), Location.Y + (Height / 2));
        }

        /// <summary>
        /// Works like the location handler: a non-empty size resizes the form and returns
        /// Size.Empty, and Size.Empty returns the current size.
        /// </summary>
        private Size GardatixLoggingApp_ManageCurrentSize(Size size)
        {
            if (!size.IsEmpty)
            {
                PositionForms.ResizeForm(this, size);
                return Size.Empty;
            }
            return Size;
        }

        /// <summary>
        /// Finds the About page by its Name; if no page has that name, the selection stays as it
        /// is.
        /// </summary>
        private void HelpBtn_Click(object sender, EventArgs e)
        {
            if (GeneralLib.tabControl.SelectedTab.Name != "aboutUsTab")
            {
                //Go to that tab
                for (int i = 0; i < GeneralLib.tabControl.TabCount; i++)
                {
                    if (GeneralLib.tabControl.TabPages[i].Name == "aboutUsTab")
                    {
                        GeneralLib.tabControl.SelectedIndex = i;
                        break;
                    }
                }
            }
        }


        /// <summary>
        /// In power saving mode, leaving a tab is cancelled while its main control implements
        /// IPowerSave and reports ProcessRunning. Any other switch is allowed.
        /// </summary>
        private void UiTabControl_Deselecting(object sender, TabControlCancelEventArgs e)
        {


            if (GeneralLib.powerSavingMode)
            {
                if (((e.TabPage as ToolboxTabPage)?.MainControl as IPowerSave)?.ProcessRunning ?? false)
                {
                    e.Cancel = true;
                    return;
                }
            }



        }

        /// <summary>
        /// Only flips the flag; the next timer tick repaints the label, and later status changes
        /// read the flag when deciding whether to send "$DEBUGIDREQUEST".
        /// </summary>
        private void ActiveModeIndicator_Click(object sender, EventArgs e)
        {
            GeneralLib.ActiveMode = !GeneralLib.ActiveMode;
        }
        #endregion UI Management

        /// <summary>
        /// The designer sets KeyPreview, so the form sees keys before child controls. They are
        /// passed on to the current tab's main control if it implements IShortcut.
        /// </summary>
        private void GardatixLoggingApp_KeyDown(object sender, KeyEventArgs e)
        {
            if (GeneralLib.tabControl == null || GeneralLib.tabControl.SelectedIndex < 0)
                return;

            (((GeneralLib.CurrentTab as ToolboxTabPage)?.MainControl ) as IShortcut)?.ManageKeyPress(e);
        }

        private void AdvancedStatisticsBtn_Click(object sender, EventArgs e)
        {
            // Each click toggles the statistics window: it is created when absent (or closed by its
            // own close box) and closed when present.
            if (_statForm == null || _statForm.IsDisposed)
            {
                _statForm = new StatisticsDisplayForm();
                _statForm.Show();
                _statForm.SetManager(_connectionManager);
            }
            else
            {
                _statForm.Close();
                _statForm = null;
            }
        }

        /// <summary>
        /// Non-developers' clicks are ignored and the icon stays as it is. Developers toggle the
        /// shared flag that ConnectionManager_MessageParsed checks.
        /// </summary>
        private void CrashHelperEnableButton_Click(object sender, EventArgs e)
        {
            if (!GeneralLib.isDeveloper)
                return;
            GeneralLib.CrashDetectorEnabled = !GeneralLib.CrashDetectorEnabled;
            SetCrashHelperApperance();

        }

        /// <summary>
        /// Also called from Load, so the icon and tooltip match the flag's starting value.
        /// </summary>
        private void SetCrashHelperApperance()
        {
            crashHelperEnableButton.Image = GeneralLib.CrashDetectorEnabled ? Properties.Resources.car_crash : Properties.Resources.car_solid;
            crashHelperEnableButton.ToolTipText = $"Crash Helper: {(GeneralLib.CrashDetectorEnabled ? "Enabled" : "Disabled")}\r\n\r\nDetermines if mbed crash will trigger the Crash Parser to Show up or not.\r\nAdvanced mode must be enabled.\r\n";
        }
    }
}
