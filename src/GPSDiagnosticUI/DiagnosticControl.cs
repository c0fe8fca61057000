/*
 * Shows live GNSS diagnostics in a user control. ManageTags parses "$LLGPS" and "$GPS_PL" field
 * arrays into static lists guarded by locks, and ConstantUIUpdate later takes only the newest
 * entry of each to fill the labels and redraw three ScottPlot charts. Every fifth valid position
 * also goes through AddPointEvent to AddPoint, which converts it to metres from a chosen origin
 * and writes it into a ring buffer of X/Y arrays that all three scatter plots read directly. The
 * Load handler must run first, because it builds the charts and wires AddPointEvent; until then
 * positions are parsed but never plotted.
 */
using GenericUILib;
using ScottPlot;
using ScottPlot.Plottable;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Windows.Forms;

namespace GPSDiagnosticUI
{
    public partial class DiagnosticControl : UserControl, IToolBoxControl
    {

        /// <summary>
        /// Capacity of the position ring buffer. Once pointIndex wraps, the oldest positions are
        /// overwritten in place.
        /// </summary>
        const int PointsMax = 10000;

        /// <summary>
        /// A plane position pair, in whatever units the caller supplies; CalculateDistance takes
        /// two of these.
        /// </summary>
        private struct PosXY
        {
            public double X;
            public double Y;
            public PosXY(double x, double y)
            {
                X = x;
                Y = y;
            }
        }
        /// <summary>
        /// Both fields are static, so they are shared by every instance. DiagnosticEnable gates
        /// both parsing and UI updates. ValidDataCount counts every parsed "$LLGPS" message,
        /// including the ones that are not plotted.
        /// </summary>
        private static bool DiagnosticEnable = false;
        private static long ValidDataCount = 0;

        /// <summary>
        /// Seventeen entries, with "N" repeated at the end, so that headings which round up to
        /// index 16 (for example 354 deg gives 15.73, which rounds to 16) still map to north.
        /// </summary>
        private readonly string[] Compass = new[] { "N", "NNE", "NE", "ENE", "E", "ESE", "SE", "SSE", "S", "SSW", "SW", "WSW", "W", "WNW", "NW", "NNW", "N"};
        /// <summary>
        /// Static queues filled by ManageTags and emptied by ConstantUIUpdate. Both sides take the
        /// list's lock before changing it.
        /// </summary>
        private static readonly List<GPSData> gpsData = new List<GPSData>();
        private static readonly List<PLData> plData = new List<PLData>();

        /// <summary>
        /// The charts are handed these array references once in InitializeChart, so writes from
        /// AddPoint appear on the next Refresh. The arrays must never be reallocated, or the plots
        /// would keep drawing the old ones.
        /// </summary>
        private readonly double[] pointsX = new double[PointsMax];
        private readonly double[] pointsY = new double[PointsMax];

        public int IsForDeveloper { get; }

        /// <summary>
        /// Stays false until the first point after construction or reset. The next AddPoint then
        /// takes its position as the chart origin.
        /// </summary>
        private bool ChartCenterInitialized = false;
        private double centerLatitude = 0, centerLongitude = 0;
        private int pointIndex = 0;
        /// <summary>
        /// The accuracy ellipse currently drawn on the small drift chart. AddPoint replaces it on
        /// each call.
        /// </summary>
        private Ellipse totalAccuracy;

        /// <summary>
        /// Set in the Load handler to this instance's AddPoint. It is static, so the instance that
        /// loaded last receives the points; while it is null, points are skipped.
        /// </summary>
        public static Action<double, double, double, double> AddPointEvent = null;

        /// <summary>
        /// Protection levels in metres from the latest "$GPS_PL" message. A value of -1 means none
        /// has been received yet, and ManageTags replaces it with 999.
        /// </summary>
        private static double northPL = -1, eastPL = -1;

        public DiagnosticControl()
        {
            InitializeComponent();
        }

