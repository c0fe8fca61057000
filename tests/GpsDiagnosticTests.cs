/*
 * Checks the GPS Diagnostics tab from outside. Each test builds device lines as text, hands them
 * to GeneralLib.ManageTabData and then runs the control's ConstantUIUpdate itself. It then reads
 * labels and the plotted point arrays through App's reflection helpers. Outgoing commands are
 * captured by swapping GeneralLib.SendData for a recorder. Dispose switches diagnostics back off,
 * restores the sender and shows the earlier tab, so every test starts with diagnostics disabled.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using GenericUILib;
using GPSDiagnosticUI;
using Xunit;

namespace PelraNia.Tests
{
    /// <summary>
    /// The GPS Diagnostics tab: device lines go in as the program hands them on
    /// (GeneralLib.ManageTabData → ManageTags), labels and points are read after ConstantUIUpdate.
    /// </summary>
    public class GpsDiagnosticTests : IDisposable
    {
        private readonly DiagnosticControl control = App.Field<DiagnosticControl>("diagnosticControl1");
        private readonly TabPage shownTab;
        private readonly Action<object> sendData;
        /// <summary>
        /// Every command the program tried to send while a test ran, in order; filled by the
        /// replacement SendData delegate.
        /// </summary>
        private readonly List<string> sent = new List<string>();
        /// <summary>
        /// The control's pointIndex taken right after enabling, so Points reads only what this test
        /// plotted, not what earlier tests left in the arrays.
        /// </summary>
        private int start;

        public GpsDiagnosticTests()
        {
            // ShowTab's result is the tab to show again in Dispose.
            shownTab = App.ShowTab("diagnosticsTab");
            // A non-null AddPointEvent is taken as the sign that the tab has loaded; without this
            // wait the first lines could reach an unready control.
            Assert.True(App.WaitFor(() => DiagnosticControl.AddPointEvent != null), "The tab did not load.");
            sendData = GeneralLib.SendData;
            // Locked because the recorder may be called from a thread other than the test's.
            GeneralLib.SendData = data => { lock (sent) sent.Add((string)data); };
        }

        public void Dispose()
        {
            // A test that left diagnostics on would make the next test's Enable click switch them
            // off, so the button is clicked again only while DiagnosticEnable is true.
            if (App.Get<bool>(control, "DiagnosticEnable"))
                Click("b_enable");
            GeneralLib.SendData = sendData;
            App.ShowTab(shownTab);
        }

        private void Click(string button) => App.Ui(() => App.Get<Button>(control, button).PerformClick());

        private void Enable()
        {
            Click("b_enable");
            // Read after the click, so any point plotted during enabling counts as the test's own.
            start = App.Get<int>(control, "pointIndex");
        }

        private string Label(string name) => App.Ui(() => App.Get<Control>(control, name).Text);

        /// <summary>
        /// Field order follows the $LLGPS line: the defaults give the labels checked below, 17
        /// satellites, 1.6 s correction age, 0.02 m/s and 14 mm accuracy, and each named argument
        /// replaces one field.
        /// </summary>
        private static string LLGPS(string lat = "52.0907378", string lon = "5.1214201", string rtk = "4", string heading = "90.0", string pDOP = "1.4") =>
            $"$LLGPS,3,{lat},{lon},12.300,{rtk},17,1.6,0.02,{heading},{pDOP},0.8,1.1,14,25,1,1,0.200";

        private void Feed(params string[] lines)
        {
            foreach (string line in lines)
            {
                string[] tags = line.Split(',');
                // The first comma field is the message name, passed with all fields and the whole
                // line, as the program does it.
                GeneralLib.ManageTabData(tags[0], tags, line);
            }
            // Run directly so labels and points show the fed lines before anything is asserted.
            App.Call(control, "ConstantUIUpdate");
        }

        /// <summary>The points plotted since diagnostics were enabled, in order (up to the NaN marker).</summary>
        private List<(double X, double Y)> Points()
        {
            var xs = App.Get<double[]>(control, "pointsX");
            var ys = App.Get<double[]>(control, "pointsY");
            int end = App.Get<int>(control, "pointIndex");
            // Counts pointIndex - start entries, e.g. start 10 and pointIndex 12 gives the points
            // at 10 and 11.
            return Enumerable.Range(start, end - start).Select(i => (xs[i], ys[i])).ToList();
        }

        [Fact]
        public void EnableSendsTheDebugCommandWithTheGpsBitAndEnablesResetAll()
        {
            // The request names dGPS at index 12, which is what Enable's GPS bit is taken from.
            GeneralLib.ManageTabData("$DEBUGIDREQUEST", "$DEBUGIDREQUEST,dCAN,0,dGPS,12".Split(','), "");
            ulong options = GeneralLib.debugOptions;
            // With options set to 1, the expected command value 4097 is 1 plus 1 << 12, the
            // announced GPS bit; the finally block puts the options back for other tests.
            GeneralLib.debugOptions = 1;
            try
            {
                Click("b_enable");
            }
            finally
            {
                GeneralLib.debugOptions = options;
            }
            Assert.Equal(new[] { "$DEBUG_OUT,4097" }, sent);
            Assert.Equal("Disable GNSS Diagnostics", Label("b_enable"));
            Assert.True(App.Ui(() => App.Get<Button>(control, "b_resetAll").Enabled));

            Click("b_enable");
            Assert.Equal("Enable GNSS Diagnostics", Label("b_enable"));
            Assert.False(App.Ui(() => App.Get<Button>(control, "b_resetAll").Enabled));
            // Disabling sends nothing, so the one enable command is still all that was sent.
            Assert.Single(sent);
        }

        [Fact]
        public void LlgpsLinesFillTheLabelsAndEveryFifthPointIsPlotted()
        {
            Enable();
            // F5 gives latitudes 52.09000 to 52.09006; the last one is shown with seven decimals
            // as 52.0900600.
            var lines = Enumerable.Range(0, 7).Select(i => LLGPS(lat: (52.09 + i * 0.00001).ToString("F5"))).ToArray();
            Feed(lines);

            Assert.Equal("7", Label("l_validUpdates"));
            Assert.Equal("52.0900600 deg", Label("l_latitude"));
            Assert.Equal("5.1214201 deg", Label("l_longitude"));
            Assert.Equal("0.02 m/s", Label("l_velocity"));
            Assert.Equal("17", Label("l_sats"));
            Assert.Equal("> 1.6 seconds", Label("l_correctionAge"));
            Assert.Equal("14 mm", Label("l_positionAccuracy"));
            // Samples 1 and 6 are plotted, in metres from the first: 5 × 0.00001° of latitude north.
            var points = Points();
            Assert.Equal(2, points.Count);
            Assert.Equal((0.0, 0.0), points[0]);
            Assert.Equal(0, points[1].X, 6);
            Assert.Equal(5 * 1.113195, points[1].Y, 3);
        }

        [Fact]
        public void GpsPlLinesShowPercentagesAndSizeTheAccuracyEllipse()
        {
            Enable();
            // The two percentages are what the label shows for this $GPS_PL line; the label is the
            // same one that shows millimetres for $LLGPS lines.
            Feed("$GPS_PL,1.0e-07,1,1,1,300,600,910,120,130,140,35");
            Assert.Equal("N-S: 98.0% | E-W: 96.1%", Label("l_positionAccuracy"));

            // The ellipse takes its size once a position arrives; the expected radii are the 600
            // and 300 fields of the $GPS_PL line divided by 1000.
            Feed(LLGPS());
            object ellipse = App.Get<object>(control, "totalAccuracy");
            Assert.Equal(0.6, App.Get<double>(ellipse, "xRadius"), 6);
            Assert.Equal(0.3, App.Get<double>(ellipse, "yRadius"), 6);
        }

        [Fact]
        public void ResetAllMakesTheNextPointTheOriginAndClearsTheTrack()
        {
            Enable();
            // Longitude steps of 0.0001° over six lines make sample 6, the second plotted point,
            // lie east of the first.
            Feed(Enumerable.Range(0, 6).Select(i => LLGPS(lon: (5.12 + i * 0.0001).ToString("F4"))).ToArray());
            Assert.NotEqual(0, Points()[1].X);

            Click("b_resetAll");
            // Two identical lines after the reset: the first becomes the new origin and the second
            // lands on it, so every point is at (0, 0) and the update count restarts at 2.
            Feed(LLGPS(lat: "52.1", lon: "5.2"), LLGPS(lat: "52.1", lon: "5.2"));
            Assert.Equal("2", Label("l_validUpdates"));
            Assert.Equal(52.1, App.Get<double>(control, "centerLatitude"));
            Assert.All(Points(), p => Assert.Equal((0.0, 0.0), p));
        }

        [Fact]
        public void DeviceNumbersReadTheSameInEveryCulture()
        {
            Enable();
            CultureInfo culture = Thread.CurrentThread.CurrentCulture;
            // German culture uses a comma as decimal separator, so a parse that followed the
            // current culture would misread 52.0907378.
            Thread.CurrentThread.CurrentCulture = new CultureInfo("de-DE");
            try
            {
                GeneralLib.ManageTabData("$LLGPS", LLGPS().Split(','), LLGPS());
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = culture;
            }
            // No lines; the labels are only refreshed, and outside the German culture.
            Feed();
            Assert.Equal("52.0907378 deg", Label("l_latitude"));
            Assert.Equal("90.0 deg (E)", Label("l_heading"));
        }

        /// <summary>
        /// Rows pair a heading, pDOP and RTK state with their words, e.g. 355° reads N and 101°
        /// reads E, a negative heading reads N/A, pDOP 0.8 is Excellent, 2.5 Moderate and 25 Poor,
        /// and RTK 4 is FIXED, 5 FLOAT and 1 UNKNOWN.
        /// </summary>
        [Theory]
        [InlineData("355.0", "0.8", "4", "355.0 deg (N)", "0.8 - ★★★★★ (Excellent)", "FIXED")]
        [InlineData("101.0", "2.5", "5", "101.0 deg (E)", "2.5 - ★★★☆☆ (Moderate)", "FLOAT")]
        [InlineData("-20.0", "25", "1", "-20.0 deg (N/A)", "25 - ☆☆☆☆☆ (Poor)", "UNKNOWN")]
        public void HeadingDopAndRtkStateAreShownInWords(string heading, string pDOP, string rtk, string headingText, string visibility, string state)
        {
            Enable();
            Feed(LLGPS(heading: heading, pDOP: pDOP, rtk: rtk));
            Assert.Equal(headingText, Label("l_heading"));
            Assert.Equal(visibility, Label("l_satVisibility"));
            Assert.Equal(state, Label("l_correctionState"));
        }

        /// <summary>
        /// Rows cover a line one field short, an unparsable latitude, a non-integer RTK state, a
        /// $GPS_PL line one field short and a non-integer field inside $GPS_PL.
        /// </summary>
        [Theory]
        [InlineData("$LLGPS,3,52.1,5.2,12.3,4,17,1.6,0.02,90.0,1.4,0.8,1.1,14,25,1,1")]
        [InlineData("$LLGPS,3,52.1x,5.2,12.3,4,17,1.6,0.02,90.0,1.4,0.8,1.1,14,25,1,1,0.2")]
        [InlineData("$LLGPS,3,52.1,5.2,12.3,4.5,17,1.6,0.02,90.0,1.4,0.8,1.1,14,25,1,1,0.2")]
        [InlineData("$GPS_PL,1.0e-07,1,1,1,300,600,910,120,130,140")]
        [InlineData("$GPS_PL,1.0e-07,1,1,1,300,6.5,910,120,130,140,35")]
        public void ShortOrUnparsableLinesAreSkipped(string line)
        {
            Enable();
            Feed(LLGPS());
            // Fed twice, so neither a first nor a repeated bad line changes the count, labels or
            // track left by the one good line.
            Feed(line);
            Feed(line);
            Assert.Equal("1", Label("l_validUpdates"));
            Assert.Equal("52.0907378 deg", Label("l_latitude"));
            Assert.Equal("14 mm", Label("l_positionAccuracy"));
            Assert.Single(Points());
        }
    }
}
