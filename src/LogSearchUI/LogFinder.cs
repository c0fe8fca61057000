/*
 * Runs log-file searches on a connected device through one SFBLib instance and shows the results
 * in this control. A Search click turns the comma-separated search text into one key list per
 * field, then starts a SearchForTime, SearchForRange or SearchType walk. SFBLib reply events drive
 * that walk: a file-structure reply goes to directoryCallback, a pulled file advances the current
 * search, and a failure is passed to it. The walk reports back through its Found and Finished
 * callbacks, which post their updates to the UI thread, while ConstantUIUpdate copies its progress
 * into the bar.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using TorvaVo;
using GenericUILib;

namespace LogSearchUI
{
    public partial class LogFinder : UserControl, IToolBoxControl
    {
        public static String SEARCH_FILE_NAME = "\\SEARCH_TEMP.txt";
        /// <summary>
        /// All searches share this instance; its ProcessDone and ProcessFailed events step
        /// whichever search is current.
        /// </summary>
        private TorvaVo.SFBLib _finderSFB = new SFBLib("LogFinder", "na");
        private ConcurrentQueue<String> wholeTags = new ConcurrentQueue<String>();

        private const String DEFAULT_FOLDER_NAME = "/0000_NA";
        /// <summary>
        /// Holds the text after the last "\r\n" until a later chunk completes that line.
        /// </summary>
        private String unparsed = "";

        private DateTime searchStartTime = DateTime.Now;
        private DateTime searchEndTime = DateTime.Now;
        private DateTime targetedTime = DateTime.Now;
        /// <summary>
        /// Entry i holds the keys for the i-th comma field of the search text and is matched
        /// against field i of a log line.
        /// </summary>
        private List<ComparisonKey>[] searchTags;
        private Thread parserThread;
        /// <summary>
        /// Set only while a walk runs and cleared when it finishes, so a file-structure reply that
        /// arrives afterwards is dropped.
        /// </summary>
        private Action<List<TalnoLin.SFBFileInfo>> directoryCallback;
        // The walk now running or last run, and the number of files it found.
        private SearchType search;
        private int foundCount;
        /// <summary>
        /// Copied when a Search All starts, so changing the checkbox later does not change the
        /// running walk.
        /// </summary>
        private bool exactSize;

        public int IsForDeveloper => 2;

        public LogFinder()
        {
            InitializeComponent();
            _finderSFB.ProcessDone += FinderSFB_ProcessDone;
            _finderSFB.ProcessFailed += FinderSFB_ProcessFailed;
        }

        private void FinderSFB_ProcessFailed(object sender, SFBEventArgs e)
        {
            // With no search started yet, the failure is dropped.
            search?.SearchRequestFailed(e);
        }

        private void FinderSFB_ProcessDone(object sender, SFBEventArgs e)
        {
            switch (e.SFBEventState)
            {
                case SFBState.GetDeviceInfo:
                    // The search looks in the first file system the device names.
                    _finderSFB.selectedFSName = _finderSFB.CollectedFS[0];
                    break;
                case SFBState.GetFileStructure:
                    directoryCallback?.Invoke(_finderSFB.RetrievedFiles);
                    break;
                case SFBState.PullFilesFrom:
                    // Each pulled file moves the current walk on by one step.
                    search?.ProcessNextStep();
                    break;
            }
        }

        private void AddPacketToParse(Byte[] preProcessData)
        {
            // For example, unparsed "ab" plus data "c\r\nde" queues "abc" and leaves "de" waiting
            // for its line end.
            String wholePacket = unparsed + Encoding.UTF8.GetString(preProcessData);
            int index = wholePacket.IndexOf("\r\n");

            while (index != -1)
            {
                wholeTags.Enqueue(wholePacket.Substring(0, index));
                wholePacket = wholePacket.Substring(index + 2);
                index = wholePacket.IndexOf("\r\n");
            }

            unparsed = wholePacket;
        }

        private void ContainExcludeCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            textSearchLabel.Text = "Search For File " + (containExcludeCheckbox.Checked ? "Containing" : "Excluding") + ":";
        }

        private void WholeFileRadio_CheckedChanged(object sender, EventArgs e)
        {
            // Whole File needs no count, so the count box is off while it is chosen.
            withinCount.Enabled = wholeFileRadio.Checked == false;
        }

        private void TargetRadio_CheckedChanged(object sender, EventArgs e)
        {
            // Both radios share this handler, so exactly one of the two time boxes is enabled.
            targetTimeGroupbox.Enabled = targetRadio.Checked;
            rangeTimeGroupbox.Enabled = rangeRadio.Checked;
        }

        private void SearchTimeRadio_CheckedChanged(object sender, EventArgs e)
        {
            // "Search For Time" enables only the time box, and "Search All Files" enables only the
            // advanced box; the third radio, disabled by the designer, would enable both.
            timeSearchGroupBox.Enabled = advancedSearchRadio.Checked == false;
            advancedSearchGroupbox.Enabled = searchTimeRadio.Checked == false;
        }

        private string SearchMonth(DateTime dateTime)
        {
            // Pads the year to four digits and the month to two, so month 3 becomes "03".
            return $"/{dateTime.Year:D4}_{dateTime.Month:D2}";
        }

        private string SearchDate(DateTime dateTime)
        {
            return $"{SearchMonth(dateTime)}/{dateTime.Day:D2}_LOG_";
        }

        /// <summary>
        /// A line matches when its comma fields, in order, match the search's fields; with Match
        /// Exact Size it must also have no other fields.
        /// </summary>
        bool SearchFile(String data)
        {
            String[] fields = data.Split(',');
            int dataCount = fields.Count();
            int tagCount = searchTags.Count();
            // For search "a,b" and line "a,b,c": the count check passes (3 ≥ 2) and the extra
            // field is ignored, but with exact size it fails because 3 ≠ 2.
            if (dataCount < tagCount || (exactSize && dataCount != tagCount))
            {
                return false;
            }
            for (int i = 0; i < tagCount; i++)
            {
                if (!ComparisonKey.MatchCString(searchTags[i], fields[i]))
                {
                    return false;
                }
            }
            return true;
        }

        void SearchBtn_Click(object sender, EventArgs e)
        {
            // The keys are rebuilt on every click and before the mode is checked, so invalid text
            // stops time searches as well.
            String[] dataSets = searchForTextBox.Text.Split(',');
            searchTags = new List<ComparisonKey>[dataSets.Length];
            for (int i = 0; i < dataSets.Length; i++)
            {
                searchTags[i] = ComparisonKey.BuildMatchKeys(dataSets[i]);
                // A null key list marks a field that could not be parsed; no search starts.
                if (searchTags[i] == null)
                {
                    MessageBox.Show("Error: Match Results invalid!");
                    return;
                }
            }

            if (advancedSearchRadio.Checked)
            {
                SearchAll();
            }
            else if (targetRadio.Checked)
            {
                // The offset is added in whole or fractional hours: a picker value of 10:00 with
                // offset -5 becomes 05:00.
                SearchTargetTime(targetDateTimePicker.Value.AddHours((double)timeZoneOffset.Value));
            }
            else if (rangeRadio.Checked)
            {
                SearchRangeTime(fromTimePicker.Value.AddHours((double)timeZoneOffset.Value),
                    toTimePicker.Value.AddHours((double)timeZoneOffset.Value));
            }
        }

        public void ManageTags(String id, String data, String[] tags)
        {
            // Only "$SFB" tags are handled; any other id is ignored.
            switch (id)
            {
                case "$SFB":
                    _finderSFB.ParseCommand(tags);
                    break;
            }
        }
        public void ConnectionUI(bool comConnected, bool btConnected)
        {
            // As on the SFB tab, a connected device is asked for its file systems.
            if ((comConnected || btConnected) && _finderSFB.selectedFSName == "na")
            {
                _finderSFB.SendDeviceInfoRequest();
            }
        }
        public void ConstantUIUpdate()
        {
            if (search != null)
            {
                // The bar keeps its default 0 to 100 range, so Progress has to stay inside it.
                searchProgressBar.Value = search.Progress;
            }
        }

        private void LogFinder_Load(object sender, EventArgs e)
        {
            TimeSpan localZone = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
            // The offset control accepts -12 to 14, the range of the local offsets in use.
            timeZoneOffset.Value = (decimal)localZone.TotalHours;
        }

        void SearchTargetTime(DateTime targetTime)
        {
            // The walk looks from the day before the target to the day after it, so it can reach
            // into the month before or after.
            StartSearch(new SearchForTime(_finderSFB, new StopAfterFile(), targetTime));
        }

        void SearchRangeTime(DateTime startTime, DateTime endTime)
        {
            // Like a target search, each found file is checked to its end.
            StartSearch(new SearchForRange(startTime, endTime, _finderSFB, new StopAfterFile(), null));
        }

        void SearchAll()
        {
            exactSize = exactMatchCheckBox.Checked;
            // Only the Contains filter takes the occurrences choice.
            SearchLine searchFor = containExcludeCheckbox.Checked
                ? new SearchContains(SearchFile, occurrencesCheckbox.Checked)
                : (SearchLine)new SearchExcludes(SearchFile);
            StartSearch(new SearchType(_finderSFB, SearchWithin(), searchFor));
        }

        /// <summary>
        /// The part of each file that is searched, from the Within choices.
        /// </summary>
        StopAt SearchWithin()
        {
            // The count box has a minimum of 1; Whole File ignores the count.
            int count = (int)withinCount.Value;
            if (bytesRadio.Checked)
                return new StopAtBytes(count);
            if (linesRadio.Checked)
                return new StopAtLines(count);
            if (secondsRadio.Checked)
                return new StopAtSeconds(count);
            if (minRadio.Checked)
                return new StopAtMinutes(count);
            // Also reached when none of the other Within radios is checked.
            return new StopAfterFile();
        }

        /// <summary>
        /// Starts a walk of the device's log folders. The files it finds are listed in Results,
        /// with their matching lines, and Search is offered again when it ends.
        /// </summary>
        void StartSearch(SearchType newSearch)
        {
            search = newSearch;
            foundCount = 0;
            resultsGroupBox.Enabled = true;
            // Search stays disabled until Finished runs, so the UI starts one walk at a time.
            searchBtn.Enabled = false;
            outputTextBox.Clear();
            resultFileName.Text = "Searching...";
            searchProgressBar.Value = 0;

            newSearch.Found = (fileName, lines) =>
            {
                // The text is built on the calling thread; file "X" with lines "a" and "b" gives
                // "X\r\n    a\r\n    b\r\n", and null lines give the name alone.
                string text = fileName + "\r\n" + string.Concat((lines ?? new List<string>()).Select(l => "    " + l + "\r\n"));
                BeginInvoke(new Action(() =>
                {
                    foundCount++;
                    outputTextBox.AppendText(text);
                }));
            };
            // Posted after any Found updates, so foundCount already counts them; with 3 files the
            // text reads "3 log file(s) found. " followed by the reason.
            newSearch.Finished = reason => BeginInvoke(new Action(() =>
            {
                directoryCallback = null;
                searchProgressBar.Value = 100;
                resultFileName.Text = (foundCount == 0 ? "No log file found. " : foundCount + " log file(s) found. ") + reason;
                searchBtn.Enabled = true;
            }));
            // Set before the walk starts so its first file-structure reply reaches it.
            directoryCallback = files => newSearch.ProcessNextStep();
            newSearch.StartSearch();
        }

        private void OccurrencesCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            // The designer text "First" shows until the box is first toggled.
            occurrencesCheckbox.Text = occurrencesCheckbox.Checked ? "All" : "Single";
        }

    }
}