        private void DiagnosticControl_Load(object sender, EventArgs e)
        {
            PopulateToolTips();
            InitializeChart();
            AddPointEvent = AddPoint;
        }

        /// <summary>
        /// Builds both drift charts and the map over the shared arrays. The small chart draws rings
        /// at 0.1, 0.25 and 0.5 m and the large one at 1, 5 and 10 m, each labelled at the bottom
        /// of its ring (0, -r). AxisAuto runs before the large chart's scatter is added, so the
        /// initial view fits the rings.
        /// </summary>
        private void InitializeChart()
        {

            sp_driftSmall.Configuration.WarnIfRenderNotCalledManually = false;
            sp_driftLarge.Configuration.WarnIfRenderNotCalledManually = false;
            sp_map.Configuration.WarnIfRenderNotCalledManually = false;

            // With the Gap setting, the NaN slot that AddPoint keeps ahead of the newest point
            // breaks the line, so the newest point is not joined to the oldest one after a wrap.
            sp_driftSmall.Plot.AddScatter(pointsX, pointsY, Color.Green, markerSize: 1, markerShape: MarkerShape.filledCircle).OnNaN = ScottPlot.Plottable.ScatterPlot.NanBehavior.Gap;

            sp_driftSmall.Plot.YAxis.Hide(true);
            sp_driftLarge.Plot.YAxis.Hide(true);
            sp_driftSmall.Plot.XAxis.Hide(true);
            sp_driftLarge.Plot.XAxis.Hide(true);
            sp_driftSmall.Plot.YAxis2.Hide(true);
            sp_driftLarge.Plot.YAxis2.Hide(true);

            sp_driftSmall.Configuration.Pan = false;
            sp_driftLarge.Configuration.Pan = false;
            sp_driftSmall.Configuration.Zoom = false;
            sp_driftLarge.Configuration.Zoom = false;

            // Locks the axes to an equal scale so that metres match on X and Y and the rings stay
            // circular.
            sp_driftSmall.Plot.AxisScaleLock(enable: true, EqualScaleMode.PreserveSmallest);
            sp_driftLarge.Plot.AxisScaleLock(enable: true, EqualScaleMode.PreserveSmallest);

            sp_driftSmall.Plot.Title("GNSS Position Drift Monitor", bold: true);
            sp_driftLarge.Plot.Title("GNSS Position Drift Monitor", bold: true);

            sp_driftSmall.Plot.AddCrosshair(0, 0);
            sp_driftLarge.Plot.AddCrosshair(0, 0);

            sp_driftSmall.Plot.AddEllipse(0, 0, .1, .1, Color.LightGreen, lineStyle: LineStyle.Dash);
            sp_driftLarge.Plot.AddEllipse(0, 0, 1, 1, Color.Orange, lineStyle: LineStyle.Dash);

            sp_driftSmall.Plot.AddText("0.1 m", 0, -0.1, size: 12, color: Color.Gray);
            sp_driftLarge.Plot.AddText("1.0 m", 0, -1, size: 12, color: Color.Gray);

            sp_driftSmall.Plot.AddEllipse(0, 0, .25, .25, Color.LightGreen, lineStyle: LineStyle.DashDotDot);
            sp_driftLarge.Plot.AddEllipse(0, 0, 5, 5, Color.Red, lineStyle: LineStyle.Dash);

            sp_driftSmall.Plot.AddText("0.25 m", 0, -0.25, size: 12, color: Color.Gray);
            sp_driftLarge.Plot.AddText("5.0 m", 0, -5, size: 12, color: Color.Gray);

            sp_driftSmall.Plot.AddEllipse(0, 0, .5, .5, Color.Orange, lineStyle: LineStyle.DashDotDot);
            sp_driftLarge.Plot.AddEllipse(0, 0, 10, 10, Color.Black, lineStyle: LineStyle.Dash);

            sp_driftSmall.Plot.AddText("0.5 m", 0, -0.5, size: 12, color: Color.Gray);
            sp_driftLarge.Plot.AddText("10.0 m", 0, -10, size: 12, color: Color.Gray);

            sp_driftSmall.Plot.AxisAuto();
            sp_driftLarge.Plot.AxisAuto();

            sp_driftLarge.Plot.AddScatter(pointsX, pointsY, Color.Green, lineWidth: 3, markerSize: 1, markerShape: MarkerShape.filledCircle).OnNaN = ScottPlot.Plottable.ScatterPlot.NanBehavior.Gap;

            sp_map.Plot.AddScatterLines(pointsX, pointsY, Color.Green, lineWidth: 2).OnNaN = ScottPlot.Plottable.ScatterPlot.NanBehavior.Gap;

            sp_map.Plot.AxisScaleLock(enable: true, EqualScaleMode.PreserveSmallest);

            sp_map.Plot.AddCrosshair(0, 0);

            // Takes the same lock as AddPoint, which changes the small chart's plottables.
            lock (sp_driftSmall)
                sp_driftSmall.Refresh(false, false);
            sp_driftLarge.Refresh(false, false);
            sp_map.Refresh(false, false);
        }

