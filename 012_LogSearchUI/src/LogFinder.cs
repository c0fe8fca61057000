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
        private TorvaVo.SFBLib _finderSFB = new SFBLib("LogFinder", "na");
        private ConcurrentQueue<String> wholeTags = new ConcurrentQueue<String>();

        private const String DEFAULT_FOLDER_NAME = "/0000_NA";
        private String unparsed = "";

        private DateTime searchStartTime = DateTime.Now;
        private DateTime searchEndTime = DateTime.Now;
        private DateTime targetedTime = DateTime.Now;
        private List<ComparisonKey>[] searchTags;
        private Thread parserThread;
        private Action<List<TalnoLin.SFBFileInfo>> directoryCallback;

        public int IsForDeveloper => 2;

        public LogFinder()
        {
            InitializeComponent();
            _finderSFB.ProcessDone += FinderSFB_ProcessDone;
            _finderSFB.ProcessFailed += FinderSFB_ProcessFailed;
        }

        private void FinderSFB_ProcessFailed(object sender, SFBEventArgs e)
        {
        }

        private void FinderSFB_ProcessDone(object sender, SFBEventArgs e)
        {
            switch (e.SFBEventState)
            {
                case SFBState.GetFileStructure:
                    // Only a complete listing is passed on, and other states are ignored.
                    directoryCallback?.Invoke(_finderSFB.RetrievedFiles);
                    break;
            }
        }

        private void AddPacketToParse(Byte[] preProcessData)
        {
            // Any text after the last CRLF is kept in unparsed and put in front of the next chunk,
            // so a line split across packets is queued whole. For example, "A\r\nB" then "C\r\n"
            // queues "A", then "BC".
            String wholePacket = unparsed + Encoding.UTF8.GetString(preProcessData);
            int index = wholePacket.IndexOf("\r\n");

            while (index != -1)
            {
                wholeTags.Enqueue(wholePacket.Substring(0, index));
                // Skip the two CRLF characters so they never appear at the start of the next
                // queued line.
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
            withinCount.Enabled = wholeFileRadio.Checked == false;
        }

        private void TargetRadio_CheckedChanged(object sender, EventArgs e)
        {
            targetTimeGroupbox.Enabled = targetRadio.Checked;
            rangeTimeGroupbox.Enabled = rangeRadio.Checked;
        }

        private void SearchTimeRadio_CheckedChanged(object sender, EventArgs e)
        {
            timeSearchGroupBox.Enabled = advancedSearchRadio.Checked == false;
            advancedSearchGroupbox.Enabled = searchTimeRadio.Checked == false;
            if (searchTimeRadio.Checked)
            {
                // Range is disabled in this mode, so Target is forced on first. Its handler then
                // enables the matching group box.
                targetRadio.Checked = true;
            }

            rangeRadio.Enabled = searchTimeRadio.Checked == false;
        }

        private string SearchMonth(DateTime dateTime)
        {
            // The year is padded to four digits and the month to two, so month 3 gives "_03".
            return $"/{dateTime.Year:D4}_{dateTime.Month:D2}";
        }

        private string SearchDate(DateTime dateTime)
        {
            return $"{SearchMonth(dateTime)}/{dateTime.Day:D2}_LOG_";
        }

        void SearchFile(String data)
        {
            int dataCount = data.Split(',').Count();
            int tagCount = searchTags.Count();
        }

        void SearchBtn_Click(object sender, EventArgs e)
        {
            // Split always returns at least one item, so empty text still builds one key list.
            // searchTags keeps the same index as dataSets.
            String[] dataSets = searchForTextBox.Text.Split(',');
            searchTags = new List<ComparisonKey>[dataSets.Length];
            for (int i = 0; i < dataSets.Length; i++)
            {
                searchTags[i] = ComparisonKey.BuildMatchKeys(dataSets[i]);
                if (dataSets[i] == null)
                {
                    MessageBox.Show("Error: Match Results invalid!");
                    return;
                }
            }

            if (targetRadio.Checked)
            {
                // The offset is added as hours to the picked time. For example, 10:00 with an
                // offset of -5 becomes 05:00.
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
            switch (id)
            {
                case "$SFB":
                    _finderSFB.ParseCommand(tags);
                    break;
            }
        }
        public void ConnectionUI(bool comConnected, bool btConnected)
        {

        }
        public void ConstantUIUpdate()
        {

        }

        private void LogFinder_Load(object sender, EventArgs e)
        {
            TimeSpan localZone = TimeZone.CurrentTimeZone.GetUtcOffset(DateTime.Now);
            // The offset control accepts only -12 to 12, so a local offset outside that range
            // makes this setter throw.
            timeZoneOffset.Value = (decimal)localZone.TotalHours;
        }

        void SearchTargetTime(DateTime targetTime)
        {
            // The day after the target can fall in the next month. For example, a target on the
            // 31st gives the following month here.
            int searchEndMonth = targetTime.AddDays(1).Month;
            int searchStartMonth = targetedTime.AddDays(-1).Month;
        }

        void SearchRangeTime(DateTime startTime, DateTime endTime)
        {

        }

        void SearchAll()
        {
        }

        private void OccurrencesCheckbox_CheckedChanged(object sender, EventArgs e)
        {
            occurrencesCheckbox.Text = occurrencesCheckbox.Checked ? "All" : "Single";
        }

    }
}
