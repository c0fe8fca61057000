using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using GenericUILib;
using LogSearchUI;
using SFBUI;
using TalnoLin;
using TordeRia;
using TorvaVo;
using Xunit;

namespace PelraNia.Tests
{
    /// <summary>
    /// The device stand-in serving a folder of dated logs as file system "sd", the program connected
    /// to its serial port, developer clearance given behind the access-code check and the Search
    /// tab shown, so that it has asked the device for its file systems.
    /// </summary>
    public sealed class LogSearchDevice : IDisposable
    {
        /// <summary>
        /// The last component, "sd", is the file system name the device serves; Dispose deletes the
        /// whole uniquely named parent folder.
        /// </summary>
        public string Folder { get; } = Path.Combine(Path.GetTempPath(), "evrimex-logs-" + Guid.NewGuid().ToString("N"), "sd");
        private readonly DeviceStandInProcess _standIn;

        private static GardatixSingleConnectionManager Manager => App.Field<GardatixSingleConnectionManager>("_connectionManager");

        public LogSearchDevice()
        {
            // Every 5 s a $TSB and a $GPS line; $EVENT lines after the pairs named.
            Log(new DateTime(2024, 2, 28, 22, 0, 0), 1, 0, 1);
            Log(new DateTime(2024, 3, 5, 10, 0, 0), 1, 30);
            Log(new DateTime(2024, 3, 5, 14, 30, 0), 2);
            Log(new DateTime(2024, 3, 6, 9, 0, 0), 1);
            Log(new DateTime(2024, 4, 1, 8, 0, 0), 1);
            // The misc folder and notes.txt match none of the dated name patterns; no search below
            // lists them, although notes.txt holds an event line.
            Directory.CreateDirectory(Path.Combine(Folder, "misc"));
            File.WriteAllText(Path.Combine(Folder, "2024_03", "05_LOG_01", "notes.txt"), "$EVENT,OVERHEAT,9\r\n");

            _standIn = new DeviceStandInProcess(null, 200, null, Folder);
            try
            {
                Connect();
            }
            catch
            {
                Dispose();
                throw;
            }
        }

        private void Connect()
        {
            Assert.True(App.WaitFor(() => Manager.ConnectionLists.Any(c => c.SuggestedConnectionNames.Contains(_standIn.PortPath)), 30000));
            // Set to a name the device never serves, so the later wait for "sd" can only pass once
            // the device has answered.
            App.Get<SFBLib>(App.Field<LogFinder>("logFinder1"), "_finderSFB").selectedFSName = "na";
            // The connection dropdown's text chooses the port that ManageConnection opens.
            App.Ui(() => App.Field<ToolStripDropDownButton>("connectionDropdown").Text = _standIn.PortPath);
            ConnectOrDisconnect();
            Assert.True(App.WaitFor(() => Manager.IsConnected == true, 20000));
            App.Ui(() =>
            {
                // Clearance and tab selection touch controls, so they run on the UI thread;
                // showing the tab makes it ask the device for its file systems.
                GeneralLib.ChangeClearance(true);
                App.Field<TabControl>("uiTabControl").SelectedTab = App.Field<TabPage>("searchPage");
            });
            Assert.True(App.WaitFor(() => App.Get<SFBLib>(App.Field<LogFinder>("logFinder1"), "_finderSFB").selectedFSName == "sd"));
            // The SFB tab, once shown, lists the same file system on that answer; that ends first.
            Assert.True(App.WaitFor(() => App.Get<SFBLib>(App.Field<SFBControl>("sfbControl1"), "_SFB").State == SFBState.Waiting));
        }

