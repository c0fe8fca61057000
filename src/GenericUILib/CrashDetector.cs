using System.Text;

namespace GenericUILib
{
    /// <summary>
    /// Watches the device's lines for an mbed fault report, the block from
    /// "++ MbedOS Fault Handler ++" to "-- MbedOS Fault Handler --", and shows each whole report in
    /// the Crash Parser window.
    /// </summary>
    public class CrashDetector
    {
        public const string REPORT_START = "++ MbedOS Fault Handler ++";
        public const string REPORT_END = "-- MbedOS Fault Handler --";

        private StringBuilder _report;
        private CrashParserForm _crashParser;

        /// <summary>
        /// Takes one device line; called on the UI thread.
        /// </summary>
        public void Dispatch(string line)
        {
            if (line.Contains(REPORT_START))
                _report = new StringBuilder();
            if (_report == null)
                return;

            _report.Append(line);
            if (!line.Contains(REPORT_END))
                return;

            if (_crashParser == null || _crashParser.IsDisposed)
                _crashParser = new CrashParserForm();
            _crashParser.ShowReport(_report.ToString());
            _report = null;
        }
    }
}
