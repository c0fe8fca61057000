// Stand-in for the FastColoredTextBox package's styles: a TextStyle fills a run's cells with its
// background brush and draws the run's text with its fore brush and font style.
using System.Drawing;

namespace FastColoredTextBoxNS
{
    public abstract class Style
    {
        internal abstract void Draw(Graphics graphics, string text, Font font, RectangleF bounds);
    }

    public class TextStyle : Style
    {
        private readonly Brush foreBrush;
        private readonly Brush backgroundBrush;
        private readonly FontStyle fontStyle;

        public TextStyle(Brush foreBrush, Brush backgroundBrush, FontStyle fontStyle)
        {
            this.foreBrush = foreBrush;
            this.backgroundBrush = backgroundBrush;
            this.fontStyle = fontStyle;
        }

        internal override void Draw(Graphics graphics, string text, Font font, RectangleF bounds)
        {
            if (backgroundBrush != null)
                graphics.FillRectangle(backgroundBrush, bounds);
            if (foreBrush == null)
                return;
            using (Font styled = new Font(font, fontStyle))
                graphics.DrawString(text, styled, foreBrush, bounds.Location, FastColoredTextBox.TextFormat);
        }
    }
}
