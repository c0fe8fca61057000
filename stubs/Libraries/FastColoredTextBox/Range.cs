// Stand-in for the FastColoredTextBox package's Range: the control's text from a place (a line
// and a character in it) to the end of a later line, whose regex matches can be styled.
using System.Text.RegularExpressions;

namespace FastColoredTextBoxNS
{
    public class Range
    {
        private readonly FastColoredTextBox textBox;
        private readonly int fromLine;
        private readonly int fromChar;
        private readonly int toLine;

        internal Range(FastColoredTextBox textBox, int fromLine, int fromChar, int toLine)
        {
            this.textBox = textBox;
            this.fromLine = fromLine;
            this.fromChar = fromChar;
            this.toLine = toLine;
        }

        /// <summary>Applies the style to every match of the regex inside this range.</summary>
        public void SetStyle(Style style, Regex regex)
        {
            textBox.SetStyle(style, regex, fromLine, fromChar, toLine);
        }

        /// <summary>Takes the given styles (all, when none are given) off this range.</summary>
        public void ClearStyle(params Style[] styles)
        {
            textBox.ClearStyle(styles, fromLine, fromChar, toLine);
        }
    }
}
