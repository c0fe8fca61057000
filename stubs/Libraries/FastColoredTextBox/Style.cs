// Stand-in for the FastColoredTextBox package's styles: a TextStyle colours the selected text of
// the control's RichTextBox with its brushes' colours (solid brushes only) and font style.
using System.Drawing;
using System.Windows.Forms;

namespace FastColoredTextBoxNS
{
    public abstract class Style
    {
        internal abstract void Apply(RichTextBox textBox);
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

        internal override void Apply(RichTextBox textBox)
        {
            if (foreBrush is SolidBrush fore)
                textBox.SelectionColor = fore.Color;
            if (backgroundBrush is SolidBrush back)
                textBox.SelectionBackColor = back.Color;
            if (fontStyle != textBox.Font.Style)
                textBox.SelectionFont = new Font(textBox.Font, fontStyle);
        }
    }
}
