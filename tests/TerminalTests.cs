/*
 * Drives the live Terminal tab by calling its private event handlers and its key handler, and
 * checks what the view shows, which commands are sent, which log files are written, and the state
 * of the ID grid, the filters, the debug lists and the command palette. Each test gets a new
 * instance. The constructor shows the tab, saves the options as text, points the logs at a new
 * temporary folder, records commands instead of sending them, and clears the view and the grid.
 * Dispose undoes these steps in reverse order. Device lines go in through Feed, and Shown runs a
 * refresh before it reads the view. Shared static state such as TerminalControl.logNum and
 * GeneralLib.debugOptions is set inside each test, and the tests that change debugOptions put it
 * back in a finally block.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using FastColoredTextBoxNS;
using GenericUILib;
using TerminalUI;
using TordeRia;
using Xunit;

namespace PelraNia.Tests
{
    /// <summary>
    /// The Terminal tab and its command palette: device lines go in as the program hands them on
    /// (GeneralLib.ManageTabData → ManageTags), commands come out through GeneralLib.SendData, and
    /// the log files go to a temporary folder.
    /// </summary>
    public class TerminalTests : IDisposable
    {
        /// <summary>
        /// The break line that the view and the log are expected to hold. Assertions compare
        /// against it exactly, so it must equal what BreakerBarBtn_Click writes.
        /// </summary>
        private const string Dashes = "---------------------------------------------------";

        /// <summary>
        /// The form's own terminal control, looked up by field name. Every test acts on this one
        /// instance, which is why the constructor resets it and Dispose restores it.
        /// </summary>
        private readonly TerminalControl terminal = App.Field<TerminalControl>("terminalControl1");
        private readonly FastColoredTextBox view;
        private readonly Options options;
        /// <summary>
        /// The options as written before the test changed them. Dispose splits this text on CRLF
        /// and replays it one setting at a time.
        /// </summary>
        private readonly string settings;
        private readonly Action<object> sendData;
        /// <summary>
        /// Commands in the order they were sent. Both the recorder and Sent lock the list, because
        /// SendData can be called from a thread other than the one reading the results.
        /// </summary>
        private readonly List<string> sent = new List<string>();
        /// <summary>
        /// A folder name made unique by a GUID in "N" form, so no two instances share log files. It
        /// is created in the constructor and deleted with everything in it in Dispose.
        /// </summary>
        private readonly string folder = Path.Combine(Path.GetTempPath(), "evrimex-terminal-" + Guid.NewGuid().ToString("N"));
        /// <summary>
        /// The value returned by App.ShowTab, which Dispose passes back to App.ShowTab.
        /// </summary>
        private readonly TabPage shownTab;

        public TerminalTests()
        {
            // The tab is shown, as a user opens it; its Load wires the boxes' keys and the palette.
            shownTab = App.ShowTab("terminalTab");
            view = App.Get<FastColoredTextBox>(terminal, "terminalFCTB");
            options = terminal.GetOptions();
            // The snapshot is taken before DefaultFilePath is changed, so replaying it brings back
            // the earlier log folder rather than the temporary one.
            settings = options.WriteOptions();
            Directory.CreateDirectory(folder);
            // Settings load from "Name:value" text, the same form used throughout these tests.
            // From here on, log files are created in the temporary folder.
            options.LoadSettingsFromFile("DefaultFilePath:" + folder);
            sendData = GeneralLib.SendData;
            // The recorder casts each payload to string, so a payload of any other type throws an
            // InvalidCastException.
            GeneralLib.SendData = data => { lock (sent) sent.Add((string)data); };
            // Clearing the view and the ID grid means every test starts from an empty view and no
            // counted IDs.
            Click("ResetTerminalBtn_Click");
            Click("ClearGridBtn_Click");
        }

        public void Dispose()
        {
            // StartLoggingBtn_Click toggles logging, as the double click in the logging test
            // shows. Stopping a log left running releases its file before the folder is deleted
            // below.
            if (TerminalControl.saveToFile)
                Click("StartLoggingBtn_Click");
            // The commands are cleared, the saved options are replayed, and PopulateCommands
            // rebuilds the commands from the restored options, so saved slots changed by a test do
            // not carry over.
            App.Ui(() => terminal.ClearCommands());
            foreach (string line in settings.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                options.LoadSettingsFromFile(line);
            App.Ui(() => terminal.PopulateCommands());
            GeneralLib.SendData = sendData;
            App.ShowTab(shownTab);
            // The delete is recursive. It can only succeed once no log file is held open, which
            // the stop above ensures.
            Directory.Delete(folder, true);
        }

        /// <summary>
        /// Reads a private member of the terminal by its name through App.Get.
        /// </summary>
        private T Get<T>(string name) => App.Get<T>(terminal, name);

        /// <summary>
        /// Invokes a private handler by name. The sender defaults to the terminal and the arguments
        /// to EventArgs.Empty, so a test passes a sender or arguments only when the handler looks
        /// at them.
        /// </summary>
        private void Click(string handler, object sender = null, EventArgs e = null) =>
            App.Call(terminal, handler, sender ?? terminal, e ?? EventArgs.Empty);

        /// <summary>
        /// A single click at (0, 0) with no wheel movement.
        /// </summary>
        private static MouseEventArgs Mouse(MouseButtons button) => new MouseEventArgs(button, 1, 0, 0, 0);

        /// <summary>
        /// Sends a shortcut straight to ManageKeyPress on the UI thread, with no focused control
        /// involved.
        /// </summary>
        private void Key(Keys keys) => App.Ui(() => terminal.ManageKeyPress(new KeyEventArgs(keys)));

        /// <summary>
        /// Each line gets a CRLF appended, as device lines arrive. TagData splits it into ID, tags
        /// and message, and these go to ManageTabData on the calling thread, which lets the
        /// threaded tests feed lines from a worker.
        /// </summary>
        private static void Feed(params string[] lines)
        {
            foreach (string line in lines)
            {
                var data = new TagData(line + "\r\n");
                GeneralLib.ManageTabData(data.IdTag, data.Tags, data.Message);
            }
        }

        /// <summary>The view's lines after the next refresh, without line ends.</summary>
        private string[] Shown()
        {
            // The refresh moves lines fed since the last refresh into the view before the view is
            // read.
            App.Ui(() => terminal.ConstantUIUpdate());
            // Splitting on '\n' leaves an empty entry after the last CRLF. That is why expected
            // arrays end with "" and why an empty view reads as { "" }.
            return App.Ui(() => view.Text).Split('\n').Select(line => line.TrimEnd('\r')).ToArray();
        }

        private string[] Sent()
        {
            lock (sent)
                return sent.ToArray();
        }

        private string TypeCommand
        {
            // Sets the text of the send box on the UI thread. Tests use it to type a command
            // before pressing Send or a saved slot.
            set { App.Ui(() => Get<ComboBox>("terminalSendTextbox").Text = value); }
        }

        /// <summary>
        /// Reads a whole log file from the temporary folder. It throws if the file was never
        /// created.
        /// </summary>
        private string Log(string name) => File.ReadAllText(Path.Combine(folder, name));

        [Fact]
        public void DeviceLinesAreShownAndTrimmedUnlessFrozenAndResetClearsThem()
        {
            // A limit of 1000 lines with a tolerance of 20 means the view is trimmed only after it
            // passes 1020 lines.
            options.LoadSettingsFromFile("LineCount:1000");
            options.LoadSettingsFromFile("LineTolerance:20");
            // Exactly 1020 lines are fed, so none is trimmed. The first entry is $T,0, index 1019
            // is $T,1019, and index 1020 is the trailing "".
            Feed(Enumerable.Range(0, 1020).Select(i => "$T," + i).ToArray());
            Assert.Equal(new[] { "$T,0", "$T,1019", "" }, Shown().Where((line, i) => i == 0 || i >= 1019));

            // Ctrl+Space freezes the view, so the next two lines take it past 1020 without a trim:
            // 1022 lines plus the trailing "" make 1023 entries.
            Key(Keys.Control | Keys.Space);
            Feed("$T,1020", "$T,1021");
            Assert.Equal(1023, Shown().Length);
            // The Freeze button unfreezes. The next line brings the count to 1023, and the trim
            // keeps the newest 1000, $T,23 to $T,1022, which with the trailing "" gives 1001
            // entries.
            Click("FreezeBtn_Click");
            Feed("$T,1022");
            string[] shown = Shown();
            Assert.Equal(1001, shown.Length);
            Assert.Equal("$T,23", shown[0]);
            Assert.Equal("$T,1022", shown[999]);

            // Ctrl+R empties the view and zeroes the count for $T, but the $T entry stays in Ids.
            Key(Keys.Control | Keys.R);
            Assert.Equal(new[] { "" }, Shown());
            Assert.Equal(0, terminal.Ids.Single(id => id.IDName == "$T").Count);
        }

        [Fact]
        public void ScrollingUpFreezesAndSpaceInTheViewUnfreezes()
        {
            // ScrollEventArgs takes the old value before the new one. A move from 10 to 5 is a
            // scroll up, and it freezes the view.
            Click("TerminalFCTB_Scroll", view, new ScrollEventArgs(ScrollEventType.ThumbPosition, 10, 5, ScrollOrientation.VerticalScroll));
            Assert.True(Get<bool>("freezeTerminal"));
            // Scrolling back down does not unfreeze the view.
            Click("TerminalFCTB_Scroll", view, new ScrollEventArgs(ScrollEventType.ThumbPosition, 5, 10, ScrollOrientation.VerticalScroll));
            Assert.True(Get<bool>("freezeTerminal"));
            // Only a plain Space released in the view unfreezes it. Ctrl+Space leaves it frozen.
            Click("TerminalFCTB_KeyUp", view, new KeyEventArgs(Keys.Control | Keys.Space));
            Assert.True(Get<bool>("freezeTerminal"));
            Click("TerminalFCTB_KeyUp", view, new KeyEventArgs(Keys.Space));
            Assert.False(Get<bool>("freezeTerminal"));
        }

        [Fact]
        public void EnterSendsTheCommandAndTheHistoryKeepsTheLast25NewestFirst()
        {
            var box = Get<ComboBox>("terminalSendTextbox");
            // The history is emptied first so that earlier entries do not count toward the limit
            // of 25.
            App.Ui(() => box.Items.Clear());
            for (int i = 0; i < 26; i++)
            {
                TypeCommand = "$CMD," + i;
                // Return in the box sends the typed command. The box is passed as the sender
                // together with the key.
                Click("TerminalSendBtn_Click", box, new KeyEventArgs(Keys.Return));
            }
            // Any key other than Return sends nothing, which is why Sent holds exactly 26 commands
            // below.
            Click("TerminalSendBtn_Click", box, new KeyEventArgs(Keys.A));

            Assert.Equal(Enumerable.Range(0, 26).Select(i => "$CMD," + i), Sent());
            // The newest command comes first. With 26 sent and 25 kept, the list runs from $CMD,25
            // down to $CMD,1, and $CMD,0 is dropped.
            Assert.Equal(Enumerable.Range(1, 25).Reverse().Select(i => "$CMD," + i), App.Ui(() => box.Items.Cast<string>().ToArray()));
        }

        [Fact]
        public void SavedCommandsStoreOnRightClickLoadOnLeftClickAndSendOnTheSecond()
        {
            var s2 = Get<ToolStripButton>("s1Btn");
            TypeCommand = "$SAVED,2";
            // A right click stores the typed command in the slot and colours the button Bisque to
            // show that the slot is filled.
            Click("SavedBtn_MouseClick", s2, Mouse(MouseButtons.Right));
            Assert.Equal(Color.Bisque, App.Ui(() => s2.BackColor));
            TypeCommand = "";
            // The first left click only loads the slot into the box. The second left click, with
            // the box already holding that text, sends it.
            Click("SavedBtn_MouseClick", s2, Mouse(MouseButtons.Left));
            Assert.Equal("$SAVED,2", App.Ui(() => Get<ComboBox>("terminalSendTextbox").Text));
            Assert.Empty(Sent());
            Click("SavedBtn_MouseClick", s2, Mouse(MouseButtons.Left));
            Assert.Equal(new[] { "$SAVED,2" }, Sent());

            // Ctrl+F6 stores in S6, F6 loads it and F6 again sends it.
            TypeCommand = "$SAVED,6";
            Key(Keys.Control | Keys.F6);
            TypeCommand = "";
            Key(Keys.F6);
            Key(Keys.F6);
            Assert.Equal(new[] { "$SAVED,2", "$SAVED,6" }, Sent());

            // The palette's Clear All Saved Commands empties every slot.
            var palette = Get<CommandPalette>("_commandsPallet");
            // The palette is opened so that its Clear All button can be clicked.
            Click("CommandsPalletBtn_Click");
            App.Ui(() => App.Get<Button>(palette, "clearSavedBtn").PerformClick());
            // Close hides the palette without disposing it, as EachPaletteButtonSendsItsCommand
            // checks, so later tests reuse the same instance.
            App.Ui(() => palette.Close());
            // Six empty strings: every saved slot is reset to "", and the button goes back to
            // Transparent.
            Assert.Equal(new string[6].Select(_ => ""), App.Get<string[]>(options, "savedCommands"));
            Assert.Equal(Color.Transparent, App.Ui(() => s2.BackColor));
        }

        [Fact]
        public void LoggingStartsStopsResumesInNumberedFilesAndTheLightFollows()
        {
            options.LoadSettingsFromFile("UseNumLog:True");
            TerminalControl.logNum = 1;
            var light = App.Field<ToolStripStatusLabel>("loggingLightIndicator");
            // Clearance is granted for the logging steps and withdrawn in the finally block, even
            // if an assertion fails.
            App.Ui(() => GeneralLib.GiveTempClearance());
            try
            {
                Click("StartLoggingBtn_Click");
                // The indicator is polled because it updates later. Red means logging is on.
                Assert.True(App.WaitFor(() => light.Visible && light.BackColor == Color.Red));
                terminal.SetFullData("one\r\n");
                // Ctrl+S pauses logging and the indicator turns Gray, so the next line is not
                // written to any file.
                Key(Keys.Control | Keys.S);
                Assert.True(App.WaitFor(() => light.BackColor == Color.Gray));
                terminal.SetFullData("not logged\r\n");
                // Resume continues the same file, so "two" follows "one" in file 1.
                Click("ResumeLoggingBtn_Click");
                terminal.SetFullData("two\r\n");
                // Two clicks on Start stop the current log and then start a new one, numbered 2,
                // which receives only "three".
                Click("StartLoggingBtn_Click");
                Click("StartLoggingBtn_Click");
                terminal.SetFullData("three\r\n");
            }
            finally
            {
                App.Ui(() => GeneralLib.ChangeClearance(false));
            }

            Assert.Equal(new[] { "AutoGeneratedLog_1.txt", "AutoGeneratedLog_2.txt" }, Directory.GetFiles(folder).Select(Path.GetFileName).OrderBy(n => n));
            Assert.Equal("one\r\ntwo\r\n", Log("AutoGeneratedLog_1.txt"));
            Assert.Equal("three\r\n", Log("AutoGeneratedLog_2.txt"));
        }

        /// <summary>
        /// A device line written while Start is being pressed (here as its button's text changes)
        /// goes into the same file as the lines after it.
        /// </summary>
        [Fact]
        public void ALineArrivingDuringStartGoesIntoTheOneFileOfThatStart()
        {
            options.LoadSettingsFromFile("UseNumLog:True");
            TerminalControl.logNum = 1;
            var start = Get<Button>("startLoggingBtn");
            // Writes a device line from inside the Start handler, at the moment the button's text
            // changes.
            EventHandler arriving = (sender, e) => terminal.SetFullData("first\r\n");
            App.Ui(() => start.TextChanged += arriving);
            try
            {
                Click("StartLoggingBtn_Click");
            }
            finally
            {
                // The hook is removed even on failure, so later clicks on Start do not write
                // lines.
                App.Ui(() => start.TextChanged -= arriving);
            }
            terminal.SetFullData("second\r\n");
            // Exactly one file must exist, holding the line written during Start followed by the
            // line written after it.
            Assert.Equal("AutoGeneratedLog_1.txt", Path.GetFileName(Directory.GetFiles(folder).Single()));
            Assert.Equal("first\r\nsecond\r\n", Log("AutoGeneratedLog_1.txt"));
        }

        /// <summary>
        /// Save As with the name typed in the box, in the dialog's starting folder (the chosen one).
        /// </summary>
        private void SaveAs(string name)
        {
            App.Ui(() => Get<TextBox>("saveFilePathTextBox").Text = name);
            var closed = new System.Threading.ManualResetEventSlim();
            // The handler blocks while the Save As dialog is open, so it is queued with
            // BeginInvoke. The event is set once the handler returns.
            App.Window.BeginInvoke(new Action(() => { Click("SaveFileBrowserBtn_Click"); closed.Set(); }));
            Form dialog = null;
            // Polls the open forms until a visible one titled "Save As" appears.
            Assert.True(App.WaitFor(() => (dialog = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text == "Save As")) != null));
            // The Save button is searched for among all nested controls of the dialog. Clicking it
            // accepts the name typed in the box.
            App.Ui(() => All(dialog).OfType<Button>().First(b => b.Text == "Save").PerformClick());
            // Waits up to 10 seconds for the handler to return after the dialog closes.
            Assert.True(closed.Wait(10000));
        }

        [Fact]
        public void SaveAsChoosesTheFolderAndBaseNameOfTheLogs()
        {
            options.LoadSettingsFromFile("UseNumLog:True");
            SaveAs("run.txt");
            try
            {
                Click("StartLoggingBtn_Click");
                terminal.SetFullData("line\r\n");
                // With numbered logs, the chosen base name "run.txt" gives a first file named
                // run_1.txt.
                Assert.Equal("line\r\n", Log("run_1.txt"));
            }
            finally
            {
                SaveAs("AutoGeneratedLog.txt");
            }
        }

        /// <summary>
        /// Depth-first: each control comes before its own children, gathered recursively.
        /// </summary>
        private static IEnumerable<Control> All(Control parent) =>
            parent.Controls.Cast<Control>().SelectMany(c => new[] { c }.Concat(All(c)));

        [Theory]
        [InlineData("True", @"^AutoGeneratedLog_1\.txt$")]
        [InlineData("False", @"^AutoGeneratedLog_\d{8}_\d{6}\.txt$")]
        public void LogNamesAreNumberedOrDated(string numbered, string name)
        {
            options.LoadSettingsFromFile("UseNumLog:" + numbered);
            TerminalControl.logNum = 1;
            Click("StartLoggingBtn_Click");
            terminal.SetFullData("line\r\n");
            // Numbered logs end in _1. Dated logs end in eight digits, an underscore and six
            // digits. The folder must hold exactly one file.
            Assert.Matches(name, Path.GetFileName(Directory.GetFiles(folder).Single()));
        }

        [Fact]
        public void ANewLogFileStartsOnceMaxLogBytesIsPassed()
        {
            options.LoadSettingsFromFile("UseNumLog:True");
            // The limit is checked before each write. After the first chunk the file holds 60000
            // bytes, which is under the limit of 100000, so the second chunk also goes into file 1
            // and takes it to 120000. The next write then finds the limit passed and opens file 2.
            options.LoadSettingsFromFile("LogSize:100000");
            TerminalControl.logNum = 1;
            Click("StartLoggingBtn_Click");
            string chunk = new string('a', 60000);
            terminal.SetFullData(chunk);
            terminal.SetFullData(chunk);
            terminal.SetFullData("b");
            Assert.Equal(chunk + chunk, Log("AutoGeneratedLog_1.txt"));
            Assert.Equal("b", Log("AutoGeneratedLog_2.txt"));
        }

        [Fact]
        public void NotesGoToTheViewAndTheLogAndBreakLinesToTheViewOnly()
        {
            options.LoadSettingsFromFile("UseNumLog:True");
            TerminalControl.logNum = 1;
            Click("StartLoggingBtn_Click");
            App.Ui(() => Get<TextBox>("addNoteTextBox").Text = "my note");
            // A left click adds the note followed by an empty line. A right click adds the note
            // between two break lines. Both reach the view and the log.
            Click("AddNoteBtn_MouseClick", null, Mouse(MouseButtons.Left));
            Click("AddNoteBtn_MouseClick", null, Mouse(MouseButtons.Right));
            Click("BreakerBarBtn_Click");

            string[] shown = Shown();
            // The view holds [note, ""], then [Dashes, note, Dashes], then the break bar's ["",
            // Dashes, ""], then the trailing "" from the split.
            Assert.Equal(new[] { "my note", "", Dashes, "my note", Dashes, "", Dashes, "", "" }, shown);
            // The log has no trace of the break bar: it holds only the two notes and their
            // framing.
            Assert.Equal("my note\r\n\r\n" + Dashes + "\r\nmy note\r\n" + Dashes + "\r\n", Log("AutoGeneratedLog_1.txt"));
        }

        /// <summary>
        /// Device lines written from their own thread, as the connection's parse thread does, while
        /// notes are added on the UI thread: every line and note is in the one log file. So that the
        /// error box of a failed write does not stop the suite, it is closed, and the view is frozen
        /// (under Mono a scrolling view can wait forever on the X events the box's thread takes).
        /// </summary>
        [Fact]
        public void NotesAddedWhileDeviceLinesArriveAreAllInTheOneLogFile()
        {
            options.LoadSettingsFromFile("UseNumLog:True");
            TerminalControl.logNum = 1;
            Click("StartLoggingBtn_Click");
            // The view is frozen here and unfrozen after the writers finish.
            Click("FreezeBtn_Click");
            var writers = new[]
            {
                System.Threading.Tasks.Task.Run(() => { for (int i = 0; i < 2000; i++) terminal.SetFullData("line " + i + "\r\n"); }),
                System.Threading.Tasks.Task.Run(() => { for (int i = 0; i < 200; i++) App.Ui(() => terminal.AddNote("note " + i + "\r\n")); })
            };
            // Every 100 ms while the writers run, any open error box is closed on its own thread
            // with BeginInvoke.
            while (!System.Threading.Tasks.Task.WaitAll(writers, 100))
                foreach (Form box in Application.OpenForms.Cast<Form>().Where(f => f.Text.StartsWith("Error")).ToArray())
                    box.BeginInvoke(new Action(box.Close));
            Click("FreezeBtn_Click");

            // A single file means no rollover happened. Splitting on CRLF and dropping empty
            // entries leaves one entry per whole line.
            string[] logged = Log(Path.GetFileName(Directory.GetFiles(folder).Single())).Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
            // The lines and the notes must each keep their own order.
            Assert.Equal(Enumerable.Range(0, 2000).Select(i => "line " + i), logged.Where(l => l.StartsWith("line")));
            Assert.Equal(Enumerable.Range(0, 200).Select(i => "note " + i), logged.Where(l => l.StartsWith("note")));
            // A total of 2200 entries means no line was lost, doubled or split by a write from the
            // other thread.
            Assert.Equal(2200, logged.Length);
        }

        /// <summary>
        /// Device lines fed from their own thread, as the connection's parse thread does, while
        /// break lines are added on the UI thread: every line and break line is shown.
        /// </summary>
        [Fact]
        public void BreakLinesAddedWhileDeviceLinesArriveAreAllShown()
        {
            bool breaking = true;
            int fed = 0;
            var feeding = System.Threading.Tasks.Task.Run(() => { while (breaking) Feed("$T," + fed++); });
            // The test waits until feeding has started, so the break lines overlap the device
            // lines.
            Assert.True(App.WaitFor(() => fed > 0));
            // All 300 break lines are added in a single UI call, after which the feeding loop is
            // told to stop.
            App.Ui(() =>
            {
                for (int i = 0; i < 300; i++)
                    App.Call(terminal, "BreakerBarBtn_Click", terminal, EventArgs.Empty);
                breaking = false;
            });
            feeding.Wait();

            string[] shown = Shown();
            // fed is read after the feeding task has finished, so it counts every line fed. All of
            // those lines must be shown, in order.
            Assert.Equal(Enumerable.Range(0, fed).Select(i => "$T," + i), shown.Where(line => line.StartsWith("$T")));
            Assert.Equal(300, shown.Count(line => line == Dashes));
        }

        /// <summary>
        /// SolviRex's terminal view: a max line count below its tolerance lowers the tolerance, so a
        /// trim keeps the newest lines.
        /// </summary>
        [Fact]
        public void TheColouredTextboxTrimKeepsTheNewestLinesUnderALowMax()
        {
            string[] shown = App.Ui(() =>
            {
                // The box is created and disposed inside the UI call, with a maximum of 500 lines.
                using (var box = new SolviRex.GardatixFastColouredTextbox { TerminalMaxLines = 500 })
                {
                    box.AddToTerminal(string.Concat(Enumerable.Range(0, 502).Select(i => $"line {i}\r\n")));
                    box.RenderText();
                    return box.Text.Split('\n').Select(line => line.TrimEnd('\r')).ToArray();
                }
            });
            Assert.Equal(new[] { "line 499", "line 500", "line 501", "" }, shown);
        }

        /// <summary>Chooses the ID's row as a click on it does.</summary>
        private void Choose(DataGridView grid, string id)
        {
            App.Ui(() =>
            {
                terminal.ConstantUIUpdate();
                // Refreshes so the fed IDs have rows, then selects the row whose first cell holds
                // the ID. Single throws if the ID has no row or more than one.
                grid.Rows.Cast<DataGridViewRow>().Single(r => r.Cells[0].Value.ToString() == id).Selected = true;
            });
            // The grid's Click handler reads the selection and adds the chosen ID to filterIds.
            Click("IdCountGrid_Click", grid);
        }

        [Fact]
        public void IdGridCountsSortsByHeaderKeepingTheChosenIdsAndClears()
        {
            var grid = Get<DataGridView>("idCountGrid");
            // $B is counted three times and $A once. Rows come out by count, highest first.
            Feed("$B,1", "$A,1", "$B,2", "$B,3");
            Choose(grid, "$A");
            // Each row is read as its ID, its count and whether it is selected, all as strings.
            string[][] Rows() => App.Ui(() => grid.Rows.Cast<DataGridViewRow>().Select(r => new[] { r.Cells[0].Value.ToString(), r.Cells[1].Value.ToString(), r.Selected.ToString() }).ToArray());
            Assert.Equal(new[] { new[] { "$B", "3", "False" }, new[] { "$A", "1", "True" } }, Rows());

            // A header click reaches the grid's Click first, then the header's.
            void ClickHeader(int column)
            {
                // A row index of -1 gives the header cell. The click lands 5 pixels inside it.
                Rectangle header = App.Ui(() => grid.GetCellDisplayRectangle(column, -1, false));
                var mouse = new MouseEventArgs(MouseButtons.Left, 1, header.X + 5, header.Y + 5, 0);
                Click("IdCountGrid_Click", grid, mouse);
                Click("IdCountGrid_ColumnHeaderMouseClick", grid, new DataGridViewCellMouseEventArgs(column, -1, 5, 5, mouse));
            }
            // Clicking the first header sorts by ID, putting $A before $B, and $A stays selected.
            ClickHeader(0);
            Assert.Equal(new[] { new[] { "$A", "1", "True" }, new[] { "$B", "3", "False" } }, Rows());
            // Clicking the count header puts $B, with 3, first again, and the chosen $A stays in
            // filterIds.
            ClickHeader(1);
            Assert.Equal(new[] { new[] { "$B", "3", "False" }, new[] { "$A", "1", "True" } }, Rows());
            Assert.Equal(new[] { "$A" }, terminal.filterIds);

            // Ctrl+Shift+R empties the grid, Ids and filterIds, unlike Ctrl+R, which keeps the
            // IDs.
            Key(Keys.Control | Keys.Shift | Keys.R);
            Assert.Empty(Rows());
            Assert.Empty(terminal.Ids);
            Assert.Empty(terminal.filterIds);
        }

        /// <summary>
        /// $A is chosen in the grid; the filter buttons are clicked in turn from no filter.
        /// </summary>
        [Theory]
        [InlineData(new string[0], "$A,1|$B,1")]
        [InlineData(new[] { "filterIdBtn" }, "$A,1")]
        [InlineData(new[] { "filterOutBtn" }, "$B,1")]
        [InlineData(new[] { "filterIdBtn", "filterIdBtn" }, "$A,1|$B,1")]
        [InlineData(new[] { "filterIdBtn", "filterOutBtn" }, "$B,1")]
        public void FilterShowsOnlyTheChosenIdsAndFilterOutHidesThem(string[] buttons, string shown)
        {
            var grid = Get<DataGridView>("idCountGrid");
            Feed("$A,0", "$B,0");
            Choose(grid, "$A");
            Assert.Equal(new[] { "$A" }, terminal.filterIds);
            // The view is reset so that only the lines fed after the filter clicks are shown.
            Click("ResetTerminalBtn_Click");
            try
            {
                foreach (string button in buttons)
                    Click("FilterTerminalCheckBox_CheckedChanged", Get<ToolStripButton>(button));
                Feed("$A,1", "$B,1");
                Assert.Equal(shown.Split('|').Concat(new[] { "" }), Shown());
            }
            finally
            {
                // LightGreen marks an active filter. filterIdBtn is clicked until neither button
                // shows that colour, so the next test starts with no filter.
                while (Get<ToolStripButton>("filterIdBtn").BackColor == Color.LightGreen || Get<ToolStripButton>("filterOutBtn").BackColor == Color.LightGreen)
                    Click("FilterTerminalCheckBox_CheckedChanged", Get<ToolStripButton>("filterIdBtn"));
            }
        }

        [Fact]
        public void HighlightColoursTheChosenIds()
        {
            // The IDs are added to filterIds directly, with no click in the grid.
            terminal.filterIds.AddRange(new[] { "$A", "$C" });
            // Ctrl+H turns highlighting on. The button turns Cyan and filterPattern matches only
            // lines of the chosen IDs. A second Ctrl+H turns it off and sets the pattern to null.
            Key(Keys.Control | Keys.H);
            try
            {
                Assert.Equal(Color.Cyan, Get<ToolStripButton>("highlightBtn").BackColor);
                Assert.True(terminal.filterPattern.IsMatch("$A,1"));
                Assert.True(terminal.filterPattern.IsMatch("$C,1"));
                Assert.False(terminal.filterPattern.IsMatch("$B,1"));
            }
            finally
            {
                Key(Keys.Control | Keys.H);
            }
            Assert.Null(terminal.filterPattern);
        }

        [Fact]
        public void FindFreezesAndRightClickFindsTheBreakLineAndCtrlGOpensGoToLine()
        {
            // Returns the first visible form whose title starts with the given text, or null if
            // there is none.
            Form Open(string title) => App.Ui(() => Application.OpenForms.Cast<Form>().FirstOrDefault(f => f.Visible && f.Text.StartsWith(title)));
            // A right click on Search opens Find with the break line already filled in, and
            // freezes the view.
            Click("SearchBtn_MouseUp", null, Mouse(MouseButtons.Right));
            Form find = Open("Find");
            try
            {
                Assert.NotNull(find);
                Assert.Equal(Dashes, App.Ui(() => App.Get<TextBox>(find, "valueTextBox").Text));
                Assert.True(Get<bool>("freezeTerminal"));
            }
            finally
            {
                App.Ui(() => find?.Close());
                // The Freeze button unfreezes the view, so the next test starts unfrozen.
                Click("FreezeBtn_Click");
            }

            // Ctrl+G opens the Go to line window. It is queued with BeginInvoke so the test thread
            // stays free to find that window and close it.
            App.Window.BeginInvoke(new Action(() => terminal.ManageKeyPress(new KeyEventArgs(Keys.Control | Keys.G))));
            Assert.True(App.WaitFor(() => Open("Go to line") != null));
            App.Ui(() => Open("Go to line").Close());
        }

        [Fact]
        public void WordWrapAndThePanelTogglesSwitchTheirPart()
        {
            bool Collapsed(string splitter, int panel) => App.Ui(() =>
                panel == 1 ? Get<SplitContainer>(splitter).Panel1Collapsed : Get<SplitContainer>(splitter).Panel2Collapsed);

            // Ctrl+W toggles word wrap, so two presses bring it back off.
            Key(Keys.Control | Keys.W);
            Assert.True(App.Ui(() => view.WordWrap));
            Key(Keys.Control | Keys.W);
            Assert.False(App.Ui(() => view.WordWrap));

            foreach (var (handler, splitter, panel) in new[] { ("ToggleLoggingPanel_Click", "terminalLoggingPanel", 1),
                ("ToggleDebugOptionsBtn_Click", "debugTagSplitterContainer", 1), ("CollapseTermBtn_Click", "debugTagSplitterContainer", 2) })
            {
                // Each handler flips its panel's collapsed state, and a second click restores it,
                // whatever state the panel started in.
                bool before = Collapsed(splitter, panel);
                Click(handler);
                Assert.NotEqual(before, Collapsed(splitter, panel));
                Click(handler);
                Assert.Equal(before, Collapsed(splitter, panel));
            }
            // This toggle is checked against fixed states, so its panel must start collapsed: the
            // first click shows it and the second hides it.
            Click("ToggleSDLoggingOptions_Click");
            Assert.False(Collapsed("debugOutSplitterContainer", 2));
            Click("ToggleSDLoggingOptions_Click");
            Assert.True(Collapsed("debugOutSplitterContainer", 2));
        }

        [Fact]
        public void StopWritingKeepsLinesFromTheViewButCountsThem()
        {
            // The button toggles writing. While writing is off, lines are left out of the view but
            // still counted, so $W reaches a count of 2 with only $W,2 shown.
            Click("DisableWriteToTerminalBtn_Click");
            Feed("$W,1");
            Assert.Equal(new[] { "" }, Shown());
            Click("DisableWriteToTerminalBtn_Click");
            Feed("$W,2");
            Assert.Equal(new[] { "$W,2", "" }, Shown());
            Assert.Equal(2, terminal.Ids.Single(id => id.IDName == "$W").Count);
        }

        /// <summary>The ticked items of a debug list among the tags these tests list.</summary>
        private static string[] TickedTestTags(CheckedListBox list) =>
            App.Ui(() => list.CheckedItems.Cast<string>().Where(name => new[] { "dCAN", "dGPS", "dIMU" }.Contains(name)).ToArray());

        [Fact]
        public void RefreshFillsBothDebugListsFromTheReplyAndSetSendsTheTickedMasks()
        {
            var debugList = Get<CheckedListBox>("debugOutOptionsChecklist");
            var sdList = Get<CheckedListBox>("sdOutputOptionsChecklist");
            string[] Ticked(CheckedListBox list) => App.Ui(() => list.CheckedItems.Cast<string>().ToArray());
            ulong debugOptions = GeneralLib.debugOptions;
            // The starting mask is 2, and the original value is restored in the finally block.
            GeneralLib.debugOptions = 2;
            try
            {
                Click("RefreshDebugTagsBtn_Click");
                // A single payload carries both requests, joined by CRLF.
                Assert.Equal(new[] { "$SD_DEBUG_REQUEST\r\n$DEBUGIDREQUEST" }, Sent());
                // The replies, after the debug mask the device reported last.
                App.Ui(() =>
                {
                    // Masks are hex, and each listed number is the bit of its tag: dCAN is bit 0,
                    // dIMU bit 1 and dGPS bit 12. So debug mask 2 ticks dIMU, and SD mask 0x1001
                    // ticks dCAN and dGPS.
                    Feed("$DEBUG_OUT,2", "$SD_DEBUG_REQUEST,1001,0", "$DEBUGIDREQUEST,dGPS,12,dCAN,0,dIMU,1");
                    terminal.ConstantUIUpdate();
                });

                // The names are every tag the device has listed in this run, sorted.
                string[] names = GeneralLib.DebugTags.GetAlphaSortedTagNames().ToArray();
                Assert.Subset(new HashSet<string>(names), new HashSet<string> { "dCAN", "dGPS", "dIMU" });
                Assert.Equal(names, App.Ui(() => debugList.Items.Cast<string>().ToArray()));
                Assert.Equal(names, App.Ui(() => sdList.Items.Cast<string>().ToArray()));
                Assert.Equal(new[] { "dIMU" }, Ticked(debugList));
                Assert.Equal(new[] { "dCAN", "dGPS" }, Ticked(sdList));

                // Ticks stay through the next refresh until Set sends them.
                App.Ui(() =>
                {
                    debugList.SetItemChecked(debugList.Items.IndexOf("dCAN"), true);
                    sdList.SetItemChecked(sdList.Items.IndexOf("dGPS"), false);
                    // The refresh checks that ticks made by hand survive a refresh until Set is
                    // pressed.
                    terminal.ConstantUIUpdate();
                });
                Click("SetDebugOutBtn_Click");
                Click("SetSDDebugOutputBtn_Click");
                Click("EnableSDLogBtn_Click");
                Click("DisableSDLogBtn_Click");
                // The debug list now has bits 0 and 1, which gives 3. The SD list has only bit 0,
                // which gives 1. The first recorded command, the refresh request, is skipped.
                Assert.Equal(new[] { "$DEBUG_OUT,3", "$SD_DEBUG_OUT,1", "$SDLOGENABLE,1", "$SDLOGENABLE,0" }, Sent().Skip(1));
                Assert.Equal(3ul, GeneralLib.debugOptions);
            }
            finally
            {
                GeneralLib.debugOptions = debugOptions;
            }
        }

        /// <summary>
        /// A mask reply to tags already listed ticks the list, and the commands that build on
        /// GeneralLib.debugOptions (GPS Diagnostics' Enable, the palette) start from it.
        /// </summary>
        [Fact]
        public void ADebugOutReplyAfterTheListingTicksItAndIsTheMaskCommandsBuildOn()
        {
            var checklist = Get<CheckedListBox>("debugOutOptionsChecklist");
            ulong debugOptions = GeneralLib.debugOptions;
            GeneralLib.debugOptions = 2;
            try
            {
                App.Ui(() =>
                {
                    Feed("$DEBUG_OUT,2", "$DEBUGIDREQUEST,dGPS,12,dCAN,0,dIMU,1");
                    terminal.ConstantUIUpdate();
                    // This mask arrives after the tags were listed. 0x1001 has bits 0 and 12, so
                    // dCAN and dGPS are ticked, and it also becomes GeneralLib.debugOptions.
                    Feed("$DEBUG_OUT,1001");
                    terminal.ConstantUIUpdate();
                });
                Assert.Equal(new[] { "dCAN", "dGPS" }, TickedTestTags(checklist));
                Assert.Equal(0x1001ul, GeneralLib.debugOptions);
            }
            finally
            {
                GeneralLib.debugOptions = debugOptions;
            }
        }

        /// <summary>
        /// Masks arrive as hex in the device's replies; an SD reply whose mask is not a number
        /// keeps the last one (2, dIMU).
        /// </summary>
        [Theory]
        [InlineData("$SD_DEBUG_REQUEST,1001,0", "sdOutputOptionsChecklist", new[] { "dCAN", "dGPS" })]
        [InlineData("$SD_DEBUG_REQUEST,,0", "sdOutputOptionsChecklist", new[] { "dIMU" })]
        [InlineData("$SD_DEBUG_REQUEST,zz,0", "sdOutputOptionsChecklist", new[] { "dIMU" })]
        [InlineData("$DEBUG_OUT,1002", "debugOutOptionsChecklist", new[] { "dGPS", "dIMU" })]
        public void MaskRepliesAreReadAsHex(string reply, string list, string[] ticked)
        {
            var checklist = Get<CheckedListBox>(list);
            App.Ui(() =>
            {
                // The SD mask is first set to 2, with bit 1, dIMU. The reply under test comes next
                // and the tag listing last, so the ticks follow whichever mask was read last.
                Feed("$SD_DEBUG_REQUEST,2,0", reply, "$DEBUGIDREQUEST,dGPS,12,dCAN,0,dIMU,1");
                terminal.ConstantUIUpdate();
            });
            // An empty or non-hex SD mask leaves 2, which is dIMU. The debug reply 0x1002 has bits
            // 1 and 12, which are dIMU and dGPS.
            Assert.Equal(ticked, TickedTestTags(checklist));
        }

        [Theory]
        [InlineData("enableDebugBtn", "$DEBUG_ENABLED")]
        [InlineData("bluetoothDebugEnableBtn", "$BT,DEBUG_ENABLED,1")]
        [InlineData("dumpOutputBtn", "$DEBUG_OUT,0xFFFFFFFF")]
        [InlineData("clearDebugOutBtn", "$DEBUG_OUT,0")]
        [InlineData("echoBtn", "$ECHO,1")]
        [InlineData("disableEchoBtn", "$ECHO,0")]
        [InlineData("enableLogTimeStampsBtn", "$LOGTIMESTAMP,1")]
        [InlineData("disableLogTimeStampsBtn", "$LOGTIMESTAMP,0")]
        [InlineData("enableSatInfoBtn", "$SATINFO,1")]
        [InlineData("disableSatInfoBtn", "$SATINFO,0")]
        [InlineData("enableCanOutputBtn", "$CANOUTPUT,1|$DEBUG_OUT,4099")]
        [InlineData("disableCanOutput", "$CANOUTPUT,0")]
        [InlineData("saveBtn", "$SAVE")]
        [InlineData("enableBridgeBtn", "$BRIDGEENABLE,1")]
        [InlineData("disableBridgeBtn", "$BRIDGEENABLE,0")]
        [InlineData("updateIMUbtn", "$UpdateImu")]
        [InlineData("updateGPSbtn", "$UpdateGps")]
        public void EachPaletteButtonSendsItsCommand(string button, string commands)
        {
            var palette = Get<CommandPalette>("_commandsPallet");
            ulong debugOptions = GeneralLib.debugOptions;
            // Buttons that build a mask start from 2, and the original value is restored
            // afterwards.
            GeneralLib.debugOptions = 2;
            try
            {
                Click("CommandsPalletBtn_Click");
                Assert.True(App.Ui(() => palette.Visible));
                App.Ui(() => App.Get<Button>(palette, button).PerformClick());
                // A '|' in the expected text separates commands that one button sends one after
                // another.
                Assert.Equal(commands.Split('|'), Sent());
            }
            finally
            {
                GeneralLib.debugOptions = debugOptions;
                App.Ui(() => palette.Close());
            }
            // After Close the palette is hidden but not disposed, so it can be opened again.
            Assert.False(App.Ui(() => palette.Visible || palette.IsDisposed));
        }

        [Theory]
        [InlineData(true, false, true)]
        [InlineData(false, true, false)]
        [InlineData(true, true, false)]
        [InlineData(false, false, false)]
        public void RebootIsOfferedOnlyOnAComOnlyLink(bool com, bool bt, bool offered)
        {
            var reboot = App.Get<Button>(Get<CommandPalette>("_commandsPallet"), "rebootBtn");
            try
            {
                // The reboot button is enabled only on a COM link without Bluetooth. The finally
                // block sets both to false, which leaves it disabled.
                App.Ui(() => terminal.ConnectionUI(com, bt));
                Assert.Equal(offered, App.Ui(() => reboot.Enabled));
            }
            finally
            {
                App.Ui(() => terminal.ConnectionUI(false, false));
            }
        }
    }
}
