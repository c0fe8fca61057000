/*
 * Implements a terminal panel for a connected device: it shows incoming text, counts message IDs,
 * filters and highlights by ID, logs to text files, manages debug tag masks and keeps six saved
 * commands. Incoming messages enter through ManageTags, which appends text to the shared
 * terminalBuffer under a lock and counts the ID, and through SetFullData, which writes to the log
 * file. ConstantUIUpdate is called repeatedly to move that gathered state into the controls: it
 * drains the buffer into the FastColoredTextBox, grows the ID grid and refreshes the debug
 * checklists. The buffer, the logging flag, the log number, the byte count and the saved-button
 * array are static, so every instance shares them. Commands go out through GeneralLib.SendData,
 * and the device's replies come back through ManageTags as flags that the next ConstantUIUpdate
 * acts on.
 */
using GardatixLoggerUILib;
using FastColoredTextBoxNS;
using GenericUILib;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using System.Text.RegularExpressions;

namespace TerminalUI
{
    /// <summary>
    /// ManageKeyPress is the keyboard entry point: it maps Ctrl, Ctrl + Shift and F1 to F6 presses
    /// onto the same handlers the buttons use. GetOptions exposes the TerminalOptions instance that
    /// holds the paths, line limits and saved commands.
    /// </summary>
    public class TerminalControl : UserControl, IToolBoxControl, IShortcut, IHaveOptions
    {
        /// <summary>
        /// Counts characters appended to the current log file since CreateFileName last ran.
        /// WriteToFile compares it with MaxLogSize to decide when to start a new file. It is
        /// static, so one count covers all instances.
        /// </summary>
        private static long bytesWritten = 0;

        public int IsForDeveloper { get; }

        public Action<object, object>? controlGenericTab;

        #region Member Vars
        /// <summary>
        /// These fields are static and shared by every TerminalControl instance.
        /// </summary>
        public static bool saveToFile = false;
        /// <summary>
        /// Suffix for the next numbered log file. CreateFileName reads it and then increments it,
        /// and choosing a new file in Save As resets it to 1.
        /// </summary>
        public static int logNum = 1;
        /// <summary>
        /// Text waiting to be shown. Producers append to it under terminalBufferLock, and
        /// WriteToTerminal moves it into the view and then empties it.
        /// </summary>
        public static string terminalBuffer = "";
        // The buffer string is replaced on every append, so it cannot be its own lock.
        private static readonly object terminalBufferLock = new object();
        // The device lines (parse thread) and the notes (UI thread) are written to the log file one
        // at a time.
        private static readonly object logFileLock = new object();
        /// <summary>
        /// Set by RefreshDebugTagsBtn_Click. The next PopulateDebugOptions clears it and re-enables
        /// the refresh controls.
        /// </summary>
        public static bool debugTagsRefreshWaiting = false;

        /// <summary>
        /// NoFilter shows every message, Filter shows only IDs in filterIds, and FilterOut hides
        /// those IDs. Each filter button toggles between its own state and NoFilter.
        /// </summary>
        private enum FilterStatus
        {
            NoFilter,
            FilterOut,
            Filter
        };

        /// <summary>
        /// Set when a $DEBUGIDREQUEST message arrives. The next PopulateDebugOptions rebuilds both
        /// checklists from GeneralLib.DebugTags.
        /// </summary>
        private bool UpdateDebugNames = false;
        private FilterStatus filterTerminal = FilterStatus.NoFilter;

        /// <summary>
        /// Holds the alternation of the chosen IDs while highlighting is on, and null otherwise.
        /// TerminalFCTB_TextChanged applies it to each newly added range.
        /// </summary>
        public Regex? filterPattern = null;
        private readonly Style filterStyle = new TextStyle(Brushes.Black, Brushes.Cyan, FontStyle.Regular);
        /// <summary>
        /// One entry per distinct message ID, kept in first-seen order until a column header sort.
        /// Row i of idCountGrid always shows Ids[i].
        /// </summary>
        public List<TerminalIds> Ids = new List<TerminalIds>();
        /// <summary>
        /// IDs chosen in the grid. The same list drives the terminal filter, the highlight pattern
        /// and the grid's selection.
        /// </summary>
        public List<string> filterIds = new List<string>();
        /// <summary>
        /// Static, so every instance uses the buttons of the most recently constructed control.
        /// </summary>
        private static ToolStripButton[] Buttons = new ToolStripButton[6];

        /// <summary>
        /// Live options for this control. GetOptions hands out this same object, so changes made
        /// through it are seen here.
        /// </summary>
        private readonly TerminalOptions _TerminalOptions = new TerminalOptions();
        /// <summary>
        /// Created once per control and reused. A user close only hides it, so its state survives
        /// between openings.
        /// </summary>
        private readonly CommandPalette _commandsPallet = new CommandPalette();

        /// <summary>
        /// Bit mask of the debug tags enabled for terminal output, parsed from $DEBUG_OUT replies.
        /// </summary>
        private UInt64 debugOptions = 0;
        /// <summary>
        /// Bit mask for SD output. It is parsed from $SD_DEBUG_REQUEST replies, or set when the SD
        /// checklist is sent.
        /// </summary>
        private UInt64 sdDebugOptions = 0;
        /// <summary>
        /// False means a new mask has arrived and the checklist still shows the old one. Both flags
        /// start true, so no refresh runs before a mask arrives.
        /// </summary>
        private bool debugOutputUpdated = true;
        private bool sdDebugOutputUpdated = true;
        /// <summary>
        /// While true, WriteToTerminal neither trims old lines nor scrolls to the end. New text
        /// still keeps being appended.
        /// </summary>
        private bool freezeTerminal = false;
        /// <summary>
        /// Toggled by HighlightBtn_Click and Ctrl + H. HighlightIds reads it to decide between
        /// building the pattern and clearing it.
        /// </summary>
        private bool highlightIDs = false;

        /// <summary>
        /// Values are distinct bits so panels combine in one mask; the toggles flip a single bit
        /// with XOR.
        /// </summary>
        private enum PanelStatus
        {
            SD_DebugTags = 1,
            DebugOutTags = 2,
            IdTags = 4
        };

        /// <summary>
        /// Starts with debug output and IDs shown and the SD list hidden.
        /// </summary>
        private PanelStatus panelsToggled = PanelStatus.DebugOutTags | PanelStatus.IdTags;
        #endregion

        #region ++Init and Setup

        /// <summary>
        /// InitializeComponent creates and wires every child control. The rest of the setup waits
        /// for the Load event.
        /// </summary>
        public TerminalControl()
        {
            InitializeComponent();

            // The array order gives index i to button s{i}. That matches savedCommands[i] and the
            // index that SavedBtn_MouseClick parses from the button name.
            Buttons = new ToolStripButton[] { s0Btn, s1Btn, s2Btn, s3Btn, s4Btn, s5Btn };
        }

        public event Action? RebootTriggered;

        /// <summary>
        /// Runs once the control is loaded. It wires Enter handling for the send and note boxes,
        /// matches the grid font to the terminal, sets tooltips, applies the starting panel layout
        /// and hooks the palette events.
        /// </summary>
        private void TerminalControl_Load(object? sender, EventArgs e)
        {
            saveFilePathTextBox.Text = _TerminalOptions.baseFileName;
            // KeyUp on the send box reaches the same handler as the send button, and that handler
            // acts only on Return.
            terminalSendTextbox.KeyUp += TerminalSendBtn_Click;
            terminalSendTextbox.KeyDown += GeneralLib.IgnoreKeyDown;
            addNoteTextBox.KeyUp += AddNoteBtn_Click;
            addNoteTextBox.KeyDown += GeneralLib.IgnoreKeyDown;
            // Replaces the row height of 28 set in InitializeComponent.
            idCountGrid.RowTemplate.Height = 20;
            idCountGrid.Font = terminalFCTB.Font;
            PopulateToolTips();
            // Replaces the marker size of 8 set in InitializeComponent.
            terminalFCTB.DefaultMarkerSize = 3;

            _commandsPallet.FormClosing += CommandsPallet_FormClosing;
            // Applies the starting panelsToggled mask, which hides the SD checklist.
            ManageCollapse();
            _commandsPallet.RebootTriggered += CommandsPallet_RebootTriggered;
            // A clear request from the palette blanks every saved command and resets the button
            // colors, exactly as ClearSavedBtn_Click does.
            _commandsPallet.ClearSavedTriggered += () => ClearSavedBtn_Click(this, EventArgs.Empty);
        }

        /// <summary>
        /// Passes the palette's reboot request on to this control's RebootTriggered subscribers.
        /// Nothing happens if there are none.
        /// </summary>
        private void CommandsPallet_RebootTriggered()
        {
            RebootTriggered?.Invoke();
        }

        private void CommandsPallet_FormClosing(object? sender, FormClosingEventArgs e)
        {
            // A user close only hides the palette, so the same instance can be shown again. Other
            // close reasons go through.
            if (e.CloseReason == CloseReason.UserClosing)
            {
                e.Cancel = true;
                _commandsPallet.Hide();
            }
        }

        public Options GetOptions()
        {
            return _TerminalOptions;
        }

        #endregion

        #region ++ Per Packet Functions

        /// <summary>
        /// Sets the send button's label from the link type, and enables the send and refresh
        /// buttons only while some link is up.
        /// </summary>
        public void ConnectionUI(bool comConnected, bool btConnected)
        {
            bool enableControls = true;

            // Reset first so ComConnected is only true for a COM-only link. Bluetooth wins when
            // both are connected.
            _commandsPallet.ComConnected = false;
            if (btConnected)
            {
                terminalSendBtn.Text = "Bluetooth Send";
            }
            else if (comConnected)
            {
                terminalSendBtn.Text = "Com Send";
                _commandsPallet.ComConnected = true;
            }
            else
            {
                enableControls = false;
                terminalSendBtn.Text = "Send";
                // Only the disconnected case disables the checklist. PopulateDebugNames and
                // PopulateDebugOptions turn it back on later.
                debugOutOptionsChecklist.Enabled = false;
            }

            refreshDebugTagsBtn.Enabled = enableControls;
            terminalSendBtn.Enabled = enableControls;
        }

        /// <summary>
        /// Every message goes to the file when logging is on, whatever the terminal filter or
        /// WriteTerminal say.
        /// </summary>
        public void SetFullData(string data)
        {
            if (saveToFile)
            {
                WriteToFile(data);
            }
        }

        /// <summary>
        /// Handles one parsed message. It queues the text for the view, picks up debug mask replies
        /// by ID, and counts the ID. tags holds the message's fields, and tags[1] carries the mask
        /// in both debug replies.
        /// </summary>
        public void ManageTags(string id, string data, string[] tags)
        {
            if (_TerminalOptions.WriteTerminal)
            {
                // Filtering only decides what reaches the terminal view. ID counting and tag
                // handling below run for every message. With Filter on and no IDs chosen, nothing
                // is shown.
                if (filterTerminal == FilterStatus.NoFilter
                    || filterTerminal == FilterStatus.Filter && filterIds.Contains(id)
                    || filterTerminal == FilterStatus.FilterOut && !filterIds.Contains(id))
                {
                    //remove null chars, as these mess with the FCTB control
                    data = data.Replace("\0", "");

                    lock (terminalBufferLock)
                        terminalBuffer += data;
                }
            }

            // The ID tests are exact, case-sensitive string comparisons.
            if (id == "$DEBUGIDREQUEST")
            {
                // Only a flag is set here. The checklists are rebuilt later by
                // PopulateDebugOptions.
                UpdateDebugNames = true;
            }
            else if (id == "$SD_DEBUG_REQUEST" && tags.Length > 2)
            {
                // This reply is taken only with at least three fields, although only tags[1] is
                // read. A bad mask is ignored, as in the $DEBUG_OUT branch.
                try
                {
                    sdDebugOptions = Convert.ToUInt64(tags[1].Trim(), 16);
                    sdDebugOutputUpdated = false;
                }
                catch (Exception) { }
            }
            else if (id == "$DEBUG_OUT")
            {
                try
                {
                    // The mask arrives as hex, so "1F" gives 31. If tags[1] is missing or not hex,
                    // the previous mask is kept and the flag is left alone.
                    debugOptions = Convert.ToUInt64(tags[1].Trim(), 16);
                    debugOutputUpdated = false;
                }
                catch (Exception) { }
            }

            //Manage IDs
            if (id != "\r" && id != "")
            {
                // List.IndexOf compares entries with TerminalIds' Equals, so finding an existing
                // ID depends on how that type compares. Each message searches Ids from the start.
                int iter = Ids.IndexOf(new TerminalIds(id));
                // The first sighting adds a count entry; later sightings of the same ID increment
                // it.
                if (iter == -1)
                    Ids.Add(new TerminalIds(id));
                else
                    Ids[iter].IncrementCount();
            }
        }

        #endregion

        #region ++ Constant UI Update

        /// <summary>
        /// Each call updates the log indicator, flushes buffered text, grows and recounts the ID
        /// grid, and applies at most one debug list refresh. Everything it touches is a WinForms
        /// control, so it must run on the UI thread.
        /// </summary>
        public void ConstantUIUpdate()
        {
            // Red == On
            saveFilePathTextBox.BackColor = (saveToFile) ? Color.Red : Color.Empty;

            // Skips the append and the line trim when nothing is pending.
            if (terminalBuffer != "")
            {
                WriteToTerminal();
            }

            // Updates Ids
            UpdateIDs();

            PopulateDebugOptions();
        }

