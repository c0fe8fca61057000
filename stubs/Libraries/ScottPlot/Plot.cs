// Stand-in for ScottPlot 4's Plot (the chart model behind the WinForms control), written from the
// GPS diagnostics caller: keeps what is added, fits the axes and draws it all with GDI+.
using System;
using System.Collections.Generic;
using System.Drawing;
using ScottPlot.Plottable;

namespace ScottPlot
{
    public enum MarkerShape { filledCircle }

    public enum LineStyle { Solid, Dash, DashDotDot }

    public enum EqualScaleMode { PreserveSmallest }

    public class Axis
    {
        internal bool Visible = true;

        public void Hide(bool hidden = true)
        {
            Visible = !hidden;
        }
    }

    public class Plot
    {
        private readonly List<PlottableBase> plottables = new List<PlottableBase>();
        private string title;
        private bool titleBold;
        private bool equalScale;
        /// <summary>Limits set by AxisAuto; while null the limits fit the data at every draw.</summary>
        private RectangleD? limits;

        public Axis XAxis { get; } = new Axis();
        public Axis YAxis { get; } = new Axis();
        public Axis YAxis2 { get; } = new Axis();

        public ScatterPlot AddScatter(double[] xs, double[] ys, Color? color = null, float lineWidth = 1,
            float markerSize = 5, MarkerShape markerShape = MarkerShape.filledCircle)
        {
            return Add(new ScatterPlot(xs, ys, color ?? Color.Black, lineWidth, markerSize));
        }

        public ScatterPlot AddScatterLines(double[] xs, double[] ys, Color? color = null, float lineWidth = 1)
        {
            return Add(new ScatterPlot(xs, ys, color ?? Color.Black, lineWidth, 0));
        }

        public Ellipse AddEllipse(double x, double y, double xRadius, double yRadius, Color? color = null,
            float lineWidth = 1, LineStyle lineStyle = LineStyle.Solid)
        {
            return Add(new Ellipse(x, y, xRadius, yRadius, color ?? Color.Black, lineWidth, lineStyle));
        }

        public void AddText(string label, double x, double y, float size = 12, Color? color = null)
        {
            // Returns nothing in this stub, while ScottPlot 4's AddText returns the Text plottable
            // it adds.
            Add(new Text(label, x, y, size, color ?? Color.Black));
        }

        public void AddCrosshair(double x, double y)
        {
            // Returns nothing in this stub, while ScottPlot 4's AddCrosshair returns the Crosshair
            // it adds.
            Add(new Crosshair(x, y));
        }

        /// <summary>Removes a plottable; null or one not on this plot is ignored.</summary>
        public void Remove(IPlottable plottable)
        {
            lock (plottables)
                plottables.Remove(plottable as PlottableBase);
        }

        public void Title(string label, bool? bold = null)
        {
            title = label;
            titleBold = bold ?? true;
        }

        public void AxisScaleLock(bool enable, EqualScaleMode scaleMode = EqualScaleMode.PreserveSmallest)
        {
            // The scale mode argument is ignored in this stub: View always widens both axes to the
            // larger units per pixel. ScottPlot applies the EqualScaleMode it is given.
            equalScale = enable;
        }

        /// <summary>Fixes the axis limits to the bounds of what is plotted now, plus a 5% margin.</summary>
        public void AxisAuto()
        {
            limits = DataBounds();
        }

        private T Add<T>(T plottable) where T : PlottableBase
        {
            lock (plottables)
                plottables.Add(plottable);
            return plottable;
        }

        private RectangleD DataBounds()
        {
            RectangleD? bounds = null;
            foreach (var p in Snapshot())
            {
                var b = p.GetBounds();
                if (b == null)
                    continue;
                bounds = bounds == null ? b.Value : bounds.Value.Union(b.Value);
            }
            var r = bounds ?? new RectangleD(-1, 1, -1, 1);
            double padX = r.XMax > r.XMin ? (r.XMax - r.XMin) * 0.05 : 1;
            double padY = r.YMax > r.YMin ? (r.YMax - r.YMin) * 0.05 : 1;
            return new RectangleD(r.XMin - padX, r.XMax + padX, r.YMin - padY, r.YMax + padY);
        }

        private PlottableBase[] Snapshot()
        {
            lock (plottables)
                return plottables.ToArray();
        }

