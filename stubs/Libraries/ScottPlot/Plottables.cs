// Stand-in for ScottPlot 4's plottables (scatter, ellipse, text, crosshair), written from the GPS
// diagnostics caller; each draws itself with GDI+ onto the chart's data area.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace ScottPlot.Plottable
{
    public interface IPlottable
    {
    }

    public abstract class PlottableBase : IPlottable
    {
        internal abstract RectangleD? GetBounds();

        internal abstract void Draw(Graphics g, View view);

        internal static Pen MakePen(Color color, float width, LineStyle style)
        {
            var pen = new Pen(color, width);
            if (style == LineStyle.Dash)
                pen.DashStyle = DashStyle.Dash;
            else if (style == LineStyle.DashDotDot)
                pen.DashStyle = DashStyle.DashDotDot;
            return pen;
        }
    }

    /// <summary>
    /// Points (and lines between them) read from the caller's arrays at every draw, so later
    /// writes to the arrays show at the next refresh. A NaN point is left out and breaks the line.
    /// </summary>
    public class ScatterPlot : PlottableBase
    {
        public enum NanBehavior { Gap }

        private readonly double[] xs, ys;
        private readonly Color color;
        private readonly float lineWidth, markerSize;

        internal ScatterPlot(double[] xs, double[] ys, Color color, float lineWidth, float markerSize)
        {
            this.xs = xs;
            this.ys = ys;
            this.color = color;
            this.lineWidth = lineWidth;
            this.markerSize = markerSize;
        }

        /// <summary>
        /// OnNaN is never read in this stub, so NaN points always break the line whatever it holds.
        /// ScottPlot 4 acts on the chosen NanBehavior.
        /// </summary>
        public NanBehavior OnNaN { get; set; } = NanBehavior.Gap;

        internal override RectangleD? GetBounds()
        {
            RectangleD? bounds = null;
            for (int i = 0; i < Math.Min(xs.Length, ys.Length); i++)
            {
                double x = xs[i], y = ys[i];
                if (double.IsNaN(x) || double.IsNaN(y) || double.IsInfinity(x) || double.IsInfinity(y))
                    continue;
                var p = new RectangleD(x, x, y, y);
                bounds = bounds == null ? p : bounds.Value.Union(p);
            }
            return bounds;
        }

        internal override void Draw(Graphics g, View view)
        {
            var run = new List<PointF>();
            using (var pen = new Pen(color, lineWidth) { LineJoin = LineJoin.Round })
            using (var brush = new SolidBrush(color))
            {
                for (int i = 0; i <= Math.Min(xs.Length, ys.Length); i++)
                {
                    bool end = i == Math.Min(xs.Length, ys.Length);
                    double x = end ? double.NaN : xs[i], y = end ? double.NaN : ys[i];
                    if (!double.IsNaN(x) && !double.IsNaN(y))
                    {
                        run.Add(new PointF(view.X(x), view.Y(y)));
                        continue;
                    }
                    if (lineWidth > 0 && run.Count > 1)
                        g.DrawLines(pen, run.ToArray());
                    if (markerSize > 0)
                        foreach (var p in run)
                            g.FillEllipse(brush, p.X - markerSize / 2, p.Y - markerSize / 2, markerSize, markerSize);
                    run.Clear();
                }
            }
        }
    }

    public class Ellipse : PlottableBase
    {
        private readonly double x, y, xRadius, yRadius;
        private readonly Color color;
        private readonly float lineWidth;
        private readonly LineStyle lineStyle;

        internal Ellipse(double x, double y, double xRadius, double yRadius, Color color, float lineWidth, LineStyle lineStyle)
        {
            this.x = x;
            this.y = y;
            this.xRadius = xRadius;
            this.yRadius = yRadius;
            this.color = color;
            this.lineWidth = lineWidth;
            this.lineStyle = lineStyle;
        }

        internal override RectangleD? GetBounds() => new RectangleD(x - xRadius, x + xRadius, y - yRadius, y + yRadius);

        internal override void Draw(Graphics g, View view)
        {
            using (var pen = MakePen(color, lineWidth, lineStyle))
                g.DrawEllipse(pen, view.X(x - xRadius), view.Y(y + yRadius), view.Width(2 * xRadius), view.Height(2 * yRadius));
        }
    }

    /// <summary>A label whose bottom-left corner sits at the given data point.</summary>
    internal class Text : PlottableBase
    {
        private readonly string label;
        private readonly double x, y;
        private readonly float size;
        private readonly Color color;

        public Text(string label, double x, double y, float size, Color color)
        {
            this.label = label;
            this.x = x;
            this.y = y;
            this.size = size;
            this.color = color;
        }

        internal override RectangleD? GetBounds() => new RectangleD(x, x, y, y);

        internal override void Draw(Graphics g, View view)
        {
            using (var font = new Font(FontFamily.GenericSansSerif, size, GraphicsUnit.Pixel))
            using (var brush = new SolidBrush(color))
                g.DrawString(label, font, brush, view.X(x), view.Y(y) - g.MeasureString(label, font).Height);
        }
    }

    /// <summary>A horizontal and a vertical line through a data point, across the whole data area.</summary>
    internal class Crosshair : PlottableBase
    {
        private readonly double x, y;

        public Crosshair(double x, double y)
        {
            this.x = x;
            this.y = y;
        }

        internal override RectangleD? GetBounds() => null;

        internal override void Draw(Graphics g, View view)
        {
            var a = view.Area;
            using (var pen = new Pen(Color.Gray, 1))
            {
                g.DrawLine(pen, a.Left, view.Y(y), a.Right, view.Y(y));
                g.DrawLine(pen, view.X(x), a.Top, view.X(x), a.Bottom);
            }
        }
    }
}