        /// <summary>
        /// Opens a save dialog that starts in the current folder with the current base name. It
        /// only changes where the next numbered or timestamped files go.
        /// </summary>
        private void SaveFileBrowserBtn_Click(object? sender, EventArgs e)
        {
            // Also reached from key events; only Return goes on.
            if (e is KeyEventArgs keyEvent && keyEvent.KeyCode != Keys.Return)
            {
                return;
            }
            SaveFileDialog saveFileDialog1 = new SaveFileDialog
            {
                FileName = saveFilePathTextBox.Text,
                Filter = " (*.txt)|*.txt",
                InitialDirectory = _TerminalOptions.PathName
            };

            // On cancel nothing changes.
            if (saveFileDialog1.ShowDialog() == DialogResult.OK)
            {
                var selectedPath = saveFileDialog1.FileName;
                // Splits at the last separator: "C:\logs\run.txt" gives PathName "C:\logs" and
                // baseFileName "run.txt".
                _TerminalOptions.PathName = Path.GetDirectoryName(selectedPath);
                _TerminalOptions.baseFileName = Path.GetFileName(selectedPath);
                saveFilePathTextBox.Text = _TerminalOptions.baseFileName;

                // The name is built from the current logNum before it is reset to 1.
                _TerminalOptions.CreatedFileName = CreateFileName();

                logNum = 1;
            }
        }

        #endregion

        #region Logging

        /// <summary>
        /// Moves pending text into the view. The trim happens before the append, so the count
        /// compared is the count from before this batch.
        /// </summary>
        private void WriteToTerminal()
        {

            try
            {
                // Trim only once the line count passes MaxTerminalLines + LineTolerance, then cut
                // back to exactly MaxTerminalLines, so lines are removed in batches. With 1000 and
                // 100, nothing is removed until 1101 lines; then the 101 oldest go. While frozen
                // no trimming happens, so the view stays still.
                if (!freezeTerminal && terminalFCTB.LinesCount > _TerminalOptions.MaxTerminalLines + _TerminalOptions.LineTolerance)
                    terminalFCTB.RemoveFirst(terminalFCTB.LinesCount - _TerminalOptions.MaxTerminalLines);

                lock (terminalBufferLock)
                {
                    // The buffer is drained under the same lock that every append and reset takes.
                    terminalFCTB.AppendText2(terminalBuffer);

                    // Jump to the end only when not frozen and something was added.
                    if (!freezeTerminal && terminalBuffer != "")
                        terminalFCTB.GoEnd();

                    terminalBuffer = string.Empty;
                }
            }
            catch (OutOfMemoryException)
            {
                // If the view runs out of memory it is wiped. Text still in terminalBuffer stays
                // there for the next call, because the reset below the append was not reached.
                MessageBox.Show("Error! Buffer Overflow deleting text!", "ERROR");
                terminalFCTB.Text = "";
            }

        }

        /// <summary>
        /// Wired to the reset button and to Ctrl + R. The log file is not touched.
        /// </summary>
        private void ResetTerminalBtn_Click(object? sender, EventArgs e)
        {
            terminalFCTB.ClearLines();
            lock (terminalBufferLock)
                terminalBuffer = string.Empty;
            // Text and pending output are cleared, but IDs stay in the grid with their counts set
            // to zero.
            Ids.ForEach(id => id.ResetCount());
        }

        #endregion

        #region ++ Debug/ID Tag

        /// <summary>
        /// Grid rows and Ids are matched by index. New rows are only appended for Ids past the
        /// grid's row count, so any change to the order of Ids must rebuild the grid too.
        /// </summary>
        public void UpdateIDs()
        {
            // Only rows for IDs added since the last call are appended. Existing rows are updated
            // by the loop below.
            if (idCountGrid.Rows.Count < Ids.Count)
            {
                for (int i = idCountGrid.Rows.Count; i < Ids.Count; i++)
                {
                    idCountGrid.Rows.Add(new object[] { Ids[i].IDName, Ids[i].Count });

                    // The first row added to the grid comes up selected. Deselect it so the grid
                    // selection only ever shows IDs that are in filterIds.
                    if (idCountGrid.Rows.Count == 1)
                    {
                        idCountGrid.Rows[0].Selected = false;
                    }
                }
            }

            // Counts are rewritten each call by index, so this relies on the grid never having
            // more rows than Ids.
            for (int i = 0; i < idCountGrid.Rows.Count; i++)
            {
                idCountGrid.Rows[i].Cells[1].Value = Ids[i].Count;
            }
        }

        /// <summary>
        /// Wired to the grid's Click event. A click on a row flips that row's ID in or out of
        /// filterIds, which changes what Filter, FilterOut and highlighting act on.
        /// </summary>
        private void IdCountGrid_Click(object? sender, EventArgs? e)
        {
            if (sender is DataGridView grid)
            {
                // A click on a column header only sorts (IdCountGrid_ColumnHeaderMouseClick).
                if (e is MouseEventArgs mouse && grid.HitTest(mouse.X, mouse.Y).Type == DataGridViewHitTestType.ColumnHeader)
                    return;
                foreach (DataGridViewRow selected in grid.SelectedRows)
                {
                    // Clicking toggles an ID. Remove returns false when the ID is absent, so it is
                    // added instead.
                    if (!filterIds.Remove(selected.Cells[0].Value.ToString()))
                        filterIds.Add(selected.Cells[0].Value?.ToString());
                }
                // The click has already changed the grid's own selection, so the selection is
                // redrawn from filterIds, which stays the one source of truth.
                ReSelectCells();
            }
        }

        /// <summary>
        /// Selects exactly the rows whose ID is in filterIds, then rebuilds highlighting so it uses
        /// the same set.
        /// </summary>
        private void ReSelectCells()
        {
            foreach (DataGridViewRow row in idCountGrid.Rows)
            {
                row.Selected = filterIds.Contains(row.Cells[0].Value.ToString());
            }
            HighlightIds();
        }

        /// <summary>
        /// Wired to the Clear IDs button and Ctrl + Shift + R. IDs reappear with a count of one as
        /// new messages come in.
        /// </summary>
        private void ClearGridBtn_Click(object? sender, EventArgs e)
        {
            // Ids, filterIds and the grid rows are cleared together so the index match between
            // rows and Ids survives.
            Ids.Clear();
            filterIds.Clear();
            idCountGrid.Rows.Clear();
        }

        /// <summary>
        /// Called from ConstantUIUpdate. The flags it reads are set by ManageTags when replies
        /// arrive.
        /// </summary>
        public void PopulateDebugOptions()
        {
            // At most one of the three refreshes runs per call, and rebuilding the name lists
            // comes first.
            if (UpdateDebugNames)
            {
                PopulateDebugNames();
            }
            else if (!debugOutputUpdated)
            {
                UpdateDebugTags();
            }
            else if (!sdDebugOutputUpdated)
            {
                UpdateSDDebugTags();
            }

            // Controls are re-enabled on the very next call after a refresh request, whether or
            // not a reply has arrived.
            if (debugTagsRefreshWaiting)
            {
                debugTagsRefreshWaiting = false;
                debugOutOptionsChecklist.Enabled = true;
                refreshDebugTagsBtn.Enabled = true;
                refreshDebugTagsBtn.Text = "Refresh Debug Tags";
            }
        }

        /// <summary>
        /// Rebuilds both checklists in alphabetical tag order, checking each item from the current
        /// masks. Each item's text is the tag name, which the update methods use to look up its
        /// bit.
        /// </summary>
        private void PopulateDebugNames()
        {
            UpdateDebugNames = false;
            debugOutOptionsChecklist.Items.Clear();
            sdOutputOptionsChecklist.Items.Clear();

            foreach (var item in GeneralLib.DebugTags.GetAlphaSortedTagNames())
            {
                // An item is checked when its tag's bit is set in the mask. A tag value of 4 with
                // mask 6 is checked.
                debugOutOptionsChecklist.Items.Add(item, (GeneralLib.DebugTags[item] & debugOptions) != 0);
                sdOutputOptionsChecklist.Items.Add(item, (GeneralLib.DebugTags[item] & sdDebugOptions) != 0);
            }

            // Only the terminal debug list is enabled here. The SD list's enabled state is left as
            // it is.
            debugOutOptionsChecklist.Enabled = true;

            // Both lists were just built from the current masks, so both are marked as up to date.
            sdDebugOutputUpdated = true;
            debugOutputUpdated = true;
        }

        /// <summary>
        /// Rechecks the existing items against debugOptions without rebuilding them. It also
        /// publishes the mask to GeneralLib.debugOptions. Each item's text is looked up in
        /// GeneralLib.DebugTags to get its bit.
        /// </summary>
        public void UpdateDebugTags()
        {
            GeneralLib.debugOptions = debugOptions;
            for (int i = 0; i < debugOutOptionsChecklist.Items.Count; i++)
                debugOutOptionsChecklist.SetItemChecked(i, (GeneralLib.DebugTags[debugOutOptionsChecklist.Items[i].ToString()] & debugOptions) != 0);
            debugOutputUpdated = true;
        }
        /// <summary>
        /// Same recheck as UpdateDebugTags for the SD list, without publishing the mask to
        /// GeneralLib.
        /// </summary>
        public void UpdateSDDebugTags()
        {
            for (int i = 0; i < sdOutputOptionsChecklist.Items.Count; i++)
                sdOutputOptionsChecklist.SetItemChecked(i, (GeneralLib.DebugTags[sdOutputOptionsChecklist.Items[i].ToString()] & sdDebugOptions) != 0);
            sdDebugOutputUpdated = true;
        }

        /// <summary>
        /// Sends both requests and disables the list until the next PopulateDebugOptions. The
        /// replies come back through ManageTags as $SD_DEBUG_REQUEST and $DEBUGIDREQUEST messages.
        /// </summary>
        private void RefreshDebugTagsBtn_Click(object? sender, EventArgs? e)
        {
            debugTagsRefreshWaiting = true;
            debugOutOptionsChecklist.Enabled = false;
            refreshDebugTagsBtn.Text = "Refreshing...";
            // Both requests go out in one send, separated by CR LF.
            GeneralLib.SendData?.Invoke($"$SD_DEBUG_REQUEST\r\n$DEBUGIDREQUEST");
        }

        #endregion

        #region Save Text

        /// <summary>
        /// Sends the text of the send box and records it in the box's dropdown history.
        /// </summary>
        private void TerminalSendBtn_Click(object? sender, EventArgs? e)
        {
            // Also wired to KeyUp of the send box; only Return sends.
            if (e is KeyEventArgs keyEventArgs)
            {
                if (keyEventArgs.KeyCode != Keys.Return)
                    return;
                // Marks the key as handled so the Return is not passed on further.
                keyEventArgs.SuppressKeyPress = true;
                keyEventArgs.Handled = true;
            }

            // An empty box still sends an empty string whenever SendData is set.
            GeneralLib.SendData?.Invoke(terminalSendTextbox.Text);

            // History keeps the newest first with no duplicates and at most 25 entries; the oldest
            // is dropped. Re-sending an existing entry does not move it.
            if (!terminalSendTextbox.Items.Contains(terminalSendTextbox.Text))
                terminalSendTextbox.Items.Insert(0, terminalSendTextbox.Text);
            if (terminalSendTextbox.Items.Count > 25)
                terminalSendTextbox.Items.RemoveAt(terminalSendTextbox.Items.Count - 1);
        }

        private void ClearSavedBtn_Click(object? sender, EventArgs e)
        {
            ClearCommands();
        }

        /// <summary>
        /// Blanks every saved command and returns its button to transparent. Tooltips are not
        /// rewritten here.
        /// </summary>
        public void ClearCommands()
        {
            // savedCommands and Buttons are indexed together, so savedCommands must not be longer
            // than the six buttons.
            for (int i = 0; i < _TerminalOptions.savedCommands.Length; i++)
            {
                _TerminalOptions.savedCommands[i] = "";
                if (Buttons != null)
                {
                    Buttons[i].BackColor = Color.Transparent;
                }
            }
        }

        /// <summary>
        /// Button index 0 is shown with F1; the saved text is listed only when it is not blank.
        /// </summary>
        private string WriteSaveBtnToolTip(int btnId)
        {
            return string.Format("Saved Command {0}:\n", btnId) +
                string.Format("Right click or Ctrl + F{0}: Save text from USB send/Bluetooth Send.", btnId + 1) +
                string.Format("\nLeft click: Load saved text from button.\nDouble left click or F{0}: Send saved text from button to terminal.\n", btnId + 1) +
                ((_TerminalOptions.savedCommands[btnId].Trim() != "") ? "\nCurrently Saved Command: \"" + _TerminalOptions.savedCommands[btnId] + "\"" : "");
        }
        /// <summary>
        /// Colors only the buttons whose saved text is not blank; buttons with blank text keep
        /// their current color. Every tooltip is rewritten. The loop is fixed at six, so
        /// savedCommands must have at least six entries.
        /// </summary>
        public void PopulateCommands()
        {
            for (int i = 0; i < 6; i++)
            {
                if (_TerminalOptions.savedCommands[i].Trim() != "")
                {
                    Buttons[i].BackColor = _TerminalOptions.savedCommands[i] == "" ? Color.Transparent : Color.Bisque;
                }
                Buttons[i].ToolTipText = WriteSaveBtnToolTip(i);
            }
        }