        /// <summary>
        /// Receives a tag id and its split fields. Messages are ignored while diagnostics are off.
        /// Every valid "$LLGPS" message is queued for the labels, while "$GPS_PL" messages only
        /// update the queued protection levels.
        /// </summary>
        public void ManageTags(string id, string data, string[] tags)
        {
            if (DiagnosticEnable && id == "$LLGPS")
            {
                if (TryParseLLGPSData(tags, out GPSData gData))
                {
                    // Post-increment tests the count before it is raised. The first message tests
                    // 0, so it is plotted, and after that one message in every five is plotted.
                    if (ValidDataCount++ % 5 == 0)
                    {
                        // Until a protection level arrives, a 999 m placeholder is passed as the
                        // ellipse radius.
                        var northAccuracy = northPL < 0 ? 999 : northPL;
                        var eastAccuracy = eastPL < 0 ? 999 : eastPL;
                        AddPointEvent?.Invoke(gData.latitude, gData.longitude, northAccuracy, eastAccuracy);
                    }

                    lock (gpsData)
                    {
                        gpsData.Add(gData);
                    }
                }
            }
            else if (DiagnosticEnable && id == "$GPS_PL")
            {
                if (TryParsePLData(tags, out PLData pData))
                {
                    lock (plData) { plData.Add(pData); }
                }
            }
        }

        public void ConnectionUI(bool comConnected, bool btConnected)
        {
        }

        /// <summary>
        /// Runs periodically on the UI side. Count is read outside the lock as a quick check; the
        /// lock then guards taking the newest item and discarding the rest. An rtkState of 4 shows
        /// FIXED, 5 shows FLOAT, and any other value shows UNKNOWN.
        /// </summary>
        public void ConstantUIUpdate()
        {
            if (DiagnosticEnable)
            {
                if (gpsData.Count > 0)
                {
                    GPSData gData;
                    lock (gpsData)
                    {
                        gData = gpsData.Last();
                        gpsData.Clear();
                    }

                    var rtkState = gData.rtkState == 4 ? "FIXED" : gData.rtkState == 5 ? "FLOAT" : "UNKNOWN";

                    l_validUpdates.Text = $"{ValidDataCount}";
                    l_longitude.Text = $"{gData.longitude:F7} deg";
                    l_latitude.Text = $"{gData.latitude:F7} deg";
                    l_velocity.Text = $"{gData.velocity:F2} m/s";
                    l_heading.Text = $"{gData.heading:F1} deg ({HeadingToCompass(gData.heading)})";
                    l_sats.Text = $"{gData.numberOfSatellites}";
                    l_satVisibility.Text = $"{gData.pDOP} - {DOPQuality(gData.pDOP)}";
                    l_correctionAge.Text = $"> {gData.correctionAge} seconds";
                    l_correctionState.Text = $"{rtkState ?? ""}";
                    l_positionAccuracy.Text = $"{gData.horizontalAccuracyMM} mm";
                }
                if (plData.Count > 0)
                {
                    PLData pData;
                    lock (plData)
                    {
                        pData = plData.Last();
                        plData.Clear();
                    }
                    // Divides the raw values by 1000 to give the metres used by
                    // AccuracyMetersToPercent and AddPoint; for example, 1500 becomes 1.5.
                    northPL = (double)pData.plPos1 / 1000;
                    eastPL = (double)pData.plPos2 / 1000;

                    // This text replaces the millimetre accuracy written above in the same tick.
                    // For example, 1.5 m gives exp(-0.1), about 0.905, which shows as 90.5%.
                    l_positionAccuracy.Text = $"N-S: {AccuracyMetersToPercent(northPL) * 100:F1}% | E-W: {AccuracyMetersToPercent(eastPL) * 100:F1}%";
                }
                try
                {
                    // An ArgumentException from the small chart's redraw is ignored, so the large
                    // chart and the map still refresh in this tick.
                    lock (sp_driftSmall)
                        sp_driftSmall.Refresh(false, false);
                }
                catch (ArgumentException) { }
                sp_driftLarge.Refresh(false, false);
                sp_map.Refresh(false, false);
            }
        }