        private void Log(DateTime start, int log, params int[] eventsAfterPair)
        {
            // Folders are yyyy_MM then dd_LOG_nn, and the file is yyyyMMdd_HHmmss_Lognn.txt, which
            // the path constants in LogSearchTests repeat.
            string folder = Path.Combine(Folder, $"{start:yyyy_MM}", $"{start:dd}_LOG_{log:D2}");
            Directory.CreateDirectory(folder);
            var text = new StringBuilder();
            int events = 0;
            for (int pair = 0; pair < 40; pair++)
            {
                // The $TSB clock moves 5 s per pair, so the last pair of a log is 195 s after its
                // start.
                text.Append($"$TSB,{start.AddSeconds(5 * pair):HH:mm:ss}\r\n$GPS,{pair},52.00,5.12,FIX\r\n");
                if (eventsAfterPair.Contains(pair))
                    text.Append($"$EVENT,OVERHEAT,{++events}\r\n");
            }
            File.WriteAllText(Path.Combine(folder, $"{start:yyyyMMdd_HHmmss}_Log{log:D2}.txt"), text.ToString());
        }

        private static void ConnectOrDisconnect() =>
            App.Call(App.Window, "ManageConnection", App.Window, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));

        public void Dispose()
        {
            try
            {
                // Disconnects only if still connected, since the same ManageConnection call
                // toggles the connection.
                if (App.Ui(() => Manager.IsConnected == true))
                    ConnectOrDisconnect();
                App.WaitFor(() => Manager.IsConnected == false);
                App.Ui(() => GeneralLib.ChangeClearance(false));
            }
            finally
            {
                _standIn.Dispose();
                Directory.Delete(Path.GetDirectoryName(Folder), true);
            }
        }
    }

    /// <summary>
    /// The Search tab's jobs, as a user does them, against the device stand-in's dated logs, and the
    /// rules they rest on.
    /// </summary>
    public class LogSearchTests : IClassFixture<LogSearchDevice>
    {
        /// <summary>
        /// Paths as the output box lists them, relative to the served file system.
        /// </summary>
        private const string Feb28 = "/2024_02/28_LOG_01/20240228_220000_Log01.txt";
        private const string Mar05 = "/2024_03/05_LOG_01/20240305_100000_Log01.txt";
        private const string Mar05b = "/2024_03/05_LOG_02/20240305_143000_Log02.txt";
        private const string Mar06 = "/2024_03/06_LOG_01/20240306_090000_Log01.txt";
        private const string Apr01 = "/2024_04/01_LOG_01/20240401_080000_Log01.txt";

        private readonly LogSearchDevice _device;
        private readonly LogFinder _finder = App.Field<LogFinder>("logFinder1");

        public LogSearchTests(LogSearchDevice device)
        {
            _device = device;
        }

        private T Get<T>(string name) => App.Get<T>(_finder, name);

        private void Check(string name) => App.Ui(() => Get<RadioButton>(name).Checked = true);

        /// <summary>
        /// Clicks Search, waits for the walk to end and gives the Results line and the output box's
        /// lines.
        /// </summary>
        private (string result, string[] output) Search()
        {
            App.Ui(() => Get<Button>("searchBtn").PerformClick());
            // The button is disabled while the walk runs, so its return to enabled marks the end;
            // 30 s is allowed.
            Assert.True(App.WaitFor(() => Get<Button>("searchBtn").Enabled, 30000), "the walk did not end");
            return App.Ui(() => (Get<TextBox>("resultFileName").Text,
                Get<TextBox>("outputTextBox").Lines.Where(l => l != "").ToArray()));
        }

        private void SearchForTime(decimal offset, DateTime target, DateTime? to = null)
        {
            Check("searchTimeRadio");
            // All three pickers are set whichever mode is chosen, so a value left by an earlier
            // test never reaches this search.
            Check(to == null ? "targetRadio" : "rangeRadio");
            App.Ui(() =>
            {
                Get<NumericUpDown>("timeZoneOffset").Value = offset;
                Get<DateTimePicker>("targetDateTimePicker").Value = target;
                Get<DateTimePicker>("fromTimePicker").Value = target;
                Get<DateTimePicker>("toTimePicker").Value = to ?? target;
            });
        }

        private void SearchAllFiles(string text, bool contains, bool all, bool exact, string within, int count)
        {
            Check("advancedSearchRadio");
            Check(within);
            App.Ui(() =>
            {
                Get<TextBox>("searchForTextBox").Text = text;
                Get<CheckBox>("containExcludeCheckbox").Checked = contains;
                Get<CheckBox>("occurrencesCheckbox").Checked = all;
                Get<CheckBox>("exactMatchCheckBox").Checked = exact;
                Get<NumericUpDown>("withinCount").Value = count;
            });
        }

        [Fact]
        public void TargetTimeFindsTheLogRunningThenWithTheOffsetAppliedOrSaysThereIsNone()
        {
            // With no offset, 16:00 on 5 March gives the 14:30 log.
            SearchForTime(0, new DateTime(2024, 3, 5, 16, 0, 0));
            Assert.Equal(new[] { Mar05b }, Search().output);

            // With offset -2 the result is the 10:00 log, so the offset moved the target to before
            // 14:30.
            SearchForTime(-2, new DateTime(2024, 3, 5, 16, 0, 0));
            var (result, output) = Search();
            Assert.Equal(new[] { Mar05 }, output);
            Assert.StartsWith("1 log file(s) found.", result);

            // No log started on 20 March, and the walk lists none for it, even though the 6 March
            // log is the last one before.
            SearchForTime(0, new DateTime(2024, 3, 20, 12, 0, 0));
            (result, output) = Search();
            Assert.Empty(output);
            Assert.StartsWith("No log file found.", result);
        }

        [Fact]
        public void RangeListsEveryLogRunningInIt()
        {
            SearchForTime(0, new DateTime(2024, 3, 5, 12, 0, 0), new DateTime(2024, 3, 6, 12, 0, 0));
            Assert.Equal(new[] { Mar05, Mar05b, Mar06 }, Search().output);
        }

        [Theory]
        [InlineData("$EVENT,OVERHEAT,%d", true, true, true, "wholeFileRadio", 1, new[] { Feb28, "    3: $EVENT,OVERHEAT,1", "    6: $EVENT,OVERHEAT,2", Mar05, "    63: $EVENT,OVERHEAT,1" })]
        [InlineData("$EVENT,OVERHEAT", true, false, false, "linesRadio", 10, new[] { Feb28, "    3: $EVENT,OVERHEAT,1" })]
        [InlineData("$EVENT,OVERHEAT", true, true, true, "wholeFileRadio", 1, new string[0])]
        [InlineData("$EVENT,OVERHEAT,%d", true, true, false, "bytesRadio", 100, new[] { Feb28, "    3: $EVENT,OVERHEAT,1" })]
        [InlineData("$EVENT,OVERHEAT,%d", true, true, false, "secondsRadio", 20, new[] { Feb28, "    3: $EVENT,OVERHEAT,1", "    6: $EVENT,OVERHEAT,2" })]
        [InlineData("$EVENT,OVERHEAT,%d", true, true, false, "minRadio", 1, new[] { Feb28, "    3: $EVENT,OVERHEAT,1", "    6: $EVENT,OVERHEAT,2" })]
        [InlineData("$EVENT", false, false, false, "wholeFileRadio", 1, new[] { Mar05b, Mar06, Apr01 })]
        [InlineData("$EVENT", false, false, false, "linesRadio", 10, new[] { Mar05, Mar05b, Mar06, Apr01 })]
        public void SearchAllFilesListsTheMatchingFilesWithTheirLines(string text, bool contains, bool all, bool exact, string within, int count, string[] expected)
        {
            SearchAllFiles(text, contains, all, exact, within, count);
            Assert.Equal(expected, Search().output);
        }

        [Fact]
        public void ProgressShowsWhileTheWalkGoesOnWhichRunsAgainAndADeviceWithoutLogsSaysSo()
        {
            // The pattern matches the last $GPS line of each of the five logs, giving five file
            // lines plus five match lines, 10 in all.
            SearchAllFiles("$GPS,39,%f,%f,FIX", true, false, false, "wholeFileRadio", 1);
            var seen = new HashSet<int>();
            App.Ui(() => Get<Button>("searchBtn").PerformClick());
            // Polls while the walk runs to catch progress values between 0 and 100.
            while (!App.Ui(() => Get<Button>("searchBtn").Enabled))
                seen.Add(App.Ui(() => Get<ProgressBar>("searchProgressBar").Value));
            Assert.Contains(seen, value => value > 0 && value < 100);
            Assert.Equal(100, App.Ui(() => Get<ProgressBar>("searchProgressBar").Value));
            string[] first = App.Ui(() => Get<TextBox>("outputTextBox").Lines.Where(l => l != "").ToArray());
            Assert.Equal(10, first.Length);

            // A second search over the same files must give the same lines.
            Assert.Equal(first, Search().output);

            string away = _device.Folder + "-away";
            // The logs are moved aside and an empty "sd" left in their place; the finally block
            // restores them so later tests keep their logs.
            Directory.Move(_device.Folder, away);
            Directory.CreateDirectory(_device.Folder);
            try
            {
                var (result, output) = Search();
                Assert.Empty(output);
                Assert.Equal("No log file found. No Directories Found!", result);
            }
            finally
            {
                Directory.Delete(_device.Folder);
                Directory.Move(away, _device.Folder);
            }
        }
    }

    /// <summary>
    /// The rules the Search tab's walk rests on: folder and file names, match keys and the Within
    /// limits.
    /// </summary>
    public class LogSearchRuleTests
    {
        [Theory]
        [InlineData("2024_03", "month 2024 3 /x/2024_03")]
        [InlineData("0000_NA", "month 0 0 /x/0000_NA")]
        [InlineData("05_LOG_02", "day 5 log 2")]
        [InlineData("LOG_07", "day 0 log 7")]
        [InlineData("20240305_143000_Log02.txt", "file 2024-03-05 14:30:00 log 2")]
        [InlineData("Log04.txt", "file 0001-01-01 00:00:00 log 4")]
        [InlineData("misc", "none")]
        public void FolderAndFileNamesGiveTheirDatesAndLogNumbers(string name, string expected)
        {
            // The test gives files type 5 and folders type 3; "/x" is the parent path that
            // GetFullFileName joins to the name.
            SFBFileInfo Info(int type) => new SFBFileInfo("/x", new[] { "$SFB", "sd", "FINFO", name, "10", type.ToString() });
            string parsed = "none";
            // Checked as file, then day folder, then month folder; a name that fits none stays
            // "none".
            if (SFBTimeFile.IsTimeFile(name))
            {
                var file = new SFBTimeFile(Info(5));
                parsed = $"file {file.estimatedStartTime:yyyy-MM-dd HH:mm:ss} log {file.LogNum}";
            }
            else if (DailySFBDirectory.IsDailyDirectory(name))
            {
                var day = new DailySFBDirectory(Info(3));
                parsed = $"day {day.Day} log {day.LogNum}";
            }
            else if (MonthlySFBDirectory.IsMonthlyDirectory(name))
            {
                var month = new MonthlySFBDirectory(Info(3));
                parsed = $"month {month.Year} {month.Month} {month.GetFullFileName()}";
            }
            Assert.Equal(expected, parsed);
        }

        [Fact]
        public void FoldersAndFilesSortByDateThenLogNumber()
        {
            SFBFileInfo Info(string name, int type) => new SFBFileInfo("/", new[] { "$SFB", "sd", "FINFO", name, "10", type.ToString() });
            var months = new List<MonthlySFBDirectory> { new MonthlySFBDirectory(Info("2024_03", 3)), new MonthlySFBDirectory(Info("2023_12", 3)), new MonthlySFBDirectory(Info("0000_NA", 3)) };
            months.Sort();
            // 0000_NA, with year and month 0, sorts before every dated month.
            Assert.Equal(new[] { "0000_NA", "2023_12", "2024_03" }, months.Select(m => m.FileName));
            months[0].AddDailyDirectories(new[] { "05_LOG_02", "12_LOG_01", "05_LOG_01", "LOG_03" }.Select(n => new DailySFBDirectory(Info(n, 3))));
            // LOG_03 has day 0, so it comes first; equal days go by log number.
            Assert.Equal(new[] { "LOG_03", "05_LOG_01", "05_LOG_02", "12_LOG_01" }, months[0].dailyDirectories.Select(d => d.FileName));
            months[0].dailyDirectories[0].AddTimedFiles(new[] { "20240305_100000_Log02.txt", "Log09.txt", "20240305_100000_Log01.txt", "20240304_235959_Log05.txt" }.Select(n => new SFBTimeFile(Info(n, 5))));
            // Log09.txt has no timestamp and sorts first; the two files at 10:00:00 go by log
            // number, 01 before 02.
            Assert.Equal(new[] { "Log09.txt", "20240304_235959_Log05.txt", "20240305_100000_Log01.txt", "20240305_100000_Log02.txt" }, months[0].dailyDirectories[0].timeFiles.Select(f => f.FileName));
        }

        [Theory]
        [InlineData("%d", "-12", true)]
        [InlineData("%d", "1.5", false)]
        [InlineData("12:%d:%d", "12:30:15", true)]
        [InlineData("%d,x%d", "5,x7", true)]
        [InlineData("%f", "1.5", true)]
        [InlineData("%lf", "-52.25", true)]
        [InlineData("%f", "x", false)]
        [InlineData("ab%s", "abcd", true)]
        [InlineData("ab%s", "ab12", true)]
        [InlineData("%s%d", "abc12", true)]
        [InlineData("FIX", "NOFIX", false)]
        [InlineData("%3d:%d", "123:45", true)]
        [InlineData("12:%02d", "12:05", true)]
        [InlineData("x%05.2f", "x-1234.56", false)]
        [InlineData("a%%b", "a%b", true)]
        public void MatchKeysMatchAWholeField(string pattern, string field, bool matches)
        {
            Assert.Equal(matches, ComparisonKey.MatchCString(ComparisonKey.BuildMatchKeys(pattern), field));
        }

        [Fact]
        public void KeysKeepTheirWidthFromLineToLineAndAnUnfinishedPlaceholderGivesNone()
        {
            var keys = ComparisonKey.BuildMatchKeys("%2d:%d");
            // Width 2 admits -1 but not 123, and the same keys match again on a second field.
            Assert.True(ComparisonKey.MatchCString(keys, "-1:5"));
            Assert.False(ComparisonKey.MatchCString(keys, "123:5"));
            // A placeholder cut off after its width gives no keys at all.
            Assert.Null(ComparisonKey.BuildMatchKeys("%5."));
        }

        [Theory]
        [InlineData("lines", 3, 3, true)]
        [InlineData("bytes", 40, 2, true)]
        [InlineData("seconds", 10, 4, true)]
        [InlineData("minutes", 1, 6, false)]
        [InlineData("file", 0, 6, false)]
        public void StopAtQueuesOnlyTheLinesWithinItsLimit(string kind, int limit, int queued, bool stops)
        {
            StopAt stopAt = kind == "lines" ? new StopAtLines(limit) : kind == "bytes" ? new StopAtBytes(limit)
                : kind == "seconds" ? new StopAtSeconds(limit) : kind == "minutes" ? (StopAt)new StopAtMinutes(limit) : new StopAfterFile();
            // Lines of 15, 15, 17, 15, 15 and 15 bytes with their CRLF; the clock at 0, 5, 10, 15 and 20 s.
            string packet = "$TSB,12:00:00\r\n$TSB,12:00:05\r\n$GPS,1,52.0,5.1\r\n$TSB,12:00:10\r\n$TSB,12:00:15\r\n$TSB,12:00:20\r\n$TSB,12:0";
            Assert.Equal(stops, stopAt.ShouldStop(Encoding.UTF8.GetBytes(packet)));
            int count = 0;
            while (stopAt.TryDequeue(out _))
                count++;
            Assert.Equal(queued, count);
        }
    }
}
