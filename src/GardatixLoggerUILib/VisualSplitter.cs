using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace GardatixLoggerUILib
{
    /// <summary>
    /// A SplitContainer that draws its splitter as a dashed line of SplitterColour,
    /// SplitterThickness wide, along the middle of the splitter.
    /// </summary>
    public class VisualSplitter : SplitContainer
    {
        public Color SplitterColour { get; set; } = SystemColors.ControlDark;
        public int SplitterThickness { get; set; } = 3;

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            using (Pen pen = new Pen(SplitterColour, SplitterThickness) { DashStyle = DashStyle.Dash })
            {
                Rectangle bar = SplitterRectangle;
                if (Orientation == Orientation.Vertical)
                    e.Graphics.DrawLine(pen, bar.Left + bar.Width / 2, bar.Top, bar.Left + bar.Width / 2, bar.Bottom);
                else
                    e.Graphics.DrawLine(pen, bar.Left, bar.Top + bar.Height / 2, bar.Right, bar.Top + bar.Height / 2);
            }
        }
    }
}
