// Stand-in for ScottPlot 4's WinForms chart control (FormsPlot), written from the GPS diagnostics
// caller: a plain UserControl that draws its Plot with GDI+.
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace ScottPlot
{
    public class FormsPlot : UserControl
    {
        private bool lowQuality;
        private bool rendering;

        public FormsPlot()
        {
            DoubleBuffered = true;
            ResizeRedraw = true;
            BackColor = System.Drawing.Color.White;
        }

        public Plot Plot { get; } = new Plot();

        public Control.Configuration Configuration { get; } = new Control.Configuration();

        /// <summary>
        /// Redraws the chart now from the current contents of the plotted arrays.
        /// </summary>
        public void Refresh(bool lowQuality, bool skipIfCurrentlyRendering)
        {
            if (skipIfCurrentlyRendering && rendering)
                return;
            this.lowQuality = lowQuality;
            Refresh();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            rendering = true;
            try
            {
                e.Graphics.SmoothingMode = lowQuality ? SmoothingMode.None : SmoothingMode.AntiAlias;
                Plot.Draw(e.Graphics, ClientRectangle);
            }
            finally
            {
                rendering = false;
            }
        }
    }
}

namespace ScottPlot.Control
{
    // Stand-in for ScottPlot 4's control settings. The stand-in has no mouse pan or zoom and
    // never warns, so these are kept only as settings.
    public class Configuration
    {
        public bool WarnIfRenderNotCalledManually { get; set; } = true;
        public bool Pan { get; set; } = true;
        public bool Zoom { get; set; } = true;
    }
}
