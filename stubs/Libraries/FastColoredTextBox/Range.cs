// Stand-in for the FastColoredTextBox package's Range: a span of the control's text, by character
// index, that regex matches can be coloured in.
using System.Text.RegularExpressions;

namespace FastColoredTextBoxNS
{
    public class Range
    {
        private readonly FastColoredTextBox textBox;
        private readonly int start;
        private readonly int length;

        internal Range(FastColoredTextBox textBox, int start, int length)
        {
            this.textBox = textBox;
            this.start = start;
            this.length = length;
        }

        /// <summary>Applies the style to every match of the regex inside this range.</summary>
        public void SetStyle(Style style, Regex regex)
        {
            textBox.SetStyle(style, regex, start, length);
        }

        public void ClearStyle(params Style[] styles)
        {
            textBox.ClearStyle(start, length);
        }
    }
}