        /// <summary>
        /// Divides the heading into 22.5 degree sectors. For example, 100 deg gives 4.44, which
        /// rounds to 4, "E". A negative remainder can round to -1 (for -20 deg), and that returns
        /// "N/A". Math.Round rounds halves to even, so 11.25 deg gives 0.5, which rounds to 0, "N".
        /// </summary>
        public string HeadingToCompass(double heading)
        {
            int index = (int)Math.Round(((heading % 360) / 22.5), 0); // Each 'point' is 22.5 degrees, round to the nearest index
            if (index < 0 || Compass.Length <= index) { return "N/A"; }
            return Compass[index];
        }

        /// <summary>
        /// The first point after a reset becomes the origin and clears the arrays. Offsets use
        /// 111319.5 m per degree, with longitude scaled by the cosine of the origin latitude; for
        /// example, 0.00001 deg of latitude is about 1.11 m. The accuracy ellipse is drawn around
        /// the newest point, with east accuracy as the X radius and north accuracy as the Y radius.
        /// </summary>
        public void AddPoint(double lat, double lon, double northAccuracy, double eastAccuracy)
        {
            if (!ChartCenterInitialized)
            {
                centerLatitude = lat;
                centerLongitude = lon;
                ChartCenterInitialized = true;

                // Clear the arrays
                Array.Clear(pointsX, 0, pointsX.Length);
                Array.Clear(pointsY, 0, pointsY.Length);
            }

            double metersX = (lon - centerLongitude) * 111319.5 * Math.Cos(Deg2Rad(centerLatitude));
            double metersY = (lat - centerLatitude) * 111319.5;

            // Plot the total accuracy estimation ellipse
            lock (sp_driftSmall)
            {
                sp_driftSmall.Plot.Remove(totalAccuracy);
                totalAccuracy = sp_driftSmall.Plot.AddEllipse(metersX, metersY, eastAccuracy, northAccuracy, Color.Red, lineStyle: LineStyle.DashDotDot);
            }

            // Save the GPS coordinate
            pointsX[pointIndex] = metersX;
            pointsY[pointIndex] = metersY;

            // Move the NaN marker ahead of the next position
            pointIndex = (pointIndex + 1) % PointsMax;
            pointsX[pointIndex] = double.NaN;
            pointsY[pointIndex] = double.NaN;
        }

        /// <summary>
        /// Converts the origin latitude for Math.Cos in AddPoint.
        /// </summary>
        private double Deg2Rad(double x)
        {
            return x * Math.PI / 180.0;
        }

        private double Rad2Deg(double x)
        {
            return x * 180.0 / Math.PI;
        }