        internal void Draw(Graphics g, Rectangle client)
        {
            g.Clear(Color.White);
            int top = 5;
            using (var titleFont = new Font(FontFamily.GenericSansSerif, 14, titleBold ? FontStyle.Bold : FontStyle.Regular, GraphicsUnit.Pixel))
            {
                if (!string.IsNullOrEmpty(title))
                {
                    var size = g.MeasureString(title, titleFont);
                    g.DrawString(title, titleFont, Brushes.Black, client.Left + (client.Width - size.Width) / 2, client.Top + 4);
                    top = (int)size.Height + 8;
                }
            }
            var area = Rectangle.FromLTRB(client.Left + (YAxis.Visible ? 50 : 5), client.Top + top,
                client.Right - (YAxis2.Visible ? 10 : 5), client.Bottom - (XAxis.Visible ? 22 : 5));
            if (area.Width < 2 || area.Height < 2)
                return;

            var view = new View(limits ?? DataBounds(), area, equalScale);
            var clip = g.Clip;
            g.SetClip(area);
            foreach (var p in Snapshot())
                p.Draw(g, view);
            g.Clip = clip;
            DrawAxes(g, view);
        }

        private void DrawAxes(Graphics g, View view)
        {
            var a = view.Area;
            using (var font = new Font(FontFamily.GenericSansSerif, 11, GraphicsUnit.Pixel))
            {
                if (XAxis.Visible)
                {
                    g.DrawLine(Pens.Black, a.Left, a.Bottom, a.Right, a.Bottom);
                    foreach (var x in Ticks(view.Limits.XMin, view.Limits.XMax))
                    {
                        float px = view.X(x);
                        string s = x.ToString("G6");
                        g.DrawLine(Pens.Black, px, a.Bottom, px, a.Bottom + 4);
                        g.DrawString(s, font, Brushes.Black, px - g.MeasureString(s, font).Width / 2, a.Bottom + 5);
                    }
                }
                if (YAxis.Visible)
                {
                    g.DrawLine(Pens.Black, a.Left, a.Top, a.Left, a.Bottom);
                    foreach (var y in Ticks(view.Limits.YMin, view.Limits.YMax))
                    {
                        float py = view.Y(y);
                        var size = g.MeasureString(y.ToString("G6"), font);
                        g.DrawLine(Pens.Black, a.Left - 4, py, a.Left, py);
                        g.DrawString(y.ToString("G6"), font, Brushes.Black, a.Left - 5 - size.Width, py - size.Height / 2);
                    }
                }
                if (YAxis2.Visible)
                    g.DrawLine(Pens.Black, a.Right, a.Top, a.Right, a.Bottom);
            }
        }

        /// <summary>About five round-numbered tick positions between min and max.</summary>
        private static IEnumerable<double> Ticks(double min, double max)
        {
            double raw = (max - min) / 5;
            if (!(raw > 0) || double.IsInfinity(raw))
                yield break;
            double mag = Math.Pow(10, Math.Floor(Math.Log10(raw)));
            double norm = raw / mag;
            double step = (norm < 1.5 ? 1 : norm < 3.5 ? 2 : norm < 7.5 ? 5 : 10) * mag;
            for (double t = Math.Ceiling(min / step) * step; t <= max; t += step)
                yield return Math.Abs(t) < step / 1e6 ? 0 : t;
        }
    }

    internal struct RectangleD
    {
        public readonly double XMin, XMax, YMin, YMax;

        public RectangleD(double xMin, double xMax, double yMin, double yMax)
        {
            XMin = xMin; XMax = xMax; YMin = yMin; YMax = yMax;
        }

        public RectangleD Union(RectangleD o)
        {
            return new RectangleD(Math.Min(XMin, o.XMin), Math.Max(XMax, o.XMax), Math.Min(YMin, o.YMin), Math.Max(YMax, o.YMax));
        }
    }

    /// <summary>
    /// Maps data coordinates to pixels in the data area. With equal scale both axes get the larger
    /// of the two units-per-pixel values, widened about their centres, so everything still fits.
    /// </summary>
    internal class View
    {
        public readonly RectangleD Limits;
        public readonly Rectangle Area;
        private readonly double xPerPixel, yPerPixel;

        public View(RectangleD limits, Rectangle area, bool equalScale)
        {
            Area = area;
            xPerPixel = (limits.XMax - limits.XMin) / area.Width;
            yPerPixel = (limits.YMax - limits.YMin) / area.Height;
            if (equalScale)
            {
                xPerPixel = yPerPixel = Math.Max(xPerPixel, yPerPixel);
                double cx = (limits.XMin + limits.XMax) / 2, cy = (limits.YMin + limits.YMax) / 2;
                double hw = xPerPixel * area.Width / 2, hh = yPerPixel * area.Height / 2;
                limits = new RectangleD(cx - hw, cx + hw, cy - hh, cy + hh);
            }
            Limits = limits;
        }

        public float X(double x) => (float)(Area.Left + (x - Limits.XMin) / xPerPixel);
        public float Y(double y) => (float)(Area.Bottom - (y - Limits.YMin) / yPerPixel);
        public float Width(double dx) => (float)(dx / xPerPixel);
        public float Height(double dy) => (float)(dy / yPerPixel);
    }
}