        /// <summary>
        /// Wired to MouseUp of the six saved buttons. ManageKeyPress also calls it with a made-up
        /// mouse event for F1 to F6, and sender may then be null.
        /// </summary>
        private void SavedBtn_MouseClick(object? sender, MouseEventArgs e)
        {
            if (sender is ToolStripButton btn)
            {
                // The index comes from the second character of the button name, "s0Btn" to "s5Btn"
                // giving 0 to 5, so the names must keep that form.
                int btnId = int.Parse(btn.Name.Substring(1, 1));

                if (e.Button == MouseButtons.Left)
                {
                    // Left click loads the saved command first; a second click, once the text
                    // matches, sends it. That is how a double click sends.
                    if (terminalSendTextbox.Text == _TerminalOptions.savedCommands[btnId])
                    {
                        TerminalSendBtn_Click(sender, e);
                    }
                    else
                    {
                        terminalSendTextbox.Text = _TerminalOptions.savedCommands[btnId];
                    }
                }
                else if (e.Button == MouseButtons.Right)
                {
                    // Right click stores the send box text, even an empty one, which clears the
                    // slot and turns the button back to transparent.
                    _TerminalOptions.savedCommands[btnId] = terminalSendTextbox.Text;
                    btn.BackColor = _TerminalOptions.savedCommands[btnId] == "" ? Color.Transparent : Color.Bisque;
                    btn.ToolTipText = WriteSaveBtnToolTip(btnId);
                }
            }
        }

        #endregion

        #region Add Note

        /// <summary>
        /// Wired to KeyUp of the note box. Other keys do nothing.
        /// </summary>
        private void AddNoteBtn_Click(object? sender, EventArgs e)
        {
            if (e is KeyEventArgs keyEvent && keyEvent.KeyCode == Keys.Return)
            {
                // Enter in the note box acts as a left click.
                AddNoteBtn_MouseClick(sender, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            }
        }

        #endregion

        #region Logging

        /// <summary>
        /// Wired to the Start/Stop button and to Ctrl + S.
        /// </summary>
        private void StartLoggingBtn_Click(object? sender, EventArgs e)
        {
            // The button's text holds the logging state. Start always starts a new file, named by
            // its first write; Resume keeps CreatedFileName and appends to the last file.
            if (startLoggingBtn.Text == "Start")
            {
                // File.Exists(null) is false, so the first WriteToFile after Start makes a new
                // name.
                _TerminalOptions.CreatedFileName = null;
                saveToFile = true;
                startLoggingBtn.Text = "Stop";
                resumeLoggingBtn.Enabled = false;
            }
            else if (startLoggingBtn.Text == "Stop")
            {
                startLoggingBtn.Text = "Start";
                saveToFile = false;
                resumeLoggingBtn.Enabled = true;
            }
        }

        /// <summary>
        /// Turns logging back on without clearing CreatedFileName, so writes go on in the same file
        /// unless it is missing or over MaxLogSize.
        /// </summary>
        private void ResumeLoggingBtn_Click(object? sender, EventArgs e)
        {
            // The guard makes Ctrl + D do nothing while logging is already on.
            if (!saveToFile)
            {
                saveToFile = true;
                startLoggingBtn.Text = "Stop";
                resumeLoggingBtn.Enabled = false;
            }
        }

        #endregion

        #region Highlighting

        /// <summary>
        /// Runs for every change to the view, including the appends made by WriteToTerminal.
        /// </summary>
        private void TerminalFCTB_TextChanged(object? sender, TextChangedEventArgs e)
        {
            // Only the changed range is styled, so appended text is highlighted without restyling
            // the whole document.
            if (filterPattern != null)
                e.ChangedRange.SetStyle(filterStyle, filterPattern);
        }

        /// <summary>
        /// Called when highlighting is toggled and whenever the selection is redrawn from
        /// filterIds.
        /// </summary>
        private void HighlightIds()
        {
            if (highlightIDs)
            {
                // Old highlighting is cleared first, so IDs that were deselected lose their style.
                terminalFCTB.Range.ClearStyle(filterStyle);
                // Builds an alternation of the chosen IDs with '$' escaped, e.g. "$GPS" and "$IMU"
                // give \$GPS|\$IMU.
                filterPattern = new Regex(string.Join("|", filterIds.Select(x => x.Replace("$", "\\$"))));
                terminalFCTB.Range.SetStyle(filterStyle, filterPattern);
            }
            else if (filterPattern != null)
            {
                terminalFCTB.Range.ClearStyle(filterStyle);
                filterPattern = null;
            }
        }

        /// <summary>
        /// Sets the tooltips of the form buttons. The toolbar buttons get their tooltips from
        /// InitializeComponent, and the saved buttons get theirs from PopulateCommands.
        /// </summary>
        public void PopulateToolTips()
        {
            GeneralLib.SetToolTip(saveFilePathBtn, "Opens a windows save file dialog to allow saving.", ToolTipIcon.Info);
            GeneralLib.SetToolTip(startLoggingBtn, "Starts/Stops Logging to a New File.\nIf started after stopping, a new file will be created.\nShortcut: Ctrl + S", ToolTipIcon.Info);
            GeneralLib.SetToolTip(resumeLoggingBtn, "Resumes logging to the last file available, if applicable.\nShortcut: Ctrl + D", ToolTipIcon.Info);
            GeneralLib.SetToolTip(terminalSendBtn, "Sends data from text box to the device.", ToolTipIcon.Info);
            GeneralLib.SetToolTip(addNoteBtn, "Left click adds a note to the terminal and file.\nRight click adds note with break lines.", ToolTipIcon.Info);
            GeneralLib.SetToolTip(refreshDebugTagsBtn, "Refreshes the debug tag selection list.", ToolTipIcon.Info);
            GeneralLib.SetToolTip(clearGridBtn, "Clears the ID/Count Grid and sets all counts to zero.\nShortcut: Ctrl + Shift + R", ToolTipIcon.Info);
            GeneralLib.SetToolTip(breakerBarBtn, "Adds a break line to the Terminal and Log Files.\nShortcut: Ctrl + B", ToolTipIcon.Info);
            GeneralLib.SetToolTip(enableSDLogBtn, "Attempts to start the device logging to the internal SD card.\nInternal issues, such as a missing or corrupted SD card may prevent this process.", ToolTipIcon.Warning);
            GeneralLib.SetToolTip(disableSDLogBtn, "Disables all SD logging currently operating on the connected device.", ToolTipIcon.Info);
        }

        #endregion

        #region Key Events

        /// <summary>
        /// Each handler is called with this control or a filter button as sender, and the key event
        /// as its EventArgs. Handlers that check for a Return key ignore these calls.
        /// </summary>
        public void ManageKeyPress(KeyEventArgs keyEvent)
        {
            // Modifiers are compared exactly, so Ctrl + Shift + F does not open Find. For E and R,
            // Ctrl + Shift and Ctrl alone reach different actions.
            switch (keyEvent.KeyCode)
            {
                case Keys.F:
                    if (keyEvent.Modifiers == Keys.Control)
                        terminalFCTB.ShowFindDialog();
                    break;

                case Keys.G:
                    if (keyEvent.Modifiers == Keys.Control)
                        terminalFCTB.ShowGoToDialog();
                    break;

                case Keys.D:
                    if (keyEvent.Modifiers == Keys.Control)
                        ResumeLoggingBtn_Click(this, keyEvent);
                    break;

                case Keys.Space:
                    if (keyEvent.Modifiers == Keys.Control)
                        FreezeBtn_Click(this, keyEvent);
                    break;

                case Keys.E:
                    if (keyEvent.Modifiers == (Keys.Shift | Keys.Control))
                        FilterTerminalCheckBox_CheckedChanged(filterOutBtn, keyEvent);
                    if (keyEvent.Modifiers == Keys.Control)
                        FilterTerminalCheckBox_CheckedChanged(filterIdBtn, keyEvent);
                    break;

                case Keys.H:
                    if (keyEvent.Modifiers == Keys.Control)
                        HighlightBtn_Click(this, keyEvent);
                    break;

                case Keys.B:
                    if (keyEvent.Modifiers == Keys.Control)
                        BreakerBarBtn_Click(this, keyEvent);
                    break;

                case Keys.Q:
                    if (keyEvent.Modifiers == Keys.Control)
                        CollapseTermBtn_Click(this, keyEvent);
                    break;

                case Keys.R:
                    if (keyEvent.Modifiers == (Keys.Shift | Keys.Control))
                        ClearGridBtn_Click(this, keyEvent);
                    else if (keyEvent.Modifiers == Keys.Control)
                        ResetTerminalBtn_Click(this, keyEvent);
                    break;
                case Keys.S:
                    if (keyEvent.Modifiers == Keys.Control)
                        StartLoggingBtn_Click(this, keyEvent);
                    break;
                case Keys.W:
                    if (keyEvent.Modifiers == Keys.Control)
                        WordWrapBtn_Click(this, keyEvent);
                    break;
                case Keys.F1:
                case Keys.F2:
                case Keys.F3:
                case Keys.F4:
                case Keys.F5:
                case Keys.F6:
                    {
                        // The same made-up click is used for both saving and sending, so F keys
                        // follow the left and right click rules of SavedBtn_MouseClick.
                        MouseEventArgs e = new MouseEventArgs(keyEvent.Modifiers == Keys.Control ? MouseButtons.Right : MouseButtons.Left, 1, 0, 0, 0);
                        // F1 to F6 map to "s0Btn" to "s5Btn". Ctrl acts as a right click, which
                        // saves; no modifier acts as a left click. If no button is found, the
                        // handler does nothing.
                        ToolStripButton? control = terminalHotBar.Items.Find("s" + (keyEvent.KeyCode - Keys.F1) + "Btn", false).FirstOrDefault() as ToolStripButton;
                        SavedBtn_MouseClick(control, e);
                    }
                    break;
            }
        }

        /// <summary>
        /// Goes only to the terminal buffer; unlike AddNote it does not call WriteToFile.
        /// </summary>
        private void BreakerBarBtn_Click(object? sender, EventArgs e)
        {
            lock (terminalBufferLock)
                terminalBuffer += "\r\n---------------------------------------------------\r\n\r\n";
        }

        #endregion 

        #region General Control Events

        private void DebugOutOptions_SelectedIndexChanged(object? sender, EventArgs e)
        {
            if (sender is CheckedListBox opt)
            {
                opt.SetItemChecked(opt.SelectedIndex, opt.CheckedItems.Contains(opt.SelectedItem));
            }
        }

        /// <summary>
        /// Ids is sorted and the grid is rebuilt from it in the same order, so row i stays Ids[i]
        /// as UpdateIDs needs. Rebuilding clears the selection, so it is restored from filterIds
        /// afterwards.
        /// </summary>
        private void IdCountGrid_ColumnHeaderMouseClick(object? sender, DataGridViewCellMouseEventArgs e)
        {
            // The rows are cleared for any header click. A click on a column other than 0 or 1
            // rebuilds the rows in the current order.
            idCountGrid.Rows.Clear();

            if (e.ColumnIndex == 0)
                Ids.Sort(TerminalIds.CompareByName);
            else if (e.ColumnIndex == 1)
                Ids.Sort(TerminalIds.CompareByCountDesc);

            foreach (var id in Ids)
            {
                idCountGrid.Rows.Add(new object[] { id.IDName, id.Count });
            }

            ReSelectCells();
        }

        /// <summary>
        /// Wired to MouseUp of the Add Note button. AddNoteBtn_Click also calls it for Enter. The
        /// note box is not cleared afterwards.
        /// </summary>
        private void AddNoteBtn_MouseClick(object? sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                // A left click writes the note as its own line to the terminal and the file.
                lock (terminalBufferLock)
                    terminalBuffer += addNoteTextBox.Text + "\r\n";
                if (saveToFile)
                    WriteToFile(addNoteTextBox.Text + "\r\n");
            }
            else if (e.Button == MouseButtons.Right)
            {
                // A right click wraps the note in break lines; an empty note gives a single break
                // line.
                if (addNoteTextBox.Text == "")
                    AddNote("\r\n---------------------------------------------------\r\n");
                else
                    AddNote("\r\n---------------------------------------------------\r\n" +
                            addNoteTextBox.Text +
                            "\r\n---------------------------------------------------\r\n");
            }
        }

        #endregion

        #region Button Events

        /// <summary>
        /// Adds the text to the view buffer, and to the log file while logging is on. It takes the
        /// text exactly as given and adds no line ending.
        /// </summary>
        public void AddNote(string message)
        {
            lock (terminalBufferLock)
                terminalBuffer += message;

            if (saveToFile)
                WriteToFile(message);
        }

