/*
 * Tests the Options dialog and the settings file on the running main window, and in
 * OptionsRulesTests, fresh option groups with no window. ChooseOptions opens the dialog through
 * the gear button's handler, lets a test set each group's combo boxes and presses OK; Connect and
 * Disconnect open and close a device process's port through the connection manager. Each
 * OptionsTests instance saves the live settings and keeps the file text. Dispose writes that text
 * back, reloads it and passes it through the dialog, so one test's choices never reach the next.
 * Shown reads what each list of a group displays and serves both classes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using GenericUILib;
using TerminalUI;
using Xunit;

namespace PelraNia.Tests
{
    /// <summary>
    /// The Options dialog and the settings file, on the main window. Each test starts from the
    /// options as they were and puts them back from a copy of the settings file.
    /// </summary>
    public class OptionsTests : IDisposable
    {
        private static readonly string SettingsFile = Path.Combine(App.SaveFolder, GeneralLib.SETTINGS_FILE);
        private static TerminalControl Terminal => App.Field<TerminalControl>("terminalControl1");
        /// <summary>
        /// The terminal's option group, reached through IHaveOptions; its lists are, in order, log
        /// file naming, line tolerance, line count and log size.
        /// </summary>
        private static Options TerminalOptions => ((IHaveOptions)Terminal).GetOptions();
        private readonly string _before;

        public OptionsTests()
        {
            // Saving first makes the file match the live options, so the kept text is the state to
            // return to.
            App.Ui(GeneralLib.SaveSettings);
            _before = File.ReadAllText(SettingsFile);
        }

        public void Dispose()
        {
            File.WriteAllText(SettingsFile, _before);
            App.Ui(GeneralLib.InitFromFile);
            // The restored options are passed through the dialog unchanged before the file is
            // deleted.
            ChooseOptions(_ => { });
            File.Delete(SettingsFile);
        }

        /// <summary>
        /// Presses the gear button, makes the choices in the dialog's lists and presses OK.
        /// </summary>
        private static void ChooseOptions(Action<Dictionary<Options, List<ComboBox>>> choose)
        {
            var closed = new System.Threading.ManualResetEventSlim();
            // The handler is queued with BeginInvoke so the test thread stays free to find the
            // dialog; closed is set only when the handler returns, and after OK the test waits up
            // to 10 seconds for it, so the choices are in effect before the test goes on.
            App.Window.BeginInvoke(new Action(() => { App.Call(App.Window, "OptionsDialogBtn_Click", null, EventArgs.Empty); closed.Set(); }));
            OptionDialog dialog = null;
            Assert.True(App.WaitFor(() => (dialog = Application.OpenForms.OfType<OptionDialog>().FirstOrDefault()) != null && dialog.Visible));
            App.Ui(() =>
            {
                // _choices maps each option group to its combo boxes in display order; the test's
                // action sets them and OK applies them, all on the UI thread.
                choose(App.Get<Dictionary<Options, List<ComboBox>>>(dialog, "_choices"));
                App.Get<Button>(dialog, "okBtn").PerformClick();
            });
            Assert.True(closed.Wait(10000));
        }

        private static void Connect(DeviceStandInProcess device)
        {
            var manager = App.Field<TordeRia.GardatixSingleConnectionManager>("_connectionManager");
            // Waits up to 20 seconds for the manager to list the device's port path, then clicks a
            // connection item that carries the path as its text.
            Assert.True(App.WaitFor(() => manager.ConnectionLists.Any(c => c.SuggestedConnectionNames.Contains(device.PortPath)), 20000));
            App.Call(App.Window, "ConnectionItem_Click", new ToolStripButton { Text = device.PortPath }, EventArgs.Empty);
            Assert.True(App.WaitFor(() => manager.IsConnected == true));
        }

        private static void Disconnect()
        {
            var manager = App.Field<TordeRia.GardatixSingleConnectionManager>("_connectionManager");
            // ManageConnection toggles the connection, and the NTRIP serial test connects with it,
            // so here it is called only while connected.
            if (App.Ui(() => manager.IsConnected == true))
                App.Call(App.Window, "ManageConnection", App.Window, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Assert.True(App.WaitFor(() => manager.IsConnected == false));
        }

        [Fact]
        public void ChosenBaudShowsInTheStatusStripAndOpensTheNextConnection()
        {
            using (var device = new DeviceStandInProcess())
            {
                // List 0 of the Com group is the baud rate, and the status strip must show the
                // choice before any connection.
                ChooseOptions(lists => lists[GeneralLib._ComOptions][0].SelectedItem = "9600");
                Assert.Equal("Baud: 9600", App.Ui(() => App.Field<ToolStripStatusLabel>("stripBaudRateDisplay").Text));
                try
                {
                    Connect(device);
                    // stty reports the speed the port was opened at, read after connecting.
                    var stty = Process.Start(new ProcessStartInfo("stty", $"-F \"{device.PortPath}\"") { UseShellExecute = false, RedirectStandardOutput = true });
                    Assert.Contains("speed 9600 baud", stty.StandardOutput.ReadToEnd());
                }
                finally
                {
                    Disconnect();
                }
            }
        }

        [Fact]
        public void OnConnectAndTerminalChoicesTakeEffect()
        {
            App.Ui(() => GeneralLib.ChangeClearance(true));
            try
            {
                ChooseOptions(lists =>
                {
                    // On Connect is set to No, and the terminal to numbered file names, a line
                    // tolerance of 1 and a line count of 1000; clearance is raised only while the
                    // dialog is used.
                    lists[GeneralLib._OnConnectOption][0].SelectedItem = "No";
                    lists[TerminalOptions][0].SelectedItem = "Numbered";
                    lists[TerminalOptions][1].SelectedItem = "1";
                    lists[TerminalOptions][2].SelectedItem = "1000";
                });
            }
            finally
            {
                App.Ui(() => GeneralLib.ChangeClearance(false));
            }

            // With numbered naming the log file name ends in an underscore, digits and .txt.
            Assert.Matches(@"_\d+\.txt$", Terminal.CreateFileName());
            var view = App.Get<FastColoredTextBoxNS.FastColoredTextBox>(Terminal, "terminalFCTB");
            App.Ui(() =>
            {
                // 1,100 lines and then one more are written, each followed by an update, so the
                // view must be trimmed to about the 1000-line count.
                Terminal.AddNote(string.Concat(Enumerable.Range(0, 1100).Select(i => $"line {i}\r\n")));
                Terminal.ConstantUIUpdate();
                Terminal.AddNote("last\r\n");
                Terminal.ConstantUIUpdate();
            });
            Assert.InRange(App.Ui(() => view.LinesCount), 1000, 1002);

            using (var device = new DeviceStandInProcess())
            {
                try
                {
                    Connect(device);
                    // The device sees the port opened but, with On Connect set to No, no
                    // $DEBUG_ENABLED within 2 seconds.
                    Assert.True(device.WaitForOutput("program opened"));
                    Assert.False(device.WaitForOutput("$DEBUG_ENABLED", 2000));
                }
                finally
                {
                    Disconnect();
                }
            }
        }

        [Fact]
        public void RestartBringsBackOptionsSavedCommandsAndWindowPlace()
        {
            // Baud 57600 and a line tolerance of 500 are chosen; a command is stored in saved slot
            // 5 by right-clicking s5Btn, and the window is moved and resized before saving.
            ChooseOptions(lists =>
            {
                lists[GeneralLib._ComOptions][0].SelectedItem = "57600";
                lists[TerminalOptions][1].SelectedItem = "500";
            });
            App.Ui(() =>
            {
                App.Get<ComboBox>(Terminal, "terminalSendTextbox").Text = "$SET,NAME,(A)";
                App.Call(Terminal, "SavedBtn_MouseClick", App.Get<ToolStripButton>(Terminal, "s5Btn"), new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0));
                App.Window.Location = new Point(60, 40);
                App.Window.Size = new Size(950, 650);
                GeneralLib.SaveSettings();
            });
            string saved = File.ReadAllText(SettingsFile);

            // The options and the window as they were at start, then the saved file read as a new
            // start reads it.
            File.WriteAllText(SettingsFile, _before);
            App.Ui(() =>
            {
                App.Window.Location = new Point(5, 5);
                App.Window.Size = new Size(900, 600);
                GeneralLib.InitFromFile();
            });
            // Confirms the earlier file really reset the baud, so the checks below can pass only
            // by reading the saved file.
            Assert.NotEqual(57600, GeneralLib._ComOptions.ComBaudrate);
            File.WriteAllText(SettingsFile, saved);
            App.Ui(GeneralLib.InitFromFile);

            Assert.Equal(57600, GeneralLib._ComOptions.ComBaudrate);
            Assert.Equal("500", Shown(TerminalOptions)[1]);
            // The brackets of (A) survive the save and the read.
            Assert.Equal("$SET,NAME,(A)", App.Get<string[]>(TerminalOptions, "savedCommands")[5]);
            Assert.Equal(new Point(60, 40), App.Ui(() => App.Window.Location));
            Assert.Equal(new Size(950, 650), App.Ui(() => App.Window.Size));
        }

        [Fact]
        public void UnclaimedLinesAndBadFieldsLeaveTheirGroupsAsTheyWere()
        {
            // One line no group claims, a Com line with a negative field, an On Connect line with
            // a non-number, a LineCount that is not a number, and one valid UseNumLog line.
            File.WriteAllLines(SettingsFile, new[]
            {
                "Some Unknown Setting:{1,2,3}",
                "Com Port Options:{9600,-2,0,0,3}",
                "On Connect Options:{x}",
                "LineCount:abc",
                "UseNumLog:True",
            });
            App.Ui(GeneralLib.InitFromFile);

            // A bad line leaves its group showing the values it already had: Com settings, debug
            // on connect and line count are unchanged, and only UseNumLog:True takes effect.
            Assert.Equal(new[] { "460800", "One", "None", "None", "8" }, Shown(GeneralLib._ComOptions, 2));
            Assert.True(GeneralLib._OnConnectOption.EnableDebugOnConnect);
            Assert.Equal(new[] { "Numbered", "100000", "200000", "100 MB" }, Shown(TerminalOptions));
        }

        /// <summary>
        /// The choice each list of the group shows.
        /// </summary>
        internal static string[] Shown(Options options, int level = 0) =>
            options.LoadOptions(level).Select(o => o.optionNames[o.LastIndex]).ToArray();
    }

    /// <summary>
    /// How the option groups read their settings lines and take the dialog's choices.
    /// </summary>
    public class OptionsRulesTests
    {
        /// <summary>
        /// TerminalOptions is found by name and created with a non-public constructor allowed.
        /// </summary>
        private static Options NewTerminalOptions() =>
            (Options)Activator.CreateInstance(typeof(TerminalControl).Assembly.GetType("TerminalUI.TerminalOptions"), true);

        [Theory]
        [InlineData("Com Port Options:{115200,2,3,1,0}", true, "115200,Two,Odd,XOn,5")]
        [InlineData("Com Port Options:{12345,1,0,0,3}", true, "460800,One5,None,None,8")]
        [InlineData("Com Port Options:{9600,9,0,0,3}", true, "9600,One,None,None,8")]
        [InlineData("Com Port Options:{9600,0,0,0}", true, "460800,One,None,None,8")]
        [InlineData("Com Port Options:{9600,-2,0,0,3}", true, "460800,One,None,None,8")]
        [InlineData("Com Port Options:{9600,0,0,x,3}", true, "460800,One,None,None,8")]
        [InlineData("Com Port Options", true, "460800,One,None,None,8")]
        [InlineData("On Connect Options:{0}", false, "460800,One,None,None,8")]
        public void ComLineIsReadByValueForBaudAndByPositionForTheRest(string line, bool claimed, string shown)
        {
            // Baud is matched by value and the rest by list position: 12345 is not a listed baud
            // and falls back to 460800 while position 1 still gives One5, and stop bits position 9
            // resets only that setting to One. A negative or non-numeric field, or four fields
            // instead of five, leave every setting at its default; a line without braces is still
            // claimed, and another group's line is not.
            var options = new ComOptions();
            Assert.Equal(claimed, options.LoadSettingsFromFile(line));
            Assert.Equal(shown, string.Join(",", OptionsTests.Shown(options, 2)));
        }

        [Fact]
        public void ChoicesSetTheFirstSettingsAndAnOutOfRangeChoiceGivesTheDefault()
        {
            var options = new ComOptions();
            // Choices are list positions: 2 in the first list gives 9600 and 2 in the second gives
            // Two; 20 is past the baud list and gives 460800, and six choices throw
            // ArgumentException.
            options.SetOptions(new[] { 2, 2 });
            Assert.Equal("9600,Two,None,None,8", string.Join(",", OptionsTests.Shown(options, 2)));
            options.SetOptions(new[] { 20 });
            Assert.Equal(460800, options.ComBaudrate);
            Assert.Throws<ArgumentException>(() => options.SetOptions(new int[6]));
        }

        [Theory]
        [InlineData("LineCount:2000", true, "Numbered,500,2000,100 kB")]
        [InlineData("LineCount:1234", true, "Numbered,500,200000,100 kB")]
        [InlineData("LineCount:abc", true, "Numbered,500,1000,100 kB")]
        [InlineData("UseNumLog:False", true, "Dated,500,1000,100 kB")]
        [InlineData("WriteTerminal:False", true, "Numbered,500,1000,100 kB")]
        [InlineData("Terminal Options:{0,20,2000,500000}", true, "Dated,20,2000,500 kB")]
        [InlineData("Com Port Options:{9600,0,0,0,3}", false, "Numbered,500,1000,100 kB")]
        public void TerminalLinesAreReadOneSettingEach(string line, bool claimed, string shown)
        {
            Options options = NewTerminalOptions();
            // Every case starts from the same four settings, so a line that changes nothing shows
            // Numbered,500,1000,100 kB.
            foreach (string start in new[] { "UseNumLog:True", "LineTolerance:500", "LineCount:1000", "LogSize:100000" })
                options.LoadSettingsFromFile(start);
            // LineCount 2000 is listed; 1234 is not and shows 200000, while abc keeps 1000.
            // WriteTerminal is claimed without changing any list, and a Terminal Options line sets
            // all four settings by value, 0 giving Dated and 500000 giving 500 kB.
            Assert.Equal(claimed, options.LoadSettingsFromFile(line));
            Assert.Equal(shown, string.Join(",", OptionsTests.Shown(options)));
        }

        [Fact]
        public void SavedCommandsComeBackAsWrittenBracketsIncluded()
        {
            Options written = NewTerminalOptions();
            // Empty slots and bracketed text are written into the first six slots.
            string[] commands = { "$VERSION", "$SET,(A)", "", "(x)", "", "$SN" };
            commands.CopyTo(App.Get<string[]>(written, "savedCommands"), 0);
            // Only the SavedCommands line of WriteOptions' output is taken, without its trailing
            // CR, and fed to a fresh instance.
            string line = Regex.Match(written.WriteOptions(), "SavedCommands:.*").Value.TrimEnd('\r');

            Options read = NewTerminalOptions();
            Assert.True(read.LoadSettingsFromFile(line));
            Assert.Equal(commands, App.Get<string[]>(read, "savedCommands"));
        }
    }
}