        /// <summary>
        /// Straight-line distance between two plane positions.
        /// </summary>
        private double CalculateDistance(PosXY posA, PosXY posB)
        {
            var xdif = posA.X - posB.X;
            var ydif = posA.Y - posB.Y;
            return Math.Sqrt((xdif * xdif) + (ydif * ydif));
        }

        /// <summary>
        /// Attaches info and warning tooltips to the enable and reset buttons through GeneralLib.
        /// </summary>
        public void PopulateToolTips()
        {
            GeneralLib.SetToolTip(b_enable, "Turns on the GPS output on the device to enable the graphs to be drawn with the current lat/lon positions", ToolTipIcon.Info);
            GeneralLib.SetToolTip(b_resetAll, "Resets and clears the GPS graphs and received data.", ToolTipIcon.Warning);
        }

        /// <summary>
        /// Maps fields 1 through 17 onto GPSData only when every field parses. On failure it
        /// returns false with a default GPSData.
        /// </summary>
        private static bool TryParseLLGPSData(string[] elements, out GPSData data)
        {
            data = new GPSData();

            // Needs at least 18 fields, with element 0 holding the tag id. If any one field fails
            // to parse, the whole message is rejected. The device writes numbers with a decimal
            // point, whatever the PC's culture.
            NumberStyles f = NumberStyles.Float;
            CultureInfo c = CultureInfo.InvariantCulture;
            if (elements.Length >= 18 &&
                int.TryParse(elements[1], out int fixType) && double.TryParse(elements[2], f, c, out double latitude) &&
                double.TryParse(elements[3], f, c, out double longitude) && double.TryParse(elements[4], f, c, out double altitude) &&
                int.TryParse(elements[5], out int rtkState) && int.TryParse(elements[6], out var numOfSats) &&
                double.TryParse(elements[7], f, c, out double correctionAge) && double.TryParse(elements[8], f, c, out double velocity) &&
                double.TryParse(elements[9], f, c, out double heading) && double.TryParse(elements[10], f, c, out double pDOP) &&
                double.TryParse(elements[11], f, c, out double hDOP) && double.TryParse(elements[12], f, c, out double vDOP) &&
                int.TryParse(elements[13], out int horizontalAccuracyMM) && int.TryParse(elements[14], out int verticalAccuracyMM) &&
                int.TryParse(elements[15], out int gnssFixOK) && int.TryParse(elements[16], out int diffSoln) && double.TryParse(elements[17], f, c, out var timeDiff))
            {
                data.fixType = fixType;
                data.latitude = latitude;
                data.longitude = longitude;
                data.altitude = altitude;
                data.rtkState = rtkState;
                data.numberOfSatellites = numOfSats;
                data.correctionAge = correctionAge;
                data.velocity = velocity;
                data.heading = heading;
                data.pDOP = pDOP;
                data.hDOP = hDOP;
                data.vDOP = vDOP;
                data.horizontalAccuracyMM = horizontalAccuracyMM;
                data.verticalAccuracyMM = verticalAccuracyMM;
                data.gnssFixOK = gnssFixOK;
                data.diffSoln = diffSoln;
                data.timeDiff = timeDiff;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Unlike the "$LLGPS" parser, this uses the current culture and fills every field it can.
        /// A failed double becomes NaN and a failed steer value becomes 0. It returns false if any
        /// field failed, including a field that parses to NaN itself.
        /// </summary>
        private static bool TryParseCRGSendData(string[] elements, out CRGSendData data)
        {
            data = new CRGSendData();

            if (elements.Length < 11) { return false; }

            bool valid = true;
            data.latitude = double.TryParse(elements[1], out double latitude) ? latitude : double.NaN;
            valid &= !double.IsNaN(latitude);
            data.longitude = double.TryParse(elements[2], out double longitude) ? longitude : double.NaN;
            valid &= !double.IsNaN(longitude);
            data.altitude = double.TryParse(elements[3], out double altitude) ? altitude : double.NaN;
            valid &= !double.IsNaN(altitude);
            data.roll = double.TryParse(elements[4], out double roll) ? roll : double.NaN;
            valid &= !double.IsNaN(roll);
            data.pitch = double.TryParse(elements[5], out double pitch) ? pitch : double.NaN;
            valid &= !double.IsNaN(pitch);
            data.bearing = double.TryParse(elements[6], out double bearing) ? bearing : double.NaN;
            valid &= !double.IsNaN(bearing);
            data.speed = double.TryParse(elements[7], out double speed) ? speed : double.NaN;
            valid &= !double.IsNaN(speed);
            data.yawRate = double.TryParse(elements[8], out double yawRate) ? yawRate : double.NaN;
            valid &= !double.IsNaN(yawRate);
            bool steerValid = int.TryParse(elements[9], out int steerAlgorithm);
            data.steerAlgorithm = steerValid ? steerAlgorithm : 0;
            valid &= steerValid;
            data.timeMS = double.TryParse(elements[10], out double timeMS) ? timeMS : double.NaN;
            return valid & !double.IsNaN(timeMS);
        }

        /// <summary>
        /// Same scheme as the parser above, but needs 10 fields, with the operating mode at index 8
        /// and time at index 9.
        /// </summary>
        private static bool TryParseCRGE2CData(string[] elements, out CRGE2Data data)
        {
            data = new CRGE2Data();

            if (elements.Length < 10) { return false; }

            bool valid = true;
            data.roll = double.TryParse(elements[1], out double roll) ? roll : double.NaN;
            valid &= !double.IsNaN(roll);
            data.pitch = double.TryParse(elements[2], out double pitch) ? pitch : double.NaN;
            valid &= !double.IsNaN(pitch);
            data.yaw = double.TryParse(elements[3], out double yaw) ? yaw : double.NaN;
            valid &= !double.IsNaN(yaw);
            data.speed = double.TryParse(elements[4], out double speed) ? speed : double.NaN;
            valid &= !double.IsNaN(speed);
            data.latitude = double.TryParse(elements[5], out double latitude) ? latitude : double.NaN;
            valid &= !double.IsNaN(latitude);
            data.longitude = double.TryParse(elements[6], out double longitude) ? longitude : double.NaN;
            valid &= !double.IsNaN(longitude);
            data.altitude = double.TryParse(elements[7], out double altitude) ? altitude : double.NaN;
            valid &= !double.IsNaN(altitude);
            bool opModeValid = int.TryParse(elements[8], out int opMode);
            data.opMode = opModeValid ? opMode : 0;
            valid &= opModeValid;
            data.timeMS = double.TryParse(elements[9], out double timeMS) ? timeMS : double.NaN;
            return valid & !double.IsNaN(timeMS);
        }

        /// <summary>
        /// Needs 12 fields. Only the first value is parsed with the invariant culture; the rest are
        /// plain integers. ConstantUIUpdate uses plPos1 as the north-south value and plPos2 as the
        /// east-west value.
        /// </summary>
        private static bool TryParsePLData(string[] elements, out PLData data)
        {
            data = new PLData();

            if (elements.Length >= 12 && double.TryParse(elements[1], NumberStyles.Float, CultureInfo.InvariantCulture, out double tmirValue) && int.TryParse(elements[2], out int plPosValid)
                && int.TryParse(elements[3], out int plVelValid) && int.TryParse(elements[4], out int plTimeValid) && int.TryParse(elements[5], out int plPos1)
                && int.TryParse(elements[6], out int plPos2) && int.TryParse(elements[7], out int plPos3) && int.TryParse(elements[8], out int plVel1)
                && int.TryParse(elements[9], out int plVel2) && int.TryParse(elements[10], out int plVel3) && int.TryParse(elements[11], out int plTime))
            {
                data.tmirValue = tmirValue;
                data.plPosValid = plPosValid;
                data.plVelValid = plVelValid;
                data.plTimeValid = plTimeValid;
                data.plPos1 = plPos1;
                data.plPos2 = plPos2;
                data.plPos3 = plPos3;
                data.plVel1 = plVel1;
                data.plVel2 = plVel2;
                data.plVel3 = plVel3;
                data.plTime = plTime;
                return true;
            }
            return false;
        }

        /// <summary>
        /// Maps dilution of precision to a star rating using upper bounds of 1, 2, 5, 10 and 20.
        /// For example, 1.5 is Good. Values of 20 or more return a zero-star label, and negatives
        /// return INVALID.
        /// </summary>
        private string DOPQuality(double dopValue)
        {
            if (dopValue < 0)
            {
                return "INVALID";
            }
            else if (dopValue < 1)
            {
                return "★★★★★ (Excellent)";
            }
            else if (dopValue < 2)
            {
                return "★★★★☆ (Good)";
            }
            else if (dopValue < 5)
            {
                return "★★★☆☆ (Moderate)";
            }
            else if (dopValue < 10)
            {
                return "★★☆☆☆ (Poor)";
            }
            else if (dopValue < 20)
            {
                return "★☆☆☆☆ (Very Poor)";
            }
            else
            {
                return "☆☆☆☆☆ (Poor)";
            }
        }

        /// <summary>
        /// Exponential decay with a 15 m scale: 0 m gives 1, 15 m gives about 0.368, and 999 m is
        /// close to 0. Negative input gives 0.
        /// </summary>
        private double AccuracyMetersToPercent(double accuracyMeters)
        {
            if (accuracyMeters < 0) { return 0; }
            return 1 / Math.Exp(accuracyMeters / 15);
        }

        /// <summary>
        /// Record filled by TryParseCRGSendData.
        /// </summary>
        private struct CRGSendData
        {
            public double latitude;
            public double longitude;
            public double altitude;
            public double roll;
            public double pitch;
            public double bearing;
            public double speed;
            public double yawRate;
            public int steerAlgorithm;
            public double timeMS;
        }
        /// <summary>
        /// Record filled by TryParseCRGE2CData.
        /// </summary>
        private struct CRGE2Data
        {
            public double roll;
            public double pitch;
            public double yaw;
            public double speed;
            public double latitude;
            public double longitude;
            public double altitude;
            public int opMode;
            public double timeMS;
        }

        private void B_resetAll_Click(object sender, EventArgs e)
        {
            ResetAllDiagnostics();
        }

        /// <summary>
        /// Toggles the shared enable flag. Turning it on clears the plotted state first and then
        /// sends the device command. Turning it off keeps the data shown. Reset is clickable only
        /// while diagnostics are on.
        /// </summary>
        private void B_enable_Click(object sender, EventArgs e)
        {
            DiagnosticEnable = !DiagnosticEnable;
            if (DiagnosticEnable)
            {
                ResetAllDiagnostics();
                SendMessageEnable();
                b_enable.Text = "Disable GNSS Diagnostics";
            }
            else
            {
                b_enable.Text = "Enable GNSS Diagnostics";
            }
            b_resetAll.Enabled = DiagnosticEnable;                
        }

        /// <summary>
        /// Clears the origin flag, the count and both arrays. pointIndex is kept, so after a reset,
        /// writing resumes at the same slot, and the next point becomes the new origin. Queued
        /// messages and labels are left as they are.
        /// </summary>
        private void ResetAllDiagnostics()
        {
            ChartCenterInitialized = false;
            ValidDataCount = 0;
            Array.Clear(pointsX, 0, pointsX.Length);
            Array.Clear(pointsY, 0, pointsY.Length);
        }

        /// <summary>
        /// Sends the debug command built for "dGPS" from the current debug options, if a sender is
        /// set.
        /// </summary>
        private void SendMessageEnable()
        {
            GeneralLib.SendData?.Invoke(GeneralLib.DebugTags.GetDebugCommand(GeneralLib.debugOptions, "dGPS"));
        }
    }
}