        /// <summary>
        /// Sender is compared by reference, so the keyboard path passes the button itself. Pressing
        /// the other filter's button switches straight to that mode: with Filter on, filterOutBtn
        /// gives FilterOut.
        /// </summary>
        private void FilterTerminalCheckBox_CheckedChanged(object? sender, EventArgs e)
        {
            if (sender == filterIdBtn)
                filterTerminal = (filterTerminal == FilterStatus.Filter) ? FilterStatus.NoFilter : FilterStatus.Filter;
            else if (sender == filterOutBtn)
                filterTerminal = (filterTerminal == FilterStatus.FilterOut) ? FilterStatus.NoFilter : FilterStatus.FilterOut;

            // Only the active mode's button is green, so both buttons go plain under NoFilter.
            filterIdBtn.BackColor = filterTerminal == FilterStatus.Filter ? Color.LightGreen : Color.Empty;
            filterOutBtn.BackColor = filterTerminal == FilterStatus.FilterOut ? Color.LightGreen : Color.Empty;
        }

        /// <summary>
        /// Wired to the Find button's MouseUp, so the button chooses the search.
        /// </summary>
        private void SearchBtn_MouseUp(object? sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // A right click searches for the break line, to jump between breaks.
                terminalFCTB.ShowFindDialog("---------------------------------------------------");
            }
            else
            {
                terminalFCTB.ShowFindDialog();
            }

            // Opening Find freezes the view so matches are not scrolled away by new text.
            freezeBtn.BackColor = Color.Cyan;
            freezeTerminal = true;
        }

        /// <summary>
        /// A Find opened through the text box's own hotkeys freezes the view too, the same as the
        /// Find button.
        /// </summary>
        private void TerminalFCTB_ShortCutTriggerd(object? sender, ShortcutEventArgs e)
        {
            if (e.SubmittedAction == FCTBAction.Find || e.SubmittedAction == FCTBAction.FindChar)
            {
                freezeBtn.BackColor = Color.Cyan;
                freezeTerminal = true;
            }
        }

        /// <summary>
        /// Uses the base name up to its first '.', so "run.v2.txt" gives "run". Numbered names look
        /// like "run_3.txt" and advance logNum. Otherwise the name is "run_yyyyMMdd_HHmmss.txt", so
        /// two files started in the same second share a name and the second appends to the first.
        /// </summary>
        public string CreateFileName()
        {
            // The folder comes first. Example: PathName "C:\logs", base "run.txt" and logNum 3
            // give "C:\logs\run_3.txt", and logNum becomes 4.
            string filename = _TerminalOptions.PathName;

            // The size count restarts whenever a new name is made.
            bytesWritten = 0;
            // With no '.' the whole base name is used, so "run" also gives "run".
            int index = _TerminalOptions.baseFileName.IndexOf('.');
            if (index == -1)
                index = _TerminalOptions.baseFileName.Length;

            string file;
            if (_TerminalOptions.NumberedLogs)
            {
                file = _TerminalOptions.baseFileName.Substring(0, index) + "_" + logNum.ToString() + ".txt";
                logNum++;
            }
            else
            {
                file = _TerminalOptions.baseFileName.Substring(0, index) + "_" + $"{DateTime.Now:yyyyMMdd_HHmmss}" + ".txt";
            }

            // The folder and name are joined with one backslash.
            filename += "\\" + file;

            return filename;
        }

        /// <summary>
        /// Called from SetFullData, left-click notes and AddNote. All of them go through
        /// logFileLock, so checking the size, renaming and appending happen for one caller at a
        /// time.
        /// </summary>
        public void WriteToFile(string data)
        {
            lock (logFileLock)
            {
                // The size check runs before the write, so a file can pass MaxLogSize by up to one
                // chunk. A missing file also gets a new name.
                if (!System.IO.File.Exists(_TerminalOptions.CreatedFileName) || bytesWritten > _TerminalOptions.MaxLogSize)
                {
                    _TerminalOptions.CreatedFileName = CreateFileName();
                }

                try
                {
                    System.IO.File.AppendAllText(_TerminalOptions.CreatedFileName, data);
                    // Counts characters, not encoded bytes.
                    bytesWritten += data.Length;
                }
                catch (Exception ex)
                {
                    // The data from the failing call is not written again.
                    if (ex is ArgumentException)
                    {
                        MessageBox.Show("Error: No File Path Selected, selecting default path", "Save File Error");
                        _TerminalOptions.CreatedFileName = _TerminalOptions.PathName + ".\\log1.txt";
                    }
                    else
                    {
                        // Other errors show their message. Logging stays on, and the next call
                        // tries again.
                        MessageBox.Show(ex.Message, "Error: Writing All to File");
                    }
                }
            }

        }

        #endregion

        #region Terminal Control Methodss

        /// <summary>
        /// Wired to the view's Scroll event. Only vertical moves toward the top count.
        /// </summary>
        private void TerminalFCTB_Scroll(object? sender, ScrollEventArgs e)
        {
            if (e.ScrollOrientation != ScrollOrientation.VerticalScroll
                || e.NewValue >= e.OldValue)
                return;

            // Only scrolling up freezes. Scrolling down never unfreezes; the Space key or the
            // freeze button does.
            freezeTerminal = true;
            freezeBtn.BackColor = Color.Cyan;
        }

        /// <summary>
        /// A plain Space released in the view unfreezes it and clears the freeze button's color.
        /// </summary>
        private void TerminalFCTB_KeyUp(object? sender, KeyEventArgs e)
        {
            // Space alone; Ctrl + Space is the freeze shortcut.
            if (e.KeyData == Keys.Space)
            {
                freezeTerminal = false;
                freezeBtn.BackColor = Color.Empty;
            }
        }
        /// <summary>
        /// Wired to the freeze button and to Ctrl + Space. Cyan marks it frozen.
        /// </summary>
        private void FreezeBtn_Click(object? sender, EventArgs e)
        {
            freezeTerminal = !freezeTerminal;
            freezeBtn.BackColor = freezeTerminal ? Color.Cyan : Color.Empty;
        }

        /// <summary>
        /// Wired to the highlight button and Ctrl + H. Turning it off removes the style and drops
        /// filterPattern.
        /// </summary>
        private void HighlightBtn_Click(object? sender, EventArgs e)
        {
            highlightIDs = !highlightIDs;
            highlightBtn.BackColor = highlightIDs ? Color.Cyan : Color.Empty;
            HighlightIds();
        }

        /// <summary>
        /// Green marks wrapping on.
        /// </summary>
        private void WordWrapBtn_Click(object? sender, EventArgs e)
        {
            terminalFCTB.WordWrap = !terminalFCTB.WordWrap;
            wordWrapBtn.BackColor = terminalFCTB.WordWrap ? Color.LightGreen : Color.Empty;
        }
        /// <summary>
        /// Collapses or restores the top strip that holds the path, send and note controls, leaving
        /// the terminal in place.
        /// </summary>
        private void ToggleLoggingPanel_Click(object? sender, EventArgs e)
        {
            terminalLoggingPanel.Panel1Collapsed = !terminalLoggingPanel.Panel1Collapsed;
        }

        /// <summary>
        /// Turns the panelsToggled bits into the collapsed state of the three right-hand splitters.
        /// Each toggle handler calls it right after flipping its bit.
        /// </summary>
        private void ManageCollapse()
        {
            // With every bit clear, the whole right side is collapsed.
            terminalSplitContainer.Panel2Collapsed = panelsToggled == 0;
            if (panelsToggled == 0)
            {
                return;
            }
            // Panel1 needs 25 plus 80 for each visible checklist: 185 for both, 105 for one, 25
            // for none.
            debugTagSplitterContainer.Panel1MinSize = 25 + ((panelsToggled & PanelStatus.SD_DebugTags) != 0 ? 80 : 0) + ((panelsToggled & PanelStatus.DebugOutTags) != 0 ? 80 : 0);

            // The ID grid half is shown only with the IdTags bit set.
            debugTagSplitterContainer.Panel2Collapsed = (panelsToggled & PanelStatus.IdTags) == 0;
            debugTagSplitterContainer.Panel1Collapsed = (panelsToggled & (PanelStatus.DebugOutTags | PanelStatus.SD_DebugTags)) == 0;

            // With no checklist shown, the inner splitter is left as it is.
            if ((panelsToggled & (PanelStatus.DebugOutTags | PanelStatus.SD_DebugTags)) == 0)
            {
                return;
            }

            // Each checklist half follows its own bit. Example: mask 2 shows only the debug output
            // list.
            debugOutSplitterContainer.Panel1Collapsed = (panelsToggled & PanelStatus.DebugOutTags) == 0;
            debugOutSplitterContainer.Panel2Collapsed = (panelsToggled & PanelStatus.SD_DebugTags) == 0;

        }

        /// <summary>
        /// Flips the DebugOutTags bit. Example: from the starting mask 6 it gives 4, so only the ID
        /// grid is left.
        /// </summary>
        private void ToggleDebugOptionsBtn_Click(object? sender, EventArgs e)
        {
            panelsToggled ^= PanelStatus.DebugOutTags;
            ManageCollapse();
        }

        /// <summary>
        /// Flips the SD_DebugTags bit, showing or hiding the SD checklist and its buttons.
        /// </summary>
        private void ToggleSDLoggingOptions_Click(object? sender, EventArgs e)
        {
            panelsToggled ^= PanelStatus.SD_DebugTags;
            ManageCollapse();
        }

        //this is the entire debugTagSplitterContainer Panel 2 Collapser
        private void CollapseTermBtn_Click(object? sender, EventArgs e)
        {
            // Wired to toggleIdTagsBtn and Ctrl + Q. It flips the ID grid panel.
            panelsToggled ^= PanelStatus.IdTags;
            ManageCollapse();
        }

        /// <summary>
        /// Wired to the palette button. The same CommandPalette instance is shown or hidden each
        /// time.
        /// </summary>
        private void CommandsPalletBtn_Click(object? sender, EventArgs e)
        {
            if (_commandsPallet.Visible)
            {
                _commandsPallet.Hide();
            }
            else
            {
                _commandsPallet.Show();
                // Placed each time it opens, after Show.
                PositionForms.PositionChildForm(this, _commandsPallet, PositionForms.PositionStage.TR);
            }
        }

        private void EnableSDLogBtn_Click(object? sender, EventArgs e)
        {
            // Sends the SD logging command with argument 1, and nothing is shown until the device
            // replies.
            GeneralLib.SendData?.Invoke("$SDLOGENABLE,1");
        }

        private void DisableSDLogBtn_Click(object? sender, EventArgs e)
        {
            // Same command with argument 0.
            GeneralLib.SendData?.Invoke("$SDLOGENABLE,0");
        }

        /// <summary>
        /// Sends the debug list's current mask as if the list had been clicked. A null event is
        /// fine because the handler reads only the sender.
        /// </summary>
        private void SetDebugOutBtn_Click(object? sender, EventArgs e)
        {
            DebugChecklist_MouseUp(debugOutOptionsChecklist, null);
        }

        /// <summary>
        /// Sends the SD list's mask in the same way.
        /// </summary>
        private void SetSDDebugOutputBtn_Click(object? sender, EventArgs e)
        {
            DebugChecklist_MouseUp(sdOutputOptionsChecklist, null);
        }

        private void SdOutputOptions_SelectedIndexChanged(object? sender, EventArgs e)
        {
            GeneralLib.SendData?.Invoke("$SD_DEBUG_REQUEST");
        }

        /// <summary>
        /// Wired to MouseUp of both checklists, so every click sends the whole combined mask, not
        /// just the item that changed.
        /// </summary>
        private void DebugChecklist_MouseUp(object? sender, MouseEventArgs? e)
        {
            if (sender is CheckedListBox checkedListBox)
            {
                // The mask is sent in decimal. Checking tags with bits 0 and 2 sends
                // "$DEBUG_OUT,5".
                UInt64 options = GeneralLib.DebugTags.GetCombined(checkedListBox);
                if (sender == debugOutOptionsChecklist)
                {
                    GeneralLib.SendData?.Invoke($"$DEBUG_OUT,{options}");
                    // Here only the GeneralLib copy is updated, and debugOptions changes only when
                    // a $DEBUG_OUT reply arrives. The SD branch below stores its mask directly.
                    GeneralLib.debugOptions = options;
                }
                else if (sender == sdOutputOptionsChecklist)
                {
                    GeneralLib.SendData?.Invoke($"$SD_DEBUG_OUT,{options}");
                    sdDebugOptions = options;
                }
                else
                    Console.WriteLine($"Unknown Sender: {nameof(sender)}, sent: {options}");
            }
        }

        //Handles the dotted separators
        private void DebugTagSplitterContainer_Paint(object? sender, PaintEventArgs e)
        {
            base.OnPaint(e);
            //create your pen.
            Pen pen = new Pen(SystemColors.ControlDark, 3) { DashStyle = System.Drawing.Drawing2D.DashStyle.Dash };
            //set the dash cap to round.
            pen.SetLineCap(System.Drawing.Drawing2D.LineCap.Round, System.Drawing.Drawing2D.LineCap.Round, System.Drawing.Drawing2D.DashCap.Round);

            // Draws a 3 px dashed line across the full width, 2 px below SplitterDistance.
            e.Graphics.DrawLine(pen,
                                0, debugTagSplitterContainer.SplitterDistance + 2,
                                debugTagSplitterContainer.Width, debugTagSplitterContainer.SplitterDistance + 2);
        }

