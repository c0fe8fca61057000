/*
 * Drives the main window's developer features by calling its private handlers: the Help button,
 * the five-click access-code gesture, clearance levels with the tabs and option groups they show,
 * the Feedback Log and the crash detector. Handlers that open a modal window are queued with
 * BeginInvoke so the test thread stays free to find and answer that window; the rest are called
 * directly. GeneralLib.ClearanceLevel is static and shared by every test in the process, so each
 * test that raises it sets it back to 0 in a finally block.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AboutUI;
using DeviceInfo;
using GenericUILib;
using TordeRia;
using TerminalUI;
using Xunit;

namespace PelraNia.Tests
{
    /// <summary>
    /// The About tab, the developer clearance behind the access-code dialog, the Feedback Log and
    /// the crash helper.
    /// </summary>
    public class DeveloperToolsTests
    {
        /// <summary>
        /// The fault block's lines are joined with '|' so tests can split them into the lines the
        /// device sends, then compare the report with the same text joined by CRLF, every line
        /// ending in CRLF.
        /// </summary>
        private const string FaultReport =
            "++ MbedOS Fault Handler ++|FaultType: HardFault|Context:|R0   : 00000000|PC   : 08012A64|xPSR : 61000000|" +
            "HFSR : 40000000|Mode : Thread|-- MbedOS Fault Handler --";

        private static TabControl Tabs => App.Field<TabControl>("uiTabControl");

        /// <summary>
        /// Level 1 goes through GiveTempClearance; any other level goes through ChangeClearance,
        /// with true only for 2, so 0 and any level above 2 both pass false.
        /// </summary>
        private static void SetClearance(int level)
        {
            App.Ui(() =>
            {
                if (level == 1)
                    GeneralLib.GiveTempClearance();
                else
                    GeneralLib.ChangeClearance(level == 2);
            });
        }

        /// <summary>
        /// Clicks a main-window handler without waiting for it, for handlers that open a modal
        /// window.
        /// </summary>
        private static void ClickLater(string handler, int times, EventArgs args)
        {
            // The handler is looked up as a private instance method of GardatixLoggingApp; a
            // misspelt name gives a null method, and the queued call then throws on the UI thread
            // rather than in the test.
            MethodInfo method = typeof(GardatixLoggingApp).GetMethod(handler, BindingFlags.Instance | BindingFlags.NonPublic);
            // BeginInvoke returns at once, leaving the test thread free to wait for the modal
            // window; all the clicks run one after another inside a single queued call.
            App.Window.BeginInvoke(new Action(() =>
            {
                for (int i = 0; i < times; i++)
                    method.Invoke(App.Window, new object[] { App.Window, args });
            }));
        }

        /// <summary>
        /// Gives the first visible open form of type T, or with a title only one whose Text equals
        /// it; null when none is open, which tests use both to wait for a window to open and to
        /// wait for it to close.
        /// </summary>
        private static T OpenForm<T>(string title = null) where T : Form =>
            App.Ui(() => Application.OpenForms.OfType<T>().FirstOrDefault(f => f.Visible && (title == null || f.Text == title)));

        [Fact]
        public void HelpShowsTheAboutTabWithTheProgramsVersion()
        {
            // The first tab is selected beforehand, so the check below shows that the Help handler
            // itself changed the selection.
            App.Ui(() => Tabs.SelectedIndex = 0);
            App.Call(App.Window, "HelpBtn_Click", App.Window, EventArgs.Empty);

            Label version = App.Get<Label>(App.Field<AboutControl>("aboutContol1"), "currentVersionLabel");
            Assert.Equal("aboutUsTab", App.Ui(() => Tabs.SelectedTab.Name));
            // The label's actual text becomes the failure message, so a mismatch with
            // ProductVersion shows what was displayed.
            Assert.True(App.WaitFor(() => version.Text == "Current Version: " + App.Window.ProductVersion), version.Text);
        }

        [Fact]
        public void FiveClicksOpenTheAccessCodeDialogWhichRefusesTheCode()
        {
            // Queued because the fifth click opens the access-code dialog modally.
            ClickLater("StripWhiteSpace_Click", 5, EventArgs.Empty);
            Assert.True(App.WaitFor(() => OpenForm<EnterAccessCodeDialog>() != null), "The access-code dialog did not open.");
            EnterAccessCodeDialog dialog = OpenForm<EnterAccessCodeDialog>();

            App.Ui(() =>
            {
                // The code is refused, so the dialog stays visible and reports the refusal instead
                // of closing.
                App.Get<TextBox>(dialog, "codeTextBox").Text = "12345678";
                App.Get<Button>(dialog, "enterBtn").PerformClick();
            });
            Assert.True(App.Ui(() => dialog.Visible));
            Assert.Equal("Access code refused.", App.Ui(() => App.Get<Label>(dialog, "resultLabel").Text));

            // Cancel closes the dialog, and the clearance must still be 0 with no developer tab
            // added.
            App.Ui(() => App.Get<Button>(dialog, "cancelBtn").PerformClick());
            Assert.True(App.WaitFor(() => OpenForm<EnterAccessCodeDialog>() == null));
            Assert.Equal(0, GeneralLib.ClearanceLevel);
            Assert.DoesNotContain("devTab", App.Ui(() => Tabs.TabPages.Cast<TabPage>().Select(p => p.Name).ToList()));
        }

        [Theory]
        [InlineData(0, "", false)]
        [InlineData(1, "devTab,sfbTab", true)]
        [InlineData(2, "devTab,sfbTab,searchPage", true)]
        public void ClearanceShowsTheDeveloperTabsAndOptionGroupsUpToItsLevel(int level, string developerTabs, bool developerOptions)
        {
            // Each case names, in this order and joined by commas, which of these three tabs
            // should show; level 0 shows none, giving the empty string.
            string[] allDeveloperTabs = { "devTab", "sfbTab", "searchPage" };
            SetClearance(level);
            try
            {
                var shown = App.Ui(() => Tabs.TabPages.Cast<TabPage>().Select(p => p.Name).ToList());
                Assert.Equal(developerTabs, string.Join(",", allDeveloperTabs.Where(shown.Contains)));
                // With all three developer tabs the window has 11, so the expected count is 8 plus
                // the developer tabs shown: 8 at level 0, 10 at level 1, 11 at level 2.
                Assert.Equal(11 - allDeveloperTabs.Length + allDeveloperTabs.Count(shown.Contains), shown.Count);

                // A fresh OptionDialog is shown and disposed within one UI call; only its group
                // box captions are kept.
                var groups = App.Ui(() =>
                {
                    using (var dialog = new OptionDialog())
                    {
                        dialog.Show();
                        return App.Get<Panel>(dialog, "optionsPanel").Controls.OfType<GroupBox>().Select(g => g.Text).ToList();
                    }
                });
                Assert.Contains("Com Port Options", groups);
                // "On Connect Options" should appear only with a clearance, while "Com Port
                // Options" is expected at every level.
                Assert.Equal(developerOptions, groups.Contains("On Connect Options"));

                // Five more clicks on the blank strip take a clearance away again.
                if (level > 0)
                {
                    // Direct calls are enough here because, with a clearance held, the clicks open
                    // no modal dialog; afterwards the window is back to its 8 base tabs.
                    for (int i = 0; i < 5; i++)
                        App.Call(App.Window, "StripWhiteSpace_Click", App.Window, EventArgs.Empty);
                    Assert.Equal(0, GeneralLib.ClearanceLevel);
                    Assert.Equal(8, App.Ui(() => Tabs.TabCount));
                }
            }
            finally
            {
                // Runs even when an assertion failed, so later tests start at level 0 without
                // developer tabs.
                SetClearance(0);
            }
        }

        [Fact]
        public void FeedbackLogLinesReachTheTerminalAndTheOtherTabsAndBlockConnecting()
        {
            // A right click on connect opens the Feedback Log only with a clearance; at level 0 no
            // log form appears.
            var rightClick = new MouseEventArgs(MouseButtons.Right, 1, 0, 0, 0);
            App.Call(App.Window, "ManageConnection", App.Window, rightClick);
            Assert.Null(OpenForm<LogFeedbackForm>());

            // Sending a $SN line through the log replaces GeneralLib.device, so the current one is
            // kept here and put back in the finally block.
            SerialNumber device = GeneralLib.device;
            SetClearance(1);
            try
            {
                App.Call(App.Window, "ManageConnection", App.Window, rightClick);
                LogFeedbackForm log = OpenForm<LogFeedbackForm>();
                Assert.NotNull(log);
                App.Ui(() =>
                {
                    // Two CRLF-separated lines: the serial line should reach the Device Update
                    // tab's device and the $FEEDBACKCHECK line the terminal's ids.
                    App.Get<TextBox>(log, "logTextBox").Text = "$SN,AAK4Q2MB7XBU5MTE\r\n$FEEDBACKCHECK,1";
                    App.Get<Button>(log, "sendBtn").PerformClick();
                });

                TerminalControl terminal = App.Field<TerminalControl>("terminalControl1");
                Assert.True(App.WaitFor(() => terminal.Ids.ToArray().Any(id => id.IDName == "$FEEDBACKCHECK")), "The terminal did not get the log.");
                Assert.True(App.WaitFor(() => GeneralLib.device.GetSN() == "AAK4Q2MB7XBU5MTE"), "The Device Update tab did not get the log.");

                // Connecting is refused with a message while the log is open; a user close only hides it.
                ClickLater("ManageConnection", 1, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                // While the log is open a left click to connect shows a modal "Cannot Connect"
                // window, which is why the click was queued.
                Assert.True(App.WaitFor(() => OpenForm<Form>("Cannot Connect") != null), "No refusal was shown.");
                App.Ui(() => OpenForm<Form>("Cannot Connect").Close());
                // IsConnected is a nullable bool and a null counts as connected here, so this
                // passes only on an explicit false.
                Assert.False(App.Field<GardatixSingleConnectionManager>("_connectionManager").IsConnected ?? true);

                // Closing the log as a user does hides it without disposing it, and the window's
                // feedbackLogOpen flag goes back to false.
                App.Ui(() => log.Close());
                Assert.False(App.Ui(() => log.Visible || log.IsDisposed));
                Assert.False(App.Field<bool>("feedbackLogOpen"));
            }
            finally
            {
                // Closes the log if an assertion left it open, then restores the device and the
                // clearance.
                App.Ui(() => OpenForm<LogFeedbackForm>()?.Close());
                GeneralLib.device = device;
                SetClearance(0);
            }
        }

        [Fact]
        public void CrashHelperOpensTheCrashParserOnAFaultReportFromTheDevice()
        {
            // At level 0 the crash-helper button leaves the detector off.
            App.Call(App.Window, "CrashHelperEnableButton_Click", App.Window, EventArgs.Empty);
            Assert.False(GeneralLib.CrashDetectorEnabled);

            SetClearance(1);
            var manager = App.Field<GardatixSingleConnectionManager>("_connectionManager");
            // The device process is given a version line followed by the fault report's lines.
            using (var device = new DeviceStandInProcess(new[] { "$VERSION,CRG V2.14.3" }.Concat(FaultReport.Split('|')), 20))
            {
                try
                {
                    App.Call(App.Window, "CrashHelperEnableButton_Click", App.Window, EventArgs.Empty);
                    Assert.True(GeneralLib.CrashDetectorEnabled);

                    // Waits until the device's port is among some connection list's suggested
                    // names before picking it in the dropdown and connecting.
                    Assert.True(App.WaitFor(() => manager.ConnectionLists.Any(c => c.SuggestedConnectionNames.Contains(device.PortPath))));
                    App.Ui(() => App.Field<ToolStripDropDownButton>("connectionDropdown").Text = device.PortPath);
                    App.Call(App.Window, "ManageConnection", App.Window, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

                    // The parser should open by itself once the whole block has arrived; this wait
                    // uses the longer limit of 20000.
                    Assert.True(App.WaitFor(() => OpenForm<CrashParserForm>() != null, 20000), "The Crash Parser did not open.");
                    string report = App.Ui(() => App.Get<TextBox>(OpenForm<CrashParserForm>(), "reportTextBox").Text);
                    // The report must hold only the fault lines, in order, each ending in CRLF,
                    // and nothing from the version line.
                    Assert.Equal(FaultReport.Replace("|", "\r\n") + "\r\n", report);
                }
                finally
                {
                    // Disconnects and waits, clicks the button again to switch the detector back,
                    // closes any parser, and drops the clearance last so the click still runs at
                    // level 1.
                    App.Ui(() => manager.Disconnect());
                    App.WaitFor(() => manager.IsConnected == false);
                    App.Call(App.Window, "CrashHelperEnableButton_Click", App.Window, EventArgs.Empty);
                    App.Ui(() => OpenForm<CrashParserForm>()?.Close());
                    SetClearance(0);
                }
            }
        }

        /// <summary>
        /// Lines are joined by '|'. Noise around a block is cut away; a second start line restarts
        /// the block and drops what came before; a start without an end, or an end without a start,
        /// gives no report, so the expected value is null.
        /// </summary>
        [Theory]
        [InlineData("noise|++ MbedOS Fault Handler ++|R0 : 0|-- MbedOS Fault Handler --|after", "++ MbedOS Fault Handler ++|R0 : 0|-- MbedOS Fault Handler --")]
        [InlineData("++ MbedOS Fault Handler ++|cut off|++ MbedOS Fault Handler ++|PC : 8|-- MbedOS Fault Handler --", "++ MbedOS Fault Handler ++|PC : 8|-- MbedOS Fault Handler --")]
        [InlineData("++ MbedOS Fault Handler ++|R0 : 0", null)]
        [InlineData("R0 : 0|-- MbedOS Fault Handler --", null)]
        public void CrashDetectorReportsOnlyWholeBlocksFromStartToEnd(string lines, string report)
        {
            // A detector of its own, not the window's, fed on the UI thread one line at a time
            // with CRLF added.
            var detector = new CrashDetector();
            App.Ui(() =>
            {
                foreach (string line in lines.Split('|'))
                    detector.Dispatch(line + "\r\n");
            });
            // The private _crashParser is null when no report was made, and the comparison then
            // expects null.
            CrashParserForm form = App.Get<CrashParserForm>(detector, "_crashParser");
            try
            {
                Assert.Equal(report == null ? null : report.Replace("|", "\r\n") + "\r\n", form == null ? null : App.Ui(() => App.Get<TextBox>(form, "reportTextBox").Text));
            }
            finally
            {
                if (form != null)
                    App.Ui(() => form.Close());
            }
        }
    }
}