        //Handles the dotted separators
        private void DebugOutSplitterContainer_Paint(object? sender, PaintEventArgs e)
        {
            base.OnPaint(e);

            //create your pen.
            Pen pen_y = new Pen(SystemColors.ControlDark, 3)
            {
                DashStyle = System.Drawing.Drawing2D.DashStyle.Dash
            };

            //set the dash cap to round.
            pen_y.SetLineCap(System.Drawing.Drawing2D.LineCap.Round, System.Drawing.Drawing2D.LineCap.Round, System.Drawing.Drawing2D.DashCap.Round);

            // Same dashed line for the inner splitter between the two checklists.
            e.Graphics.DrawLine(pen_y,
                                0, debugOutSplitterContainer.SplitterDistance + 2,
                                debugOutSplitterContainer.Width, debugOutSplitterContainer.SplitterDistance + 2);
        }

        //Handles the dotted separators
        private void TerminalSplitContainer_Paint(object? sender, PaintEventArgs e)
        {
            base.OnPaint(e);

            //create your pen.
            Pen pen_x = new Pen(SystemColors.ControlDark, 3)
            {
                DashStyle = System.Drawing.Drawing2D.DashStyle.Dash
            };
            //set the dash cap to round.
            pen_x.SetLineCap(System.Drawing.Drawing2D.LineCap.Round, System.Drawing.Drawing2D.LineCap.Round, System.Drawing.Drawing2D.DashCap.Round);

            e.Graphics.DrawLine(
                pen_x,
                terminalSplitContainer.SplitterDistance + 3, 0,
                terminalSplitContainer.SplitterDistance + 3, terminalSplitContainer.Height);
        }

        private void DisableWriteToTerminalBtn_Click(object? sender, EventArgs e)
        {
            // When off, ManageTags stops buffering text for the view, but IDs are still counted
            // and file logging carries on. Coral marks it off.
            _TerminalOptions.WriteTerminal = !_TerminalOptions.WriteTerminal;
            disableWriteToTerminalBtn.BackColor = _TerminalOptions.WriteTerminal ? Color.Empty : Color.Coral;
        }

        #endregion

        #region Component Designer generated code

        /// <summary>
        /// Holds the components that Dispose releases together with the control.
        /// </summary>
        private System.ComponentModel.IContainer? components = null;
        private System.Windows.Forms.TextBox addNoteTextBox;
        private System.Windows.Forms.TextBox saveFilePathTextBox;
        private System.Windows.Forms.Button saveFilePathBtn;
        private System.Windows.Forms.Button terminalSendBtn;
        private System.Windows.Forms.Button addNoteBtn;
        private System.Windows.Forms.Button startLoggingBtn;
        private System.Windows.Forms.Button resumeLoggingBtn;
        private System.Windows.Forms.Button clearGridBtn;
        private System.Windows.Forms.Button refreshDebugTagsBtn;
        private System.Windows.Forms.DataGridView idCountGrid;
        private System.Windows.Forms.CheckedListBox debugOutOptionsChecklist;
        private System.Windows.Forms.Button breakerBarBtn;
        /// <summary>
        /// Splitter type with SplitterColour and SplitterThickness. It is used for all four
        /// splitters in the layout.
        /// </summary>
        private GardatixLoggerUILib.VisualSplitter terminalSplitContainer;
        private GardatixLoggerUILib.VisualSplitter debugTagSplitterContainer;
        /// <summary>
        /// A ComboBox, so its Items hold the send history kept by TerminalSendBtn_Click.
        /// </summary>
        private System.Windows.Forms.ComboBox terminalSendTextbox;
        /// <summary>
        /// Column 0 holds the ID name, which code reads as Cells[0]. Column 1 holds the count,
        /// which UpdateIDs writes as Cells[1].
        /// </summary>
        private System.Windows.Forms.DataGridViewTextBoxColumn IdName;
        private System.Windows.Forms.DataGridViewTextBoxColumn idCount;
        /// <summary>
        /// Vertical flow strip of toggles. ManageKeyPress finds the saved buttons in its Items by
        /// name.
        /// </summary>
        private System.Windows.Forms.ToolStrip terminalHotBar;
        private System.Windows.Forms.ToolStripButton toggleDebugOptionsBtn;
        private System.Windows.Forms.ToolStripButton highlightBtn;
        private System.Windows.Forms.ToolStripButton filterIdBtn;
        private System.Windows.Forms.ToolStripButton wordWrapBtn;
        private System.Windows.Forms.ToolStripButton toggleLoggingPanel;
        private System.Windows.Forms.ToolStripButton filterOutBtn;
        private System.Windows.Forms.ToolStripButton resetTermBtn;
        /// <summary>
        /// The visible texts are S1 to S6, but the names s0Btn to s5Btn carry the 0-based index
        /// that the handlers parse.
        /// </summary>
        private System.Windows.Forms.ToolStripButton s0Btn;
        private System.Windows.Forms.ToolStripButton s1Btn;
        private System.Windows.Forms.ToolStripButton s2Btn;
        private System.Windows.Forms.ToolStripButton s3Btn;
        private System.Windows.Forms.ToolStripButton s4Btn;
        private System.Windows.Forms.ToolStripButton s5Btn;
        private System.Windows.Forms.ToolStripButton freezeBtn;
        private System.Windows.Forms.ToolStripButton toggleSDLoggingOptions;
        private System.Windows.Forms.ToolStripButton toggleIdTagsBtn;
        private System.Windows.Forms.ToolStripButton findBtn;
        private GardatixLoggerUILib.VisualSplitter terminalLoggingPanel;
        private GardatixLoggerUILib.VisualSplitter debugOutSplitterContainer;
        private System.Windows.Forms.CheckedListBox sdOutputOptionsChecklist;
        private System.Windows.Forms.ToolStripButton commandsPalletBtn;
        private System.Windows.Forms.Button setSDDebugOutputBtn;
        private System.Windows.Forms.Button setDebugOutBtn;
        private System.Windows.Forms.Button disableSDLogBtn;
        private System.Windows.Forms.Button enableSDLogBtn;
        private System.Windows.Forms.ToolStripButton disableWriteToTerminalBtn;
        /// <summary>
        /// Read-only view. Text reaches it only through WriteToTerminal and is removed by trimming
        /// or a reset.
        /// </summary>
        private FastColoredTextBoxNS.FastColoredTextBox terminalFCTB;
        /// <summary>
        /// Each checklist sits in a fill panel above a bottom-docked panel that holds its Set
        /// button.
        /// </summary>
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel sdOutputPanel;
        private System.Windows.Forms.Panel SDEnablePanel;
        private System.Windows.Forms.Panel terminalOutputPanel;
        private System.Windows.Forms.Panel refreshDebugListPanel;
        private System.Windows.Forms.Panel debugOutputChecklistPanel;

        /// <summary>
        /// Releases the component container and then the control's own resources. It runs only for
        /// an explicit dispose.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the hot bar docked on the left, terminalSplitContainer holding the
        /// logging strip over the terminal, and the checklists over the ID grid on the right. It
        /// also wires the click, mouse and text events of the controls to the handlers above. Both
        /// grid columns are NotSortable, so sorting happens only through
        /// IdCountGrid_ColumnHeaderMouseClick.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TerminalControl));
            this.addNoteTextBox = new System.Windows.Forms.TextBox();
            this.saveFilePathTextBox = new System.Windows.Forms.TextBox();
            this.saveFilePathBtn = new System.Windows.Forms.Button();
            this.terminalSendBtn = new System.Windows.Forms.Button();
            this.addNoteBtn = new System.Windows.Forms.Button();
            this.startLoggingBtn = new System.Windows.Forms.Button();
            this.resumeLoggingBtn = new System.Windows.Forms.Button();
            this.clearGridBtn = new System.Windows.Forms.Button();
            this.refreshDebugTagsBtn = new System.Windows.Forms.Button();
            this.idCountGrid = new System.Windows.Forms.DataGridView();
            this.IdName = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.idCount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.debugOutOptionsChecklist = new System.Windows.Forms.CheckedListBox();
            this.breakerBarBtn = new System.Windows.Forms.Button();
            this.terminalSplitContainer = new GardatixLoggerUILib.VisualSplitter();
            this.terminalLoggingPanel = new GardatixLoggerUILib.VisualSplitter();
            this.terminalSendTextbox = new System.Windows.Forms.ComboBox();
            this.terminalFCTB = new FastColoredTextBoxNS.FastColoredTextBox();
            this.debugTagSplitterContainer = new GardatixLoggerUILib.VisualSplitter();
            this.debugOutSplitterContainer = new GardatixLoggerUILib.VisualSplitter();
            this.debugOutputChecklistPanel = new System.Windows.Forms.Panel();
            this.terminalOutputPanel = new System.Windows.Forms.Panel();
            this.setDebugOutBtn = new System.Windows.Forms.Button();
            this.panel3 = new System.Windows.Forms.Panel();
            this.sdOutputOptionsChecklist = new System.Windows.Forms.CheckedListBox();
            this.sdOutputPanel = new System.Windows.Forms.Panel();
            this.setSDDebugOutputBtn = new System.Windows.Forms.Button();
            this.SDEnablePanel = new System.Windows.Forms.Panel();
            this.enableSDLogBtn = new System.Windows.Forms.Button();
            this.disableSDLogBtn = new System.Windows.Forms.Button();
            this.refreshDebugListPanel = new System.Windows.Forms.Panel();
            this.terminalHotBar = new System.Windows.Forms.ToolStrip();
            this.toggleLoggingPanel = new System.Windows.Forms.ToolStripButton();
            this.toggleDebugOptionsBtn = new System.Windows.Forms.ToolStripButton();
            this.toggleSDLoggingOptions = new System.Windows.Forms.ToolStripButton();
            this.toggleIdTagsBtn = new System.Windows.Forms.ToolStripButton();
            this.s0Btn = new System.Windows.Forms.ToolStripButton();
            this.s1Btn = new System.Windows.Forms.ToolStripButton();
            this.s2Btn = new System.Windows.Forms.ToolStripButton();
            this.s3Btn = new System.Windows.Forms.ToolStripButton();
            this.s4Btn = new System.Windows.Forms.ToolStripButton();
            this.s5Btn = new System.Windows.Forms.ToolStripButton();
            this.freezeBtn = new System.Windows.Forms.ToolStripButton();
            this.filterIdBtn = new System.Windows.Forms.ToolStripButton();
            this.filterOutBtn = new System.Windows.Forms.ToolStripButton();
            this.highlightBtn = new System.Windows.Forms.ToolStripButton();
            this.resetTermBtn = new System.Windows.Forms.ToolStripButton();
            this.findBtn = new System.Windows.Forms.ToolStripButton();
            this.wordWrapBtn = new System.Windows.Forms.ToolStripButton();
            this.disableWriteToTerminalBtn = new System.Windows.Forms.ToolStripButton();
            this.commandsPalletBtn = new System.Windows.Forms.ToolStripButton();
            ((System.ComponentModel.ISupportInitialize)(this.idCountGrid)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.terminalSplitContainer)).BeginInit();
            this.terminalSplitContainer.Panel1.SuspendLayout();
            this.terminalSplitContainer.Panel2.SuspendLayout();
            this.terminalSplitContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.terminalLoggingPanel)).BeginInit();
            this.terminalLoggingPanel.Panel1.SuspendLayout();
            this.terminalLoggingPanel.Panel2.SuspendLayout();
            this.terminalLoggingPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.terminalFCTB)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.debugTagSplitterContainer)).BeginInit();
            this.debugTagSplitterContainer.Panel1.SuspendLayout();
            this.debugTagSplitterContainer.Panel2.SuspendLayout();
            this.debugTagSplitterContainer.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.debugOutSplitterContainer)).BeginInit();
            this.debugOutSplitterContainer.Panel1.SuspendLayout();
            this.debugOutSplitterContainer.Panel2.SuspendLayout();
            this.debugOutSplitterContainer.SuspendLayout();
            this.debugOutputChecklistPanel.SuspendLayout();
            this.terminalOutputPanel.SuspendLayout();
            this.panel3.SuspendLayout();
            this.sdOutputPanel.SuspendLayout();
            this.SDEnablePanel.SuspendLayout();
            this.refreshDebugListPanel.SuspendLayout();
            this.terminalHotBar.SuspendLayout();
            this.SuspendLayout();
            // 
            // addNoteTextBox
            // 
            this.addNoteTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.addNoteTextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addNoteTextBox.Location = new System.Drawing.Point(105, 50);
            this.addNoteTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.addNoteTextBox.Name = "addNoteTextBox";
            this.addNoteTextBox.Size = new System.Drawing.Size(340, 22);
            this.addNoteTextBox.TabIndex = 11;
            // 
            // saveFilePathTextBox
            // 
            this.saveFilePathTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.saveFilePathTextBox.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveFilePathTextBox.Location = new System.Drawing.Point(105, 0);
            this.saveFilePathTextBox.Margin = new System.Windows.Forms.Padding(2);
            this.saveFilePathTextBox.Name = "saveFilePathTextBox";
            this.saveFilePathTextBox.ReadOnly = true;
            this.saveFilePathTextBox.Size = new System.Drawing.Size(340, 22);
            this.saveFilePathTextBox.TabIndex = 4;
            this.saveFilePathTextBox.TabStop = false;
            // 
            // saveFilePathBtn
            // 
            this.saveFilePathBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.saveFilePathBtn.Location = new System.Drawing.Point(0, 0);
            this.saveFilePathBtn.Margin = new System.Windows.Forms.Padding(2);
            this.saveFilePathBtn.Name = "saveFilePathBtn";
            this.saveFilePathBtn.Size = new System.Drawing.Size(105, 23);
            this.saveFilePathBtn.TabIndex = 0;
            this.saveFilePathBtn.Text = "Save As";
            this.saveFilePathBtn.UseVisualStyleBackColor = true;
            this.saveFilePathBtn.Click += new System.EventHandler(this.SaveFileBrowserBtn_Click);
            // 
            // terminalSendBtn
            // 
            this.terminalSendBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.terminalSendBtn.Location = new System.Drawing.Point(0, 24);
            this.terminalSendBtn.Margin = new System.Windows.Forms.Padding(2);
            this.terminalSendBtn.Name = "terminalSendBtn";
            this.terminalSendBtn.Size = new System.Drawing.Size(105, 26);
            this.terminalSendBtn.TabIndex = 4;
            this.terminalSendBtn.Text = "Bluetooth Send";
            this.terminalSendBtn.UseVisualStyleBackColor = true;
            this.terminalSendBtn.Click += new System.EventHandler(this.TerminalSendBtn_Click);
            // 
            // addNoteBtn
            // 
            this.addNoteBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addNoteBtn.Location = new System.Drawing.Point(0, 50);
            this.addNoteBtn.Margin = new System.Windows.Forms.Padding(2);
            this.addNoteBtn.Name = "addNoteBtn";
            this.addNoteBtn.Size = new System.Drawing.Size(105, 24);
            this.addNoteBtn.TabIndex = 12;
            this.addNoteBtn.Text = "Add Note";
            this.addNoteBtn.UseVisualStyleBackColor = true;
            this.addNoteBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.AddNoteBtn_MouseClick);
            // 
            // startLoggingBtn
            // 
            this.startLoggingBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.startLoggingBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.startLoggingBtn.Location = new System.Drawing.Point(447, 0);
            this.startLoggingBtn.Margin = new System.Windows.Forms.Padding(2);
            this.startLoggingBtn.Name = "startLoggingBtn";
            this.startLoggingBtn.Size = new System.Drawing.Size(65, 23);
            this.startLoggingBtn.TabIndex = 1;
            this.startLoggingBtn.Text = "Start";
            this.startLoggingBtn.UseVisualStyleBackColor = true;
            this.startLoggingBtn.Click += new System.EventHandler(this.StartLoggingBtn_Click);
            // 
            // resumeLoggingBtn
            // 
            this.resumeLoggingBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.resumeLoggingBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.resumeLoggingBtn.Location = new System.Drawing.Point(512, 0);
            this.resumeLoggingBtn.Margin = new System.Windows.Forms.Padding(2);
            this.resumeLoggingBtn.Name = "resumeLoggingBtn";
            this.resumeLoggingBtn.Size = new System.Drawing.Size(65, 23);
            this.resumeLoggingBtn.TabIndex = 2;
            this.resumeLoggingBtn.Text = "Resume";
            this.resumeLoggingBtn.UseVisualStyleBackColor = true;
            this.resumeLoggingBtn.Click += new System.EventHandler(this.ResumeLoggingBtn_Click);
            // 
            // clearGridBtn
            // 
            this.clearGridBtn.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.clearGridBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.clearGridBtn.Location = new System.Drawing.Point(0, 222);
            this.clearGridBtn.Margin = new System.Windows.Forms.Padding(2);
            this.clearGridBtn.Name = "clearGridBtn";
            this.clearGridBtn.Size = new System.Drawing.Size(222, 27);
            this.clearGridBtn.TabIndex = 19;
            this.clearGridBtn.Text = "Clear IDs";
            this.clearGridBtn.UseVisualStyleBackColor = true;
            this.clearGridBtn.Click += new System.EventHandler(this.ClearGridBtn_Click);
            // 
            // refreshDebugTagsBtn
            // 
            this.refreshDebugTagsBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.refreshDebugTagsBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.refreshDebugTagsBtn.Location = new System.Drawing.Point(0, 0);
            this.refreshDebugTagsBtn.Margin = new System.Windows.Forms.Padding(2);
            this.refreshDebugTagsBtn.Name = "refreshDebugTagsBtn";
            this.refreshDebugTagsBtn.Size = new System.Drawing.Size(222, 24);
            this.refreshDebugTagsBtn.TabIndex = 20;
            this.refreshDebugTagsBtn.Text = "Refresh Debug Lists";
            this.refreshDebugTagsBtn.UseVisualStyleBackColor = true;
            this.refreshDebugTagsBtn.Click += new System.EventHandler(this.RefreshDebugTagsBtn_Click);
            // 
            // idCountGrid
            // 
            this.idCountGrid.AllowUserToAddRows = false;
            this.idCountGrid.AllowUserToDeleteRows = false;
            this.idCountGrid.AllowUserToResizeRows = false;
            this.idCountGrid.ClipboardCopyMode = System.Windows.Forms.DataGridViewClipboardCopyMode.EnableWithoutHeaderText;
            this.idCountGrid.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.idCountGrid.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.IdName,
            this.idCount});
            this.idCountGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.idCountGrid.Location = new System.Drawing.Point(0, 0);
            this.idCountGrid.Margin = new System.Windows.Forms.Padding(2);
            this.idCountGrid.Name = "idCountGrid";
            this.idCountGrid.ReadOnly = true;
            this.idCountGrid.RowHeadersVisible = false;
            this.idCountGrid.RowHeadersWidth = 51;
            this.idCountGrid.RowTemplate.Height = 28;
            this.idCountGrid.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.idCountGrid.Size = new System.Drawing.Size(222, 222);
            this.idCountGrid.TabIndex = 17;
            this.idCountGrid.TabStop = false;
            this.idCountGrid.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.IdCountGrid_ColumnHeaderMouseClick);
            this.idCountGrid.Click += new System.EventHandler(this.IdCountGrid_Click);
            // 
            // IdName
            // 
            this.IdName.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.IdName.HeaderText = "IDs";
            this.IdName.MinimumWidth = 8;
            this.IdName.Name = "IdName";
            this.IdName.ReadOnly = true;
            this.IdName.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.IdName.Width = 132;
            // 
            // idCount
            // 
            this.idCount.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.None;
            this.idCount.HeaderText = "Count";
            this.idCount.MinimumWidth = 8;
            this.idCount.Name = "idCount";
            this.idCount.ReadOnly = true;
            this.idCount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.idCount.Width = 150;
            // 
            // debugOutOptionsChecklist
            // 
            this.debugOutOptionsChecklist.CheckOnClick = true;
            this.debugOutOptionsChecklist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.debugOutOptionsChecklist.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.debugOutOptionsChecklist.FormattingEnabled = true;
            this.debugOutOptionsChecklist.IntegralHeight = false;
            this.debugOutOptionsChecklist.Location = new System.Drawing.Point(0, 0);
            this.debugOutOptionsChecklist.Margin = new System.Windows.Forms.Padding(0);
            this.debugOutOptionsChecklist.Name = "debugOutOptionsChecklist";
            this.debugOutOptionsChecklist.Size = new System.Drawing.Size(222, 41);
            this.debugOutOptionsChecklist.TabIndex = 18;
            this.debugOutOptionsChecklist.TabStop = false;
            this.debugOutOptionsChecklist.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DebugChecklist_MouseUp);
            // 
            // breakerBarBtn
            // 
            this.breakerBarBtn.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.breakerBarBtn.Location = new System.Drawing.Point(447, 50);
            this.breakerBarBtn.Name = "breakerBarBtn";
            this.breakerBarBtn.Size = new System.Drawing.Size(130, 24);
            this.breakerBarBtn.TabIndex = 21;
            this.breakerBarBtn.Text = "Insert Break";
            this.breakerBarBtn.UseVisualStyleBackColor = true;
            this.breakerBarBtn.Click += new System.EventHandler(this.BreakerBarBtn_Click);
            // 
            // terminalSplitContainer
            // 
            this.terminalSplitContainer.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.terminalSplitContainer.Location = new System.Drawing.Point(30, 0);
            this.terminalSplitContainer.Name = "terminalSplitContainer";
            // 
            // terminalSplitContainer.Panel1
            // 
            this.terminalSplitContainer.Panel1.Controls.Add(this.terminalLoggingPanel);
            this.terminalSplitContainer.Panel1MinSize = 370;
            // 
            // terminalSplitContainer.Panel2
            // 
            this.terminalSplitContainer.Panel2.Controls.Add(this.debugTagSplitterContainer);
            this.terminalSplitContainer.Panel2MinSize = 220;
            this.terminalSplitContainer.Size = new System.Drawing.Size(810, 440);
            this.terminalSplitContainer.SplitterColour = System.Drawing.SystemColors.ControlDark;
            this.terminalSplitContainer.SplitterDistance = 578;
            this.terminalSplitContainer.SplitterThickness = 3;
            this.terminalSplitContainer.SplitterWidth = 10;
            this.terminalSplitContainer.TabIndex = 22;
            // 
            // terminalLoggingPanel
            // 
            this.terminalLoggingPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.terminalLoggingPanel.FixedPanel = System.Windows.Forms.FixedPanel.Panel1;
            this.terminalLoggingPanel.IsSplitterFixed = true;
            this.terminalLoggingPanel.Location = new System.Drawing.Point(0, 0);
            this.terminalLoggingPanel.Name = "terminalLoggingPanel";
            this.terminalLoggingPanel.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // terminalLoggingPanel.Panel1
            // 
            this.terminalLoggingPanel.Panel1.Controls.Add(this.saveFilePathBtn);
            this.terminalLoggingPanel.Panel1.Controls.Add(this.terminalSendTextbox);
            this.terminalLoggingPanel.Panel1.Controls.Add(this.breakerBarBtn);
            this.terminalLoggingPanel.Panel1.Controls.Add(this.saveFilePathTextBox);
            this.terminalLoggingPanel.Panel1.Controls.Add(this.resumeLoggingBtn);
            this.terminalLoggingPanel.Panel1.Controls.Add(this.terminalSendBtn);
            this.terminalLoggingPanel.Panel1.Controls.Add(this.startLoggingBtn);
            this.terminalLoggingPanel.Panel1.Controls.Add(this.addNoteBtn);
            this.terminalLoggingPanel.Panel1.Controls.Add(this.addNoteTextBox);
            // 
            // terminalLoggingPanel.Panel2
            // 
            this.terminalLoggingPanel.Panel2.Controls.Add(this.terminalFCTB);
            this.terminalLoggingPanel.Size = new System.Drawing.Size(578, 440);
            this.terminalLoggingPanel.SplitterColour = System.Drawing.SystemColors.ControlDark;
            this.terminalLoggingPanel.SplitterDistance = 76;
            this.terminalLoggingPanel.SplitterThickness = 3;
            this.terminalLoggingPanel.TabIndex = 0;
            // 
            // terminalSendTextbox
            // 
            this.terminalSendTextbox.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.terminalSendTextbox.FormattingEnabled = true;
            this.terminalSendTextbox.Location = new System.Drawing.Point(105, 25);
            this.terminalSendTextbox.Name = "terminalSendTextbox";
            this.terminalSendTextbox.Size = new System.Drawing.Size(470, 24);
            this.terminalSendTextbox.TabIndex = 24;
            // 
            // terminalFCTB
            // 
            this.terminalFCTB.AllowDrop = false;
            this.terminalFCTB.AutoCompleteBracketsList = new char[] {
        '(',
        ')',
        '{',
        '}',
        '[',
        ']',
        '\"',
        '\"',
        '\'',
        '\''};
            this.terminalFCTB.AutoScrollMinSize = new System.Drawing.Size(27, 14);
            this.terminalFCTB.BackBrush = null;
            this.terminalFCTB.BackColor = System.Drawing.SystemColors.ActiveBorder;
            this.terminalFCTB.BookmarkColor = System.Drawing.Color.Crimson;
            this.terminalFCTB.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.terminalFCTB.CharHeight = 14;
            this.terminalFCTB.CharWidth = 8;
            this.terminalFCTB.Cursor = System.Windows.Forms.Cursors.IBeam;
            this.terminalFCTB.DefaultMarkerSize = 8;
            this.terminalFCTB.DisabledColor = System.Drawing.Color.FromArgb(((int)(((byte)(100)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.terminalFCTB.Dock = System.Windows.Forms.DockStyle.Fill;
            this.terminalFCTB.Font = new System.Drawing.Font("Lucida Console", 9.75F);
            this.terminalFCTB.ForeColor = System.Drawing.Color.Black;
            this.terminalFCTB.HotKeys = resources.GetString("terminalFCTB.HotKeys");
            this.terminalFCTB.IsReplaceMode = false;
            this.terminalFCTB.LineInterval = 2;
            this.terminalFCTB.Location = new System.Drawing.Point(0, 0);
            this.terminalFCTB.Name = "terminalFCTB";
            this.terminalFCTB.Paddings = new System.Windows.Forms.Padding(0);
            this.terminalFCTB.ReadOnly = true;
            this.terminalFCTB.SelectionColor = System.Drawing.Color.FromArgb(((int)(((byte)(60)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(255)))));
            this.terminalFCTB.ServiceColors = ((FastColoredTextBoxNS.ServiceColors)(resources.GetObject("terminalFCTB.ServiceColors")));
            this.terminalFCTB.ServiceLinesColor = System.Drawing.SystemColors.ActiveBorder;
            this.terminalFCTB.Size = new System.Drawing.Size(578, 360);
            this.terminalFCTB.TabIndex = 0;
            this.terminalFCTB.Zoom = 100;
            this.terminalFCTB.ShortCutTriggered += new System.EventHandler<FastColoredTextBoxNS.ShortcutEventArgs>(this.TerminalFCTB_ShortCutTriggerd);
            this.terminalFCTB.TextChanged += new System.EventHandler<FastColoredTextBoxNS.TextChangedEventArgs>(this.TerminalFCTB_TextChanged);
            this.terminalFCTB.Scroll += new System.Windows.Forms.ScrollEventHandler(this.TerminalFCTB_Scroll);
            this.terminalFCTB.KeyUp += new System.Windows.Forms.KeyEventHandler(this.TerminalFCTB_KeyUp);
            // 
            // debugTagSplitterContainer
            // 
            this.debugTagSplitterContainer.BackColor = System.Drawing.SystemColors.Control;
            this.debugTagSplitterContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.debugTagSplitterContainer.Location = new System.Drawing.Point(0, 0);
            this.debugTagSplitterContainer.Name = "debugTagSplitterContainer";
            this.debugTagSplitterContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // debugTagSplitterContainer.Panel1
            // 
            this.debugTagSplitterContainer.Panel1.Controls.Add(this.debugOutSplitterContainer);
            this.debugTagSplitterContainer.Panel1.Controls.Add(this.refreshDebugListPanel);
            this.debugTagSplitterContainer.Panel1MinSize = 180;
            // 
            // debugTagSplitterContainer.Panel2
            // 
            this.debugTagSplitterContainer.Panel2.Controls.Add(this.idCountGrid);
            this.debugTagSplitterContainer.Panel2.Controls.Add(this.clearGridBtn);
            this.debugTagSplitterContainer.Panel2MinSize = 100;
            this.debugTagSplitterContainer.Size = new System.Drawing.Size(222, 440);
            this.debugTagSplitterContainer.SplitterColour = System.Drawing.SystemColors.ControlDark;
            this.debugTagSplitterContainer.SplitterDistance = 181;
            this.debugTagSplitterContainer.SplitterThickness = 3;
            this.debugTagSplitterContainer.SplitterWidth = 10;
            this.debugTagSplitterContainer.TabIndex = 0;
            // 
            // debugOutSplitterContainer
            // 
            this.debugOutSplitterContainer.Dock = System.Windows.Forms.DockStyle.Fill;
            this.debugOutSplitterContainer.Location = new System.Drawing.Point(0, 24);
            this.debugOutSplitterContainer.Name = "debugOutSplitterContainer";
            this.debugOutSplitterContainer.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // debugOutSplitterContainer.Panel1
            // 
            this.debugOutSplitterContainer.Panel1.Controls.Add(this.debugOutputChecklistPanel);
            this.debugOutSplitterContainer.Panel1.Controls.Add(this.terminalOutputPanel);
            this.debugOutSplitterContainer.Panel1MinSize = 0;
            // 
            // debugOutSplitterContainer.Panel2
            // 
            this.debugOutSplitterContainer.Panel2.Controls.Add(this.panel3);
            this.debugOutSplitterContainer.Panel2.Controls.Add(this.sdOutputPanel);
            this.debugOutSplitterContainer.Panel2.Controls.Add(this.SDEnablePanel);
            this.debugOutSplitterContainer.Panel2MinSize = 0;
            this.debugOutSplitterContainer.Size = new System.Drawing.Size(222, 157);
            this.debugOutSplitterContainer.SplitterColour = System.Drawing.SystemColors.ControlDark;
            this.debugOutSplitterContainer.SplitterDistance = 65;
            this.debugOutSplitterContainer.SplitterThickness = 3;
            this.debugOutSplitterContainer.SplitterWidth = 10;
            this.debugOutSplitterContainer.TabIndex = 0;
            // 
            // debugOutputChecklistPanel
            // 
            this.debugOutputChecklistPanel.Controls.Add(this.debugOutOptionsChecklist);
            this.debugOutputChecklistPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.debugOutputChecklistPanel.Location = new System.Drawing.Point(0, 0);
            this.debugOutputChecklistPanel.Name = "debugOutputChecklistPanel";
            this.debugOutputChecklistPanel.Size = new System.Drawing.Size(222, 41);
            this.debugOutputChecklistPanel.TabIndex = 2;
            // 
            // terminalOutputPanel
            // 
            this.terminalOutputPanel.Controls.Add(this.setDebugOutBtn);
            this.terminalOutputPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.terminalOutputPanel.Location = new System.Drawing.Point(0, 41);
            this.terminalOutputPanel.Name = "terminalOutputPanel";
            this.terminalOutputPanel.Size = new System.Drawing.Size(222, 24);
            this.terminalOutputPanel.TabIndex = 1;
            // 
            // setDebugOutBtn
            // 
            this.setDebugOutBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.setDebugOutBtn.Location = new System.Drawing.Point(0, 0);
            this.setDebugOutBtn.Name = "setDebugOutBtn";
            this.setDebugOutBtn.Size = new System.Drawing.Size(222, 24);
            this.setDebugOutBtn.TabIndex = 19;
            this.setDebugOutBtn.Text = "Set Terminal Debug Output";
            this.setDebugOutBtn.UseVisualStyleBackColor = true;
            this.setDebugOutBtn.Click += new System.EventHandler(this.SetDebugOutBtn_Click);
            // 
            // panel3
            // 
            this.panel3.Controls.Add(this.sdOutputOptionsChecklist);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Location = new System.Drawing.Point(0, 0);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(222, 34);
            this.panel3.TabIndex = 27;
            // 
            // sdOutputOptionsChecklist
            // 
            this.sdOutputOptionsChecklist.CheckOnClick = true;
            this.sdOutputOptionsChecklist.Dock = System.Windows.Forms.DockStyle.Fill;
            this.sdOutputOptionsChecklist.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.sdOutputOptionsChecklist.FormattingEnabled = true;
            this.sdOutputOptionsChecklist.IntegralHeight = false;
            this.sdOutputOptionsChecklist.Location = new System.Drawing.Point(0, 0);
            this.sdOutputOptionsChecklist.Margin = new System.Windows.Forms.Padding(0);
            this.sdOutputOptionsChecklist.Name = "sdOutputOptionsChecklist";
            this.sdOutputOptionsChecklist.Size = new System.Drawing.Size(222, 34);
            this.sdOutputOptionsChecklist.TabIndex = 22;
            this.sdOutputOptionsChecklist.TabStop = false;
            this.sdOutputOptionsChecklist.MouseUp += new System.Windows.Forms.MouseEventHandler(this.DebugChecklist_MouseUp);
            // 
            // sdOutputPanel
            // 
            this.sdOutputPanel.Controls.Add(this.setSDDebugOutputBtn);
            this.sdOutputPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.sdOutputPanel.Location = new System.Drawing.Point(0, 34);
            this.sdOutputPanel.Name = "sdOutputPanel";
            this.sdOutputPanel.Size = new System.Drawing.Size(222, 24);
            this.sdOutputPanel.TabIndex = 26;
            // 
            // setSDDebugOutputBtn
            // 
            this.setSDDebugOutputBtn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.setSDDebugOutputBtn.Location = new System.Drawing.Point(0, 0);
            this.setSDDebugOutputBtn.Name = "setSDDebugOutputBtn";
            this.setSDDebugOutputBtn.Size = new System.Drawing.Size(222, 24);
            this.setSDDebugOutputBtn.TabIndex = 20;
            this.setSDDebugOutputBtn.Text = "Set SD Output";
            this.setSDDebugOutputBtn.UseVisualStyleBackColor = true;
            this.setSDDebugOutputBtn.Click += new System.EventHandler(this.SetSDDebugOutputBtn_Click);
            // 
            // SDEnablePanel
            // 
            this.SDEnablePanel.Controls.Add(this.enableSDLogBtn);
            this.SDEnablePanel.Controls.Add(this.disableSDLogBtn);
            this.SDEnablePanel.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.SDEnablePanel.Location = new System.Drawing.Point(0, 58);
            this.SDEnablePanel.Name = "SDEnablePanel";
            this.SDEnablePanel.Size = new System.Drawing.Size(222, 24);
            this.SDEnablePanel.TabIndex = 25;
            // 
            // enableSDLogBtn
            // 
            this.enableSDLogBtn.Dock = System.Windows.Forms.DockStyle.Left;
            this.enableSDLogBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.enableSDLogBtn.Location = new System.Drawing.Point(0, 0);
            this.enableSDLogBtn.Name = "enableSDLogBtn";
            this.enableSDLogBtn.Size = new System.Drawing.Size(110, 24);
            this.enableSDLogBtn.TabIndex = 23;
            this.enableSDLogBtn.Text = "SD Log Enable";
            this.enableSDLogBtn.UseVisualStyleBackColor = true;
            this.enableSDLogBtn.Click += new System.EventHandler(this.EnableSDLogBtn_Click);
            // 
            // disableSDLogBtn
            // 
            this.disableSDLogBtn.Dock = System.Windows.Forms.DockStyle.Right;
            this.disableSDLogBtn.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.disableSDLogBtn.Location = new System.Drawing.Point(112, 0);
            this.disableSDLogBtn.Name = "disableSDLogBtn";
            this.disableSDLogBtn.Size = new System.Drawing.Size(110, 24);
            this.disableSDLogBtn.TabIndex = 24;
            this.disableSDLogBtn.Text = "SD Log Disable";
            this.disableSDLogBtn.UseVisualStyleBackColor = true;
            this.disableSDLogBtn.Click += new System.EventHandler(this.DisableSDLogBtn_Click);
            // 
            // refreshDebugListPanel
            // 
            this.refreshDebugListPanel.Controls.Add(this.refreshDebugTagsBtn);
            this.refreshDebugListPanel.Dock = System.Windows.Forms.DockStyle.Top;
            this.refreshDebugListPanel.Location = new System.Drawing.Point(0, 0);
            this.refreshDebugListPanel.Name = "refreshDebugListPanel";
            this.refreshDebugListPanel.Size = new System.Drawing.Size(222, 24);
            this.refreshDebugListPanel.TabIndex = 0;
            // 
            // terminalHotBar
            // 
            this.terminalHotBar.AutoSize = false;
            this.terminalHotBar.BackColor = System.Drawing.Color.LightGray;
            this.terminalHotBar.Dock = System.Windows.Forms.DockStyle.Left;
            this.terminalHotBar.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.terminalHotBar.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.terminalHotBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.toggleLoggingPanel,
            this.toggleDebugOptionsBtn,
            this.toggleSDLoggingOptions,
            this.toggleIdTagsBtn,
            this.s0Btn,
            this.s1Btn,
            this.s2Btn,
            this.s3Btn,
            this.s4Btn,
            this.s5Btn,
            this.freezeBtn,
            this.filterIdBtn,
            this.filterOutBtn,
            this.highlightBtn,
            this.resetTermBtn,
            this.findBtn,
            this.wordWrapBtn,
            this.disableWriteToTerminalBtn,
            this.commandsPalletBtn});
            this.terminalHotBar.LayoutStyle = System.Windows.Forms.ToolStripLayoutStyle.Flow;
            this.terminalHotBar.Location = new System.Drawing.Point(0, 0);
            this.terminalHotBar.Name = "terminalHotBar";
            this.terminalHotBar.Size = new System.Drawing.Size(28, 440);
            this.terminalHotBar.TabIndex = 28;
            this.terminalHotBar.Text = "Terminal Hot Bar";
            // 
            // toggleLoggingPanel
            // 
            this.toggleLoggingPanel.AutoSize = false;
            this.toggleLoggingPanel.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toggleLoggingPanel.Image = ((System.Drawing.Image)(resources.GetObject("toggleLoggingPanel.Image")));
            this.toggleLoggingPanel.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toggleLoggingPanel.Name = "toggleLoggingPanel";
            this.toggleLoggingPanel.Size = new System.Drawing.Size(25, 20);
            this.toggleLoggingPanel.Text = "Toggle Logging Panel";
            this.toggleLoggingPanel.Click += new System.EventHandler(this.ToggleLoggingPanel_Click);
            // 
            // toggleDebugOptionsBtn
            // 
            this.toggleDebugOptionsBtn.AutoSize = false;
            this.toggleDebugOptionsBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toggleDebugOptionsBtn.Image = ((System.Drawing.Image)(resources.GetObject("toggleDebugOptionsBtn.Image")));
            this.toggleDebugOptionsBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toggleDebugOptionsBtn.Name = "toggleDebugOptionsBtn";
            this.toggleDebugOptionsBtn.Size = new System.Drawing.Size(25, 20);
            this.toggleDebugOptionsBtn.Text = "Toggle Debug Tags";
            this.toggleDebugOptionsBtn.Click += new System.EventHandler(this.ToggleDebugOptionsBtn_Click);
            // 
            // toggleSDLoggingOptions
            // 
            this.toggleSDLoggingOptions.AutoSize = false;
            this.toggleSDLoggingOptions.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toggleSDLoggingOptions.Image = ((System.Drawing.Image)(resources.GetObject("toggleSDLoggingOptions.Image")));
            this.toggleSDLoggingOptions.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toggleSDLoggingOptions.Name = "toggleSDLoggingOptions";
            this.toggleSDLoggingOptions.Size = new System.Drawing.Size(25, 20);
            this.toggleSDLoggingOptions.Text = "Toggle SD Logging";
            this.toggleSDLoggingOptions.Click += new System.EventHandler(this.ToggleSDLoggingOptions_Click);
            // 
            // toggleIdTagsBtn
            // 
            this.toggleIdTagsBtn.AutoSize = false;
            this.toggleIdTagsBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.toggleIdTagsBtn.Image = ((System.Drawing.Image)(resources.GetObject("toggleIdTagsBtn.Image")));
            this.toggleIdTagsBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.toggleIdTagsBtn.Name = "toggleIdTagsBtn";
            this.toggleIdTagsBtn.Size = new System.Drawing.Size(25, 20);
            this.toggleIdTagsBtn.Text = "Toggle IDs";
            this.toggleIdTagsBtn.Click += new System.EventHandler(this.CollapseTermBtn_Click);
            // 
            // s0Btn
            // 
            this.s0Btn.AutoSize = false;
            this.s0Btn.BackColor = System.Drawing.Color.Transparent;
            this.s0Btn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.s0Btn.Image = ((System.Drawing.Image)(resources.GetObject("s0Btn.Image")));
            this.s0Btn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.s0Btn.MergeIndex = 1;
            this.s0Btn.Name = "s0Btn";
            this.s0Btn.Size = new System.Drawing.Size(25, 20);
            this.s0Btn.Text = "S1";
            this.s0Btn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SavedBtn_MouseClick);
            // 
            // s1Btn
            // 
            this.s1Btn.AutoSize = false;
            this.s1Btn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.s1Btn.Image = ((System.Drawing.Image)(resources.GetObject("s1Btn.Image")));
            this.s1Btn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.s1Btn.MergeIndex = 1;
            this.s1Btn.Name = "s1Btn";
            this.s1Btn.Size = new System.Drawing.Size(25, 20);
            this.s1Btn.Text = "S2";
            this.s1Btn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SavedBtn_MouseClick);
            // 
            // s2Btn
            // 
            this.s2Btn.AutoSize = false;
            this.s2Btn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.s2Btn.Image = ((System.Drawing.Image)(resources.GetObject("s2Btn.Image")));
            this.s2Btn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.s2Btn.MergeIndex = 1;
            this.s2Btn.Name = "s2Btn";
            this.s2Btn.Size = new System.Drawing.Size(25, 20);
            this.s2Btn.Text = "S3";
            this.s2Btn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SavedBtn_MouseClick);
            // 
            // s3Btn
            // 
            this.s3Btn.AutoSize = false;
            this.s3Btn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.s3Btn.Image = ((System.Drawing.Image)(resources.GetObject("s3Btn.Image")));
            this.s3Btn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.s3Btn.MergeIndex = 1;
            this.s3Btn.Name = "s3Btn";
            this.s3Btn.Size = new System.Drawing.Size(25, 20);
            this.s3Btn.Text = "S4";
            this.s3Btn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SavedBtn_MouseClick);
            // 
            // s4Btn
            // 
            this.s4Btn.AutoSize = false;
            this.s4Btn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.s4Btn.Image = ((System.Drawing.Image)(resources.GetObject("s4Btn.Image")));
            this.s4Btn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.s4Btn.MergeIndex = 1;
            this.s4Btn.Name = "s4Btn";
            this.s4Btn.Size = new System.Drawing.Size(25, 20);
            this.s4Btn.Text = "S5";
            this.s4Btn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SavedBtn_MouseClick);
            // 
            // s5Btn
            // 
            this.s5Btn.AutoSize = false;
            this.s5Btn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.s5Btn.Image = ((System.Drawing.Image)(resources.GetObject("s5Btn.Image")));
            this.s5Btn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.s5Btn.MergeIndex = 1;
            this.s5Btn.Name = "s5Btn";
            this.s5Btn.Size = new System.Drawing.Size(25, 20);
            this.s5Btn.Text = "S6";
            this.s5Btn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SavedBtn_MouseClick);
            // 
            // freezeBtn
            // 
            this.freezeBtn.AutoSize = false;
            this.freezeBtn.BackColor = System.Drawing.Color.Transparent;
            this.freezeBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
            this.freezeBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.freezeBtn.Font = new System.Drawing.Font("Segoe UI", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.freezeBtn.Image = ((System.Drawing.Image)(resources.GetObject("freezeBtn.Image")));
            this.freezeBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.freezeBtn.MergeIndex = 1;
            this.freezeBtn.Name = "freezeBtn";
            this.freezeBtn.Size = new System.Drawing.Size(25, 20);
            this.freezeBtn.Text = "Freeze";
            this.freezeBtn.ToolTipText = "Freeze:\r\nStops the automatic scrolling of the terminal when checked.\r\nWARNING: This also disables Max Line Count, and should not be used for prolonged periods of time\r\n\r\nShortcut: Ctrl + Space";
            this.freezeBtn.Click += new System.EventHandler(this.FreezeBtn_Click);
            // 
            // filterIdBtn
            // 
            this.filterIdBtn.AutoSize = false;
            this.filterIdBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.filterIdBtn.Image = ((System.Drawing.Image)(resources.GetObject("filterIdBtn.Image")));
            this.filterIdBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.filterIdBtn.Name = "filterIdBtn";
            this.filterIdBtn.Size = new System.Drawing.Size(25, 20);
            this.filterIdBtn.Text = "Filter IDs";
            this.filterIdBtn.ToolTipText = "Filter IDs:\r\nFilters terminal if tags are selected in the ID/Count Grid, and displays only the selected.\r\nShortcut: Ctrl + E";
            this.filterIdBtn.Click += new System.EventHandler(this.FilterTerminalCheckBox_CheckedChanged);
            // 
            // filterOutBtn
            // 
            this.filterOutBtn.AutoSize = false;
            this.filterOutBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.filterOutBtn.Image = ((System.Drawing.Image)(resources.GetObject("filterOutBtn.Image")));
            this.filterOutBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.filterOutBtn.Name = "filterOutBtn";
            this.filterOutBtn.Size = new System.Drawing.Size(25, 20);
            this.filterOutBtn.Text = "Filter Out IDs";
            this.filterOutBtn.ToolTipText = "Filter Out IDs:\r\nFilters terminal if tags are selected in the ID/Count Grid, and remove only the selected.\r\nShortcut: Ctrl + Shift + E";
            this.filterOutBtn.Click += new System.EventHandler(this.FilterTerminalCheckBox_CheckedChanged);
            // 
            // highlightBtn
            // 
            this.highlightBtn.AutoSize = false;
            this.highlightBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.highlightBtn.Image = ((System.Drawing.Image)(resources.GetObject("highlightBtn.Image")));
            this.highlightBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.highlightBtn.Name = "highlightBtn";
            this.highlightBtn.Size = new System.Drawing.Size(25, 20);
            this.highlightBtn.Text = "Highlight IDs";
            this.highlightBtn.ToolTipText = "Highlight IDs:\r\nHighlights tags in the terminal selected in the ID/Count Grid.\r\nShortcut: Ctrl + H";
            this.highlightBtn.Click += new System.EventHandler(this.HighlightBtn_Click);
            // 
            // resetTermBtn
            // 
            this.resetTermBtn.AutoSize = false;
            this.resetTermBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.resetTermBtn.Image = ((System.Drawing.Image)(resources.GetObject("resetTermBtn.Image")));
            this.resetTermBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.resetTermBtn.Name = "resetTermBtn";
            this.resetTermBtn.Size = new System.Drawing.Size(25, 20);
            this.resetTermBtn.Text = "Reset Terminal";
            this.resetTermBtn.ToolTipText = "Deletes all text currently in the terminal.\r\nShortcut: Ctrl + R";
            this.resetTermBtn.Click += new System.EventHandler(this.ResetTerminalBtn_Click);
            // 
            // findBtn
            // 
            this.findBtn.AutoSize = false;
            this.findBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.findBtn.Image = ((System.Drawing.Image)(resources.GetObject("findBtn.Image")));
            this.findBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.findBtn.Name = "findBtn";
            this.findBtn.Size = new System.Drawing.Size(25, 20);
            this.findBtn.Text = "Find";
            this.findBtn.ToolTipText = "Search:\r\nOpens Search Dialog for the Terminal.\r\nShortcut: Ctrl + F";
            this.findBtn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.SearchBtn_MouseUp);
            // 
            // wordWrapBtn
            // 
            this.wordWrapBtn.AutoSize = false;
            this.wordWrapBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.wordWrapBtn.Image = ((System.Drawing.Image)(resources.GetObject("wordWrapBtn.Image")));
            this.wordWrapBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.wordWrapBtn.Name = "wordWrapBtn";
            this.wordWrapBtn.Size = new System.Drawing.Size(25, 20);
            this.wordWrapBtn.Text = "Toggle Word Wrap";
            this.wordWrapBtn.ToolTipText = "Toggle Word Wrap:\r\nAllows lines to wrap on the terminal.\r\nShortcut: Ctrl + W";
            this.wordWrapBtn.Click += new System.EventHandler(this.WordWrapBtn_Click);
            // 
            // disableWriteToTerminalBtn
            // 
            this.disableWriteToTerminalBtn.AutoSize = false;
            this.disableWriteToTerminalBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.disableWriteToTerminalBtn.Image = ((System.Drawing.Image)(resources.GetObject("disableWriteToTerminalBtn.Image")));
            this.disableWriteToTerminalBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.disableWriteToTerminalBtn.Name = "disableWriteToTerminalBtn";
            this.disableWriteToTerminalBtn.Size = new System.Drawing.Size(25, 20);
            this.disableWriteToTerminalBtn.Text = "Disable Write To Terminal";
            this.disableWriteToTerminalBtn.ToolTipText = resources.GetString("disableWriteToTerminalBtn.ToolTipText");
            this.disableWriteToTerminalBtn.Click += new System.EventHandler(this.DisableWriteToTerminalBtn_Click);
            // 
            // commandsPalletBtn
            // 
            this.commandsPalletBtn.AutoSize = false;
            this.commandsPalletBtn.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Image;
            this.commandsPalletBtn.Image = ((System.Drawing.Image)(resources.GetObject("commandsPalletBtn.Image")));
            this.commandsPalletBtn.ImageTransparentColor = System.Drawing.Color.Magenta;
            this.commandsPalletBtn.Name = "commandsPalletBtn";
            this.commandsPalletBtn.Size = new System.Drawing.Size(25, 20);
            this.commandsPalletBtn.Text = "Open Commands Palette";
            this.commandsPalletBtn.Click += new System.EventHandler(this.CommandsPalletBtn_Click);
            // 
            // TerminalControl
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.terminalHotBar);
            this.Controls.Add(this.terminalSplitContainer);
            this.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.Margin = new System.Windows.Forms.Padding(2);
            this.MinimumSize = new System.Drawing.Size(840, 440);
            this.Name = "TerminalControl";
            this.Size = new System.Drawing.Size(840, 440);
            this.Load += new System.EventHandler(this.TerminalControl_Load);
            ((System.ComponentModel.ISupportInitialize)(this.idCountGrid)).EndInit();
            this.terminalSplitContainer.Panel1.ResumeLayout(false);
            this.terminalSplitContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.terminalSplitContainer)).EndInit();
            this.terminalSplitContainer.ResumeLayout(false);
            this.terminalLoggingPanel.Panel1.ResumeLayout(false);
            this.terminalLoggingPanel.Panel1.PerformLayout();
            this.terminalLoggingPanel.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.terminalLoggingPanel)).EndInit();
            this.terminalLoggingPanel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.terminalFCTB)).EndInit();
            this.debugTagSplitterContainer.Panel1.ResumeLayout(false);
            this.debugTagSplitterContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.debugTagSplitterContainer)).EndInit();
            this.debugTagSplitterContainer.ResumeLayout(false);
            this.debugOutSplitterContainer.Panel1.ResumeLayout(false);
            this.debugOutSplitterContainer.Panel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.debugOutSplitterContainer)).EndInit();
            this.debugOutSplitterContainer.ResumeLayout(false);
            this.debugOutputChecklistPanel.ResumeLayout(false);
            this.terminalOutputPanel.ResumeLayout(false);
            this.panel3.ResumeLayout(false);
            this.sdOutputPanel.ResumeLayout(false);
            this.SDEnablePanel.ResumeLayout(false);
            this.refreshDebugListPanel.ResumeLayout(false);
            this.terminalHotBar.ResumeLayout(false);
            this.terminalHotBar.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
